/*
 * Persists course combinations in curricula_compose; each row names a course by curricula_id and
 * holds a lesson count, a price and an organ_id. Each method builds parameterised SQL on a helper
 * from DalAction.GetHelper and runs it on that same helper. GetList limits results to the
 * logged-in user's organisation through the static Model.Bean.LoginInfo.loginUser.
 * GetListInnerJoin goes through baby_compose to list the combinations assigned to one baby,
 * together with the course name from curricula.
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
    /// 课程组合
    /// </summary>
    public class curricula_compose : Icurricula_compose
    {
        public curricula_compose()
        { }

        /// <summary>
        /// Returns true when a combination with this id exists; no organisation filter is applied.
        /// </summary>
        public bool Exists(string id)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from curricula_compose");
            strSql.Append(" where id=@id ");
            db.AddParameters("@id", id,DbType.String, 50);
            return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.curricula_compose model)
        {
            // Inserts all nine columns with a caller-supplied id, binding the lesson count as
            // Int32 and the price as Double. The affected-row count is not returned.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into curricula_compose(");
            strSql.Append("id,curricula_id,curricula_number,create_user,createdate,remark,name,price,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@curricula_id,@curricula_number,@create_user,@createdate,@remark,@name,@price,@organ_id)");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", model.id, DbType.String, 50);
            db.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            db.AddParameters("@curricula_number", model.curricula_number, DbType.Int32, 11);
            db.AddParameters("@create_user", model.create_user, DbType.String, 50);
            db.AddParameters("@createdate", model.createdate, DbType.DateTime);
            db.AddParameters("@remark", model.remark, DbType.String, 500);
            db.AddParameters("@name", model.name, DbType.String, 200);
            db.AddParameters("@price", model.price, DbType.Double);
            db.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            db.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// Changes every column except id and organ_id on the row matched by id, so a combination
        /// stays with its organisation. Returns true only when at least one row was affected.
        /// </summary>
        public bool Update(Model.Entity.curricula_compose model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update curricula_compose set ");
            strSql.Append("curricula_id=@curricula_id,");
            strSql.Append("curricula_number=@curricula_number,");
            strSql.Append("create_user=@create_user,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("remark=@remark,");
            strSql.Append("name=@name,");
            strSql.Append("price=@price");
            strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            db.AddParameters("@curricula_number", model.curricula_number, DbType.Int32, 11);
            db.AddParameters("@create_user", model.create_user, DbType.String, 50);
            db.AddParameters("@createdate", model.createdate, DbType.DateTime);
            db.AddParameters("@remark", model.remark, DbType.String, 500);
            db.AddParameters("@name", model.name, DbType.String, 200);
            db.AddParameters("@price", model.price, DbType.Double);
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
        /// Deletes one combination by id; returns false when the id matched nothing.
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from curricula_compose ");
            strSql.Append(" where id=@id ");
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

        public bool DeleteList(string idlist)
        {
            // The helper comes first because AddInParameters runs on it and its return value is
            // placed inside the in (...) list of the statement executed by that same helper.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from curricula_compose ");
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
        public Model.Entity.curricula_compose GetModel(string id)
        {
            // Loads one combination by id, or null when no row comes back. organ_id is not
            // selected, so Organ_id keeps its default. Price is parsed from its text with
            // double.Parse; for example, "199.5" becomes 199.5.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,curricula_id,curricula_number,create_user,createdate,remark,name,price from curricula_compose ");
            strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            Model.Entity.curricula_compose model = new Model.Entity.curricula_compose();
            DataSet ds = db.Query(strSql.ToString());

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A column is copied only when it is not null and not empty text, so a NULL
                    // value, which converts to "", leaves the model's default.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["curricula_id"] != null && ds.Tables[0].Rows[0]["curricula_id"].ToString() != "")
                    {
                        model.curricula_id = ds.Tables[0].Rows[0]["curricula_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["curricula_number"] != null && ds.Tables[0].Rows[0]["curricula_number"].ToString() != "")
                    {
                        model.curricula_number = int.Parse(ds.Tables[0].Rows[0]["curricula_number"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["create_user"] != null && ds.Tables[0].Rows[0]["create_user"].ToString() != "")
                    {
                        model.create_user = ds.Tables[0].Rows[0]["create_user"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["remark"] != null && ds.Tables[0].Rows[0]["remark"].ToString() != "")
                    {
                        model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
                    {
                        model.name = ds.Tables[0].Rows[0]["name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["price"] != null && ds.Tables[0].Rows[0]["price"].ToString() != "")
                    {
                        model.price = double.Parse(ds.Tables[0].Rows[0]["price"].ToString());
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
        /// Uses the "where 1=1" pattern so the optional organisation filter and strWhere can each
        /// start with " and ". A non-system user with a non-blank organ_id sees only that
        /// organisation's rows. No order by is applied, so row order is left to the database.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,curricula_id,name,curricula_number,create_user,createdate,remark,name,price ");
            strSql.Append(" FROM curricula_compose where 1=1 ");
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// The inner query picks the combinations linked to this baby through baby_compose. The
        /// outer inner join with curricula then returns the course's name, c.name, as name instead
        /// of the combination's own name. Combinations whose curricula_id has no curricula row are
        /// left out, and a combination linked twice to the same baby appears twice.
        /// </summary>
        public DataSet GetListInnerJoin(string babyid)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select c.name as name,cbc.id as id,cbc.curricula_id as curricula_id,cbc.create_user as create_user,curricula_number,price,cbc.remark as remark,cbc.organ_id as organ_id,cbc.createdate as createdate from curricula as c inner join  (select ccp.name as name,ccp.id as id,ccp.curricula_id as curricula_id,ccp.create_user as create_user,curricula_number,price,ccp.remark as remark,ccp.organ_id as organ_id,ccp.createdate as createdate FROM curricula_compose as ccp inner join baby_compose as b on  b.compose_id=ccp.id where baby_id=@baby_id) as cbc on cbc.curricula_id=c.id");
            db.AddParameters("@baby_id", babyid, DbType.String, 50);
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// Runs the given SQL text unchanged through the helper's Query and returns the DataSet; no
        /// parameters are bound.
        /// </summary>
        public System.Data.DataSet GetSqlList(string sql)
        {
            DbBase db = DalAction.GetHelper();
            return db.Query(sql);
        }
    }
}
