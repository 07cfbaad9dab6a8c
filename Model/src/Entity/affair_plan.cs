/*
 * Holds one work-plan record for an organisation: id, organisation id, title, content, begin and
 * end times, creator and creation time, as bare properties with no validation.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类affair_plan 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class affair_plan
    {
        /// <summary>
        /// The constructor sets nothing, so ids and text start null and the three DateTime fields
        /// start at DateTime.MinValue until assigned.
        /// </summary>
        public affair_plan() { }

        #region Model
        private string _id;
        private string _organ_id;
        private string _title;
        private string _content;
        /// <summary>
        /// begin_time and end_time are stored independently; nothing here keeps begin before end.
        /// </summary>
        private DateTime _begin_time;
        private DateTime _end_time;
        /// <summary>
        /// createuser is a plain string; whether it holds a user id or a name is up to the caller.
        /// </summary>
        private string _createuser;
        private DateTime _createdate;
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 机构编号
        /// </summary>
        public string organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        /// <summary>
        /// 工作计划标题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 工作计划内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 计划开始时间
        /// </summary>
        public DateTime begin_time
        {
            get { return _begin_time; }
            set { _begin_time = value; }
        }
        public DateTime end_time
        {
            get { return _end_time; }
            set { _end_time = value; }
        }
        /// <summary>
        /// 操作人
        /// </summary>
        public string createuser
        {
            get { return _createuser; }
            set { _createuser = value; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }
        #endregion Model
    }
}
