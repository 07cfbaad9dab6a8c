namespace IDAL.Entity
{
    /// <summary>
    /// 接口层物品表
    /// </summary>
    public interface Icommodity
    {
    }
}
