using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层事项日志表
    /// </summary>
    public interface Imessage_log
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// </summary>
        bool Exists(string phone,DateTime dt,string typeName);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.message_log model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.message_log model);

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
        Model.Entity.message_log GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList2(string strWhere);

        /// </summary>
        int GetMessageLogByOrgan(string organId);
    }
}
