/*
 * Holds a single string id behind a plain get/set property; the default constructor leaves it
 * null.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 数据字典实体类
    /// </summary>
    [Serializable]
    public class dict_code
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

        public dict_code() { }
    }
}
