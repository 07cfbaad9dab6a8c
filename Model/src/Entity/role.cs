/*
 * Serializable role with a name, a value, an int system flag, a sort order and a creation time
 * stamped when the object is built.
 */
using System;
using TimerClass;

namespace Model.Entity
{
    /// <summary>
    /// 角色
    /// </summary>
    [Serializable]
    public class role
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

        private string _name;
        /// <summary>
        /// 角色名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The property is named value, so inside its own setter the word value refers to the
        /// incoming argument, not the property.
        /// </summary>
        private string _value;
        /// <summary>
        /// 角色表示
        /// </summary>
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// is_system has no documentation comment; an int that defaults to 0.
        /// </summary>
        private int _is_system;
        public int is_system
        {
            get { return _is_system; }
            set { _is_system = value; }
        }

        /// <summary>
        /// taxis is an int sort key starting at 0, so roles never given one tie.
        /// </summary>
        private int _taxis;
        /// <summary>
        /// 排序
        /// </summary>
        public int taxis
        {
            get { return _taxis; }
            set { _taxis = value; }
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
        public role()
        {
            // createdate comes from SystemTimer.GetServerDateTimer() at construction.
            this.createdate = SystemTimer.GetServerDateTimer();
        }
    }
}
