/*
 * Links one baby to one arrangement by holding both IDs, along with a copy of the baby's name, a
 * session count and a date range. The IDs and the name are plain strings with no tie to the rows
 * they name, so the name can go stale if the baby record changes.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 宝宝排课实体类
    /// </summary>
    [Serializable]
    public class baby_arrange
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

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        private string _BabyName;
        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string BabyName
        {
            get { return _BabyName; }
            set { _BabyName = value; }
        }

        /// <summary>
        /// An int starting at 0; nothing here relates it to the date range or to the arrangement's
        /// hour_number.
        /// </summary>
        private int _curricula_number;
        /// <summary>
        /// 课时数
        /// </summary>
        public int curricula_number
        {
            get { return _curricula_number; }
            set { _curricula_number = value; }
        }

        /// <summary>
        /// begin_date, end_date and create_date default to DateTime.MinValue, so an unset date
        /// reads as that value rather than null, and nothing requires begin_date to come before
        /// end_date.
        /// </summary>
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

        private DateTime _create_date;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime create_date
        {
            get { return _create_date; }
            set { _create_date = value; }
        }

        public baby_arrange() { }
    }
}
