/*
 * Holds one group record: id, name, manager, creator, creation time and organisation id. Nothing
 * is initialised, so strings start null and createdate starts at DateTime.MinValue.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类groups 的摘要说明。
    /// </summary>
    [Serializable]
    public class groups
    {
        private string _id;
        private string _name;
        /// <summary>
        /// manageuser and createuser are strings whose content, an id or a name, is decided by
        /// callers; nothing links them to user records here.
        /// </summary>
        private string _manageuser;
        private string _createuser;
        private DateTime _createdate;
        private string _organ_id;

        /// <summary>
        /// This class is not partial, so every member is in this declaration.
        /// </summary>
        public groups()
        { }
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
        /// 组名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 管理员
        /// </summary>
        public string manageuser
        {
            get { return _manageuser; }
            set { _manageuser = value; }
        }

        /// <summary>
        /// 建立人
        /// </summary>
        public string createuser
        {
            get { return _createuser; }
            set { _createuser = value; }
        }
        /// <summary>
        /// 建立时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
    }
}
