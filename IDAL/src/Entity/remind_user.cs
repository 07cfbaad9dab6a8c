using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层提醒对象表
    /// </summary>
    public interface Iremind_user
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string remind_id,string user_id,string user_type);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.remind_user model);

        /// <summary>
        /// 修改一条数据
        /// </summary>
        bool Update(Model.Entity.remind_user model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string remind_id,string user_id,string user_type);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.remind_user GetModel(string remind_id,string user_id,string user_type);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 首页任务提醒用户列表
        /// </summary>
        DataSet GetRemindUserList(string strAdd);

        /// <summary>
        /// 删除提醒的全部接收人数据
        /// </summary>
        bool DeleteByRemind(string user_id);
    }
}
