/*
 * Serializable SMS queue entry: the organization, the source object id, a send flag, the send
 * time, the target phone and content, and the creation time. Unlike message_log it holds a single
 * send_phone string and an int flag for whether it was sent.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 短信队列
    /// </summary>
    [Serializable]
    public class message_queue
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

        /// <summary>
        /// obj_id holds the source as a string id, null until set.
        /// </summary>
        private string _obj_id;
        /// <summary>
        /// 短信来源
        /// </summary>
        public string obj_id
        {
            get { return _obj_id; }
            set { _obj_id = value; }
        }

        /// <summary>
        /// is_send is an int rather than a bool; a new entry reads 0 and any int is accepted.
        /// </summary>
        private int _is_send;
        /// <summary>
        /// 是否发送
        /// </summary>
        public int is_send
        {
            get { return _is_send; }
            set { _is_send = value; }
        }

        /// <summary>
        /// send_time and createdate are DateTime.MinValue until set; an entry keeps MinValue in
        /// send_time until something fills it.
        /// </summary>
        private DateTime _send_time;
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime send_time
        {
            get { return _send_time; }
            set { _send_time = value; }
        }

        private string _send_phone;
        /// <summary>
        /// 发送手机号
        /// </summary>
        public string send_phone
        {
            get { return _send_phone; }
            set { _send_phone = value; }
        }

        private string _send_content;
        /// <summary>
        /// 发送内容
        /// </summary>
        public string send_content
        {
            get { return _send_content; }
            set { _send_content = value; }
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
        /// 构造器
        /// </summary>
        public message_queue()
        { }
    }
}
