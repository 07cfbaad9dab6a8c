/*
 * Keeps one account's identity and contact strings, sign-in name and password text, an owner id, a
 * picture name, two lock fields, a system flag and a creation time. Every property stores and
 * returns its value unchanged, so no transformation or format check happens in this class.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 用户实体类
    /// </summary>
    [Serializable]
    public class user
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

        private string _login_name;
        /// <summary>
        /// 登录名
        /// </summary>
        public string login_name
        {
            get { return _login_name; }
            set { _login_name = value; }
        }

        /// <summary>
        /// login_password is returned exactly as it was set, so callers get back whatever form they
        /// stored.
        /// </summary>
        private string _login_password;
        /// <summary>
        /// 登录密码
        /// </summary>
        public string login_password
        {
            get { return _login_password; }
            set { _login_password = value; }
        }

        private string _organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// HeadName holds only a name string, and no image data is kept here.
        /// </summary>
        private string _HeadName;
        /// <summary>
        /// 头像名称
        /// </summary>
        public string HeadName
        {
            get { return _HeadName; }
            set { _HeadName = value; }
        }

        /// <summary>
        /// Lockname is a string and is_lock is an int; the two are set separately, and neither
        /// setter updates the other.
        /// </summary>
        private string _Lockname;
        /// <summary>
        /// 锁定状态
        /// </summary>
        public string Lockname
        {
            get { return _Lockname; }
            set { _Lockname = value; }
        }

        /// <summary>
        /// is_lock is an int rather than a bool, so any integer is accepted, and it starts at 0 on
        /// construction.
        /// </summary>
        private int _is_lock;
        /// <summary>
        /// 是否锁定
        /// </summary>
        public int is_lock
        {
            get { return _is_lock; }
            set { _is_lock = value; }
        }

        /// <summary>
        /// Is_system defaults to false and is independent of is_lock.
        /// </summary>
        private bool _Is_system;
        /// <summary>
        /// 是否系统用户
        /// </summary>
        public bool Is_system
        {
            get { return _Is_system; }
            set { _Is_system = value; }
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

        public user() { }
    }
}
