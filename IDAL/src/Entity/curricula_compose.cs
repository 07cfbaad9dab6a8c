/*
 * Declares the data-access contract for curricula_compose records: checking whether a record
 * exists, adding, updating, deleting one or a list of ids, fetching one model, and DataSet queries
 * by condition, by baby id or by full SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层课程编排表
    /// </summary>
    public interface Icurricula_compose
    {
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.curricula_compose model);

        /// <summary>
        /// Unlike Add, which returns nothing, Update reports its outcome as a bool.
        /// </summary>
        bool Update(Model.Entity.curricula_compose model);

        bool Delete(string id);

        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.curricula_compose GetModel(string id);

        DataSet GetList(string strWhere);

        /// <summary>
        /// Takes a baby id rather than the condition string that GetList takes.
        /// </summary>
        DataSet GetListInnerJoin(string babyid);

        /// <summary>
        /// Takes a complete SQL statement, whereas GetList takes only a condition.
        /// </summary>
        System.Data.DataSet GetSqlList(string sql);
    }
}
