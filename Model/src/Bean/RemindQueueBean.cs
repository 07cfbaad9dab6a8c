/*
 * Extends remind_queue with display text: the read state, the reminder status and the reminded
 * person's name.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 提醒队列扩展类
    /// </summary>
    [Serializable]
    public class RemindQueueBean : remind_queue
    {
        /// <summary>
        /// The text form of a read flag. It is set, not computed, so it matches the underlying
        /// value only if the filling code keeps the two in step.
        /// </summary>
        private string _isreadStr;
        /// <summary>
        /// 是否已读说明
        /// </summary>
        public string isreadStr
        {
            get { return _isreadStr; }
            set { _isreadStr = value; }
        }

        private string _remindstatuname;
        /// <summary>
        /// 提醒状态说明
        /// </summary>
        public string remindstatuname
        {
            get { return _remindstatuname; }
            set { _remindstatuname = value; }
        }

        private string _remindusername;
        /// <summary>
        /// 提醒人姓名
        /// </summary>
        public string remindusername
        {
            get { return _remindusername; }
            set { _remindusername = value; }
        }

        public RemindQueueBean() { }
    }
}
