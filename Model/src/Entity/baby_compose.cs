/*
 * Links one baby to a course, optionally under a combined-course id, and tracks lessons taken plus
 * a bool for whether the course has been reported. The constructor leaves every field at its
 * default.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 宝宝组合附加信息实体类
    /// </summary>
    [Serializable]
    public partial class baby_compose
    {
        public baby_compose()
        { }
        #region Model
        private string _id;
        private string _baby_id;
        private string _compose_id;
        private string _curricula_id;
        /// <summary>
        /// send_number starts at 0 and has no upper bound or check against any course total;
        /// callers change it by setting the whole value.
        /// </summary>
        private int _send_number;
        /// <summary>
        /// createdate is not initialised, so until set it equals DateTime.MinValue, which sorts
        /// before every real date.
        /// </summary>
        private DateTime _createdate;
        /// <summary>
        /// is_send is a plain bool, so a new instance reads as false.
        /// </summary>
        private bool _is_send;
        private string _organ_id;

        /// <summary>
        /// 机构ID
        /// </summary>
        public string Organ_id
        {
            set { _organ_id = value; }
            get { return _organ_id; }
        }
        /// <summary>
        /// 编号
        /// </summary>
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            set { _baby_id = value; }
            get { return _baby_id; }
        }
        /// <summary>
        /// 组合课程ID
        /// </summary>
        public string compose_id
        {
            set { _compose_id = value; }
            get { return _compose_id; }
        }
        /// <summary>
        /// 课程ID
        /// </summary>
        public string curricula_id
        {
            set { _curricula_id = value; }
            get { return _curricula_id; }
        }
        /// <summary>
        /// 已上课时
        /// </summary>
        public int send_number
        {
            set { _send_number = value; }
            get { return _send_number; }
        }
        /// <summary>
        /// 上课时间
        /// </summary>
        public DateTime createdate
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        /// <summary>
        /// 是否报课
        /// </summary> 
        public bool is_send
        {
            set { _is_send = value; }
            get { return _is_send; }
        }
        #endregion Model

    }
}
