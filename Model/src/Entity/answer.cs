/*
 * Holds one questionnaire answer as a serializable record that ties a question ID and a baby ID to
 * the answer text, the visitor and the visit date. Every property is a plain get/set over its own
 * private field with no checks, so null or empty strings are stored exactly as given.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 问卷回答实体类
    /// </summary>
    [Serializable]
    public class answer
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

        private string _question_id;
        /// <summary>
        /// 问题ID
        /// </summary>
        public string question_id
        {
            get { return _question_id; }
            set { _question_id = value; }
        }

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        private string _title;
        /// <summary>
        /// 回答内容
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _visitor;
        /// <summary>
        /// 回访人
        /// </summary>
        public string visitor
        {
            get { return _visitor; }
            set { _visitor = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an answer whose visit date is never set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _visitDate;
        /// <summary>
        /// 回访日期
        /// </summary>
        public DateTime visitDate
        {
            get { return _visitDate; }
            set { _visitDate = value; }
        }

        public answer() { }
    }
}
