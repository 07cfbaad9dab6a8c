/*
 * Holds one age-reminder rule: an age window, a message title and content, and an Age_all string,
 * behind an empty constructor.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 年龄提醒设置实体类
    /// </summary>
    [Serializable]
    public partial class automatic_age_remind
    {
        public automatic_age_remind()
        { }
        #region Model
        /// <summary>
        /// Unlike most records here the id is an int, so it starts at 0 rather than null.
        /// </summary>
        private int id;
        /// <summary>
        /// Age_up and Age_down are stored independently; nothing keeps Age_down at or below Age_up,
        /// and both start at 0.
        /// </summary>
        private int age_up;
        private int age_down;
        private string message_content;
        /// <summary>
        /// Age_all is text, not a number; this class gives it no further meaning.
        /// </summary>
        private string age_all;
        private string message_title;
        public int Id
        {
            set { id = value; }
            get { return id; }
        }
        /// <summary>
        /// 年龄上限
        /// </summary>
        public int Age_up
        {
            set { age_up = value; }
            get { return age_up; }
        }
        /// <summary>
        /// 年龄下限
        /// </summary>
        public int Age_down
        {
            set { age_down = value; }
            get { return age_down; }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message_content
        {
            set { message_content = value; }
            get { return message_content; }
        }

        /// <summary>
        /// All
        /// </summary>
        public string Age_all
        {
            set { age_all = value; }
            get { return age_all; }
        }
        /// <summary>
        /// 消息标题
        /// </summary>
        public string Message_title
        {
            set { message_title = value; }
            get { return message_title; }
        }
        #endregion Model

    }
}
