/*
 * Describes one scheduled arrangement of a class: which class and room, its name and time text,
 * two teachers, an organisation, a session count, an age range, a head-count limit, a date range,
 * a creation time and a director-check flag. Each member is a plain field behind a get/set
 * property, with no validation anywhere. CurriculaArrangeBean extends it with display text, and
 * baby_arrange and clazz_appraise hold an arrange_id string that points back to an arrangement.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 排课实体类
    /// </summary>
    [Serializable]
    public class curricula_arrange
    {
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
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

        private string _arrangename;
        /// <summary>
        /// 排课名称
        /// </summary>
        public string arrangename
        {
            get { return _arrangename; }
            set { _arrangename = value; }
        }

        /// <summary>
        /// The time is text, not a DateTime, so it cannot be compared, sorted or checked for
        /// clashes without parsing.
        /// </summary>
        private string _arrangetime;
        /// <summary>
        /// 上课时间
        /// </summary>
        public string arrangetime
        {
            get { return _arrangetime; }
            set { _arrangetime = value; }
        }

        /// <summary>
        /// Both teacher fields are strings with no tie to a user record, and either one stays null
        /// until it is set.
        /// </summary>
        private string _import_teacher;
        /// <summary>
        /// 主讲老师
        /// </summary>
        public string import_teacher
        {
            get { return _import_teacher; }
            set { _import_teacher = value; }
        }

        private string _cooperate_teacher;
        /// <summary>
        /// 配合老师
        /// </summary>
        public string cooperate_teacher
        {
            get { return _cooperate_teacher; }
            set { _cooperate_teacher = value; }
        }

        private string _Organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _Organ_id; }
            set { _Organ_id = value; }
        }

        private int _hour_number;
        /// <summary>
        /// 课时数
        /// </summary>
        public int hour_number
        {
            get { return _hour_number; }
            set { _hour_number = value; }
        }

        /// <summary>
        /// age_lower and age_upper are independent ints starting at 0. Nothing requires lower to be
        /// at most upper, so a range of 6 to 3 is stored as given.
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
        /// The limit starts at 0 and is not enforced here; CurriculaArrangeBean.Count is kept
        /// beside it without any comparison.
        /// </summary>
        private int _people_upper;
        /// <summary>
        /// 人数上限
        /// </summary>
        public int people_upper
        {
            get { return _people_upper; }
            set { _people_upper = value; }
        }

        /// <summary>
        /// begindate and enddate default to DateTime.MinValue, and begindate is not required to
        /// come before enddate.
        /// </summary>
        private DateTime _begindate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime begindate
        {
            get { return _begindate; }
            set { _begindate = value; }
        }

        private DateTime _enddate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime enddate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }

        private DateTime _createdate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// Defaults to false, so a new object counts as not director-checked until this is set.
        /// </summary>
        private bool _is_director_verify;
        /// <summary>
        /// 是否园长审核
        /// </summary>
        public bool is_director_verify
        {
            get { return _is_director_verify; }
            set { _is_director_verify = value; }
        }

        public curricula_arrange() { }
    }
}
