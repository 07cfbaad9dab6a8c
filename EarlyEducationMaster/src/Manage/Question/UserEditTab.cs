namespace EarlyEducationMaster.Com.Manage.Question
{
    /// <summary>
    /// 问卷编辑选项卡
    /// </summary>
    public enum UserEditTab
    {
        /// <summary>
        /// 基本信息
        /// </summary>
        UserBaseTable = 0,
        /// <summary>
        /// 答案信息
        /// </summary>
        UserAnswerTable = 1,
        /// <summary>
        /// 添加答案
        /// </summary>
        UserAnswerTableAdd = 2
    }
}
