/*
 * Serializable row for one points transaction joined with display text: the baby's name, a text
 * form of the source and of the use tag, and the auditor's name. It stands alone rather than
 * extending an entity, so every value is set by whoever builds it. Unset fields read null, 0,
 * false or DateTime.MinValue by type.
 */
using System;

namespace Model.Bean
{
    /// <summary>
    /// 积分流水扩展类
    /// </summary>
    [Serializable]
    public class IntegraBean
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

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        /// <summary>
        /// Name text only; baby_id above holds the link.
        /// </summary>
        private string _baby_name;
        //宝宝姓名
        public string baby_name
        {
            get { return _baby_name; }
            set { _baby_name = value; }
        }

        private string _source;
        /// <summary>
        /// 积分来源
        /// </summary>
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }

        private string _source_str;
        /// <summary>
        /// 积分来源说明
        /// </summary>
        public string source_str
        {
            get { return _source_str; }
            set { _source_str = value; }
        }

        /// <summary>
        /// A signed int, so a negative value is accepted as well as a positive one.
        /// </summary>
        private int _number;
        /// <summary>
        /// 积分额度
        /// </summary>
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// use_tag and use_tag_str are set separately, like source and source_str; neither is
        /// derived from the other.
        /// </summary>
        private string _use_tag;
        /// <summary>
        /// 使用标识
        /// </summary>
        public string use_tag
        {
            get { return _use_tag; }
            set { _use_tag = value; }
        }

        private string _use_tag_str;
        /// <summary>
        /// 使用标识说明
        /// </summary>
        public string use_tag_str
        {
            get { return _use_tag_str; }
            set { _use_tag_str = value; }
        }

        private string _remark;
        //备注
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private DateTime _createdate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// A bool, so an unset row reads false, the same as one explicitly marked not audited.
        /// </summary>
        private bool _is_auditing;
        //是否审核
        public bool is_auditing
        {
            get { return _is_auditing; }
            set { _is_auditing = value; }
        }

        /// <summary>
        /// Holds a name string only; nothing here ties it to is_auditing.
        /// </summary>
        private string _auditingName;
        //审核人姓名
        public string auditingName
        {
            get { return _auditingName; }
            set { _auditingName = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public IntegraBean()
        { }
    }
}
