/*
 * Serializable record of one user reading one article, with the time it happened.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 文章阅读日志实体
    /// </summary>
    [Serializable]
    public class article_log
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

        private string _article_id;
        /// <summary>
        /// 文章ID
        /// </summary>
        public string article_id
        {
            get { return _article_id; }
            set { _article_id = value; }
        }

        private string _user_id;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// readtime is the only field the constructor gives a value; id, article_id and user_id
        /// start null.
        /// </summary>
        private DateTime _readtime;
        /// <summary>
        /// 阅读时间
        /// </summary>
        public DateTime readtime
        {
            get { return _readtime; }
            set { _readtime = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public article_log() {
            // Stamps readtime with SystemTimer.GetServerDateTimer() at construction, so a new log
            // already carries a time; setting readtime afterwards replaces it.
            this.readtime = TimerClass.SystemTimer.GetServerDateTimer();
        }
    }
}
