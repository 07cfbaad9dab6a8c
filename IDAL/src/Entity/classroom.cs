using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层教室表
    /// </summary>
    public interface Iclassroom
    {
        /// <summary>
        /// 获取最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据(不加修改日志)
        /// </summary>
        bool Add(Model.Entity.classroom model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.classroom model);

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
        Model.Entity.classroom GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
