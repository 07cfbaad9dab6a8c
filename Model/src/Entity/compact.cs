/*
 * Holds one contract record: baby name, contract code, remark, creator and creation date, plus an
 * id and an organisation id.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 教务通知实体类compact。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class compact
    {
        public compact()
        {
            // Sets createtime to DateTime.Today, the local date at midnight, so a new record
            // carries today's date with no time part until overwritten.
            _createtime = System.DateTime.Today;
        }
        #region Model
        private string _id;
        /// <summary>
        /// The baby is stored by name, not by id, so this record does not follow changes to any
        /// baby record.
        /// </summary>
        private string _babyname;
        /// <summary>
        /// code is free text; uniqueness is not enforced here.
        /// </summary>
        private string _code;
        private string _remark;
        /// <summary>
        /// createuser is a string whose content, an id or a name, is set by the caller.
        /// </summary>
        private string _createuser;
        private DateTime _createtime;
        private string _organ_id;

        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            set { _organ_id = value; }
            get { return _organ_id; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string babyname
        {
            set { _babyname = value; }
            get { return _babyname; }
        }
        /// <summary>
        /// 合同编号
        /// </summary>
        public string code
        {
            set { _code = value; }
            get { return _code; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public string createuser
        {
            set { _createuser = value; }
            get { return _createuser; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime createtime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }
}
