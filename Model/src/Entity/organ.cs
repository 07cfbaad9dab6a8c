/*
 * Describes one body through id, names, codes and contact text as strings, two integer counts and
 * two dates. All properties store and return values unchanged, with no format checks on web or
 * code.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 机构实体类
    /// </summary>
    [Serializable]
    public class organ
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

        private string _name;
        /// <summary>
        /// 机构名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// brand and registerName are independent text fields with no link to name.
        /// </summary>
        private string _brand;
        /// <summary>
        /// 品牌
        /// </summary>
        public string brand
        {
            get { return _brand; }
            set { _brand = value; }
        }

        private string _registerName;
        /// <summary>
        /// 注册名称
        /// </summary>
        public string registerName
        {
            get { return _registerName; }
            set { _registerName = value; }
        }

        private string _juridicalPerson;
        /// <summary>
        /// 法人
        /// </summary>
        public string juridicalPerson
        {
            get { return _juridicalPerson; }
            set { _juridicalPerson = value; }
        }

        private string _address;
        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// web is a plain string, and no URL parsing is done here.
        /// </summary>
        private string _web;
        /// <summary>
        /// 网址
        /// </summary>
        public string web
        {
            get { return _web; }
            set { _web = value; }
        }

        /// <summary>
        /// code is a string separate from id, and nothing here makes either one unique.
        /// </summary>
        private string _code;
        /// <summary>
        /// 机构编码
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// personnel and userlimit are independent ints. Nothing here compares any count against
        /// userlimit, and either value may be zero or negative.
        /// </summary>
        private int _personnel;
        /// <summary>
        /// 员工人数
        /// </summary>
        public int personnel
        {
            get { return _personnel; }
            set { _personnel = value; }
        }

        private int _userlimit;
        /// <summary>
        /// 用户上限
        /// </summary>
        public int userlimit
        {
            get { return _userlimit; }
            set { _userlimit = value; }
        }

        /// <summary>
        /// opendate and createdate default to DateTime.MinValue, and neither is required to come
        /// before the other.
        /// </summary>
        private DateTime _opendate;
        /// <summary>
        /// 开业日期
        /// </summary>
        public DateTime opendate
        {
            get { return _opendate; }
            set { _opendate = value; }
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

        public organ() { }
    }
}
