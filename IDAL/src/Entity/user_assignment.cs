using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层用户作业表
    /// </summary>
    public interface Iuser_assignment
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.user_assignment model);

        /// <summary>
        /// 删除用户的所有权限
        /// </summary>
        /// <param name="userId">用户ID</param>
        bool DeletePopedom(string userId);
    }
}
