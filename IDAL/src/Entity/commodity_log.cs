using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层顾问业绩日志表
    /// </summary>
    public interface Icommodity_log
    {
        /// <summary>
        /// 是否存在数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>true or false</returns>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Add(Model.Entity.commodity_log model);

        /// <summary>
        /// 更新一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Update(Model.Entity.commodity_log model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Model.Entity.commodity_log GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Data.DataSet GetList(string strWhere);
    }
}
