using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层课程表
    /// </summary>
    public interface Icurricula
    {
        /// <summary>
        /// 得到表的最大id
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.curricula model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.curricula model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到数据列表
        /// </summary>
        List<Model.Entity.curricula> GetModel();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.curricula GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
