using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层宝贝安排表
    /// </summary>
    public interface Ibaby_arrange
    {
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.baby_arrange model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.baby_arrange model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        bool DeleteBySql(string sql);

        int GetNumberCurricula(string arrangeId);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.baby_arrange GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetBabyAnPaiList(string babyid);

        bool DeleteByArrange(string arrangeId);

        bool DeleteByBaby(string babyId);

        bool CheckBabyArrangeExists(string arrangeId, string babyId);

        System.Data.DataSet GetSqlList(string sql);
    }
}
