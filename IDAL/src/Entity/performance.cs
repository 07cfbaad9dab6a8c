using System;
using System.Collections.Generic;
using System.Data;
using Model.Bean;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层顾问业绩表
    /// </summary>
    public interface Iperformance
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
        void Add(Model.Entity.performance model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.performance model);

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
        Model.Entity.performance GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得已经提成的总收入
        /// </summary>
        DataSet GetAllotMoneyTotal(string custom_id);

        /// <summary>
        /// 根据客户信息删除绩效信息
        /// </summary>
        bool DeletePerformanceByCustom(string custom_id);
    }
}
