using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层班级评价表
    /// </summary>
    public interface Iclazz_appraise
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.clazz_appraise model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.clazz_appraise model);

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
        Model.Entity.clazz_appraise GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 根据课程计划删除点评
        /// </summary>
        /// <param name="id">课程计划</param>
        bool DeleteByCurriculaTable(string id);

        /// <summary>
        /// 获取课程表的评课
        /// </summary>
        /// <param name="arrangeId">课程表ID</param>
        DataSet GetListByArrange(string arrangeId);
    }
}
