/*
 * Links two other records by string id and adds a reason, an account text, a double amount, an
 * approval flag and a creation time. Setters perform no checks, so the amount may be zero,
 * negative or NaN, and approval does not depend on any other field.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 退费实体类
    /// </summary>
    [Serializable]
    public class refund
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

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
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

        private string _causation;
        /// <summary>
        /// 退费原因
        /// </summary>
        public string causation
        {
            get { return _causation; }
            set { _causation = value; }
        }

        private string _account;
        /// <summary>
        /// 退费账户
        /// </summary>
        public string account
        {
            get { return _account; }
            set { _account = value; }
        }

        /// <summary>
        /// The spelling Organ_id here matches remind and roster_source.
        /// </summary>
        private string _Organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _Organ_id; }
            set { _Organ_id = value; }
        }

        /// <summary>
        /// amount is a double, whereas custom keeps its money values as decimal, so moving a value
        /// between the two needs an explicit cast in C#.
        /// </summary>
        private double _amount;
        /// <summary>
        /// 退费金额
        /// </summary>
        public double amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        /// <summary>
        /// approve defaults to false on construction, so a new record reads as unapproved until it
        /// is set.
        /// </summary>
        private bool _approve;
        /// <summary>
        /// 是否审批
        /// </summary>
        public bool approve
        {
            get { return _approve; }
            set { _approve = value; }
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

        public refund() { }
    }
}
