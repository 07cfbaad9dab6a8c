/*
 * Extends curricula_arrange with display values for one row: class and room names beside the
 * inherited IDs, readable text for the inherited arrangetime and is_director_verify, and a count.
 * Nothing here keeps the text in step with the base values, so the code that fills the object must
 * set both.
 */
using System;
using Model.Entity;

namespace Model.Bean
{
    /// <summary>
    /// 排课扩展类
    /// </summary>
    [Serializable]
    public class CurriculaArrangeBean : curricula_arrange
    {
        private string _clazz_name;
        /// <summary>
        /// 班级名称
        /// </summary>
        public string clazz_name
        {
            get { return _clazz_name; }
            set { _clazz_name = value; }
        }

        private string _room_name;
        /// <summary>
        /// 教室名称
        /// </summary>
        public string room_name
        {
            get { return _room_name; }
            set { _room_name = value; }
        }

        private string _arrangetime_val;
        /// <summary>
        /// 上课时间说明
        /// </summary>
        public string arrangetime_val
        {
            get { return _arrangetime_val; }
            set { _arrangetime_val = value; }
        }

        private string _is_director_verify_val;
        /// <summary>
        /// 是否园长审核说明
        /// </summary>
        public string is_director_verify_val
        {
            get { return _is_director_verify_val; }
            set { _is_director_verify_val = value; }
        }

        /// <summary>
        /// A plain int starting at 0; nothing compares it with the inherited people_upper, so a
        /// value above that limit is stored as given.
        /// </summary>
        private int _Count;
        /// <summary>
        /// 已排宝宝数
        /// </summary>
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        public CurriculaArrangeBean() { }
    }
}
