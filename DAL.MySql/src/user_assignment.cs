/*
 * Writes user permission rows that link a popedom_id to a user_id in user_assignment. Add inserts
 * one link and DeletePopedom removes all links of a user. Each call opens its own connection
 * through a fresh DbBase, so a delete followed by several adds runs without a shared transaction.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:user_assignment（用户权限）
    /// </summary>
    public class user_assignment : Iuser_assignment
    {
        public user_assignment()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.user_assignment model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into user_assignment(");
            strSql.Append("id,popedom_id,user_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@popedom_id,@user_id)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@popedom_id", model.popedom_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@user_id", model.user_id, DbType.String, 50);
            // The affected row count is discarded, so a failed insert shows only as an exception
            // from ExecuteSql.
            dbHelperSQL.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 删除用户的所有权限
        /// </summary>
        /// <param name="userId">用户ID</param>
        public bool DeletePopedom(string userId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from user_assignment ");
            strSql.Append(" where user_id=@user_id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@user_id", userId, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // False simply means the user had no rows to remove.
            return rows > 0;
        }
        #endregion  BasicMethod
    }
}
