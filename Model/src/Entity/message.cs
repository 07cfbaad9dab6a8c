/*
 * Records a count of messages credited to an owner, along with the creating user and a timestamp.
 * All fields are stored as given.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 短信充值实体类
    /// </summary>
    [Serializable]
    public class message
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
        /// msg_number is an int with no range check, so zero or negative counts are accepted, and
        /// no running total is kept in this class.
        /// </summary>
        private int _msg_number;
        /// <summary>
        /// 短信条数
        /// </summary>
        public int msg_number
        {
            get { return _msg_number; }
            set { _msg_number = value; }
        }

        /// <summary>
        /// This value defaults to DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _createdate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        public message() { }
    }
}
