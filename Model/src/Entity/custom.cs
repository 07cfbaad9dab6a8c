/*
 * Carries one record as a set of independent values: strings for ids and text, DateTime for the
 * three dates, decimal for the two amounts and bool for three flags. Every property reads or
 * writes its private backing field with no validation, trimming or cross-field check, so keeping
 * values such as is_enroll and enrolldate consistent is up to whoever fills the object. Because
 * the class is marked [Serializable], runtime binary serialization stores the private fields by
 * name, so renaming a backing field changes the serialized form even when the public property
 * keeps its name.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 客户实体类
    /// </summary>
    [Serializable]
    public class custom
    {
        /// <summary>
        /// The key is a string that nothing here generates or checks for uniqueness, so a freshly
        /// constructed object has a null id until a caller assigns one.
        /// </summary>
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
        /// This refers to another record only by its string id and holds no object link, so nothing
        /// here guarantees the target exists.
        /// </summary>
        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        private string _linkuser;
        /// <summary>
        /// 联系人
        /// </summary>
        public string linkuser
        {
            get { return _linkuser; }
            set { _linkuser = value; }
        }

        private string _name;
        /// <summary>
        /// 姓名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _sex;
        /// <summary>
        /// 性别
        /// </summary>
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private string _nickName;
        /// <summary>
        /// 小名
        /// </summary>
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        private string _englishName;
        /// <summary>
        /// 英文名
        /// </summary>
        public string englishName
        {
            get { return _englishName; }
            set { _englishName = value; }
        }

        private string _genearchName;
        /// <summary>
        /// 家长姓名
        /// </summary>
        public string genearchName
        {
            get { return _genearchName; }
            set { _genearchName = value; }
        }

        private string _linkPhone;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string linkPhone
        {
            get { return _linkPhone; }
            set { _linkPhone = value; }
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

        private string _email;
        /// <summary>
        /// 邮箱
        /// </summary>
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _relatives;
        /// <summary>
        /// 与宝宝关系
        /// </summary>
        public string relatives
        {
            get { return _relatives; }
            set { _relatives = value; }
        }

        private string _grade;
        /// <summary>
        /// 客户等级
        /// </summary>
        public string grade
        {
            get { return _grade; }
            set { _grade = value; }
        }

        /// <summary>
        /// The spelling organ_id matches effective, message and user, while refund, remind and
        /// roster_source use Organ_id and integra uses Organid, so code that copies values by
        /// property name has to use each class's exact spelling.
        /// </summary>
        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        private string _CustomSource;
        /// <summary>
        /// 客户来源
        /// </summary>
        public string CustomSource
        {
            get { return _CustomSource; }
            set { _CustomSource = value; }
        }

        /// <summary>
        /// An unassigned DateTime stays at DateTime.MinValue rather than null, so the type alone
        /// cannot tell "not set" apart from a real value; the same holds for enrolldate and
        /// createdate.
        /// </summary>
        private DateTime _birthday;
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        private DateTime _enrolldate;
        /// <summary>
        /// 报名日期
        /// </summary>
        public DateTime enrolldate
        {
            get { return _enrolldate; }
            set { _enrolldate = value; }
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

        /// <summary>
        /// decimal keeps base-ten amounts exact, whereas refund.amount is a double, and C# needs an
        /// explicit cast in either direction between the two types.
        /// </summary>
        private decimal _defrayMonry;
        /// <summary>
        /// 缴费金额
        /// </summary>
        public decimal defrayMonry
        {
            get { return _defrayMonry; }
            set { _defrayMonry = value; }
        }

        private decimal _performance;
        /// <summary>
        /// 业绩
        /// </summary>
        public decimal performance
        {
            get { return _performance; }
            set { _performance = value; }
        }

        /// <summary>
        /// The three flags below start as false on construction, and setting is_enroll does not
        /// touch enrolldate or any other field.
        /// </summary>
        private bool _is_enroll;
        /// <summary>
        /// 是否报名
        /// </summary>
        public bool is_enroll
        {
            get { return _is_enroll; }
            set { _is_enroll = value; }
        }

        private bool _is_allot;
        /// <summary>
        /// 是否分配
        /// </summary>
        public bool is_allot
        {
            get { return _is_allot; }
            set { _is_allot = value; }
        }

        private bool _is_conversion;
        /// <summary>
        /// 是否转换
        /// </summary>
        public bool is_conversion
        {
            get { return _is_conversion; }
            set { _is_conversion = value; }
        }

        /// <summary>
        /// The empty constructor leaves every field at its default: null strings, zero amounts,
        /// false flags and DateTime.MinValue dates. It also lets callers build the object with an
        /// object initializer.
        /// </summary>
        public custom() { }
    }
}
