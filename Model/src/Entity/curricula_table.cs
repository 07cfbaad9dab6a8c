/*
 * Serializable lesson-plan row: the arrangement, class, room and course it belongs to, its main
 * and assistant teacher, a name, the number of hours, the date with a separate time string, and
 * the allowed age range. CurriculaTableBean repeats all these properties and adds display names,
 * but does not inherit from this class, so a field added here must be added there by hand to keep
 * the two in step.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 课时计划
    /// </summary>
    [Serializable]
    public class curricula_table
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

        /// <summary>
        /// arrange_id, clazz_id, room_id and curricula_id are plain strings; nothing here checks
        /// that they refer to existing records.
        /// </summary>
        private string _arrange_id;
        /// <summary>
        /// 课程安排ID
        /// </summary>
        public string arrange_id
        {
            get { return _arrange_id; }
            set { _arrange_id = value; }
        }

        private string _clazz_id;
        /// <summary>
        /// 班级ID
        /// </summary>
        public string clazz_id
        {
            get { return _clazz_id; }
            set { _clazz_id = value; }
        }

        private string _room_id;
        /// <summary>
        /// 教室ID
        /// </summary>
        public string room_id
        {
            get { return _room_id; }
            set { _room_id = value; }
        }

        private string _curricula_id;
        /// <summary>
        /// 课程ID
        /// </summary>
        public string curricula_id
        {
            get { return _curricula_id; }
            set { _curricula_id = value; }
        }

        /// <summary>
        /// import_teacher and cooperate_teacher are independent, so the same value can sit in both.
        /// </summary>
        private string _import_teacher;
        /// <summary>
        /// 主教
        /// </summary>
        public string import_teacher
        {
            get { return _import_teacher; }
            set { _import_teacher = value; }
        }

        private string _cooperate_teacher;
        /// <summary>
        /// 助教
        /// </summary>
        public string cooperate_teacher
        {
            get { return _cooperate_teacher; }
            set { _cooperate_teacher = value; }
        }

        private string _arrangename;
        /// <summary>
        /// 课程安排名称
        /// </summary>
        public string arrangename
        {
            get { return _arrangename; }
            set { _arrangename = value; }
        }

        /// <summary>
        /// hour_number defaults to 0; a plan built without setting it counts as zero hours.
        /// </summary>
        private int _hour_number;
        /// <summary>
        /// 课时数量
        /// </summary>
        public int hour_number
        {
            get { return _hour_number; }
            set { _hour_number = value; }
        }

        private DateTime _arrangedate;
        /// <summary>
        /// 课程日期
        /// </summary>
        public DateTime arrangedate
        {
            get { return _arrangedate; }
            set { _arrangedate = value; }
        }

        /// <summary>
        /// arrangetime is text separate from arrangedate; nothing here merges the two into one
        /// moment.
        /// </summary>
        private string _arrangetime;
        /// <summary>
        /// 课程时间
        /// </summary>
        public string arrangetime
        {
            get { return _arrangetime; }
            set { _arrangetime = value; }
        }

        /// <summary>
        /// The age range is two ints with no ordering check; a plan that never sets them reads 0 to
        /// 0.
        /// </summary>
        private int _age_lower;
        /// <summary>
        /// 年龄下限
        /// </summary>
        public int age_lower
        {
            get { return _age_lower; }
            set { _age_lower = value; }
        }

        private int _age_upper;
        /// <summary>
        /// 年龄上限
        /// </summary>
        public int age_upper
        {
            get { return _age_upper; }
            set { _age_upper = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public curricula_table()
        { }
    }
}
