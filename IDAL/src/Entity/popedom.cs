using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层权限表
    /// </summary>
    public interface Ipopedom
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsCode(string code);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.popedom model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.popedom model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.popedom GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获取用户的权限列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        DataSet GetListByUser(string userId);
    }
}
