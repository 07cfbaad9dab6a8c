/*
 * Flat, serializable view of one scheduled lesson: it repeats every property of curricula_table
 * and adds a display name next to each id (class, room, course, main and assistant teacher), plus
 * sign-in and main-subject flags. It does not inherit from curricula_table, so values must be
 * copied field by field, and a property added to one type does not appear in the other. Every
 * field starts at its type default: strings null, ints 0, arrangedate DateTime.MinValue.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 课时计划
    /// </summary>
    [Serializable]
    public class CurriculaTableBean
    {
        /// <summary>
        /// id is a string here, the same CLR type as the String id in curricula_table, so values
        /// copy across without conversion.
        /// </summary>
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        /// <summary>
        /// Name fields like this one are not tied to their id: setting clazz_id does not update
        /// clazz_name, so both must be filled.
        /// </summary>
        private string _clazz_name;
        /// <summary>
        /// 班级名称
        /// </summary>
        public string clazz_name
        {
            get { return _clazz_name; }
            set { _clazz_name = value; }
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

        private string _room_name;
        /// <summary>
        /// 教室名称
        /// </summary>
        public string room_name
        {
            get { return _room_name; }
            set { _room_name = value; }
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
        /// Pairs with import_teacher_name below; the two are set independently.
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

        private string _import_teacher_name;
        /// <summary>
        /// 主教名称
        /// </summary>
        public string import_teacher_name
        {
            get { return _import_teacher_name; }
            set { _import_teacher_name = value; }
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

        private string _cooperate_teacher_name;
        /// <summary>
        /// 助教名称
        /// </summary>
        public string cooperate_teacher_name
        {
            get { return _cooperate_teacher_name; }
            set { _cooperate_teacher_name = value; }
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
        /// An int, so it reads 0 when never set, and that cannot be told apart from an explicit
        /// zero hours.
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

        /// <summary>
        /// A DateTime value type: an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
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
        /// arrangetime and arrangetimeStr are two independent strings; nothing here derives the
        /// display form from the stored one.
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

        private string _arrangetimeStr;
        /// <summary>
        /// 显示用课程时间
        /// </summary>
        public string arrangetimeStr
        {
            get { return _arrangetimeStr; }
            set { _arrangetimeStr = value; }
        }

        /// <summary>
        /// Kept as a string rather than a bool, so its values are whatever text the filling code
        /// chooses; null when unset.
        /// </summary>
        private string _isSign;
        /// <summary>
        /// 是否签到
        /// </summary>
        public string isSign
        {
            get { return _isSign; }
            set { _isSign = value; }
        }

        /// <summary>
        /// isImport and Import below are separate fields with no link between them.
        /// </summary>
        private string _isImport;
        /// <summary>
        /// 是否主科
        /// </summary>
        public string isImport
        {
            get { return _isImport; }
            set { _isImport = value; }
        }

        /// <summary>
        /// Has no documentation comment and is set and read on its own, apart from isImport.
        /// </summary>
        private string _import;
        public string Import
        {
            get { return _import; }
            set { _import = value; }
        }

        /// <summary>
        /// Neither age setter compares the two bounds, so any pair of ints is accepted; both
        /// default to 0.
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
        /// 构造方法
        /// </summary>
        public CurriculaTableBean() { }
    }
}
