/*
 * Groups a year and a month, kept as strings, with an untyped list of items; list starts null
 * until a caller assigns one.
 */
using System.Collections.Generic;

namespace Model.Bean
{
    public class UserControlBean
    {
        private string _year;

        public string year
        {
            get { return _year; }
            set { _year = value; }
        }

        private string _month;

        public string month
        {
            get { return _month; }
            set { _month = value; }
        }

        private List<object> _list;

        public List<object> list
        {
            get { return _list; }
            set { _list = value; }
        }
    }
}
