/*
 * Represents one queued item: a remind_id naming a remind record's id, theme, content and remark
 * text, the recipient and its kind, a state string, two DateTime stamps and a read flag. The theme
 * and remark are held on the item itself rather than read through remind_id, so changing a remind
 * object does not change the values an existing item holds.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 提醒队列实体类
    /// </summary>
    [Serializable]
    public class remind_queue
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
        /// The link to a remind record is only a string id; no object reference is kept, and
        /// nothing checks that the id resolves.
        /// </summary>
        private string _remind_id;
        /// <summary>
        /// 提醒ID
        /// </summary>
        public string remind_id
        {
            get { return _remind_id; }
            set { _remind_id = value; }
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

        private string _content;
        /// <summary>
        /// 内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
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

        private string _circumstance;
        /// <summary>
        /// 提醒方式
        /// </summary>
        public string circumstance
        {
            get { return _circumstance; }
            set { _circumstance = value; }
        }

        private string _reminduser;
        /// <summary>
        /// 提醒人
        /// </summary>
        public string reminduser
        {
            get { return _reminduser; }
            set { _reminduser = value; }
        }

        /// <summary>
        /// usertype and remindtype are plain strings, and no set of allowed values is defined here.
        /// </summary>
        private string _usertype;
        /// <summary>
        /// 人员类型
        /// </summary>
        public string usertype
        {
            get { return _usertype; }
            set { _usertype = value; }
        }

        private string _remindtype;
        /// <summary>
        /// 提醒类型
        /// </summary>
        public string remindtype
        {
            get { return _remindtype; }
            set { _remindtype = value; }
        }

        /// <summary>
        /// remindstatu is a free-form string stored separately from isread, and nothing here keeps
        /// the two consistent.
        /// </summary>
        private string _remindstatu;
        /// <summary>
        /// 提醒状态
        /// </summary>
        public string remindstatu
        {
            get { return _remindstatu; }
            set { _remindstatu = value; }
        }

        /// <summary>
        /// remindtime is a real DateTime, unlike the text time on remind; both it and createtime
        /// default to DateTime.MinValue.
        /// </summary>
        private DateTime _remindtime;
        /// <summary>
        /// 提醒时间
        /// </summary>
        public DateTime remindtime
        {
            get { return _remindtime; }
            set { _remindtime = value; }
        }

        private DateTime _createtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// isread starts as false on construction.
        /// </summary>
        private bool _isread;
        /// <summary>
        /// 是否已读
        /// </summary>
        public bool isread
        {
            get { return _isread; }
            set { _isread = value; }
        }

        public remind_queue() { }
    }
}
