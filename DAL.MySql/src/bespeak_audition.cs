/*
 * Reads and writes rows of the bespeak_audition table as Model.Entity.bespeak_audition objects,
 * with one SQL statement per method. Each method gets a DbBase from DalAction.GetHelper, registers
 * any parameters on that helper, and then runs the statement through the helper's ExecuteSql,
 * Query, Exists or GetMaxID call, so parameters must be added before that call. The write methods
 * report success when at least one row is affected. GetModel copies the first result row into a
 * new model and returns null when no row comes back, while GetList returns the raw DataSet. The
 * class holds no fields, so nothing carries over between calls.
 */
using System;
using DBUtility;
using IDAL.Entity;

namespace DAL.MySql.Entity {
    /// <summary>
    ///Ibespeak_audition 的摘要说明：。
    /// </summary>  
    public class bespeak_audition : Ibespeak_audition {
        public bespeak_audition() {

        }

        /// <summary>
        /// 得到最大ID。
        /// </summary>
        /// <returns></returns>
        public int GetMaxId() {
            // The column and table names are handed to the helper, which builds and runs the
            // maximum-value query itself.
            DbBase dbHelper = DalAction.GetHelper();
            return dbHelper.GetMaxID("id", "bespeak_audition");
        }

        /// <summary>
        /// 是否存在数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>true or false</returns>
        public bool Exists(string id) {
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            // count(1) returns one number for the matching rows, and the helper's Exists turns
            // that count into the boolean result.
            stringPlus.Append("select count(1) from bespeak_audition");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            // The id is sent as a parameter of up to 50 characters rather than spliced into the
            // SQL text, which leaves the statement text the same for every id.
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            return dbHelper.Exists(stringPlus.ToString());
        }

        /// <summary>
        /// 增加一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(Model.Entity.bespeak_audition model) {
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("insert into bespeak_audition(");
            stringPlus.Append("id,baby_id,curricula_id,is_audition,bespeakdate,createdate)");
            stringPlus.Append(" values (");
            stringPlus.Append("@id,@baby_id,@curricula_id,@is_audition,@bespeakdate,@createdate)");
            DbBase dbHelper = DalAction.GetHelper();
            // The parameter names registered here must match the @ placeholders in the values list
            // built above, or the statement has an unbound placeholder.
            dbHelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@baby_id", model.baby_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@curricula_id", model.curricula_id, System.Data.DbType.String, 50);
            // The flag is declared as a one-byte Boolean parameter, matching the is_audition
            // column in the insert list.
            dbHelper.AddParameters("@is_audition", model.is_audition, System.Data.DbType.Boolean, 1);
            dbHelper.AddParameters("@bespeakdate", model.bespeakdate, System.Data.DbType.DateTime);
            dbHelper.AddParameters("@createdate", model.createdate, System.Data.DbType.DateTime);

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            // Any positive affected-row count means the insert went through; a zero count gives
            // false rather than an exception.
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 更新一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(Model.Entity.bespeak_audition model) {
            // Every non-key column is overwritten from the model, so a field left at its default
            // is written to the database as that default.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("update bespeak_audition set ");
            stringPlus.Append("baby_id=@baby_id,");
            stringPlus.Append("curricula_id=@curricula_id,");
            stringPlus.Append("is_audition=@is_audition,");
            stringPlus.Append("bespeakdate=@bespeakdate,");
            stringPlus.Append("createdate=@createdate");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@baby_id", model.baby_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@curricula_id", model.curricula_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@is_audition", model.is_audition, System.Data.DbType.Boolean, 1);
            dbHelper.AddParameters("@bespeakdate", model.bespeakdate, System.Data.DbType.DateTime);
            dbHelper.AddParameters("@createdate", model.createdate, System.Data.DbType.DateTime);
            // The id is used only in the where clause, so Update cannot change a row's id; a model
            // whose id matches no row affects zero rows.
            dbHelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            // True when at least one row was updated, so updating an id that does not exist
            // returns false.
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id) {

            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("delete from bespeak_audition ");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);

            // Deleting an id that is not present affects zero rows and returns false instead of
            // throwing.
            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist) {
            DbBase dbHelper = DalAction.GetHelper();
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("delete from bespeak_audition ");
            // Whatever text AddInParameters returns for idlist is placed between the IN
            // parentheses, so the helper decides how the list is split and bound.
            stringPlus.Append(" where id in (" + dbHelper.AddInParameters(idlist) + ")  ");

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            // One deleted row is enough for true, so a list where only some ids existed still
            // reports success.
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// 得到一个对象实体。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.Entity.bespeak_audition GetModel(string id) {

            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("select id,baby_id,curricula_id,is_audition,bespeakdate,createdate from bespeak_audition ");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            // The model is created before the query runs but is returned only when a row is found;
            // otherwise it is discarded and null is returned.
            Model.Entity.bespeak_audition model = new Model.Entity.bespeak_audition();
            string SQLString = stringPlus.ToString();
            System.Data.DataSet ds = dbHelper.Query(SQLString);
            // Both an empty Tables collection and a table with no rows lead to null, so callers
            // must check for null rather than for an empty model.
            if (ds.Tables.Count > 0) {
                if (ds.Tables[0].Rows.Count > 0) {
                    // A database NULL comes back as DBNull, whose ToString is an empty string, so
                    // NULL columns are skipped and keep the model's default value.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "") {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "") {
                        model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["curricula_id"] != null && ds.Tables[0].Rows[0]["curricula_id"].ToString() != "") {
                        model.curricula_id = ds.Tables[0].Rows[0]["curricula_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["is_audition"] != null && ds.Tables[0].Rows[0]["is_audition"].ToString() != "") {
                        // The column's text form is parsed as an integer here, so the value stored
                        // in model.is_audition is whatever that parse yields.
                        model.is_audition = int.Parse(ds.Tables[0].Rows[0]["is_audition"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["bespeakdate"] != null && ds.Tables[0].Rows[0]["bespeakdate"].ToString() != "") {
                        // DateTime.Parse reads the text form of the column under the current
                        // culture, so the date is converted back from text rather than cast.
                        model.bespeakdate = DateTime.Parse(ds.Tables[0].Rows[0]["bespeakdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "") {
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    // Only the first row is read; with a unique id there is at most one.
                    return model;
                } else {
                    return null;
                }
            } else {
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public System.Data.DataSet GetList(string strWhere) {
            DbBase dbHelper = DalAction.GetHelper();
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("select id,baby_id,curricula_id,is_audition,bespeakdate,createdate ");
            stringPlus.Append(" FROM bespeak_audition ");
            // A blank or whitespace-only filter gives the full table with no where clause;
            // strWhere must not be null, since Trim would throw a NullReferenceException.
            if (strWhere.Trim() != "") {
                // The filter text is appended as written and must be a complete condition without
                // the leading where, for example "baby_id='b1'".
                stringPlus.Append(" where " + strWhere);
            }
            // The result is the helper's DataSet with the six selected columns, left for the
            // caller to read.
            return dbHelper.Query(stringPlus.ToString());
        }
    }
}
