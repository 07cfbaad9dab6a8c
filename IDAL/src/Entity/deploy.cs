using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层部署表
    /// </summary>
    public interface Ideploy
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string organid);

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        bool ExistsByID(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.deploy model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.deploy model);

        /// <summary>
        /// 获得单条数据
        /// </summary>
        Model.Entity.deploy GetModel(string organid);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
