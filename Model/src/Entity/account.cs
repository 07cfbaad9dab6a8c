/*
 * Serializable record of one received payment: the baby and customer it belongs to, the payment
 * route, the decimal amount, a remark, a creation date and the organization id.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 收款账户
    /// </summary>
    [Serializable]
    public class account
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

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        private string _way;
        /// <summary>
        /// 交易途径
        /// </summary>
        public string way
        {
            get { return _way; }
            set { _way = value; }
        }

        /// <summary>
        /// decimal keeps exact base-10 amounts, so a sum such as 0.1 + 0.2 gives 0.3 exactly,
        /// unlike double.
        /// </summary>
        private decimal _cashNumber;
        /// <summary>
        /// 金额
        /// </summary>
        public decimal cashNumber
        {
            get { return _cashNumber; }
            set { _cashNumber = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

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
        /// Not set by the constructor, so an unsaved account reads DateTime.MinValue until it is
        /// assigned.
        /// </summary>
        private DateTime _createdate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// The property is Organ_id while the field is _organ_id; code that looks properties up by
        /// name sees the capitalised form.
        /// </summary>
        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        public account() { }
    }
}
