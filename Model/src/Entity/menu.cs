/*
 * Describes one node of a tree, where f_id names the parent's id, level and taxis are integers,
 * and four flags govern how the entry is treated. No property links nodes as objects or checks
 * values, so nothing here keeps level consistent with the depth reached through f_id or sorts
 * entries by taxis.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 菜单实体类
    /// </summary>
    [Serializable]
    public class menu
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

        /// <summary>
        /// The parent is linked only by a string id. Nothing here stops an entry from naming itself
        /// or one of its descendants as parent, so whoever sets this must avoid creating cycles.
        /// </summary>
        private string _f_id;
        /// <summary>
        /// 父菜单ID
        /// </summary>
        public string f_id
        {
            get { return _f_id; }
            set { _f_id = value; }
        }

        private string _code;
        /// <summary>
        /// 菜单编码
        /// </summary>
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _title;
        /// <summary>
        /// 菜单标题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _link;
        /// <summary>
        /// 链接
        /// </summary>
        public string link
        {
            get { return _link; }
            set { _link = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private string _icoName;
        /// <summary>
        /// 图标名称
        /// </summary>
        public string icoName
        {
            get { return _icoName; }
            set { _icoName = value; }
        }

        /// <summary>
        /// IsShowMenu is a string while is_hidden is a bool; they are stored separately, and
        /// nothing here keeps the two consistent.
        /// </summary>
        private string _IsShowMenu;
        /// <summary>
        /// 是否显示菜单
        /// </summary>
        public string IsShowMenu
        {
            get { return _IsShowMenu; }
            set { _IsShowMenu = value; }
        }

        private int _level;
        /// <summary>
        /// 菜单级别
        /// </summary>
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        /// <summary>
        /// This integer sort key allows equal values, so wherever entries are ordered, ties need a
        /// secondary rule.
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

        private bool _is_system;
        /// <summary>
        /// 是否系统菜单
        /// </summary>
        public bool is_system
        {
            get { return _is_system; }
            set { _is_system = value; }
        }

        private bool _is_hidden;
        /// <summary>
        /// 是否隐藏
        /// </summary>
        public bool is_hidden
        {
            get { return _is_hidden; }
            set { _is_hidden = value; }
        }

        /// <summary>
        /// Is_supe_management has its own capitalisation and, like the other flags, defaults to
        /// false.
        /// </summary>
        private bool _Is_supe_management;
        /// <summary>
        /// 是否超级管理菜单
        /// </summary>
        public bool Is_supe_management
        {
            get { return _Is_supe_management; }
            set { _Is_supe_management = value; }
        }

        public menu() { }
    }
}
