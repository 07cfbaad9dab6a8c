/*
 * Stores and reads rows of the family table for the Ifamily contract; these are parents tied to a
 * baby through baby_id. Each method gets a helper from DalAction.GetHelper, builds SQL in a
 * StringBuilder, adds its named values to that same helper and then runs it. The parameters must
 * be registered before the Exists, ExecuteSql or Query call. Besides the lookups by id, ExistsInfo
 * checks whether an email or phone number is already recorded. Rows can be deleted by id, by an id
 * list or by baby, and writes return true when at least one row was affected.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:family（宝宝家长）
    /// </summary>
    public class family : Ifamily
    {
        public family()
        { }
        #region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // The helper receives the id column and family table names and computes the returned
            // value itself.
            DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.GetMaxID("id", "family");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            // The count of rows with this id is handed to the helper's Exists, which yields the
            // bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from family");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否已经存在该邮箱或手机
        /// </summary>
        /// <param name="isMail">是邮箱还是手机</param>
        public bool ExistsInfo(bool isMail, string value)
        {
            // Only one condition is appended, so the query tests a single column. For example,
            // ExistsInfo(false, value) runs "select count(1) from family where phone=@phone", and
            // true checks email instead.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from family");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // The where clause and its parameter are chosen in the same branch, so the placeholder
            // in the text always has a matching value on the helper.
            if (isMail == true)
            {
                strSql.Append(" where email=@email");
                dbHelperSQL.AddParameters("@email", value, DbType.String, 50);
            }
            else
            {
                strSql.Append(" where phone=@phone");
                dbHelperSQL.AddParameters("@phone", value, DbType.String, 50);
            }
            return dbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.family model)
        {
            // Inserts all ten columns, and the caller must supply id.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into family(");
            strSql.Append("id,baby_id,name,relation,email,phone,birthday,is_message,is_email,remark)");
            strSql.Append(" values (");
            strSql.Append("@id,@baby_id,@name,@relation,@email,@phone,@birthday,@is_message,@is_email,@remark)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@name", model.name, DbType.String, 50);
            dbHelperSQL.AddParameters("@relation", model.relation, DbType.String, 50);
            dbHelperSQL.AddParameters("@email", model.email, DbType.String, 50);
            dbHelperSQL.AddParameters("@phone", model.phone, DbType.String, 50);
            // birthday is bound as DateTime and the two notification flags as Boolean, so these
            // values reach the provider typed rather than as text.
            dbHelperSQL.AddParameters("@birthday", model.birthday, DbType.DateTime);
            dbHelperSQL.AddParameters("@is_message", model.is_message, DbType.Boolean);
            dbHelperSQL.AddParameters("@is_email", model.is_email, DbType.Boolean);
            // remark is sized 500, while the other string parameters are sized 50.
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 500);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.family model)
        {
            // Rewrites every column except id for the row with model.id, baby_id included, so an
            // update can move a parent to a different baby.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update family set ");
            strSql.Append("baby_id=@baby_id,");
            strSql.Append("name=@name,");
            strSql.Append("relation=@relation,");
            strSql.Append("email=@email,");
            strSql.Append("phone=@phone,");
            strSql.Append("birthday=@birthday,");
            strSql.Append("is_message=@is_message,");
            strSql.Append("is_email=@is_email,");
            strSql.Append("remark=@remark");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@name", model.name, DbType.String, 50);
            dbHelperSQL.AddParameters("@relation", model.relation, DbType.String, 50);
            dbHelperSQL.AddParameters("@email", model.email, DbType.String, 50);
            dbHelperSQL.AddParameters("@phone", model.phone, DbType.String, 50);
            dbHelperSQL.AddParameters("@birthday", model.birthday, DbType.DateTime);
            dbHelperSQL.AddParameters("@is_message", model.is_message, DbType.Boolean);
            dbHelperSQL.AddParameters("@is_email", model.is_email, DbType.Boolean);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 500);
            // @id feeds the where clause. An id with no row leaves the table unchanged and the
            // method returns false.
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
            strSql.Append("delete from family ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // rows is 0 when no parent had that id, which gives false.
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from family ");
            // The helper must exist before the where clause is built, because AddInParameters on
            // it produces the text inside in (...).
            DbBase dbHelperSQL = DalAction.GetHelper();
            strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 根据宝宝删除所有家长
        /// </summary>
        public bool DeleteFamilyByBaby(string babyId)
        {
            // Removes all parents of one baby in one statement. A baby with no recorded parents
            // gives false, not an exception.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from family ");
            strSql.Append(" where baby_id=@baby_id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@baby_id", babyId, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.family GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,name,relation,email,phone,birthday,is_message,is_email,remark from family ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // Both tests guard the read: no table, or a table with no rows, returns null.
            // Short-circuit evaluation keeps Rows from being touched on an absent table.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                Model.Entity.family model = new Model.Entity.family();
                // DBNull.ToString is empty, so NULL columns fail the second test and keep the
                // model's default value.
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.id = row["id"].ToString();
                }
                if (row["baby_id"] != null && row["baby_id"].ToString() != "")
                {
                    model.baby_id = row["baby_id"].ToString();
                }
                if (row["name"] != null && row["name"].ToString() != "")
                {
                    model.name = row["name"].ToString();
                }
                if (row["relation"] != null && row["relation"].ToString() != "")
                {
                    model.relation = row["relation"].ToString();
                }
                if (row["email"] != null && row["email"].ToString() != "")
                {
                    model.email = row["email"].ToString();
                }
                if (row["phone"] != null && row["phone"].ToString() != "")
                {
                    model.phone = row["phone"].ToString();
                }
                if (row["birthday"] != null && row["birthday"].ToString() != "")
                {
                    // The date is read back through DateTime.Parse on its text under the current
                    // culture. Unreadable text throws FormatException.
                    model.birthday = DateTime.Parse(row["birthday"].ToString());
                }
                if (row["is_message"] != null && row["is_message"].ToString() != "")
                {
                    // The flag is read from text: "1", or "true" in any letter case, gives true,
                    // and "0" or "False" gives false. A tinyint column holding 1 therefore becomes
                    // true.
                    model.is_message = row["is_message"].ToString() == "1" || row["is_message"].ToString().ToLower() == "true";
                }
                if (row["is_email"] != null && row["is_email"].ToString() != "")
                {
                    model.is_email = row["is_email"].ToString() == "1" || row["is_email"].ToString().ToLower() == "true";
                }
                if (row["remark"] != null && row["remark"].ToString() != "")
                {
                    model.remark = row["remark"].ToString();
                }
                return model;
            }
            // No row for the id gives null.
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,name,relation,email,phone,birthday,is_message,is_email,remark ");
            strSql.Append(" FROM family ");
            // strWhere is placed after " where " as-is and must be a full condition. A blank value
            // returns every parent, and null throws on Trim.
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
