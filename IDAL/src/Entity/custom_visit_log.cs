using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层客户回访日志表
    /// </summary>
    public interface Icustom_visit_log
    {
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.custom_visit_log model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.custom_visit_log model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        bool DeleteByCustom(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.custom_visit_log GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
