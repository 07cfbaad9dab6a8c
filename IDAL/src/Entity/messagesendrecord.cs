using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层消息发送管理表
    /// </summary>
    public interface Imessagesendrecord
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int month ,string uid,string state);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string uid, string types);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string uid);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.messagesendrecord model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(Model.Entity.messagesendrecord model);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
