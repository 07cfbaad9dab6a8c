/*
 * Extends the activity_participant_teacher entity with a teacher name, so one object carries both
 * the assignment row and the name to show for it.
 */
namespace Model.Bean
{
    /// <summary>
    /// 活动关联老师实体类
    /// </summary>
    public class ActivityTeacherBean : Model.Entity.activity_participant_teacher
    {
        private string _name;

        /// <summary>
        /// 活动老师名字
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 构造器
        /// </summary>
        public ActivityTeacherBean() { }

        /// <summary>
        /// 构造器
        /// </summary>
        public ActivityTeacherBean(Entity.activity_participant_teacher apt, string teachername)
        {
            // Copies the four base properties one by one from apt, so later changes to apt do not
            // reach this object; a null apt throws NullReferenceException here.
            this.arranged_id = apt.arranged_id;
            this.id = apt.id;
            this.tache = apt.tache;
            this.teacher_id = apt.teacher_id;
            this.name = teachername;
        }
    }
}
