using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层提醒表
    /// </summary>
    public interface Iremind
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        /// <returns></returns>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Model.Entity.remind model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.remind model);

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
        Model.Entity.remind GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 按条件查询全部用于日程提醒的bean对象
        /// </summary>
        /// <param name="strAnd"></param>
        /// <returns></returns>
        DataSet GetAllRemindBeanList(String strAnd);
    }
}
