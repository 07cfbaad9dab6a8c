/*
 * Serializable record of how one activity is run: the activity it refers to through activity_id,
 * the responsible person and department, the sign-up fee, a contact name and phone, the promotion
 * channel and a total cost.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 活动安排
    /// </summary>
    [Serializable]
    public class activity_arranged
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

        private string _activity_id;
        /// <summary>
        /// 活动ID
        /// </summary>
        public string activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        private string _principal;
        /// <summary>
        /// 责任人ID
        /// </summary>
        public string principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private string _department;
        /// <summary>
        /// 部门
        /// </summary>
        public string department
        {
            get { return _department; }
            set { _department = value; }
        }

        /// <summary>
        /// hire and total_charge are both decimal and independent: total_charge is not computed
        /// from hire or from any count here, so any relation between them rests on the code that
        /// sets them.
        /// </summary>
        private decimal _hire;
        /// <summary>
        /// 报名费
        /// </summary>
        public decimal hire
        {
            get { return _hire; }
            set { _hire = value; }
        }

        private string _linkman;
        /// <summary>
        /// 联系人
        /// </summary>
        public string linkman
        {
            get { return _linkman; }
            set { _linkman = value; }
        }

        /// <summary>
        /// The phone is a plain string, so leading zeros and separators are kept as given.
        /// </summary>
        private string _linkphone;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string linkphone
        {
            get { return _linkphone; }
            set { _linkphone = value; }
        }

        /// <summary>
        /// Holds text for the promotion channel; it has no typed link to the channel entity.
        /// </summary>
        private string _drumbeating;
        /// <summary>
        /// 宣传渠道
        /// </summary>
        public string drumbeating
        {
            get { return _drumbeating; }
            set { _drumbeating = value; }
        }

        /// <summary>
        /// The empty constructor leaves every string null and both amounts at 0.
        /// </summary>
        private decimal _total_charge;
        /// <summary>
        /// 总费用
        /// </summary>
        public decimal total_charge
        {
            get { return _total_charge; }
            set { _total_charge = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public activity_arranged() { }
    }
}
