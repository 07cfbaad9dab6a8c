/*
 * Extends account with one extra text field, baby_name, which starts null and is only stored and
 * returned, never looked up here.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 账户流水扩展类
    /// </summary>
    [Serializable]
    public class AccountBean : account
    {
        private string _baby_name;
        /// <summary>
        /// 宝宝姓名
        /// </summary>
        public string baby_name
        {
            get { return _baby_name; }
            set { _baby_name = value; }
        }

        public AccountBean() { }
    }
}
