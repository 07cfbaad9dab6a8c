/*
 * Works with the user_role table, whose rows hold a user_id and a role_id. Each method builds SQL,
 * adds any named parameters to a DbBase helper from DalAction.GetHelper and runs the statement on
 * that same helper. Add binds both ids as strings of up to 50 characters. GetList returns both
 * columns, filtered by raw SQL text from the caller.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:user_role
	/// </summary>
	public class user_role:IDAL.Entity.Iuser_role
	{
		public user_role()
		{}
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.user_role model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into user_role(");
            // A row is just the pair of ids; both come from the model and are bound as string
            // parameters of size 50.
            strSql.Append("user_id,role_id)");
            strSql.Append(" values (");
            strSql.Append("@user_id,@role_id)");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@user_id",model.user_id,System.Data.DbType.String,50);
            dbhelper.AddParameters("@role_id",model.role_id,System.Data.DbType.String,50);
            // ExecuteSql reports the affected row count, and the method returns true for one or
            // more rows and false for zero.
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.user_role model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update user_role set ");
            strSql.Append("user_id=@user_id,");
            strSql.Append("role_id=@role_id");
            strSql.Append(" where ");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@user_id", model.user_id, System.Data.DbType.String, 50);
            dbhelper.AddParameters("@role_id",model.role_id, System.Data.DbType.String, 50);
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete()
        {
			
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from user_role ");
            strSql.Append(" where ");
            DbBase dbhelper = DalAction.GetHelper();
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.user_role GetModel()
        {
			
            StringBuilder strSql=new StringBuilder();
            // Only user_id and role_id are read; each is copied only when not null and not an
            // empty string.
            strSql.Append("select user_id,role_id from user_role ");
            strSql.Append(" where ");
            DbBase dbhelper = DalAction.GetHelper();
            Model.Entity.user_role model = new Model.Entity.user_role();
            DataSet ds = dbhelper.Query(strSql.ToString());
            if(ds.Tables.Count>0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if(ds.Tables[0].Rows[0]["user_id"] != null && ds.Tables[0].Rows[0]["user_id"].ToString() != "")
                    {
                        model.user_id = ds.Tables[0].Rows[0]["user_id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["role_id"] != null && ds.Tables[0].Rows[0]["role_id"].ToString() != "")
                    {
                        model.role_id = ds.Tables[0].Rows[0]["role_id"].ToString();
                    }

                    // Only the first row is used when rows come back; no rows or no tables gives
                    // null.
                    return model;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            // The query returns only the user_id and role_id columns, with no ordering.
            strSql.Append("select user_id,role_id ");
            strSql.Append(" FROM user_role ");
            // strWhere is appended after " where " exactly as given, so it must be a valid
            // condition on user_role. Blank input returns every row, and a null value throws at
            // Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return dbhelper.Query(strSql.ToString());
        }

		#endregion  BasicMethod
    }
}
