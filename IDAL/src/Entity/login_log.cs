namespace IDAL.Entity
{
    /// <summary>
    /// 接口层登陆日志表
    /// </summary>
    public interface Ilogin_log
    {
    }
}
