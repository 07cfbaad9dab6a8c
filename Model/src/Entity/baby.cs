/*
 * Holds one child record: id, names, sex, birthday, address, enrolment date, organisation id,
 * guardian name, an Integate string and an age. The constructor sets createdate and birthday to
 * DateTime.Today, so a fresh instance reads as born and enrolled today until real values are
 * loaded.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类baby 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class baby
    {
        public baby()
        {
            // DateTime.Today is the local date at midnight, so both values have no time of day and
            // follow the machine's clock and time zone, unlike article, which stamps from
            // GetServerDateTimer.
            createdate = System.DateTime.Today;
            birthday = System.DateTime.Today;
        }

        #region Model
        private string _id;
        private string _name;
        private string _nickname;
        private string _englishname;
        /// <summary>
        /// sex is free text; no set of allowed values is enforced.
        /// </summary>
        private string _sex;
        private DateTime _birthday;
        private string _address;
        private DateTime _createdate;
        private string _organ_id;
        private string _headName;
        private string _integate;
        /// <summary>
        /// Age is stored apart from birthday and never derived from it here, so the two can
        /// disagree; a caller that changes birthday updates Age itself.
        /// </summary>
        private int _age;

        public int Age
        {
            get { return _age; }
            set { _age = value; }
        }

        public string Integate
        {
            get { return _integate; }
            set { _integate = value; }
        }

        /// <summary>
        /// 监护人姓名
        /// </summary>
        public string HeadName
        {
            get { return _headName; }
            set { _headName = value; }
        }

        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 昵称
        /// </summary>
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        /// <summary>
        /// 英文名
        /// </summary>
        public string englishname
        {
            get { return _englishname; }
            set { _englishname = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        /// <summary>
        /// 生日
        /// </summary>
        public DateTime birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }

        /// <summary>
        /// 报名日期
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        #endregion Model
    }
}
