using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 消息日志Bean
    /// </summary>
    [Serializable]
    public partial class MessageLogBean : message_log 
    {
        public MessageLogBean()
        { }

        /// <summary>
        /// Display name added to message_log; stays null until the caller fills it.
        /// </summary>
        private string _send_username;

        /// <summary>
        /// 发送人姓名
        /// </summary>
        public string send_username
        {
            get { return _send_username; }
            set { _send_username = value; }
        }
    }
}
