/*
 * Serializable deposit record for one baby: whether money came in or went out, the amount, payment
 * route, status, when it was used, when it was created and the organization.
 */
using System;

namespace Model.Entity
{
    [Serializable]
    public class earnest_money
    {
        /// <summary>
        /// The field is declared string and the property String; they are the same type.
        /// </summary>
        private string _id;
        /// <summary>
        /// 保证金ID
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

        /// <summary>
        /// type is documented as income or expense, but any string is accepted.
        /// </summary>
        private string _type;

        /// <summary>
        /// 类型（收入，支出） 
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// money is a double, so amounts are held as binary fractions, not exact decimals.
        /// </summary>
        private double _money;
        /// <summary>
        /// 保证金金额
        /// </summary>
        public double money
        {
            get { return _money; }
            set { _money = value; }
        }

        private string _way;
        /// <summary>
        /// 支付类型
        /// </summary>
        public string way
        {
            get { return _way; }
            set { _way = value; }
        }

        private string _status;
        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// usetime and createtime both read DateTime.MinValue until set, so an unset usetime looks
        /// the same as one set to that value.
        /// </summary>
        private DateTime _usetime;
        /// <summary>
        /// 使用时间
        /// </summary>
        public DateTime usetime
        {
            get { return _usetime; }
            set { _usetime = value; }
        }

        private DateTime _createtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        public earnest_money() { }
    }
}
