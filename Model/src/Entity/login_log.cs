/*
 * Records one user session: who logged in, for which organisation, and the login and logout times.
 * The constructor stamps logintime from TimerClass.SystemTimer.GetServerDateTimer, so creating an
 * instance captures that time without further calls.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类login_log 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class login_log
    {
        #region Constructor
        public login_log()
        {
            _logintime = TimerClass.SystemTimer.GetServerDateTimer();
        }
        #endregion

        private string _id;
        private string _user_id;
        /// <summary>
        /// user_name is copied text next to user_id, so it does not change if the user is renamed.
        /// </summary>
        private string _user_name;
        private DateTime _logintime;
        /// <summary>
        /// logouttime is not set by the constructor, so it stays DateTime.MinValue until assigned;
        /// a record with that value has no logout recorded yet.
        /// </summary>
        private DateTime _logouttime;
        private string _organ_id;


        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime logintime
        {
            get { return _logintime; }
            set { _logintime = value; }
        }

        /// <summary>
        /// 退出时间
        /// </summary>
        public DateTime logouttime
        {
            get { return _logouttime; }
            set { _logouttime = value; }
        }

    }
}
