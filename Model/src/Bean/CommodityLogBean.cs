/*
 * Extends commodity_log with three text fields for display: the goods name, the purchase type name
 * and the operator's name; the inherited ids and values are untouched.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 用品购买日志
    /// </summary>
    [Serializable]
    public class CommodityLogBean : Model.Entity.commodity_log
    {
        private string _name;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Backs typename, not the inherited type property; the two are separate values that can
        /// differ.
        /// </summary>
        private string _type;

        /// <summary>
        /// 购买类型
        /// </summary>
        public string typename
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _username;

        /// <summary>
        /// 操作姓名
        /// </summary>
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public CommodityLogBean() { }
    }
}
