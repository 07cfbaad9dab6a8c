/*
 * Stores and reads evaluation comments in the clazz_appraise table. Each comment is tied to an
 * arrangement through arrange_id and holds content, the evaluating user and a creation date. Every
 * method takes a DbBase helper from DalAction.GetHelper, builds parameterised SQL and runs it on
 * that same helper. Rows can be read or removed singly by id, in bulk through an id list, or by
 * arrangement. GetListByArrange returns one arrangement's comments oldest first, and
 * DeleteByCurriculaTable clears them. None of these queries filter by the logged-in user's
 * organisation.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
using Model.Entity;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:课程计划评价
    /// </summary>
    public class clazz_appraise : Iclazz_appraise
    {
        public clazz_appraise()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from clazz_appraise");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // The row count for this id is handed to DbBase.Exists, which produces the boolean.
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.clazz_appraise model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into clazz_appraise(");
            // The column and value lists must stay in the same order. createdate comes from the
            // model, not from the database clock.
            strSql.Append("id,arrange_id,content,appraiseuser,createdate)");
            strSql.Append(" values (");
            strSql.Append("@id,@arrange_id,@content,@appraiseuser,@createdate)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@arrange_id", model.arrange_id, DbType.String, 50);
            // content is bound without a size argument, unlike the other string columns.
            dbHelperSQL.AddParameters("@content", model.content, DbType.String);
            dbHelperSQL.AddParameters("@appraiseuser", model.appraiseuser, DbType.String, 50);
            dbHelperSQL.AddParameters("@createdate", model.createdate, DbType.DateTime);
            // The affected-row count is ignored, so callers get no success flag from Add.
            dbHelperSQL.ExecuteSql(strSql.ToString());
            
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.clazz_appraise model)
        {
            StringBuilder strSql = new StringBuilder();
            // All four non-key columns are overwritten, so the model must be fully filled.
            // createdate is rewritten too, so a model for an unchanged comment must still carry
            // the original date.
            strSql.Append("update clazz_appraise set ");
            strSql.Append("arrange_id=@arrange_id,");
            strSql.Append("content=@content,");
            strSql.Append("appraiseuser=@appraiseuser,");
            strSql.Append("createdate=@createdate");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@arrange_id", model.arrange_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@content", model.content, DbType.String);
            dbHelperSQL.AddParameters("@appraiseuser", model.appraiseuser, DbType.String, 20);
            dbHelperSQL.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // True only when a row with model.id was found.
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
            // The helper is obtained here before the SQL is built. The order does not matter,
            // because the statement runs only at ExecuteSql.
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from clazz_appraise ");
            strSql.Append(" where id=@id ");
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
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
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from clazz_appraise ");
            // AddInParameters is called on the helper that runs the delete, and its returned text
            // fills IN (...).
            strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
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
        public Model.Entity.clazz_appraise GetModel(string id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,content,appraiseuser,createdate from clazz_appraise ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // The entity is created before the query but returned only when a row exists. In every
            // other case the method returns null.
            Model.Entity.clazz_appraise model = new Model.Entity.clazz_appraise();
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // DBNull.ToString is empty, so NULL columns fail the empty-string test and
                    // their properties keep their defaults.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["arrange_id"] != null && ds.Tables[0].Rows[0]["arrange_id"].ToString() != "")
                    {
                        model.arrange_id = ds.Tables[0].Rows[0]["arrange_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["content"] != null && ds.Tables[0].Rows[0]["content"].ToString() != "")
                    {
                        model.content = ds.Tables[0].Rows[0]["content"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["appraiseuser"] != null && ds.Tables[0].Rows[0]["appraiseuser"].ToString() != "")
                    {
                        model.appraiseuser = ds.Tables[0].Rows[0]["appraiseuser"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        // DateTime.Parse reads the date's text form using the current culture.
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
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,content,appraiseuser,createdate ");
            strSql.Append(" FROM clazz_appraise ");
            // strWhere must be non-null, because Trim is called on it. A blank string returns
            // every row. Any other text is appended as raw SQL directly after "where".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 根据课程计划删除点评
        /// </summary>
        /// <param name="id">课程计划</param>
        public bool DeleteByCurriculaTable(string id)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from clazz_appraise ");
            // Matches on arrange_id, so every comment of that arrangement is removed. False means
            // the arrangement had none.
            strSql.Append(" where arrange_id=@id ");
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            int rows= dbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// 获取课程表的评课
        /// </summary>
        /// <param name="arrangeId">课程表ID</param>
        public DataSet GetListByArrange(string arrangeId)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,content,appraiseuser,createdate ");
            // Ordered by createdate ascending, so the earliest comment comes first. An arrangement
            // without comments gives an empty table.
            strSql.Append(" FROM clazz_appraise where arrange_id=@arrange_id order by createdate");
            dbHelperSQL.AddParameters("@arrange_id", arrangeId, DbType.String, 50);
            return dbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
