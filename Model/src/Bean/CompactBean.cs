/*
 * Extends compact with one extra text field, CreateUsername, which starts null and is set by
 * whoever builds the object.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 合同扩展类
    /// </summary>
    [Serializable]
    public class CompactBean : compact
    {
        private string _CreateUsername;
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateUsername
        {
            get { return _CreateUsername; }
            set { _CreateUsername = value; }
        }

        public CompactBean() { }
    }
}
