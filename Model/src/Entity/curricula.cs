/*
 * Holds one course record: type, name, upper and lower limits, remark, introduction, teacher,
 * planned start date, organisation and combined-course ids, and a remaining-lesson count.
 * createdate is stamped by a field initializer that calls
 * TimerClass.SystemTimer.GetServerDateTimer, so the stamp happens even though the constructor body
 * is empty.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 课程实体类
    /// </summary>
    [Serializable]
    public partial class curricula
    {
        public curricula()
        { }
        #region Model
        private string _id;
        private string _type;
        private string _name;
        /// <summary>
        /// upper_limit and lower_limit are independent ints starting at 0; nothing here keeps lower
        /// at or below upper.
        /// </summary>
        private int _upper_limit;
        private int _lower_limit;
        private string _remark;
        private string _content;
        /// <summary>
        /// Field initializers run before any constructor body, so every instance gets this value; a
        /// loader that sets createdate afterwards replaces it.
        /// </summary>
        private DateTime _createdate = TimerClass.SystemTimer.GetServerDateTimer();
        private string _import_teacher;
        /// <summary>
        /// begindate is not initialised, so unlike createdate it starts at DateTime.MinValue.
        /// </summary>
        private DateTime _begindate;
        private string _organ_id;
        /// <summary>
        /// Compose_id and Organ_id have capitalised property names while the others are lower-case,
        /// so name-based mapping must match each spelling.
        /// </summary>
        private string _compose_id;
        /// <summary>
        /// count is stored rather than computed from other fields, and starts at 0.
        /// </summary>
        private int _count;
        /// <summary>
        /// 剩余课程
        /// </summary>
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// 组合课程ID
        /// </summary>
        public string Compose_id
        {
            set { _compose_id = value; }
            get { return _compose_id; }
        }
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            set { _organ_id = value; }
            get { return _organ_id; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 课程类型
        /// </summary>
        public string type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// 课程名称
        /// </summary>
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 上限
        /// </summary>
        public int upper_limit
        {
            set { _upper_limit = value; }
            get { return _upper_limit; }
        }
        /// <summary>
        /// 下限
        /// </summary>
        public int lower_limit
        {
            set { _lower_limit = value; }
            get { return _lower_limit; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 课程简介
        /// </summary>
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 开课时间
        /// </summary>
        public DateTime createdate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        /// <summary>
        /// 执行教师
        /// </summary>
        public string import_teacher
        {
            set { _import_teacher = value; }
            get { return _import_teacher; }
        }
        /// <summary>
        /// 预计开课日期
        /// </summary>
        public DateTime begindate
        {
            set { _begindate = value; }
            get { return _begindate; }
        }
   
        #endregion Model

    }
}
