/*
 * Serializable log of one follow-up visit to a customer: which customer, when, and the intent
 * recorded.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 客户回访记录表
    /// </summary>
    [Serializable]
    public class custom_visit_log
    {
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// custom_id has no documentation comment; it holds the customer id as a string.
        /// </summary>
        private string _custom_id;

        public string custom_id
        {
            get { return _custom_id; }
            set { _custom_id = value; }
        }

        /// <summary>
        /// A value type, so there is no null visit time; unset it reads DateTime.MinValue.
        /// </summary>
        private DateTime _visittime;
        /// <summary>
        /// 回访时间
        /// </summary>
        public DateTime visittime
        {
            get { return _visittime; }
            set { _visittime = value; }
        }
        /// <summary>
        /// intent is free text with no fixed values.
        /// </summary>
        private string _intent;
        /// <summary>
        /// 回访意向
        /// </summary>
        public string intent
        {
            get { return _intent; }
            set { _intent = value; }
        }
        /// <summary>
        /// 构造器
        /// </summary>
        public custom_visit_log() { }
    }
}
