/*
 * Maintains the popedom permission table, whose rows have id, code, name and remark, and lists the
 * permissions linked to a user through user_assignment. Each method gets its own DbBase from
 * DalAction.GetHelper(), binds named parameters on it and then executes, so parameters must be
 * added before the execute call. Update, Delete and DeleteList return true when rows were
 * affected. Add returns nothing and does not look at the affected count. GetModel maps one row to
 * Model.Entity.popedom or returns null.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 用户权限表数据访问实现类
    /// </summary>
    public class popedom : IDAL.Entity.Ipopedom
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            // True when a row with this id exists; the count query is evaluated by helper.Exists.
            strSql.Append("select count(1) from popedom");
            strSql.Append(" where id=@id ");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id", id, DbType.String,50);
            return helper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool ExistsCode(string code)
        {
            StringBuilder strSql = new StringBuilder();
            // Checks by code instead of id, so a caller can test whether a code is already taken
            // before Add or Update.
            strSql.Append("select count(1) from popedom");
            strSql.Append(" where code=@code ");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@code", code, DbType.String, 50);
            return helper.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.popedom model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into popedom(");
            // These four columns must match the four placeholders and the four AddParameters calls
            // below.
            strSql.Append("id,code,name,remark)");
            strSql.Append(" values (");
            strSql.Append("@id,@code,@name,@remark)");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id", model.id, DbType.String, 50);
            helper.AddParameters("@code", model.code, DbType.String, 50);
            helper.AddParameters("@name", model.name, DbType.String, 100);
            helper.AddParameters("@remark", model.remark, DbType.String, 500);
            // The affected-row count is discarded, so a caller of Add learns nothing about success
            // from the return value.
            helper.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.popedom model)
        {
           
                StringBuilder strSql = new StringBuilder();
                strSql.Append("update popedom set ");
                // code, name and remark are overwritten from the model; id only selects the row.
                strSql.Append("code=@code,");
                strSql.Append("name=@name,");
                strSql.Append("remark=@remark");
                strSql.Append(" where id=@id ");
                DbBase helper = DalAction.GetHelper();
                helper.AddParameters("@code", model.code, DbType.String, 50);
                helper.AddParameters("@name", model.name, DbType.String, 100);
                helper.AddParameters("@remark", model.remark, DbType.String, 500);
                helper.AddParameters("@id", model.id, DbType.String, 50);
                // If no row has this id, 0 rows are affected and the result is false.
                int rows = helper.ExecuteSql(strSql.ToString());
                if (rows > 0)
                {
                    return true;
                }
                return false;
            
         
          
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from popedom ");
            // Deletes the single permission with this id; an unknown id returns false.
            strSql.Append(" where id=@id ");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id", id, DbType.String, 50);
            int rows = helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from popedom ");
            // The helper is created first because the text from its AddInParameters(idlist)
            // becomes the contents of the in (...) list.
            strSql.Append(" where id in (" + helper.AddInParameters(idlist) + ")  ");
            // The result is true if any listed id was deleted, even if others did not match.
            int rows = helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.popedom GetModel(string id)
        {
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,code,name,remark from popedom ");
            strSql.Append(" where id=@id ");
            // The parameter is added before the model is built, and the query below runs on this
            // same helper.
            helper.AddParameters("@id", id, DbType.String, 50);

            Model.Entity.popedom model = new Model.Entity.popedom();
            DataSet ds = helper.Query(strSql.ToString());
            // Both a missing table and an empty result give null.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Only non-null cells with non-empty text are copied. DBNull's ToString() is
                    // empty, so NULL columns leave the model's defaults.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["code"] != null && ds.Tables[0].Rows[0]["code"].ToString() != "")
                    {
                        model.code = ds.Tables[0].Rows[0]["code"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
                    {
                        model.name = ds.Tables[0].Rows[0]["name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["remark"] != null && ds.Tables[0].Rows[0]["remark"].ToString() != "")
                    {
                        model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    // Only the first row is mapped.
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
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,code,name,remark ");
            strSql.Append(" FROM popedom ");
            // A strWhere that is blank after trimming returns every permission; otherwise it
            // follows "where" as written.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return helper.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取用户的权限列表
        /// </summary>
        /// <param name="userId">用户ID</param>
        public DataSet GetListByUser(string userId)
        {
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,code,name,remark ");
            // The subquery collects the popedom_id values assigned to the user. Because "in" tests
            // membership, a permission assigned to the user twice still appears once in the
            // result.
            strSql.Append(" FROM popedom where id in (select popedom_id from user_assignment where user_id=@user_id)");
            helper.AddParameters("@user_id", userId, DbType.String, 50);
            return helper.Query(strSql.ToString());
        }
        #endregion  ExtensionMethod
    }
}
