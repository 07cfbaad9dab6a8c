/*
 * Serializable link between an activity arrangement and a staff member, with the duty they take;
 * ActivityTeacherBean extends it and copies these four values in its constructor.
 */
using System;

namespace Model.Entity
{
    /// <summary>
    /// 活动参与老师
    /// </summary>
    [Serializable]
    public class activity_participant_teacher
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
        /// Refers to an activity_arranged id; nothing here stops several rows sharing the same
        /// arrangement.
        /// </summary>
        private string _arranged_id;
        /// <summary>
        /// 安排ID
        /// </summary>
        public string arranged_id
        {
            get { return _arranged_id; }
            set { _arranged_id = value; }
        }

        private string _teacher_id;
        /// <summary>
        /// 员工ID
        /// </summary>
        public string teacher_id
        {
            get { return _teacher_id; }
            set { _teacher_id = value; }
        }

        /// <summary>
        /// tache is free text naming the duty; null until set.
        /// </summary>
        private string _tache;
        /// <summary>
        /// 职责
        /// </summary>
        public string tache
        {
            get { return _tache; }
            set { _tache = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public activity_participant_teacher()
        { }
    }
}
