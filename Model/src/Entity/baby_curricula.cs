/*
 * Joins one baby to one course table by ID, holding three strings and no other data. Each starts
 * null, and nothing here stops two objects from holding the same baby_id and table_id pair.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 宝宝课程实体类
    /// </summary>
    [Serializable]
    public class baby_curricula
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

        private string _baby_id;
        /// <summary>
        /// 宝宝ID
        /// </summary>
        public string baby_id
        {
            get { return _baby_id; }
            set { _baby_id = value; }
        }

        private string _table_id;
        /// <summary>
        /// 课程表ID
        /// </summary>
        public string table_id
        {
            get { return _table_id; }
            set { _table_id = value; }
        }

        public baby_curricula() { }
    }
}
