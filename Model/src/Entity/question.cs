/*
 * Serializable feedback category: a type, a name, a remark and the organization it belongs to.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 反馈类型
    /// </summary>
    [Serializable]
    public partial class question
    {
        /// <summary>
        /// The class is declared partial, so other declarations of question can add members to this
        /// same type.
        /// </summary>
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// type is free text, kept apart from name, with no fixed values enforced here.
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

        private string _name;
        /// <summary>
        /// 名称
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

        /// <summary>
        /// Organ_id starts null; the empty constructor sets nothing.
        /// </summary>
        private string _organ_id;

        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        public question() { }
    }
}
