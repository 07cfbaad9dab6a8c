/*
 * Holds one family member of a baby as a serializable record with contact details, the relation to
 * the baby, a birthday and two flags for receiving emails and text messages. Each property only
 * wraps its private field, so values are stored unchecked and no rule links them, for example a
 * phone being present when is_message is true.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 家庭成员实体类
    /// </summary>
    [Serializable]
    public class family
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

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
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

        private string _phone;
        /// <summary>
        /// 电话
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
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

        private string _relation;
        /// <summary>
        /// 与宝宝关系
        /// </summary>
        public string relation
        {
            get { return _relation; }
            set { _relation = value; }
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
        /// Left unset, birthday holds DateTime.MinValue, since a DateTime field cannot be null.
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

        /// <summary>
        /// Both flags are plain bools and read false until assigned, so a newly built family object
        /// has neither emails nor text messages switched on.
        /// </summary>
        private bool _is_email;
        /// <summary>
        /// 是否接收邮件
        /// </summary>
        public bool is_email
        {
            get { return _is_email; }
            set { _is_email = value; }
        }

        private bool _is_message;
        /// <summary>
        /// 是否接收短信
        /// </summary>
        public bool is_message
        {
            get { return _is_message; }
            set { _is_message = value; }
        }

        /// <summary>
        /// The parameterless constructor leaves every field at its default, null for the strings,
        /// so each value must be assigned through its property after construction.
        /// </summary>
        public family() { }
    }
}
