using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
using Model.Bean;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层积分表
    /// </summary>
    public interface Iintegra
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
        bool Add(Model.Entity.integra model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.integra model);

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
        Model.Entity.integra GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 宝贝积分查询
        /// </summary>
        /// <param name="sql">宝贝姓名</param>
        DataSet GetListBabyIntegate(string sql);

        /// <summary>
        /// 宝贝删除宝贝积分
        /// </summary>
        bool DeleteByBaby(string babyId);
    }
}
