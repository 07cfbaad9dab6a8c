/*
 * Manages roster_source rows, each with a name, a type, a taxis ordering value and an organ_id,
 * using a DbBase helper from DalAction.GetHelper(). Two insert methods share the same SQL: Add
 * discards the affected-row count, while AddSource returns true when it is above zero. GetList
 * limits rows to the logged-in user's organ_id unless the user is a system user, and sorts them by
 * taxis in ascending order.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using Model.Bean;
using Model.Entity;
using IDAL.Entity;

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 名册来源类型数据访问层
    /// </summary>
    public class roster_source : Iroster_source
    {
        /// <summary>
        /// Has no fields; each method works only with its arguments and the helper it obtains.
        /// </summary>
        public roster_source()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            // Counts rows with this id; the helper's Exists call turns the count query into the
            // result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from roster_source");
            strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);

            return dbase.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.roster_source model)
        {
            // Runs the same statement as AddSource, but the ExecuteSql result is ignored, so the
            // caller cannot tell whether a row was inserted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into roster_source(");
            strSql.Append("id,name,type,taxis,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@name,@type,@taxis,@organ_id)");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", model.id, DbType.String, 50);
            dbase.AddParameters("@name", model.name, DbType.String, 100);
            dbase.AddParameters("@type", model.type, DbType.String, 20);
            dbase.AddParameters("@taxis", model.taxis, DbType.Int32, 11);
            // Organ_id comes from the model; GetList later filters on this column for non-system
            // users.
            dbase.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            dbase.ExecuteSql(strSql.ToString());
           
        }
          /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool AddSource(Model.Entity.roster_source model)
        {   
            // Identical insert to Add, but it returns true only when the helper reports at least
            // one affected row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into roster_source(");
            strSql.Append("id,name,type,taxis,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@name,@type,@taxis,@organ_id)");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", model.id, DbType.String, 50);
            dbase.AddParameters("@name", model.name, DbType.String, 100);
            dbase.AddParameters("@type", model.type, DbType.String, 20);
            dbase.AddParameters("@taxis", model.taxis, DbType.Int32, 11);
            dbase.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            int res = dbase.ExecuteSql(strSql.ToString());
            if (res > 0)
            {
                return true;
            }
            else {
                return false;
            }
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.roster_source model)
        {
            // Only name, type and taxis change; organ_id stays as it was inserted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update roster_source set ");
            strSql.Append("name=@name,");
            strSql.Append("type=@type,");
            strSql.Append("taxis=@taxis");
            strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@name", model.name, DbType.String, 100);
            dbase.AddParameters("@type", model.type, DbType.String, 20);
            dbase.AddParameters("@taxis", model.taxis, DbType.Int32, 11);
            dbase.AddParameters("@id", model.id, DbType.String, 50);

            // True only if a row with that id was updated.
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

            // Deletes one row by id; returns false when no row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from roster_source ");
            strSql.Append(" where id=@id ");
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
            strSql.Append("delete from roster_source ");
            // AddInParameters is called on the helper that runs the delete, and the text it
            // returns fills the in (...) list.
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
        public Model.Entity.roster_source GetModel(string id)
        {

            StringBuilder strSql = new StringBuilder();
            // organ_id is not selected, so the returned model leaves Organ_id unset.
            strSql.Append("select id,name,type,taxis from roster_source ");
            strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);
            Model.Entity.roster_source model = new Model.Entity.roster_source();
            DataSet ds = dbase.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A column is copied only when it is not NULL and its text is non-empty;
                    // otherwise the model keeps its default.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
                    {
                        model.name = ds.Tables[0].Rows[0]["name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["type"] != null && ds.Tables[0].Rows[0]["type"].ToString() != "")
                    {
                        model.type = ds.Tables[0].Rows[0]["type"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["taxis"] != null && ds.Tables[0].Rows[0]["taxis"].ToString() != "")
                    {
                        // taxis is converted from its text with int.Parse.
                        model.taxis = int.Parse(ds.Tables[0].Rows[0]["taxis"].ToString());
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
            DbBase dbase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,name,type,taxis ");
            strSql.Append(" FROM roster_source where 1=1 ");
            // Non-system users with a non-blank organ_id see only their organisation's sources.
            // System users, and users whose organ_id is null or blank, see every organisation's
            // sources. LoginInfo.loginUser must be set.
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbase.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere must not be null; blank text adds no condition, and other text is appended
            // after " and ".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // Rows come back in ascending taxis order, so lower taxis values are listed first.
            strSql.Append(" order by taxis asc ");
            return dbase.Query(strSql.ToString());
        }

        #endregion  BasicMethod

    }
}
