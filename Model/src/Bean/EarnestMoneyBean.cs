/*
 * Holds one deposit record together with its baby's name: IDs, a direction, an amount, a payment
 * way, a status and two times. It stands alone rather than extending an entity and is not marked
 * Serializable.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 保证金扩展类
    /// </summary>
    public class EarnestMoneyBean
    {
        private string _id;
        /// <summary>
        /// 保证金ID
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

        private string _Name;
        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// The direction is text, not a sign on money, so totals must read type to tell income from
        /// outgo.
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
        /// A double that is not checked for sign; adding many amounts can drift, since 0.1 + 0.2
        /// gives 0.30000000000000004.
        /// </summary>
        private double _money;
        /// <summary>
        /// 金额
        /// </summary>
        public double money
        {
            get { return _money; }
            set { _money = value; }
        }

        private string _way;
        /// <summary>
        /// 支付方式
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
        /// Stored as text while createtime is a DateTime, so only createtime can be compared
        /// directly; createtime is DateTime.MinValue until it is set.
        /// </summary>
        private string _usetime;
        /// <summary>
        /// 使用时间
        /// </summary>
        public string usetime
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

        public EarnestMoneyBean() { }
    }
}
