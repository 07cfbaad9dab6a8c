/*
 * Adds organisation id, question text, a type id and an optional count to the question type that
 * QuestionBean extends.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// Model层：试题类
    /// </summary>
    public partial class question
    {
        #region Model
        private string _content;
        private string _type_id;
        /// <summary>
        /// num is int?, so null means no count was given, distinct from 0.
        /// </summary>
        private int? _num;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string organ_id
        {
            // The property is spelled organ_id in lower case, unlike the Organ_id spelling on
            // several other records.
            set { _organ_id = value; }
            get { return _organ_id; }
        }
        /// <summary>
        /// 提问
        /// </summary>
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string type_id
        {
            set { _type_id = value; }
            get { return _type_id; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public int? num
        {
            set { _num = value; }
            get { return _num; }
        }
        #endregion Model

    }
}
