/*
 * Keeps four strings, id, code, name and remark, each behind a trivial property that stores the
 * value as given.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 权限实体类
    /// </summary>
    [Serializable]
    public class popedom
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

        /// <summary>
        /// code and id are separate strings, and nothing here enforces uniqueness of either, so a
        /// lookup by code can match more than one object.
        /// </summary>
        private string _code;
        /// <summary>
        /// 权限编码
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _name;
        /// <summary>
        /// 权限名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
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

        public popedom() { }
    }
}
