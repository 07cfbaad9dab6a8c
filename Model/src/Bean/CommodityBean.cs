/*
 * Extends commodity with an operator name and two date strings that sit alongside the base record.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 商品Bean
    /// </summary>
    [Serializable]
    public class CommodityBean : commodity
    {
        public CommodityBean()
        { }

        private string _createusername;
        /// <summary>
        /// begin_date and end_date are text, separate from the base DateTime begin_time and
        /// end_time; setting one pair never updates the other.
        /// </summary>
        private string _begin_date;
        private string _end_date;

        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string createusername
        {
            get { return _createusername; }
            set { _createusername = value; }
        }
        /// <summary>
        /// 开始日期
        /// </summary>
        public string begin_date
        {
            get { return _begin_date; }
            set { _begin_date = value; }
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }
    }
}
