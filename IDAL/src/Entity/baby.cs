using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层宝贝表
    /// </summary>
    public interface Ibaby
    {
        /// <summary>
        /// 得到表的最大id
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 根据ID获取幼儿姓名
        /// </summary>
        string GetName(string id);

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 对象是否存在
        /// </summary>
        bool ExistsIfno(Model.Entity.baby model);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.baby model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.baby model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        bool DeleteBabys(string sqls);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.baby GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 活动包含的幼儿
        /// </summary>
        /// <param name="activity_id">活动ID</param>
        DataSet GetListByActivity(string activity_id);

        /// <summary>
        /// 活动不包含的幼儿
        /// </summary>
        /// <param name="activity_id">活动ID</param>
        DataSet GetListByNotActivity(string activity_id);

        /// <summary>
        /// 分组中的幼儿
        /// </summary>
        /// <param name="groups_id">分组ID</param>
        DataSet GetListByGroups(string groups_id);

        DataSet QuerySql(string sql);
    }
}
