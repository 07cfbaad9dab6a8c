using System;
using System.Collections.Generic;
using System.Data;
using Model.Bean;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层活动表
    /// </summary>
    public interface Iactivity
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.activity model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.activity model);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteActive(string sqls);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.activity GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 保存需要参与活动的宝宝名单
        /// </summary>
        /// <param name="baby_ids"></param>
        void SaveAllBabyList(string[] baby_ids,string activity_id);

        /// <summary>
        /// 执行sql脚本
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        DataSet GetSqlList(string sql);

        /// <summary>
        /// 保存所有宝宝名单（报名幼儿）
        /// </summary>
        void SaveActivtiyBaby(List<Model.Entity.activity> activityes ,string baby_id);
    }
}
