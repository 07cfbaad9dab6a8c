/*
 * Extends custom with grade and teacher names as text, plus a read-only creation time formatted
 * for display.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 客户扩展类
    /// </summary>
    [Serializable]
    public class CustomBeam : custom
    {
        private string _custom_grade;
        /// <summary>
        /// 客户等级名称
        /// </summary>
        public string custom_grade
        {
            get { return _custom_grade; }
            set { _custom_grade = value; }
        }

        private string _teacher_name;
        /// <summary>
        /// 负责老师姓名
        /// </summary>
        public string teacher_name
        {
            get { return _teacher_name; }
            set { _teacher_name = value; }
        }

        /// <summary>
        /// 创建时间（显示用）
        /// </summary>
        public string enroll_date_view
        {
            // Formatted from the inherited createdate on every read, using a 24-hour pattern, so
            // 2:05:09 pm shows as 14:05:09; the colon in the pattern uses the current culture's
            // time separator.
            get { return createdate.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        public CustomBeam() { }
    }
}
