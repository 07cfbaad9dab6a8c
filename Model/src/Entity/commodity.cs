/*
 * Holds one item offered by an organisation: name, introduction, image location, price, points
 * value, quantity, an availability window and creator details. It is the base of CommodityBean,
 * and because it is not partial, all its members live in this one declaration.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 商品实体类
    /// </summary>
    [Serializable]
    public class commodity
    {
        /// <summary>
        /// The constructor sets nothing; strings start null, numbers at 0 and the three DateTime
        /// fields at DateTime.MinValue.
        /// </summary>
        public commodity()
        { }
        #region Model
        private string _id;
        private string _organ_id;
        private string _name;
        private string _introduce;
        private string _img_url;
        /// <summary>
        /// price is decimal for exact base-10 amounts, while integra is a separate int; nothing
        /// ties one to the other.
        /// </summary>
        private decimal _price;
        private int _integra;
        /// <summary>
        /// number is an int quantity with no lower bound; nothing here stops it from going
        /// negative.
        /// </summary>
        private int _number;
        /// <summary>
        /// begin_time and end_time are independent; nothing keeps the start before the end, and
        /// CommodityBean's string begin_date and end_date are separate from them.
        /// </summary>
        private DateTime _begin_time;
        private DateTime _end_time;
        private string _createuser;
        private DateTime _createdate;

        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 机构ID
        /// </summary>
        public string organ_id
        {
            set { _organ_id = value; }
            get { return _organ_id; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// 介绍
        /// </summary>
        public string introduce
        {
            set { _introduce = value; }
            get { return _introduce; }
        }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string img_url
        {
            set { _img_url = value; }
            get { return _img_url; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal price
        {
            set { _price = value; }
            get { return _price; }
        }
        /// <summary>
        /// 积分
        /// </summary>
        public int integra
        {
            set { _integra = value; }
            get { return _integra; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public int number
        {
            set { _number = value; }
            get { return _number; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime begin_time
        {
            set { _begin_time = value; }
            get { return _begin_time; }
        }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime end_time
        {
            set { _end_time = value; }
            get { return _end_time; }
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public string createuser
        {
            set { _createuser = value; }
            get { return _createuser; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime createdate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        #endregion Model

    }
}
