/*
 * Links one reminder to one user by id, with a user_type string; the record has no id of its own,
 * only the reminder id, user id and user type.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 提醒人员实体类remind_user。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class remind_user
    {
        public remind_user()
        { }
        #region Model
        private string _remind_id;
        private string _user_id;
        /// <summary>
        /// user_type is free text; no allowed values are enforced.
        /// </summary>
        private string _user_type;

        public string remind_id
        {
            set { _remind_id = value; }
            get { return _remind_id; }
        }
        public string user_id
        {
            set { _user_id = value; }
            get { return _user_id; }
        }
        public string user_type
        {
            set { _user_type = value; }
            get { return _user_type; }
        }
        #endregion Model

    }
}
