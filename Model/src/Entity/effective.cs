/*
 * Stores a validity window as an id, an owner id, a creator and a flag, all strings, plus begin,
 * end and creation dates. The properties only store and return values, so nothing checks that
 * begindate precedes enddate or that is_effective agrees with the dates.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 软件有效期实体类
    /// </summary>
    [Serializable]
    public class effective
    {
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        private string _createuser;
        /// <summary>
        /// 创建人
        /// </summary>
        public string createuser
        {
            get { return _createuser; }
            set { _createuser = value; }
        }

        /// <summary>
        /// is_effective is a string rather than a bool, so any text is accepted and its meaning
        /// depends on the values callers write; no conversion happens here.
        /// </summary>
        private string _is_effective;
        /// <summary>
        /// 是否有效
        /// </summary>
        public string is_effective
        {
            get { return _is_effective; }
            set { _is_effective = value; }
        }

        /// <summary>
        /// begindate and enddate both default to DateTime.MinValue, and no code in this class
        /// compares them.
        /// </summary>
        private DateTime _begindate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime begindate
        {
            get { return _begindate; }
            set { _begindate = value; }
        }

        private DateTime _enddate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime enddate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }

        private DateTime _createdate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        public effective() { }
    }
}
