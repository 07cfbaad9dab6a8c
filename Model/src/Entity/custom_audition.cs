/*
 * Holds one trial-lesson booking linking a customer id to a course id, with a DateTime
 * audition_date and text fields for an arrangement name, an arrangement time and a state.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 体验课程实体类
    /// </summary>
    [Serializable]
    public partial class custom_audition
    {
        /// <summary>
        /// The empty constructor leaves audition_date at DateTime.MinValue and every string null.
        /// </summary>
        public custom_audition()
        { }
        #region Model
        private string _id;
        /// <summary>
        /// custom_id and curricula_id are only ids; this class does not check that they refer to
        /// existing records.
        /// </summary>
        private string _custom_id;
        private string _curricula_id;
        private DateTime _audition_date;
        private string _organ_id;
        private string _arrangename;
        /// <summary>
        /// Arrangetime is text, separate from the DateTime audition_date; nothing here keeps the
        /// two in agreement.
        /// </summary>
        private string _arrangetime;

        /// <summary>
        /// State is free text; this class enforces no fixed set of values.
        /// </summary>
        private string _state;

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }


        /// <summary>
        /// 开课时间
        /// </summary>
        public string Arrangetime
        {
            get { return _arrangetime; }
            set { _arrangetime = value; }
        }

        /// <summary>
        /// 开课名称
        /// </summary>
        public string Arrangename
        {
            get { return _arrangename; }
            set { _arrangename = value; }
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
        /// 客户ID
        /// </summary>
        public string custom_id
        {
            set { _custom_id = value; }
            get { return _custom_id; }
        }
        /// <summary>
        /// 课程ID
        /// </summary>
        public string curricula_id
        {
            set { _curricula_id = value; }
            get { return _curricula_id; }
        }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime audition_date
        {
            set { _audition_date = value; }
            get { return _audition_date; }
        }
      
        #endregion Model

    }
}
