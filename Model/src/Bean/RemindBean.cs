/*
 * Extends remind with the reminder text, the creator's name and three status strings. All of these
 * are text fields that start null, and none is looked up by this class.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 提醒扩展类
    /// </summary>
    [Serializable]
    public class RemindBean : remind
    {
        private string _content;
        /// <summary>
        /// 提醒内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private string _createusername;
        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string createusername
        {
            get { return _createusername; }
            set { _createusername = value; }
        }

        /// <summary>
        /// statu, updatestatusstr and userstatustr are independent strings, and none is computed
        /// from another or from the base type. Each must be set on its own whenever a row is built
        /// or changed, or the display can show mixed states.
        /// </summary>
        private string _statu;
        /// <summary>
        /// 提醒状态
        /// </summary>
        public string statu
        {
            get { return _statu; }
            set { _statu = value; }
        }

        private string _updatestatusstr;
        /// <summary>
        /// 更新状态说明
        /// </summary>
        public string updatestatusstr
        {
            get { return _updatestatusstr; }
            set { _updatestatusstr = value; }
        }

        private string _userstatustr;
        /// <summary>
        /// 启用状态说明
        /// </summary>
        public string userstatustr
        {
            get { return _userstatustr; }
            set { _userstatustr = value; }
        }

        public RemindBean() { }
    }
}
