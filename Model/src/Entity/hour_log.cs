/*
 * Serializable attendance record: it ties a baby's arrangement to one lesson-plan row and stores
 * the sign-in time and a make-up status.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 宝宝上课日志
    /// </summary>
    [Serializable]
    public class hour_log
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

        private String _baby_arrange_id;
        /// <summary>
        /// 宝宝安排ID
        /// </summary>
        public String baby_arrange_id
        {
            get { return _baby_arrange_id; }
            set { _baby_arrange_id = value; }
        }

        /// <summary>
        /// curricula_table_id has no documentation comment; it holds the id of a curricula_table
        /// row as a string.
        /// </summary>
        private string _curricula_table_id;

        public string curricula_table_id
        {
            get { return _curricula_table_id; }
            set { _curricula_table_id = value; }
        }

        /// <summary>
        /// signtime reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _signtime;
        /// <summary>
        /// 签到时间
        /// </summary>
        public DateTime signtime
        {
            get { return _signtime; }
            set { _signtime = value; }
        }

        /// <summary>
        /// Makeup is capitalised over the _makeup field and stored as text; null means it was never
        /// set.
        /// </summary>
        private string _makeup;
        /// <summary>
        /// 补课状态
        /// </summary>
        public string Makeup
        {
            get { return _makeup; }
            set { _makeup = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public hour_log() { }
    }
}
