using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层机构表
    /// </summary>
    public interface Iorgan
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool ExistsCode(string code);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.organ model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.organ model);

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
        Model.Entity.organ GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 根据机构编号删除所有相关数据
        /// </summary>
        bool DeleteAllByOrganId(string organid);
    }
}
