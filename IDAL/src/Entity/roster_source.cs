using System;
using System.Collections.Generic;
using System.Data;
using Model.Bean;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层来源表
    /// </summary>
    public interface Iroster_source
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.roster_source model);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool AddSource(Model.Entity.roster_source model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.roster_source model);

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
        Model.Entity.roster_source GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
