/*
 * Stores and reads rows of the answer table for the Ianswer contract, converting them to and from
 * Model.Entity.answer objects. Every method takes a helper from DalAction.GetHelper, builds the
 * SQL text in a StringBuilder, registers the named values on that same helper and then runs the
 * statement. The parameters therefore have to be added before Exists, ExecuteSql or Query is
 * called on it. Writes report success when more than zero rows were affected. Reads return either
 * a DataSet or a model filled from the first row. Rows can be removed by id, by a list of ids, by
 * question_id or by baby_id.
 */
using System;
using DBUtility;
using IDAL.Entity;

namespace DAL.MySql.Entity {
    /// <summary>
    ///Ianswer 的摘要说明：。
    /// </summary>  
    public class answer : Ianswer {
        public answer() {

        }

        /// <summary>
        /// 得到最大ID。
        /// </summary>
        /// <returns></returns>
        public int GetMaxId() {
            // Passes the id column and the answer table to the helper, and the helper works out
            // the value that is returned.
            DbBase dbHelper = DalAction.GetHelper();
            return dbHelper.GetMaxID("id", "answer");
        }

        /// <summary>
        /// 是否存在数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns>true or false</returns>
        public bool Exists(string id) {
            // The count query goes to the helper's Exists, which produces the returned bool.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("select count(1) from answer");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            // The name @id must match the placeholder in the SQL text exactly; the value is
            // declared as a string of size 50.
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            return dbHelper.Exists(stringPlus.ToString());
        }

        /// <summary>
        /// 增加一条数据。
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Add(Model.Entity.answer model) {
            // Inserts all six columns in one statement, and the caller supplies id because nothing
            // here generates it.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("insert into answer(");
            stringPlus.Append("id,question_id,baby_id,title,visitor,visitDate)");
            stringPlus.Append(" values (");
            // The placeholders here pair with the AddParameters calls below. Adding a column means
            // extending the column list, the values list and the parameter list together.
            stringPlus.Append("@id,@question_id,@baby_id,@title,@visitor,@visitDate)");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@question_id", model.question_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@baby_id", model.baby_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@title", model.title, System.Data.DbType.String, 100);
            dbHelper.AddParameters("@visitor", model.visitor, System.Data.DbType.String, 50);
            // visitDate is bound as DateTime with no size, while the string parameters carry a
            // size of 50, or 100 for title.
            dbHelper.AddParameters("@visitDate", model.visitDate, System.Data.DbType.DateTime);

            // The row count from ExecuteSql decides the result: one inserted row gives true, and
            // zero gives false.
            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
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
        public bool Update(Model.Entity.answer model) {
            // Overwrites every non-key column of the row whose id equals model.id. Fields the
            // caller left unset on the model are written with whatever default they hold, not
            // skipped.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("update answer set ");
            stringPlus.Append("question_id=@question_id,");
            stringPlus.Append("baby_id=@baby_id,");
            stringPlus.Append("title=@title,");
            stringPlus.Append("visitor=@visitor,");
            stringPlus.Append("visitDate=@visitDate");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@question_id", model.question_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@baby_id", model.baby_id, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@title", model.title, System.Data.DbType.String, 100);
            dbHelper.AddParameters("@visitor", model.visitor, System.Data.DbType.String, 50);
            dbHelper.AddParameters("@visitDate", model.visitDate, System.Data.DbType.DateTime);
            // @id feeds the where clause. An id that matches no row leaves the table unchanged and
            // makes the method return false.
            dbHelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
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

            // Removes only the rows whose id equals the argument. A second Delete of the same id
            // finds nothing and returns false.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("delete from answer ");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="questionId"></param>
        /// <returns></returns>
        public bool DeleteByQuestion(string questionId) {

            // Removes every answer attached to one question, so one call can delete several rows.
            // A question with no answers gives false, which only means nothing was deleted.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("delete from answer ");
            stringPlus.Append(" where question_id=@question_id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@question_id", questionId, System.Data.DbType.String, 50);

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
            // The helper is obtained before the SQL text because AddInParameters is called on it
            // while the where clause is being built.
            DbBase dbHelper = DalAction.GetHelper();
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("delete from answer ");
            // The text that AddInParameters returns for idlist goes between the parentheses, so
            // ExecuteSql must run on this same helper. The result is true if at least one listed
            // id was deleted.
            stringPlus.Append(" where id in (" + dbHelper.AddInParameters(idlist) + ")  ");

            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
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
        public Model.Entity.answer GetModel(string id) {

            // Reads one answer by id; if several rows come back, only the first is used.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("select id,question_id,baby_id,title,visitor,visitDate from answer ");
            stringPlus.Append(" where id=@id");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            // The model is created before the query runs, but it is returned only when a row
            // exists; otherwise the method returns null.
            Model.Entity.answer model = new Model.Entity.answer();
            string SQLString = stringPlus.ToString();
            System.Data.DataSet ds = dbHelper.Query(SQLString);
            if (ds.Tables.Count > 0) {
                if (ds.Tables[0].Rows.Count > 0) {
                    // A database NULL arrives as DBNull, whose ToString is empty. The second test
                    // therefore skips NULL and empty columns, leaving the model's default value in
                    // place.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "") {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["question_id"] != null && ds.Tables[0].Rows[0]["question_id"].ToString() != "") {
                        model.question_id = ds.Tables[0].Rows[0]["question_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "") {
                        model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["title"] != null && ds.Tables[0].Rows[0]["title"].ToString() != "") {
                        model.title = ds.Tables[0].Rows[0]["title"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["visitor"] != null && ds.Tables[0].Rows[0]["visitor"].ToString() != "") {
                        model.visitor = ds.Tables[0].Rows[0]["visitor"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["visitDate"] != null && ds.Tables[0].Rows[0]["visitDate"].ToString() != "") {
                        // The date is turned into text and parsed back with DateTime.Parse under
                        // the current culture. Text it cannot read throws FormatException.
                        model.visitDate = DateTime.Parse(ds.Tables[0].Rows[0]["visitDate"].ToString());
                    }
                    return model;
                } else {
                    // No matching row gives null, so callers must check the result before using
                    // the model.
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
            stringPlus.Append("select id,question_id,baby_id,title,visitor,visitDate ");
            stringPlus.Append(" FROM answer ");
            // strWhere is appended as-is after " where ", so it must be a complete SQL condition.
            // A blank value such as "  " gives the unfiltered select of every row, and a null
            // strWhere throws on Trim.
            if (strWhere.Trim() != "") {
                stringPlus.Append(" where " + strWhere);
            }
            return dbHelper.Query(stringPlus.ToString());
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteByBaby(string babyId) {

            // Removes every answer linked to one baby. The placeholder is named @babyId while the
            // column is baby_id; the SQL text and AddParameters must keep using the same name.
            System.Text.StringBuilder stringPlus = new System.Text.StringBuilder();
            stringPlus.Append("delete from answer ");
            stringPlus.Append(" where baby_id=@babyId");
            DbBase dbHelper = DalAction.GetHelper();
            dbHelper.AddParameters("@babyId", babyId, System.Data.DbType.String, 50);

            // false only means that no answer belonged to that baby.
            int rows = dbHelper.ExecuteSql(stringPlus.ToString());
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
    }
}
