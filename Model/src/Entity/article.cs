/*
 * Holds one article record: identity, channel and organisation ids, text fields, three int flags,
 * a hit counter and a creation time. The constructor stamps createdate with the value returned by
 * TimerClass.SystemTimer.GetServerDateTimer, so every new instance, including each ArticleBean,
 * carries that time until a caller overwrites it. Everything else is plain storage with no checks.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 实体类article 的摘要说明。
    /// </summary>
    [Serializable]
    public partial class article
    {
        public article()
        {
            // Runs on each construction, so building many instances calls GetServerDateTimer once
            // per object.
            _createdate = TimerClass.SystemTimer.GetServerDateTimer();
        }
        #region Model
        private string _id;
        private string _channel_id;
        private string _title;
        private string _source;
        private string _author;
        private string _remark;
        private string _content;
        /// <summary>
        /// is_top, is_recommend and is_publication are ints rather than bools, so values other than
        /// 0 and 1 are stored without complaint; ArticleBean carries separate text forms of them.
        /// </summary>
        private int _is_top;
        private int _is_recommend;
        private int _is_publication;
        /// <summary>
        /// hits starts at 0 and changes only through its setter; there is no increment method.
        /// </summary>
        private int _hits;
        private DateTime _createdate;
        /// <summary>
        /// The property is spelled Organ_id, capitalised unlike the rest of this class, so code
        /// that reads members by name must match that spelling.
        /// </summary>
        private string _organ_id;

        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            get { return _organ_id; }
            set { _organ_id = value; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 所属栏目
        /// </summary>
        public string channel_id
        {
            get { return _channel_id; }
            set { _channel_id = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 来源
        /// </summary>
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }
        /// <summary>
        /// 作者
        /// </summary>
        public string author
        {
            get { return _author; }
            set { _author = value; }
        }
        /// <summary>
        /// 摘要
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 详细内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// 是否置顶
        /// </summary>
        public int is_top
        {
            get { return _is_top; }
            set { _is_top = value; }
        }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public int is_recommend
        {
            get { return _is_recommend; }
            set { _is_recommend = value; }
        }
        /// <summary>
        /// 是否发表
        /// </summary>
        public int is_publication
        {
            get { return _is_publication; }
            set { _is_publication = value; }
        }
        /// <summary>
        /// 点击数
        /// </summary>
        public int hits
        {
            get { return _hits; }
            set { _hits = value; }
        }
        /// <summary>
        /// 发布日期
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        #endregion Model
    }
}
