/*
 * Serializable card binding that links a card number to a baby and an organization. Alongside the
 * lower-case id fields it carries capitalised properties for the baby's name, nickname, birthday
 * and sex and a parent's name, so one object holds both the link and those details.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 绑定卡录
    /// </summary>
    [Serializable]
    public class bindingcard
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

        private string _baby_id;

        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        /// <summary>
        /// card_sn is a string, so card numbers with leading zeros or letters survive unchanged.
        /// </summary>
        private string _card_sn;
        /// <summary>
        /// 卡号
        /// </summary>
        public string card_sn
        {
            get { return _card_sn; }
            set { _card_sn = value; }
        }

        /// <summary>
        /// createdate gets no value from the constructor and reads DateTime.MinValue until
        /// assigned.
        /// </summary>
        private DateTime _createdate;

        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        private string _organ_id;

        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        private string _babyName;
        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string BabyName
        {
            get { return _babyName; }
            set { _babyName = value; }
        }

        private string _babyNiceName;
        /// <summary>
        /// 宝宝小名
        /// </summary>
        public string BabyNiceName
        {
            get { return _babyNiceName; }
            set { _babyNiceName = value; }
        }

        /// <summary>
        /// Birthday is a DateTime value type, so an unknown birthday reads DateTime.MinValue, not
        /// null.
        /// </summary>
        private DateTime _birthday;
        /// <summary>
        /// 宝宝生日
        /// </summary>
        public DateTime Birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        private string _familyName;
        /// <summary>
        /// 家长姓名
        /// </summary>
        public string FamilyName
        {
            get { return _familyName; }
            set { _familyName = value; }
        }

        /// <summary>
        /// Sex is free text; no set of values is enforced here.
        /// </summary>
        private string _sex;
        /// <summary>
        /// 宝宝性别
        /// </summary>
        public string Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        public bindingcard() { }
    }
}
