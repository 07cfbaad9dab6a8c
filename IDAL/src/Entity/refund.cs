using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层退款表
    /// </summary>
    public interface Irefund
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
        bool Add(Model.Entity.refund model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.refund model);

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
        Model.Entity.refund GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得bean列表
        /// </summary>
        DataSet GetBeanList(string strWhere);

        bool DeleteByBaby(string babyId);
    }
}
