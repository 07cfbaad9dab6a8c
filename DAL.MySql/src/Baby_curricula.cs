/*
 * Data access for the baby_curricula table, whose rows pair a baby_id with a table_id under a
 * string id. Each method takes a DbBase helper from DalAction.GetHelper, builds parameterised SQL,
 * registers the parameters on that helper and executes through it. Unlike the other entity classes
 * in this namespace, no query here filters by the logged-in user's organisation, so GetList can
 * return rows of every organisation. The write methods report success as whether at least one row
 * was affected. DeleteByBaby clears every row of one baby at once.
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
    /// 数据访问类:宝贝学科课程
    /// </summary>
    public class baby_curricula : Ibaby_curricula
    {
        public baby_curricula()
        { }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
           // Delegates to DbBase.GetMaxID for the id column of the baby_curricula table.
           DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.GetMaxID("id", "baby_curricula");
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from baby_curricula");
            strSql.Append(" where id=@id");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.baby_curricula model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into baby_curricula(");
            // The insert covers just three columns. The caller must supply id, because nothing in
            // this method generates it.
            strSql.Append("id,baby_id,table_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@baby_id,@table_id)");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@table_id", model.table_id, DbType.String, 50);
            // Unlike baby_compose.Add, this method turns the affected-row count into its result:
            // true when the insert affected a row.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.baby_curricula model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update baby_curricula set ");
            // Both non-key columns are overwritten from the model, so any field left unset
            // replaces the stored value.
            strSql.Append("baby_id=@baby_id,table_id=@table_id");
            strSql.Append(" where id=@id");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@table_id", model.table_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // False when no row has the model's id.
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

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_curricula ");
            strSql.Append(" where id=@id");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // The result reports whether any row with this id existed and was removed.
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
            strSql.Append("delete from baby_curricula ");
            // AddInParameters runs on the same helper that executes the delete, and its returned
            // text becomes the contents of IN (...).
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
        public Model.Entity.baby_curricula GetModel(string id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,table_id from baby_curricula ");
            strSql.Append(" where id=@id");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // The entity is created up front but returned only when the query yields a table with
            // at least one row. In every other case the method returns null.
            Model.Entity.baby_curricula model = new Model.Entity.baby_curricula();
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A NULL column reads as DBNull, whose ToString is empty. The empty-string
                    // test skips such a column, and the property keeps its default.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
                    {
                        model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["table_id"] != null && ds.Tables[0].Rows[0]["table_id"].ToString() != "")
                    {
                        model.table_id = ds.Tables[0].Rows[0]["table_id"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,table_id ");
            strSql.Append(" FROM baby_curricula ");
            // strWhere must not be null, because Trim is called on it. A blank string returns the
            // whole table. Other text is appended as raw SQL directly after "where", so it must
            // not start with "and", unlike the classes that begin from "where 1=1".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
           DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.Query(strSql.ToString());
        }



        /// <summary>
        /// 宝贝ID删除宝贝课表
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {
         StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_curricula ");
            // Deletes every row of this baby, not just one. Returns false when the baby had none.
            strSql.Append(" where baby_id=@baby_id");
           DbBase dbHelperSql = DalAction.GetHelper();
            dbHelperSql.AddParameters("@baby_id", babyId, DbType.String, 50);
            int rows = dbHelperSql.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


    }
}
