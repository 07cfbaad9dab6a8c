using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层提醒队列表
    /// </summary>
    public interface Iremind_queue
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.remind_queue model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.remind_queue model);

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
        Model.Entity.remind_queue GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得提醒时间列表
        /// </summary>
        DataSet GetListDateTime(string strWhere);

        /// <summary>
        /// 按照提醒人获取提醒Id集合
        /// </summary>
        List<string> GetRemindIdList(string reminduser);

        /// <summary>
        /// 按照提醒删除队列
        /// </summary>
        bool DeleteQueueByRemind(string remindID);

        /// <summary>
        /// 按照提醒人删除队列
        /// </summary>
        bool DeleteByReminduser(string id);
    }
}
