using System;
using System.Collections.Generic;
using System.Data;
using Model;
using Model.Bean;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层客户表
    /// </summary>
    public interface Icustom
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
        void Add(Model.Entity.custom model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.custom model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        bool DeleteCustom(string sqls);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.custom GetModel(string id);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Bean.CustomBeam GetBeanModel(string id);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.custom GetModelByBabyID(string babyid);

        Model.Entity.custom GetModelTables(DataSet ds);

        Model.Bean.CustomBeam GetBeanModelTables(DataSet ds);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 统计增减学生数
        /// </summary>
        int CustomNum(string strWhere, DateTime begin, DateTime end);

        /// <summary>
        /// 计算分配给某教师的业绩金额 有时间控制
        /// </summary>
        /// <returns></returns>
        int CustomDistributionMoney(string teacherid,DateTime begin, DateTime end);

        /// <summary>
        /// 统计指定时间段内的招生人数
        /// </summary>
        List<EnrollNumberBean> GetCountEnroll(DateTime beginDate,DateTime endDate);

        /// <summary>
        /// 业绩排行榜
        /// </summary>
        List<EnrollNumberBean> GetPerformanceRankings(string uid);

        /// <summary>
        /// 是否已经存在该邮箱和联系电话
        /// </summary>
        bool ExistsInfo(bool isMail,string value);

        /// <summary>
        /// 是否已经存在该学员
        /// </summary>
        bool ExistsInfo(Model.Entity.custom custom);
    }
}
