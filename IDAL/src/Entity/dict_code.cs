using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层字典表
    /// </summary>
    public interface Idict_code
    {
        /// <summary>
        /// 根据字典编码得到一个对象实体
        /// </summary>
        /// <param name="code">字典编码</param>
        Model.Entity.dict_code GetModelByCode(string code);
    }
}
