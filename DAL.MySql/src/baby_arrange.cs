/*
 * Reads and writes the baby_arrange table, where each row links a baby to an arrange and holds a
 * course count and a date range. Rows are turned into Model.Entity.baby_arrange objects or
 * returned as DataSets. Every method takes a new helper from DalAction.GetHelper, adds its
 * parameters to that same helper and then runs the SQL through it, so parameters have to be added
 * before Exists, ExecuteSql, GetSingle or Query is called. The write methods report success as at
 * least one affected row, except Add, which returns nothing. Besides single-row reads and writes,
 * the class sums course numbers per arrange and counts hour_log sign-ins to give the courses
 * already used.
 */
using System;
using System.Text;

using System.Data;
using DBUtility;
using IDAL.Entity;
using Model.Entity;

namespace DAL.MySql.Entity
{
    public class baby_arrange : Ibaby_arrange
    {
        public baby_arrange()
        { }

        /// <summary>
        /// Returns true when count(1) for this id is non-zero, as judged by the helper's Exists;
        /// the id is bound as a string parameter of size 50.
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from baby_arrange");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.baby_arrange model)
        {
            // Inserts all seven columns, including id, so the caller has to supply a new unique
            // id. The affected-row count from ExecuteSql is not passed back to the caller.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into baby_arrange(");
            strSql.Append("id,arrange_id,baby_id,curricula_number,begin_date,end_date,create_date)");
            strSql.Append(" values (");
            strSql.Append("@id,@arrange_id,@baby_id,@curricula_number,@begin_date,@end_date,@create_date)");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", model.id, DbType.String, 50);
            db.AddParameters("@arrange_id", model.arrange_id, DbType.String, 50);
            db.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            db.AddParameters("@curricula_number", model.curricula_number, DbType.Int32);
            db.AddParameters("@begin_date", model.begin_date, DbType.DateTime);
            db.AddParameters("@end_date", model.end_date, DbType.DateTime);
            db.AddParameters("@create_date", model.create_date, DbType.DateTime);
            db.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.baby_arrange model)
        {
            // Overwrites every column except id on the row matched by id. Returns true only when
            // ExecuteSql reports at least one row, so an unknown id gives 0 rows and false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update baby_arrange set ");
            strSql.Append("arrange_id=@arrange_id,");
            strSql.Append("baby_id=@baby_id,");
            strSql.Append("curricula_number=@curricula_number,");
            strSql.Append("begin_date=@begin_date,");
            strSql.Append("end_date=@end_date,");
            strSql.Append("create_date=@create_date");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@arrange_id", model.arrange_id, DbType.String, 50);
            db.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            db.AddParameters("@curricula_number", model.curricula_number, DbType.Int32);
            db.AddParameters("@begin_date", model.begin_date, DbType.DateTime);
            db.AddParameters("@end_date", model.end_date, DbType.DateTime);
            db.AddParameters("@create_date", model.create_date, DbType.DateTime);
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
            // Removes the single row with this id; returns true if a row was removed and false if
            // none matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_arrange ");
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // The helper is obtained before the SQL is built because AddInParameters is called on
            // it, and whatever it returns is placed inside the in (...) list. The statement must
            // then run on that same helper.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_arrange ");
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
        /// The given text is appended after "where 1=1 and", so it has to be a complete SQL
        /// condition. Returns true when at least one row was deleted.
        /// </summary>
        public bool DeleteBySql(string sql)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_arrange ");
            strSql.Append(" where 1=1 and " + sql);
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
        /// Adds up curricula_number over all rows of one arrange; for example, rows holding 10 and
        /// 15 give 25. When GetSingle returns null the result is 0; otherwise the value's text is
        /// parsed with int.Parse.
        /// </summary>
        public int GetNumberCurricula(string arrangeId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select sum(curricula_number) from baby_arrange ");
            strSql.Append(" where arrange_id=@arrange_id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@arrange_id", arrangeId, DbType.String, 50);
            object o = db.GetSingle(strSql.ToString());
            if (o == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(o.ToString());
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.baby_arrange GetModel(string id)
        {
            // Loads one row by id into a new model. Returns null when the query yields no table or
            // a table with no rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,baby_id,curricula_number,begin_date,end_date,create_date from baby_arrange ");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            Entity.baby Bb = new baby();
            Model.Entity.baby_arrange model = new Model.Entity.baby_arrange();
            DataSet ds = db.Query(strSql.ToString());

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Each column is copied only when it is not null and its text is not empty.
                    // DBNull converts to an empty string, so a NULL column leaves the model's
                    // default value in place.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["arrange_id"] != null && ds.Tables[0].Rows[0]["arrange_id"].ToString() != "")
                    {
                        model.arrange_id = ds.Tables[0].Rows[0]["arrange_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
                    {
                        model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                        // BabyName comes from a second query through baby's GetModel. Any
                        // exception raised while fetching it, or while reading name from the
                        // result, is swallowed, and BabyName is left unset while the rest of the
                        // model is still returned.
                        try
                        {
                            model.BabyName = Bb.GetModel(model.baby_id).name;
                        }
                        catch
                        { }
                    }
                    if (ds.Tables[0].Rows[0]["curricula_number"] != null && ds.Tables[0].Rows[0]["curricula_number"].ToString() != "")
                    {
                        // Numeric and date columns are parsed back from their text with int.Parse
                        // and DateTime.Parse, so the text the driver produces has to parse under
                        // the current culture.
                        model.curricula_number = int.Parse(ds.Tables[0].Rows[0]["curricula_number"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["begin_date"] != null && ds.Tables[0].Rows[0]["begin_date"].ToString() != "")
                    {
                        model.begin_date = DateTime.Parse(ds.Tables[0].Rows[0]["begin_date"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["end_date"] != null && ds.Tables[0].Rows[0]["end_date"].ToString() != "")
                    {
                        model.end_date = DateTime.Parse(ds.Tables[0].Rows[0]["end_date"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["create_date"] != null && ds.Tables[0].Rows[0]["create_date"].ToString() != "")
                    {
                        model.create_date = DateTime.Parse(ds.Tables[0].Rows[0]["create_date"].ToString());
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
            // Selects all columns. strWhere is added after "where" only when it is not blank after
            // trimming, so "" or "  " returns the whole table. A null strWhere throws at Trim.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,baby_id,curricula_number,begin_date,end_date,create_date ");
            strSql.Append(" FROM baby_arrange ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetBabyAnPaiList(string babyid)
        {
            // Lists one baby's arranges with the course name from curricula and the compose id.
            // The left join to curricula_arrange is followed by inner joins on ca.clazz_id, so
            // rows with no matching compose or course are dropped. An arrange whose course has two
            // curricula_compose rows appears twice, once per compose id.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.id,cur.name as name,b.arrange_id,b.baby_id,b.curricula_number,b.begin_date,b.end_date,b.create_date,cc.id as compose_id");
            strSql.Append(" from baby_arrange as b left join curricula_arrange as ca on ca.id=b.arrange_id inner join curricula_compose as cc on  ca.clazz_id=cc.curricula_id inner join curricula as cur on ca.clazz_id=cur.id where baby_id=@baby_id");
            db.AddParameters("@baby_id", babyid, DbType.String, 50);
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// Removes every baby's row under the given arrange; returns true if at least one row was
        /// deleted.
        /// </summary>
        public bool DeleteByArrange(string arrangeId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_arrange ");
            strSql.Append(" where arrange_id=@arrange_id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@arrange_id", arrangeId, DbType.String, 50);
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
        /// Removes all arrange rows of one baby; returns false when the baby had none.
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_arrange ");
            strSql.Append(" where baby_id=@baby_id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@baby_id", babyId, DbType.String, 50);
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
        /// Tests whether the arrange and baby pair already has a row, looking at those two columns
        /// rather than the row id.
        /// </summary>
        public bool CheckBabyArrangeExists(string arrangeId, string babyId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from baby_arrange");
            strSql.Append(" where arrange_id=@arrangeId and baby_id=@babyId");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@arrangeId", arrangeId, DbType.String, 50);
            db.AddParameters("@babyId", babyId, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// 获取宝贝的排课
        /// </summary>
        public DataSet GetListByBaby(string babyId)
        {
            // Returns the same columns as GetList, filtered only by a bound baby_id.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,baby_id,curricula_number,begin_date,end_date,create_date ");
            strSql.Append(" FROM baby_arrange where baby_id=@baby_id");
            db.AddParameters("@baby_id", babyId, DbType.String, 50);
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取排课下的宝贝排课,addStr为附加条件
        /// </summary>
        public DataSet GetListByArrange(string arrangeId, string addStr)
        {
            // addStr is appended right after the arrange condition with no keyword in between, so
            // it has to begin with its own "and ..." or "order by ...". An empty or null addStr
            // adds nothing, because C# concatenates null as an empty string.
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,baby_id,curricula_number,begin_date,end_date,create_date ");
            strSql.Append(" FROM baby_arrange where arrange_id=@arrange_id " + addStr);
            db.AddParameters("@arrange_id", arrangeId, DbType.String, 50);
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 宝贝排课已上课时(签到数),date不为空时只计此时间之前的签到
        /// </summary>
        public int GetUsedCurricula(string id, string arrangeId, string date)
        {
            // Counts hour_log rows tied to this baby_arrange id whose curricula_table row belongs
            // to the given arrange; each row counts as one used lesson.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from hour_log ");
            strSql.Append(" where baby_arrange_id=@id and curricula_table_id in (select id from curricula_table where arrange_id=@arrange_id)");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            db.AddParameters("@arrange_id", arrangeId, DbType.String, 50);
            // With a non-empty date, only rows whose signtime is strictly earlier are counted, and
            // the comparison is done by the database on the string value. A null or empty date
            // counts all rows.
            if (!string.IsNullOrEmpty(date))
            {
                strSql.Append(" and signtime < @signtime");
                db.AddParameters("@signtime", date, DbType.String);
            }
            // count(1) without grouping yields exactly one row, so the value is parsed to an int
            // here without a null check.
            return int.Parse(db.GetSingle(strSql.ToString()).ToString());
        }
        /// <summary>
        /// Runs the given SQL text unchanged through the helper's Query and returns its DataSet; no
        /// parameters are added.
        /// </summary>
        public System.Data.DataSet GetSqlList(string sql)
        {
            DbBase db = DalAction.GetHelper();
            return db.Query(sql);
        }
    }
}
