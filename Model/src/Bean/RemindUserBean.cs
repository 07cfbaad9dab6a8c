/*
 * Extends remind_user with two display strings, the reminder theme and the person's name. Each
 * starts null, and this class looks up neither.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 提醒人员扩展类
    /// </summary>
    [Serializable]
    public class RemindUserBean : remind_user
    {
        private string _remind_theme;
        /// <summary>
        /// 提醒主题
        /// </summary>
        public string remind_theme
        {
            get { return _remind_theme; }
            set { _remind_theme = value; }
        }

        private string _user_name;
        /// <summary>
        /// 人员姓名
        /// </summary>
        public string user_name
        {
            get { return _user_name; }
            set { _user_name = value; }
        }

        public RemindUserBean() { }
    }
}
