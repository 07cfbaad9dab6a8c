namespace IDAL.Entity
{
    /// <summary>
    /// 接口层用户作业表
    /// </summary>
    public interface Iuser_assignment
    {
    }
}
