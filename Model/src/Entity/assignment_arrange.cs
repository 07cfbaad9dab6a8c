/*
 * Holds one teacher's target setting for a given year and month: objective and actual figures, a
 * quota count and a remark, as bare fields behind an empty constructor.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 业绩设置实体类assignment_arrange。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class assignment_arrange
    {
        public assignment_arrange()
        {

        }
        #region Model
        private string _id;
        /// <summary>
        /// teacher_id links the row to a person by id; nothing here checks that the person exists.
        /// </summary>
        private string _teacher_id;
        /// <summary>
        /// Both figures are double, so sums and comparisons carry binary rounding; for example 0.1
        /// + 0.2 does not equal 0.3 exactly.
        /// </summary>
        private double _objective_assignment;
        private double _fact_assignment;
        private int _member_number;
        /// <summary>
        /// year and month are plain ints with no range check; a new instance has both at 0 until
        /// set, and month is not held to 1..12.
        /// </summary>
        private int _year;
        private int _month;
        private string _remark;

        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 人员ID
        /// </summary>
        public string teacher_id
        {
            set { _teacher_id = value; }
            get { return _teacher_id; }
        }
        /// <summary>
        /// 目标指标
        /// </summary>
        public double objective_assignment
        {
            set { _objective_assignment = value; }
            get { return _objective_assignment; }
        }
        /// <summary>
        /// 实物指标
        /// </summary>
        public double fact_assignment
        {
            set { _fact_assignment = value; }
            get { return _fact_assignment; }
        }
        /// <summary>
        /// 定招名额
        /// </summary>
        public int member_number
        {
            set { _member_number = value; }
            get { return _member_number; }
        }
        /// <summary>
        /// 年
        /// </summary>
        public int year
        {
            set { _year = value; }
            get { return _year; }
        }
        /// <summary>
        /// 月
        /// </summary>
        public int month
        {
            set { _month = value; }
            get { return _month; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
