/*
 * Holds one written review of an arrangement: its own ID, the arrangement ID, the review text, the
 * reviewer and a creation time.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 课堂评价实体类
    /// </summary>
    [Serializable]
    public class clazz_appraise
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

        private string _arrange_id;
        /// <summary>
        /// 排课ID
        /// </summary>
        public string arrange_id
        {
            get { return _arrange_id; }
            set { _arrange_id = value; }
        }

        private string _content;
        /// <summary>
        /// 评价内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// The reviewer is a plain string, so whether it holds a name or an ID is decided by the
        /// code that fills it, not by this class.
        /// </summary>
        private string _appraiseuser;
        /// <summary>
        /// 评价人
        /// </summary>
        public string appraiseuser
        {
            get { return _appraiseuser; }
            set { _appraiseuser = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue, so a newly constructed object has no real timestamp until
        /// one is assigned.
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

        public clazz_appraise() { }
    }
}
