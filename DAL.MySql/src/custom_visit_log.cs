/*
 * Records customer visits in custom_visit_log; each row holds a customer id, a visit time and a
 * free-text intent. Each method builds its SQL on a new helper from DalAction.GetHelper, binds its
 * values as parameters and runs the statement on that same helper. Rows can be removed one at a
 * time, by a list of ids, or all at once for one customer. Reads return either a single model or a
 * DataSet.
 */
using System;
using System.Text;

using System.Data;
using DBUtility;
using IDAL.Entity;
using Model.Entity;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 客户访问记录
    /// </summary>	
    public class custom_visit_log : Icustom_visit_log
    {
        public custom_visit_log()
        { }


        /// <summary>
        /// Returns true when a visit row with this id exists, using count(1) through the helper's
        /// Exists.
        /// </summary>
        public bool Exists(string id)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from custom_visit_log");
            strSql.Append(" where id=@id");
            db.AddParameters("@id", id, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.custom_visit_log model)
        {
            // Inserts a visit with a caller-supplied id; intent is bound with size 500. Nothing is
            // returned, so the affected-row count is not passed back.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into custom_visit_log(");
            strSql.Append("id,custom_id,visittime,intent)");
            strSql.Append(" values (");
            strSql.Append("@id,@custom_id,@visittime,@intent)");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", model.id, DbType.String, 50);
            db.AddParameters("@custom_id", model.custom_id, DbType.String, 50);
            db.AddParameters("@visittime", model.visittime, DbType.DateTime);
            db.AddParameters("@intent", model.intent, DbType.String, 500);
            db.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.custom_visit_log model)
        {
            // Rewrites custom_id, visittime and intent on the row matched by id. Returns true only
            // when ExecuteSql reports at least one row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update custom_visit_log set ");
            strSql.Append("custom_id=@custom_id,");
            strSql.Append("visittime=@visittime,");
            strSql.Append("intent=@intent");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@custom_id", model.custom_id, DbType.String, 50);
            db.AddParameters("@visittime", model.visittime, DbType.DateTime);
            db.AddParameters("@intent", model.intent, DbType.String, 500);
            db.AddParameters("@id", model.id, DbType.String, 50);
            int rows = db.ExecuteSql(strSql.ToString());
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
            // Deletes one visit by id; returns false when the id matched no row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from custom_visit_log ");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            int rows = db.ExecuteSql(strSql.ToString());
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
        /// The parameter named id is a customer id, not a visit id. Every visit of that customer is
        /// removed, and the result is true when at least one was deleted and false when the
        /// customer had none.
        /// </summary>
        public bool DeleteByCustom(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from custom_visit_log ");
            strSql.Append(" where custom_id=@custom_id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@custom_id", id, DbType.String, 50);
            int rows = db.ExecuteSql(strSql.ToString());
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
            // AddInParameters is called on the same helper that runs the delete, and its return
            // value fills the in (...) list.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from custom_visit_log ");
            strSql.Append(" where id in (" + db.AddInParameters(idlist) + ")  ");
            int rows = db.ExecuteSql(strSql.ToString());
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
        public Model.Entity.custom_visit_log GetModel(string id)
        {
            // Loads one visit by id and returns null when no table or no row comes back. A column
            // is copied only when it is not null and its text is non-empty. visittime is parsed
            // with DateTime.Parse under the current culture.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,custom_id,visittime,intent from custom_visit_log ");
            strSql.Append(" where id=@id");
            db.AddParameters("@id", id, DbType.String, 50);

            Model.Entity.custom_visit_log model = new Model.Entity.custom_visit_log();
            DataSet ds = db.Query(strSql.ToString());

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["custom_id"] != null && ds.Tables[0].Rows[0]["custom_id"].ToString() != "")
                    {
                        model.custom_id = ds.Tables[0].Rows[0]["custom_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["visittime"] != null && ds.Tables[0].Rows[0]["visittime"].ToString() != "")
                    {
                        model.visittime = DateTime.Parse(ds.Tables[0].Rows[0]["visittime"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["intent"] != null && ds.Tables[0].Rows[0]["intent"].ToString() != "")
                    {
                        model.intent = ds.Tables[0].Rows[0]["intent"].ToString();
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
            // strWhere is placed after "where" only when it is not blank after trimming, so an
            // empty string returns every visit. A null strWhere throws at Trim.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,custom_id,visittime,intent ");
            strSql.Append(" FROM custom_visit_log ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return db.Query(strSql.ToString());
        }
    }
}
