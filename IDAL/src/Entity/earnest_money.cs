using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层保证金表
    /// </summary>
    public interface Iearnest_money
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string babyid,string way);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.earnest_money model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.earnest_money model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 根据宝宝编号删除一条数据
        /// </summary>
        bool DeleteByBabyID(string babyid);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体,根据记录状态
        /// </summary>
        Model.Bean.EarnestMoneyBean GetModel(string babyId, string status);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.earnest_money GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获取账户余额
        /// </summary>
        /// <param name="bid">宝宝编号</param>
        /// <param name="typeid">账户状态标记,未使用为0使用为1</param>
        /// <returns></returns>
        double AccountBalance(string bid,string typeid,string organid);
    }
}
