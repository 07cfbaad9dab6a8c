using System;
using System.Collections.Generic;
using System.Data;
using Model.Bean;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层课程安排表
    /// </summary>
    public interface Icurricula_arrange
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 根据信息来判断是否存在相似的记录
        /// </summary>
        bool Exists(Model.Entity.curricula_arrange model);

        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.curricula_arrange model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.curricula_arrange model);

        /// <summary>
        /// 更新安排id，用于将数据迁移到历史安排表中
        /// </summary>
        bool Update(string oldid, string newid);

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
        Model.Entity.curricula_arrange GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        bool DeleteCurriculaArrangeBeans(string sqls);
    }
}
