/*
 * Serializable link between a user and one permission id, which per its comment may be a menu id
 * or a post id; nothing here records which kind it is.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 用户自定义权限表
    /// </summary>
    [Serializable]
    public class user_assignment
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

        private string _popedom_id;
        /// <summary>
        /// 权限ID（此处可以是menu的，也可是post的ID）
        /// </summary>
        public string popedom_id
        {
            get { return _popedom_id; }
            set { _popedom_id = value; }
        }

        /// <summary>
        /// user_id is a string id, null until set.
        /// </summary>
        private string _user_id;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public user_assignment()
        { }
    }
}
