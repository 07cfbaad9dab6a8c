/*
 * Turns the shared schedule form into a one-day view by passing a one-day span, its own form name
 * and title, and the "day" refresh type to the base constructor.
 */
namespace EarlyEducationMaster.Com.Manage.CurriculaArrange
{
    /// <summary>
    /// 课程表（日视图），双击课程打开课程表编辑
    /// </summary>
    public class CurriculaTableDayView : CurriculaTableView
    {
        #region 构造方法

        public CurriculaTableDayView() : base("day", 1, "CurriculaTableDayView", "课程管理-课程表(日)")
        {
        }

        #endregion
    }
}
