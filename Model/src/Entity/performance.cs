/*
 * Serializable commission record: the customer it comes from, which teacher gets how much, who
 * allotted it and when, and whether and by whom it was audited.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 教师提成
    /// </summary>
    [Serializable]
    public class performance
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

        /// <summary>
        /// custom_id links the commission to a customer by a string id.
        /// </summary>
        private string _custom_id;
        /// <summary>
        /// 客户ID
        /// </summary>
        public string custom_id
        {
            get { return _custom_id; }
            set { _custom_id = value; }
        }

        /// <summary>
        /// allot_teacher and allot_user are plain string ids; nothing here requires them to differ.
        /// </summary>
        private string _allot_teacher;
        /// <summary>
        /// 分配教师
        /// </summary>
        public string allot_teacher
        {
            get { return _allot_teacher; }
            set { _allot_teacher = value; }
        }

        /// <summary>
        /// allot_money is a double, so shares are binary approximations; 0.1 + 0.2 yields
        /// 0.30000000000000004.
        /// </summary>
        private double _allot_money;
        /// <summary>
        /// 分配金额
        /// </summary>
        public double allot_money
        {
            get { return _allot_money; }
            set { _allot_money = value; }
        }

        private string _allot_user;
        /// <summary>
        /// 分配人ID
        /// </summary>
        public string allot_user
        {
            get { return _allot_user; }
            set { _allot_user = value; }
        }

        /// <summary>
        /// auditing_tag is a bool, so a new record reads false, not audited, and auditing_man stays
        /// null until set.
        /// </summary>
        private bool _auditing_tag;
        /// <summary>
        /// 审核标志
        /// </summary>
        public bool auditing_tag
        {
            get { return _auditing_tag; }
            set { _auditing_tag = value; }
        }

        private string _auditing_man;
        /// <summary>
        /// 审核人
        /// </summary>
        public string auditing_man
        {
            get { return _auditing_man; }
            set { _auditing_man = value; }
        }

        /// <summary>
        /// allot_time reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _allot_time;
        /// <summary>
        /// 分配时间
        /// </summary>
        public DateTime allot_time
        {
            get { return _allot_time; }
            set { _allot_time = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public performance() { }
    }
}
