/*
 * Captures the settings of one rule: descriptive strings, a time and a cycle length kept as text,
 * a begin/end date pair and three on/off flags. Properties store values unchanged, so whether time
 * and cycleday parse, whether the dates are in order, and how the flags combine are left to the
 * code that reads the object. remind_queue points back at such a record through its string
 * remind_id.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 提醒实体类
    /// </summary>
    [Serializable]
    public class remind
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

        /// <summary>
        /// content_id is only a string reference, and no content object is held here.
        /// </summary>
        private string _content_id;
        /// <summary>
        /// 提醒内容ID
        /// </summary>
        public string content_id
        {
            get { return _content_id; }
            set { _content_id = value; }
        }

        private string _theme;
        /// <summary>
        /// 主题
        /// </summary>
        public string theme
        {
            get { return _theme; }
            set { _theme = value; }
        }

        private string _type;
        /// <summary>
        /// 类型
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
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

        private string _circumstance;
        /// <summary>
        /// 提醒方式
        /// </summary>
        public string circumstance
        {
            get { return _circumstance; }
            set { _circumstance = value; }
        }

        /// <summary>
        /// time is a string rather than a DateTime or TimeSpan, so any text is accepted and no
        /// format is checked here; remind_queue.remindtime, by contrast, is a DateTime.
        /// </summary>
        private string _time;
        /// <summary>
        /// 提醒时间
        /// </summary>
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// cycleday is also a string, so readers that need a numeric day count have to parse it,
        /// and this class does not reject empty or non-numeric text.
        /// </summary>
        private string _cycleday;
        /// <summary>
        /// 循环天数
        /// </summary>
        public string cycleday
        {
            get { return _cycleday; }
            set { _cycleday = value; }
        }

        private string _Organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _Organ_id; }
            set { _Organ_id = value; }
        }

        /// <summary>
        /// begindate and enddate default to DateTime.MinValue and are not compared with each other
        /// or with time.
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

        /// <summary>
        /// The three flags below default to false. cycstatus is independent of cycleday, so a cycle
        /// length can be stored while cycstatus stays false.
        /// </summary>
        private bool _usestatus;
        /// <summary>
        /// 是否启用
        /// </summary>
        public bool usestatus
        {
            get { return _usestatus; }
            set { _usestatus = value; }
        }

        private bool _updatestatus;
        /// <summary>
        /// 是否更新
        /// </summary>
        public bool updatestatus
        {
            get { return _updatestatus; }
            set { _updatestatus = value; }
        }

        private bool _cycstatus;
        /// <summary>
        /// 是否循环
        /// </summary>
        public bool cycstatus
        {
            get { return _cycstatus; }
            set { _cycstatus = value; }
        }

        public remind() { }
    }
}
