/*
 * Extends post with f_name, a text field for the parent post's name that starts null and is only
 * stored and returned.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 岗位扩展类
    /// </summary>
    [Serializable]
    public class PostBean : post
    {
        private string _f_name;
        /// <summary>
        /// 上级岗位名称
        /// </summary>
        public string f_name
        {
            get { return _f_name; }
            set { _f_name = value; }
        }

        public PostBean() { }
    }
}
