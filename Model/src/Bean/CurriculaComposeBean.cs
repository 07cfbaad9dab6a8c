/*
 * Adds a course name and an entry-person name to curricula_compose, both plain strings that stay
 * null until a caller fills them.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 组合课程实体类
    /// </summary>
    [Serializable]
    public partial class CurriculaComposeBean : curricula_compose
    {
        /// <summary>
        /// These names are not tied to any id in the base record, and nothing here looks them up.
        /// </summary>
        private string _curricula_name;
        private string _create_user_name;

        /// <summary>
        /// 课程名称
        /// </summary>
        public string curricula_name
        {
            get { return _curricula_name; }
            set { _curricula_name = value; }
        }
        /// <summary>
        /// 录入人姓名
        /// </summary>
        public string create_user_name
        {
            get { return _create_user_name; }
            set { _create_user_name = value; }
        }

    }
}
