/*
 * Holds one assessment entry: its name, the id of the person assessed, a creation date, a type
 * code and an identifier. It has no constructor, so all fields take their defaults.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 考核实体类
    /// </summary>
    [Serializable]
    public partial class subjectToAudit
    {
        private string _auditName;
        private string _applicant;
        /// <summary>
        /// CreateDate starts at DateTime.MinValue because nothing assigns it on construction.
        /// </summary>
        private DateTime _createDate;
        /// <summary>
        /// TypeName holds an int code, not text, and starts at 0.
        /// </summary>
        private int _typeName;
        private string _auditId;

        /// <summary>
        /// 考核名称
        /// </summary>
        public string AuditName
        {
            get { return _auditName; }
            set { _auditName = value; }
        }
        /// <summary>
        /// 考核对象id
        /// </summary>
        public string Applicant
        {
            get { return _applicant; }
            set { _applicant = value; }
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }
        /// <summary>
        /// 考核类型
        /// </summary>
        public int TypeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }
        /// <summary>
        /// 标识号
        /// </summary>
        public string AuditId
        {
            get { return _auditId; }
            set { _auditId = value; }
        }
    }
}
