using System;
using System.Collections.Generic;
using System.Data;
using Model.Bean;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层日程表
    /// </summary>
    public interface Iaffair_plan
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.affair_plan model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.affair_plan model);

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
        Model.Entity.affair_plan GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 执行sql脚本
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        DataSet GetSqlList(string sql);
    }
}
