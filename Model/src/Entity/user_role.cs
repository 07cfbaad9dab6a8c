/*
 * Links one user id to one role id; a user with several roles needs one instance per role, and
 * neither id is checked here.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类user_role 的摘要说明
    /// </summary>
    [Serializable]
    public partial class user_role
    {
        public user_role() { }


        #region Model

        /// <summary>
        /// Both ids start null, as the empty constructor sets nothing.
        /// </summary>
        private string _user_id;

        private string _role_id;


        /// <summary>
        /// 用户编号
        /// </summary>
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// 角色编号
        /// </summary>
        public string role_id
        {
            get { return _role_id; }
            set { _role_id = value; }
        }

        #endregion Model
    }
}
