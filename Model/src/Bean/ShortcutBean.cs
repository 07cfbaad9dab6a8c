/*
 * Holds a start date and an end date, both defaulting to DateTime.MinValue; nothing checks that
 * begin_date is not after end_date, so a reversed range is stored as given.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 快捷方式日期范围
    /// </summary>
    public class ShortcutBean
    {
        private DateTime _begin_date;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime begin_date
        {
            get { return _begin_date; }
            set { _begin_date = value; }
        }

        private DateTime _end_date;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        public ShortcutBean() { }
    }
}
