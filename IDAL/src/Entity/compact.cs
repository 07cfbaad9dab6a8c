using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层合同表
    /// </summary>
    public interface Icompact
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在该表里的id
        /// </summary>
        bool Exists(string id);

        bool ExistsCode(string code);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.compact model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.compact model);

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
        Model.Entity.compact GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
