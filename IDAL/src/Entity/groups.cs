using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层班级表
    /// </summary>
    public interface Igroups
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.groups model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.groups model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 删除班级与宝贝关系
        /// </summary>
        bool DeleteBabyGroups(string babyId,string groupsId);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.groups GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得基于sql的数据列表
        /// </summary>
        DataSet GetSqlList(string sql);

        /// <summary>
        /// 添加班级与宝贝关系
        /// </summary>
        bool AddBabyGroups(string babyId,string groupsId);

        /// <summary>
        /// 根据班级ID删除班级与宝贝关系
        /// </summary>
        bool DeleteBabyGroupsByGroups(string groupsId);
    }
}
