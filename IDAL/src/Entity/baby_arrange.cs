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

        /// <summary>
        /// 获取宝贝的排课
        /// </summary>
        DataSet GetListByBaby(string babyId);

        /// <summary>
        /// 获取排课下的宝贝排课,addStr为附加条件
        /// </summary>
        DataSet GetListByArrange(string arrangeId, string addStr);

        /// <summary>
        /// 宝贝排课已上课时(签到数),date不为空时只计此时间之前的签到
        /// </summary>
        int GetUsedCurricula(string id, string arrangeId, string date);

        System.Data.DataSet GetSqlList(string sql);
    }
}
