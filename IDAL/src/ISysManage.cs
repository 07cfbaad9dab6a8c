namespace IDAL
{
    /// <summary>
    /// 接口层后台管理表
    /// </summary>
    public interface ISysManage
    {
    }
}
