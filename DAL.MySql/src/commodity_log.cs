/*
 * Reads and writes rows of the commodity_log table, which carries a commodity id, number, type,
 * integra, price, user and creation time, as Model.Entity.commodity_log objects. Each method gets
 * a DbBase from DalAction.GetHelper, registers its parameters on that helper, and then runs one
 * SQL statement through it, so parameter registration has to come before the execute or query
 * call. Add, Update, Delete and DeleteList turn the affected-row count into true or false.
 * GetModel rebuilds one model from the first matching row or returns null, and GetList returns a
 * DataSet filtered by caller-supplied condition text. No state is kept in the class between calls.
 */
using System;
using DBUtility;
using IDAL.Entity;

namespace DAL.MySql.Entity {
    /// <summary>
    ///Icommodity_log 的摘要说明：。
    /// </summary>  
    public class commodity_log : Icommodity_log {
        public commodity_log() {

        }

        /// <summary>
        /// 是否存在数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>true or false</returns>
        public bool Exists(string id) {
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("select count(1) from commodity_log");
            stringPlus.Append(" where id=@id ");
            DbBase dbHelper = DalAction.GetHelper();
            // The id is bound as a string parameter of up to 50 characters, and the helper's
            // Exists turns the count(1) result into true or false.
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            return dbHelper.Exists(stringPlus.ToString());
        }

        /// <summary>
        /// 增加一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(Model.Entity.commodity_log model) {
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("insert into commodity_log(");
            // The column list and the placeholder list below must stay in the same order, since
            // the values are matched to the columns by position.
            stringPlus.Append("id,commodity_id,number,type,integra,price,user,createtime)");
            stringPlus.Append(" values (");
            stringPlus.Append("@id,@commodity_id,@number,@type,@integra,@price,@user,@createtime)");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@commodity_id", model.commodity_id, System.Data.DbType.String, 50);
            // number and integra are bound as 32-bit integers, so model values outside the Int32
            // range cannot be represented here.
            dbHelper.AddParameters("@number", model.number, System.Data.DbType.Int32);
            dbHelper.AddParameters("@type", model.type, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@integra", model.integra, System.Data.DbType.Int32);
            // price is a Decimal parameter with size 20, keeping the exact decimal value instead
            // of passing it through a floating-point type.
            dbHelper.AddParameters("@price", model.price, System.Data.DbType.Decimal, 20);
            dbHelper.AddParameters("@user", model.user, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@createtime", model.createtime, System.Data.DbType.DateTime);

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            // A positive affected-row count means the row was inserted; zero returns false.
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
        public bool Update(Model.Entity.commodity_log model) {
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            // All seven non-key columns are rewritten from the model, so any model field left
            // unset overwrites the stored value with its default.
            stringPlus.Append("update commodity_log set ");
            stringPlus.Append("commodity_id=@commodity_id,");
            stringPlus.Append("number=@number,");
            stringPlus.Append("type=@type,");
            stringPlus.Append("integra=@integra,");
            stringPlus.Append("price=@price,");
            stringPlus.Append("user=@user,");
            stringPlus.Append("createtime=@createtime");
            stringPlus.Append(" where id=@id ");
            DbBase dbHelper = DalAction.GetHelper();
            // Here @id is registered first although it appears last in the SQL text; the where
            // clause keeps the id fixed, so Update never changes a row's id.
            dbHelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@commodity_id", model.commodity_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@number", model.number, System.Data.DbType.Int32);
            dbHelper.AddParameters("@type", model.type, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@integra", model.integra, System.Data.DbType.Int32);
            dbHelper.AddParameters("@price", model.price, System.Data.DbType.Decimal, 20);
            dbHelper.AddParameters("@user", model.user, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@createtime", model.createtime, System.Data.DbType.DateTime);

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            // Returns false when no row has the given id, because nothing is updated.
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
            stringPlus.Append("delete from commodity_log ");
            stringPlus.Append(" where id=@id ");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);

            // An id that matches nothing deletes zero rows and yields false.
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
            stringPlus.Append("delete from commodity_log ");
            // The IN list text comes from AddInParameters, which works from the raw idlist string,
            // so how the list is split and bound is left to the helper.
            stringPlus.Append(" where id in (" + dbHelper.AddInParameters(idlist) + ")  ");

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            // True as soon as one row is deleted, even if other ids in the list were missing.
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
        public Model.Entity.commodity_log GetModel(string id) {

            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("select id,commodity_id,number,type,integra,price,user,createtime from commodity_log ");
            stringPlus.Append(" where id=@id ");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            // The new model is returned only when a row is found; with no table or no row the
            // method returns null instead.
            Model.Entity.commodity_log model = new Model.Entity.commodity_log();
            string SQLString = stringPlus.ToString();
            System.Data.DataSet ds = dbHelper.Query(SQLString);
            if (ds.Tables.Count > 0) {
                if (ds.Tables[0].Rows.Count > 0) {
                    // A NULL column arrives as DBNull, whose ToString is empty, so each check
                    // skips NULL and empty values and leaves the model's default in place.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "") {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["commodity_id"] != null && ds.Tables[0].Rows[0]["commodity_id"].ToString() != "") {
                        model.commodity_id = ds.Tables[0].Rows[0]["commodity_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["number"] != null && ds.Tables[0].Rows[0]["number"].ToString() != "") {
                        // Integer columns are read through their text form, so int.Parse throws if
                        // the stored value is not a valid Int32.
                        model.number = int.Parse(ds.Tables[0].Rows[0]["number"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["type"] != null && ds.Tables[0].Rows[0]["type"].ToString() != "") {
                        model.type = ds.Tables[0].Rows[0]["type"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["integra"] != null && ds.Tables[0].Rows[0]["integra"].ToString() != "") {
                        model.integra = int.Parse(ds.Tables[0].Rows[0]["integra"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["price"] != null && ds.Tables[0].Rows[0]["price"].ToString() != "") {
                        // decimal.Parse and the DateTime.Parse below both use the current culture
                        // to read the text form of the value.
                        model.price = decimal.Parse(ds.Tables[0].Rows[0]["price"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["user"] != null && ds.Tables[0].Rows[0]["user"].ToString() != "") {
                        model.user = ds.Tables[0].Rows[0]["user"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createtime"] != null && ds.Tables[0].Rows[0]["createtime"].ToString() != "") {
                        model.createtime = DateTime.Parse(ds.Tables[0].Rows[0]["createtime"].ToString());
                    }
                    // Only the first row is copied; with a unique id there is at most one.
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
            stringPlus.Append("select id,commodity_id,number,type,integra,price,user,createtime ");
            // where 1=1 is always true, so a caller's condition can be added with "and" without
            // first checking whether a where clause already exists.
            stringPlus.Append(" FROM commodity_log where 1=1 ");
            // The filter must not be null, because Trim would throw; a blank filter returns every
            // row.
            if (strWhere.Trim() != "") {
                // The caller's text follows "and" as written, for example "type='in'" gives "where
                // 1=1  and type='in'", so it must be a condition without a leading where or and.
                stringPlus.Append(" and " + strWhere);
            }
            return dbHelper.Query(stringPlus.ToString());
        }
    }
}
