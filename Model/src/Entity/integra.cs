/*
 * Models one ledger-style entry: the id it belongs to, where it came from, an integer amount, an
 * audit flag and a creation time. Setters store values unchanged, so signs, totals and balances
 * are neither computed nor enforced here.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 积分流水实体类
    /// </summary>
    [Serializable]
    public class integra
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

        private string _source;
        /// <summary>
        /// 积分来源
        /// </summary>
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }

        /// <summary>
        /// use_tag is free text, and this class does not restrict what goes in.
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
        /// This property is spelled Organid, unlike organ_id or Organ_id in the other entities, so
        /// name-based mapping must use this exact spelling.
        /// </summary>
        private string _Organid;
        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organid
        {
            get { return _Organid; }
            set { _Organid = value; }
        }

        /// <summary>
        /// number is a plain int, so negative values are accepted, and summing many entries in
        /// unchecked arithmetic can overflow without an error.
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
        /// The flag defaults to false on construction, so a new entry reads as not audited until it
        /// is set.
        /// </summary>
        private bool _is_auditing;
        /// <summary>
        /// 是否审核
        /// </summary>
        public bool is_auditing
        {
            get { return _is_auditing; }
            set { _is_auditing = value; }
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

        public integra() { }
    }
}
