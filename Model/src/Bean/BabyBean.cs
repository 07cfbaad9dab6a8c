/*
 * Extends baby with two text fields, parentname and linkphone, so one object can carry a baby and
 * a contact together; both start null.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 宝宝扩展类
    /// </summary>
    [Serializable]
    public class BabyBean : baby
    {
        private string _parentname;
        /// <summary>
        /// 家长姓名
        /// </summary>
        public string parentname
        {
            get { return _parentname; }
            set { _parentname = value; }
        }

        /// <summary>
        /// The phone number is a string, so leading zeros and symbols are kept as given and nothing
        /// checks its format.
        /// </summary>
        private string _linkphone;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string linkphone
        {
            get { return _linkphone; }
            set { _linkphone = value; }
        }

        public BabyBean() { }
    }
}
