/*
 * Serializable reminder text: a title, body content, a type and the organization it belongs to.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 提示内容实体
    /// </summary>
    [Serializable]
    public class remind_content
    {
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _title;
        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// content is free text; nothing here trims or checks it.
        /// </summary>
        private string _content;
        /// <summary>
        /// 内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// type is a plain string, so any category text is accepted.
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

        /// <summary>
        /// Organ_id has no documentation comment and starts null like the other strings, since the
        /// constructor is empty.
        /// </summary>
        private string _organ_id;

        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public remind_content() { }
    }
}
