/*
 * Holds one post record with an id, a parent id f_id, name, sort order, remark, a Types string and
 * an organisation id.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类post 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class post
    {
        public post()
        { }

        #region Model

        /// <summary>
        /// Fields and properties are interleaved, and Organ_id comes before its backing field; C#
        /// lets a member use a field declared later in the class.
        /// </summary>
        private string _types;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        private string _id;
        /// <summary>
        /// f_id is a string link to another post; nothing here stops a post from naming itself or
        /// forming a cycle.
        /// </summary>
        private string _f_id;
        private string _name;
        /// <summary>
        /// taxis is the sort order and starts at 0 for every new instance.
        /// </summary>
        private int _taxis;
        private string _remark;
        private string _organ_id;

        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 父端编号
        /// </summary>
        public string f_id
        {
            get { return _f_id; }
            set { _f_id = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int taxis
        {
            get { return _taxis; }
            set { _taxis = value; }
        }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        public string Types
        {
            set { _types = value; }
            get { return _types; }
        }
        #endregion Model
    }
}
