/*
 * Serializable log of one sent SMS: the organization, the phone numbers, the content, who sent it,
 * the send status and the send time.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 短信发送日志
    /// </summary>
    [Serializable]
    public class message_log
    {
        private string _id;
        /// <summary>
        /// 短信ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Here the organization id is exposed as lower-case organ_id, unlike the Organ_id of most
        /// other entities.
        /// </summary>
        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// phones is one string even though the name is plural; this class does not split or check
        /// it.
        /// </summary>
        private string _phones;
        /// <summary>
        /// 手机号
        /// </summary>
        public string phones
        {
            get { return _phones; }
            set { _phones = value; }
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

        private string _senduser;
        /// <summary>
        /// 发送者
        /// </summary>
        public string senduser
        {
            get { return _senduser; }
            set { _senduser = value; }
        }

        /// <summary>
        /// sendstatus is text, not a bool or enum, so any value is accepted.
        /// </summary>
        private string _sendstatus;
        /// <summary>
        /// 发送状态
        /// </summary>
        public string sendstatus
        {
            get { return _sendstatus; }
            set { _sendstatus = value; }
        }

        /// <summary>
        /// sendtime is DateTime.MinValue until set, because the constructor is empty.
        /// </summary>
        private DateTime _sendtime;
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime sendtime
        {
            get { return _sendtime; }
            set { _sendtime = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public message_log() { }
    }
}
