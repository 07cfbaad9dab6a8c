/*
 * Stores and reads rows of the compact table: a code, a baby name, a remark and creator details,
 * each tied to an organ_id. ExistsCode and GetList read the static Model.Bean.LoginInfo.loginUser,
 * so a logged-in user has to be set before either is called, whereas Add takes organ_id from the
 * model. Each method gets its own helper from DalAction.GetHelper, binds values on it and runs the
 * SQL there. The write methods return true only when at least one row was affected.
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
    /// 数据访问类:compact
    /// </summary>
    public class compact : Icompact
    {
        public compact()
        { }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the column and table names to the helper's GetMaxID and returns its result
            // unchanged.
            DbBase db = DalAction.GetHelper();
            return db.GetMaxID("id", "compact");
        }

        /// <summary>
        /// 是否存在该表里的id
        /// </summary>
        public bool Exists(string id)
        {
            // Returns true when a row with this id exists in any organisation; unlike ExistsCode,
            // no organ_id filter is applied.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from compact");
            strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// Checks whether a code is already taken, but only within the current user's organisation;
        /// the same code under another organ_id does not count. The code is bound with size 100, as
        /// in Add.
        /// </summary>
        public bool ExistsCode(string code)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from compact");
            strSql.Append(" where code=@code and organ_id=@organ_id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@code", code, DbType.String, 100);
            // Reading loginUser.organ_id throws when loginUser is null, so this call needs a
            // logged-in user.
            db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.compact model)
        {
            // Inserts a row with a caller-supplied id. organ_id is taken from model.Organ_id, not
            // from the login. Returns true when the insert affected a row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into compact(");
            strSql.Append("id,code,babyname,remark,createuser,createtime,organ_id)");
            strSql.Append(" values (");
            // The placeholder is @organid while the column is organ_id; the placeholder has to
            // match the name used in AddParameters, not the column name.
            strSql.Append("@id,@code,@babyname,@remark,@createuser,@createtime,@organid)");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", model.id, DbType.String, 50);
            db.AddParameters("@code", model.code, DbType.String, 100);
            db.AddParameters("@babyname", model.babyname, DbType.String, 20);
            db.AddParameters("@remark", model.remark, DbType.String);
            db.AddParameters("@createuser", model.createuser, DbType.String, 50);
            db.AddParameters("@createtime", model.createtime, DbType.DateTime);
            db.AddParameters("@organid", model.Organ_id, DbType.String, 50);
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
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.compact model)
        {
            // Rewrites code, babyname, remark, createuser and createtime on the row matched by id.
            // organ_id is not in the set list, so a record keeps its organisation. Returns false
            // when no row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update compact set ");
            strSql.Append("code=@code,");
            strSql.Append("babyname=@babyname,");
            strSql.Append("remark=@remark,");
            strSql.Append("createuser=@createuser,");
            strSql.Append("createtime=@createtime");
            strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@code", model.code, DbType.String, 100);
            db.AddParameters("@babyname", model.babyname, DbType.String, 20);
            db.AddParameters("@remark", model.remark, DbType.String);
            db.AddParameters("@createuser", model.createuser, DbType.String, 50);
            db.AddParameters("@createtime", model.createtime, DbType.DateTime);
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
            // Removes the row with this id; returns true only if one was deleted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from compact ");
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
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // AddInParameters is called on the same helper that later runs the statement, and its
            // return value fills the in (...) list.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from compact ");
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
        public Model.Entity.compact GetModel(string id)
        {
            // Reads one row by id and returns null when there is none. organ_id is not selected,
            // so the model's Organ_id keeps its default. A NULL or empty column also leaves its
            // default, because DBNull converts to "".
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,babyname,code,remark,createuser,createtime from compact ");
            strSql.Append(" where id=@id ");
            db.AddParameters("@id", id, DbType.String, 50);
            Model.Entity.compact model = new Model.Entity.compact();
            DataSet ds = db.Query(strSql.ToString());

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["babyname"] != null && ds.Tables[0].Rows[0]["babyname"].ToString() != "")
                    {
                        model.babyname = ds.Tables[0].Rows[0]["babyname"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["code"] != null && ds.Tables[0].Rows[0]["code"].ToString() != "")
                    {
                        model.code = ds.Tables[0].Rows[0]["code"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["remark"] != null && ds.Tables[0].Rows[0]["remark"].ToString() != "")
                    {
                        model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createuser"] != null && ds.Tables[0].Rows[0]["createuser"].ToString() != "")
                    {
                        model.createuser = ds.Tables[0].Rows[0]["createuser"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createtime"] != null && ds.Tables[0].Rows[0]["createtime"].ToString() != "")
                    {
                        model.createtime = DateTime.Parse(ds.Tables[0].Rows[0]["createtime"].ToString());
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
            // The constant "where 1=1" lets every optional filter begin with " and ". A non-system
            // user with a non-blank organ_id sees only that organisation's rows, while a system
            // user, or one whose organ_id is null or blank, sees all rows. A non-blank strWhere is
            // appended as a further condition, and results come newest createtime first.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,babyname,code,remark,createuser,createtime ");
            strSql.Append(" FROM compact where 1=1 ");
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by createtime desc");
            return db.Query(strSql.ToString());
        }

    }
}
