/*
 * Extends custom_audition with three display strings: the customer name, the course name and the
 * class time.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 客户试听扩展类
    /// </summary>
    [Serializable]
    public class CustomAuditionBean : custom_audition
    {
        private string _custom_name;
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string custom_name
        {
            get { return _custom_name; }
            set { _custom_name = value; }
        }

        private string _curricula_name;
        /// <summary>
        /// 课程名称
        /// </summary>
        public string curricula_name
        {
            get { return _curricula_name; }
            set { _curricula_name = value; }
        }

        /// <summary>
        /// The class time is text, not a DateTime, so it is shown as given and cannot be compared
        /// or sorted as a time without parsing.
        /// </summary>
        private string _curricula_time;
        /// <summary>
        /// 上课时间
        /// </summary>
        public string curricula_time
        {
            get { return _curricula_time; }
            set { _curricula_time = value; }
        }

        public CustomAuditionBean() { }
    }
}
