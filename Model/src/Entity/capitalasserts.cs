/*
 * Serializable record of one fixed asset: type, name, unit price, quantity, location, purchase
 * date, remark and organization.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 固定资产
    /// </summary>
    [Serializable]
    public class capitalasserts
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

        private string _type;

        /// <summary>
        /// 资产类型
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _name;

        /// <summary>
        /// 资产名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// price is a double, so values such as 0.1 are held as the nearest binary fraction; 0.1
        /// multiplied by 3 gives 0.30000000000000004.
        /// </summary>
        private double _price;
        /// <summary>
        /// 资产价格
        /// </summary>
        public double price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// number is an int count with no lower bound enforced; it starts at 0.
        /// </summary>
        private int _number;
        /// <summary>
        /// 资产数量
        /// </summary>
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// address records where the asset is kept, as free text.
        /// </summary>
        private string _address;
        /// <summary>
        /// 资产地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// buydate reads DateTime.MinValue until set.
        /// </summary>
        private DateTime _buydate;
        /// <summary>
        /// 购买时间
        /// </summary>
        public DateTime buydate
        {
            get { return _buydate; }
            set { _buydate = value; }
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

        /// <summary>
        /// 构造器
        /// </summary>
        public capitalasserts() { }

        /// <summary>
        /// _organ_id and Organ_id sit after the constructor rather than with the other fields;
        /// placement does not change behaviour.
        /// </summary>
        private string _organ_id;

        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
    }
}
