/*
 * Stores and reads indagate rows, each tied to a family through family_id, using a DbBase helper
 * from DalAction.GetHelper() in every call. Each method assembles SQL text, binds named parameters
 * and runs the statement. Write methods return true when more than zero rows were affected.
 * GetList applies no login-based filter and is restricted only by the caller's condition, and
 * DeleteIndagateByFamily removes all of one family's rows at once.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using Model.Entity;
using IDAL.Entity;

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 家长考核题目表数据访问层
    /// </summary>
    public class indagate : Iindagate
    {
        /// <summary>
        /// Has no fields; every method depends only on its arguments and the helper it obtains.
        /// </summary>
        public indagate()
        { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Returns what the helper's GetMaxID reports for the id column of indagate.
            DbBase dbase = DalAction.GetHelper();
            return dbase.GetMaxID("id", "indagate");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            // Counts rows with this id; the helper's Exists call turns the count query into the
            // boolean.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from indagate");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);

            return dbase.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.indagate model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into indagate(");
            strSql.Append("id,family_id,theme,fraction,content,result,createdate)");
            strSql.Append(" values (");
            strSql.Append("@id,@family_id,@theme,@fraction,@content,@result,@createdate)");
            // fraction is bound as a double here, while GetModel reads it back through
            // decimal.Parse.
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", model.id, DbType.String, 50);
            dbase.AddParameters("@family_id", model.family_id, DbType.String, 50);
            dbase.AddParameters("@theme", model.theme, DbType.String, 100);
            dbase.AddParameters("@fraction", model.fraction, DbType.Double);
            dbase.AddParameters("@content", model.content, DbType.String, 500);
            dbase.AddParameters("@result", model.result, DbType.String, 500);
            dbase.AddParameters("@createdate", model.createdate, DbType.DateTime);

            // True only when the insert affected at least one row.
            int rows = dbase.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.indagate model)
        {
            // All columns other than id are overwritten, including family_id and createdate, so
            // the model must carry their current values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update indagate set ");
            strSql.Append("family_id=@family_id,");
            strSql.Append("theme=@theme,");
            strSql.Append("fraction=@fraction,");
            strSql.Append("content=@content,");
            strSql.Append("result=@result,");
            strSql.Append("createdate=@createdate");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@family_id", model.family_id, DbType.String, 50);
            dbase.AddParameters("@theme", model.theme, DbType.String, 100);
            dbase.AddParameters("@fraction", model.fraction, DbType.Double);
            dbase.AddParameters("@content", model.content, DbType.String, 500);
            dbase.AddParameters("@result", model.result, DbType.String, 500);
            dbase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            // @id is added last and bound by name to the where clause.
            dbase.AddParameters("@id", model.id, DbType.String, 50);

            int rows = dbase.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {

            // Deletes one row by id; returns false if no row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from indagate ");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);
            int rows = dbase.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            DbBase dbase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from indagate ");
            // AddInParameters is called on this helper and the text it returns fills in (...),
            // which is why the helper is created before the SQL string.
            strSql.Append(" where id in (" + dbase.AddInParameters(idlist) + ")  ");
            int rows = dbase.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.indagate GetModel(string id)
        {

            // Returns null when there is no table or no row; otherwise the first row is mapped
            // into the model.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,family_id,theme,fraction,content,result,createdate from indagate ");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);
            Model.Entity.indagate model = new Model.Entity.indagate();
            DataSet ds = dbase.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A column is copied only when it is not NULL and its text is non-empty, so
                    // missing values keep the model's defaults.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["family_id"] != null && ds.Tables[0].Rows[0]["family_id"].ToString() != "")
                    {
                        model.family_id = ds.Tables[0].Rows[0]["family_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["theme"] != null && ds.Tables[0].Rows[0]["theme"].ToString() != "")
                    {
                        model.theme = ds.Tables[0].Rows[0]["theme"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["fraction"] != null && ds.Tables[0].Rows[0]["fraction"].ToString() != "")
                    {
                        // fraction is parsed from its text as a decimal.
                        model.fraction = decimal.Parse(ds.Tables[0].Rows[0]["fraction"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["content"] != null && ds.Tables[0].Rows[0]["content"].ToString() != "")
                    {
                        model.content = ds.Tables[0].Rows[0]["content"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["result"] != null && ds.Tables[0].Rows[0]["result"].ToString() != "")
                    {
                        model.result = ds.Tables[0].Rows[0]["result"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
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
            // No organisation filter is applied; only the caller's condition restricts the rows.
            DbBase dbase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,family_id,theme,fraction,content,result,createdate ");
            strSql.Append(" FROM indagate ");
            // There is no where 1=1 here, so strWhere is appended after " where ". It must not be
            // null, and blank text returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Newest records come first, ordered by createdate.
            strSql.Append(" order by createdate desc");
            return dbase.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据家庭id删除考核
        /// </summary>
        /// <param name="familyId"></param>
        /// <returns></returns>
        public bool DeleteIndagateByFamily(string familyId)
        {
            // Removes every indagate row whose family_id matches the value bound as @familyId.
            // Returns true when at least one row was removed, and false for a family with no rows.
            DbBase dbase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from indagate ");
            strSql.Append(" where family_id=@familyId");
            dbase.AddParameters("@familyId",familyId, DbType.String, 50);
            int rows = dbase.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion  BasicMethod
    }
}
