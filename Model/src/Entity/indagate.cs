/*
 * Serializable survey record for one family: a theme, a decimal score, the scoring content and
 * result, and the date it was made.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 调查实体
    /// </summary>
    [Serializable]
    public class indagate
    {
        private String _id;
        /// <summary>
        /// ID
        /// </summary>
        public String id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _family_id;
        /// <summary>
        /// 家庭ID
        /// </summary>
        public string family_id
        {
            get { return _family_id; }
            set { _family_id = value; }
        }

        private string _theme;
        /// <summary>
        /// 主题
        /// </summary>
        public string theme
        {
            get { return _theme; }
            set { _theme = value; }
        }

        /// <summary>
        /// fraction is decimal, so a score such as 4.5 is stored exactly.
        /// </summary>
        private decimal _fraction;
        /// <summary>
        /// 得分
        /// </summary>
        public decimal fraction
        {
            get { return _fraction; }
            set { _fraction = value; }
        }

        /// <summary>
        /// content and result are free text; nothing here derives result from fraction.
        /// </summary>
        private string _content;
        /// <summary>
        /// 评分内容
        /// </summary>
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private string _result;
        /// <summary>
        /// 评分结果
        /// </summary>
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }

        private DateTime _createdate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime createdate
        {
            get { return _createdate; }
            set { _createdate = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public indagate() {
            // Sets createdate to DateTime.Today, the local date with time 00:00:00, so surveys
            // made on the same day get the same value; unlike channel and role it does not call
            // SystemTimer.
            this.createdate = DateTime.Today;
        }
    }
}
