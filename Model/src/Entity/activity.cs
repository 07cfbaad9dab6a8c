/*
 * Serializable description of one activity: theme, type, date and a separate time string, quality
 * text, a headcount-limit flag, the fee, hours and organization. No member validates its input,
 * and every field starts at its type default because the constructor is empty.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 活动实体类
    /// </summary>
    [Serializable]
    public class activity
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

        private string _theme;
        /// <summary>
        /// 活动主题
        /// </summary>
        public string theme
        {
            get { return _theme; }
            set { _theme = value; }
        }

        private string _type;

        /// <summary>
        /// 活动类型 
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// time is free text kept apart from date; nothing here combines the two.
        /// </summary>
        private string _time;
        /// <summary>
        /// 活动时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        private DateTime _date;
        /// <summary>
        /// 活动日期
        /// </summary>
        public DateTime date
        {
            get { return _date; }
            set { _date = value; }
        }

        private string _quality;
        /// <summary>
        /// 素质
        /// </summary>
        public string quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// The documented values are 0 for no limit and 1 for a limit, but the setter takes any
        /// int; a new activity reads 0.
        /// </summary>
        private int _confine;
        /// <summary>
        /// 人数限定（0：不限，1：限定）
        /// </summary>
        public int confine
        {
            get { return _confine; }
            set { _confine = value; }
        }

        /// <summary>
        /// decimal, so fees add without binary rounding error.
        /// </summary>
        private decimal _charge;
        /// <summary>
        /// 收费
        /// </summary>
        public decimal charge
        {
            get { return _charge; }
            set { _charge = value; }
        }

        private DateTime _createdate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// Capitalised Hour_num over a lower-case field; an int that defaults to 0.
        /// </summary>
        private int _hour_num;
        /// <summary>
        /// 课时
        /// </summary>
        public int Hour_num
        {
            get { return _hour_num; }
            set { _hour_num = value; }
        }

        /// <summary>
        /// Organ_id starts null; the constructor leaves it to be set later.
        /// </summary>
        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public activity() { }
    }
}
