namespace IDAL.Entity
{
    /// <summary>
    /// 接口层字典表
    /// </summary>
    public interface Idict_code
    {
    }
}
