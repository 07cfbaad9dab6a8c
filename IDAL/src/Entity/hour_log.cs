using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层课时日志表
    /// </summary>
    public interface Ihour_log
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        /// <returns></returns>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.hour_log model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.hour_log model);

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
        Model.Entity.hour_log GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        bool DeleteByBaby(string babyId);

        /// <summary>
        ///自定义SQL语句查询
        /// </summary>
        DataSet QuerySql(String sql);

        /// <summary>
        /// 获取学时
        /// </summary>
        /// <param name="id"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        int GetHourlog(string id, string bid);

        List<Model.Entity.hour_log> GetModel(string baby_arrange_id, string curricula_table_id, DateTime Startime, DateTime Endtime);
    }
}
