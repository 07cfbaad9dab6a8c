using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层预约试听表
    /// </summary>
    public interface Ibespeak_audition
    {
        /// <summary>
        /// 得到最大ID。
        /// </summary>
        /// <returns></returns>
        int GetMaxId();

        /// <summary>
        /// 是否存在数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>true or false</returns>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Add(Model.Entity.bespeak_audition model);

        /// <summary>
        /// 更新一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Update(Model.Entity.bespeak_audition model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Model.Entity.bespeak_audition GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        System.Data.DataSet GetList(string strWhere);
    }
}
