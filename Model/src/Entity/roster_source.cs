/*
 * Stores a named, typed entry with an owner id and an integer sort position, and its properties
 * keep the values unchanged.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 客户来源实体类
    /// </summary>
    [Serializable]
    public class roster_source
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
        /// 名称
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// type is free text, so this class enforces no fixed categories.
        /// </summary>
        private string _type;
        /// <summary>
        /// 类型
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _Organ_id;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _Organ_id; }
            set { _Organ_id = value; }
        }

        /// <summary>
        /// taxis is an int that defaults to 0, so entries that are never assigned a value share the
        /// same position and tie when ordered by it.
        /// </summary>
        private int _taxis;
        /// <summary>
        /// 排序
        /// </summary>
        public int taxis
        {
            get { return _taxis; }
            set { _taxis = value; }
        }

        public roster_source() { }
    }
}
