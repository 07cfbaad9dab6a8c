/*
 * Stores and reads rows of the question table for the Iquestion contract, converting them to and
 * from Model.Entity.question. Each method gets a helper from DalAction.GetHelper, builds SQL in a
 * StringBuilder, adds its named values to that same helper and then runs it, so the parameters
 * precede the execute or query call. The model property Organ_id is stored in the organ_id column.
 * Writes return true when at least one row was affected, and reads return a model from the first
 * row or a DataSet.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:question（反馈问题）
    /// </summary>
    public class question : Iquestion
    {
        public question()
        { }
        #region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            // The helper is given the id column and question table and computes the returned
            // value.
            return dbHelperSQL.GetMaxID("id", "question");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from question");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // The count for this id is turned into the bool by the helper's Exists.
            return dbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.question model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into question(");
            // Inserts five columns, and the caller supplies id.
            strSql.Append("id,type,name,remark,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@type,@name,@remark,@organ_id)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@type", model.type, DbType.String, 50);
            // name is sized 200 and remark 500, while id, type and organ_id are sized 50.
            dbHelperSQL.AddParameters("@name", model.name, DbType.String, 200);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 500);
            // The model's Organ_id property supplies the organ_id column.
            dbHelperSQL.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.question model)
        {
            // Rewrites type, name, remark and organ_id for the row whose id equals model.id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update question set ");
            strSql.Append("type=@type,");
            strSql.Append("name=@name,");
            strSql.Append("remark=@remark,");
            strSql.Append("organ_id=@organ_id");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@type", model.type, DbType.String, 50);
            dbHelperSQL.AddParameters("@name", model.name, DbType.String, 200);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 500);
            dbHelperSQL.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            // @id feeds the where clause. An id that matches nothing changes no row and yields
            // false.
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from question ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // false when no question had that id.
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from question ");
            // The helper must exist before the where clause, because AddInParameters on it builds
            // the text inside in (...).
            DbBase dbHelperSQL = DalAction.GetHelper();
            strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.question GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,type,name,remark,organ_id from question ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // No table, or a table with no rows, returns null. Short-circuit evaluation stops Rows
            // from being read when there is no table.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                Model.Entity.question model = new Model.Entity.question();
                // A NULL column arrives as DBNull with empty text, so it is skipped and the model
                // keeps its default.
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.id = row["id"].ToString();
                }
                if (row["type"] != null && row["type"].ToString() != "")
                {
                    model.type = row["type"].ToString();
                }
                if (row["name"] != null && row["name"].ToString() != "")
                {
                    model.name = row["name"].ToString();
                }
                if (row["remark"] != null && row["remark"].ToString() != "")
                {
                    model.remark = row["remark"].ToString();
                }
                if (row["organ_id"] != null && row["organ_id"].ToString() != "")
                {
                    // The organ_id column is copied into the model's Organ_id property.
                    model.Organ_id = row["organ_id"].ToString();
                }
                return model;
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,type,name,remark,organ_id ");
            strSql.Append(" FROM question ");
            // strWhere is appended as-is after " where " and must be a whole condition. A blank
            // value lists every question, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod
    }
}
