using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
using Model.Bean;
using Model;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层宝贝编排表
    /// </summary>
    public interface Ibaby_compose
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.baby_compose model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.baby_compose model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 根据条件删除
        /// </summary>
        bool DeleteBySql(string sql);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.baby_compose GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获取宝贝的课程计划作品列表
        /// </summary>
        /// <returns>课程id，课程名称，创建时间</returns>
        DataSet GetBabyComposeList();

        /// <summary>
        /// 课程作品里作品的数量
        /// </summary>
        /// <param name="compose_id">课程作品ID</param>
        int GetCountBaby(string compose_id);

        /// <summary>
        /// 课程作品内的宝贝名单
        /// </summary>
        DataSet GetListBaby(string compose_id);
    }
}
