using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层用户角色关系表
    /// </summary>
    public interface Iuser_role
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.user_role model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.user_role model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.user_role GetModel();

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
