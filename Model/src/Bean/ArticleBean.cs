/*
 * Extends article with display-side values that the base record lacks: a shortened title, channel
 * and publisher names, text forms of the three flag fields, and a read marker. Building one runs
 * article's constructor first, so createdate is already stamped.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// bean层：文章
    /// </summary>
    [Serializable]
    public partial class ArticleBean:article
    {
        /// <summary>
        /// The *_str fields are separate text copies of is_top, is_recommend and is_publication;
        /// nothing here keeps them in step with the int values, so whoever fills one side also
        /// fills the other.
        /// </summary>
        private string _new_title;//截取title
        private string _channel_name;//栏目名
        private string _user_name;//发布人
        private string _istop_str;//是否置顶
        private string _isrecommend_str;//是否推荐
        private string _ispublication_str;//是否发表
        /// <summary>
        /// Stored as an int rather than a bool, so any value is accepted; it starts at 0.
        /// </summary>
        private int _is_read;//是否已阅读

        /// <summary>
        /// 是否阅读
        /// </summary>
        public int is_read
        {
            set { _is_read = value; }
            get { return _is_read; }
        }
        /// <summary>
        /// 截取title
        /// </summary>
        public string new_title
        {
            set { _new_title = value; }
            get { return _new_title; }
        }
        /// <summary>
        /// 栏目名
        /// </summary>
        public string channel_name
        {
            set { _channel_name = value; }
            get { return _channel_name; }
        }
        /// <summary>
        /// 发布人
        /// </summary>
        public string user_name
        {
            set { _user_name = value; }
            get { return _user_name; }
        }
        /// <summary>
        /// 是否置顶
        /// </summary>
        public string istop_str
        {
            set { _istop_str=value; }
            get { return _istop_str; }
        }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public string isrecommend_str
        {
            set { _isrecommend_str = value; }
            get { return _isrecommend_str; }
        }
        /// <summary>
        /// 是否发表
        /// </summary>
        public string ispublication_str
        {
            set { _ispublication_str = value; }
            get { return _ispublication_str; }
        }
    }
}
