/*
 * Holds one item of a code dictionary: id, parent code id, name, value, sort order, organisation
 * id and a system flag. Properties are declared before their backing fields, which C# permits.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类dict_code_item 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class dict_code_item
    {
        #region Constructor
        public dict_code_item() { }
        #endregion
        #region 公共属性
        /// <summary>
        /// 系统是否设置（系统自动生成，不可更改）
        /// </summary>
        public bool Is_system
        {
            // Is_system is a plain settable bool; this class does not block edits to an item when
            // it is true.
            get { return _is_system; }
            set { _is_system = value; }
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
        /// 项目ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 父项目ID
        /// </summary>
        public string code_id
        {
            get { return _code_id; }
            set { _code_id = value; }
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
        /// 值
        /// </summary>
        public string value
        {
            // The property is named value, yet inside this setter value still means the incoming
            // argument, so _value = value stores what the caller passed.
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// 排序
        /// </summary>
        public int taxis
        {
            get { return _taxis; }
            // taxis starts at 0, so new items tie in order until a caller assigns one.
            set { _taxis = value; }
        }
        #endregion

        #region 私有变量
        private string _id;
        private string _code_id;
        private string _name;
        private string _value;
        private int _taxis;
        private string _organ_id;
        private bool _is_system;
        #endregion

    }
}
