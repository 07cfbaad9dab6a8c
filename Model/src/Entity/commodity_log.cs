/*
 * Serializable log row for one goods transaction: the goods id, quantity, transaction type,
 * points, price, the operator and the time. CommodityLogBean extends it with name fields for
 * display.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 用品购买日志
    /// </summary>
    [Serializable]
    public class commodity_log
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

        private string _commodity_id;

        public string commodity_id
        {
            get { return _commodity_id; }
            set { _commodity_id = value; }
        }

        /// <summary>
        /// number and integra are ints, so a signed value is accepted for either; both read 0 when
        /// unset.
        /// </summary>
        private int _number;
        /// <summary>
        /// 交易数量
        /// </summary>
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// type is free text; CommodityLogBean keeps a separate typename for display instead of
        /// changing this value.
        /// </summary>
        private string _type;
        /// <summary>
        /// 交易类型
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _integra;
        /// <summary>
        /// 积分
        /// </summary>
        public int integra
        {
            get { return _integra; }
            set { _integra = value; }
        }
        /// <summary>
        /// price is decimal, unlike the double prices in capitalasserts and curricula_compose, so
        /// arithmetic on it is exact in base 10.
        /// </summary>
        private decimal _price;

        public decimal price
        {
            get { return _price; }
            set { _price = value; }
        }

        private string _user;
        /// <summary>
        /// 操作人
        /// </summary>
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// createtime is not set by the constructor and reads DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _createtime;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public commodity_log()
        { }
    }
}
