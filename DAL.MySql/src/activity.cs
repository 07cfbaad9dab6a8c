/*
 * Reads and writes the activity table and its activity_participant_baby link rows, using a DbBase
 * helper obtained from DalAction.GetHelper() in every method. Each method builds its SQL text,
 * registers named parameters on the helper, then runs the statement with ExecuteSql, Query or
 * Exists. Write methods turn the affected-row count into true only when it is above zero. GetList
 * limits rows to the logged-in user's organ_id, read from the shared LoginInfo.loginUser, unless
 * that user is a system user, so a login must exist before it is called. Participant lists are
 * written either as a replace-all for one activity or as a batch of inserts for one baby.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DBUtility;
using Model.Bean;
using Model.Entity;
using IDAL.Entity;

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 活动安排表数据访问层
    /// </summary>
    public class activity : Iactivity
    {
        /// <summary>
        /// Has no fields; each method works only with its arguments and the helper it obtains from
        /// DalAction.GetHelper().
        /// </summary>
        public activity()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            // Counts rows with this id, bound as a string parameter of up to 50 characters; the
            // helper's Exists call turns this count query into the returned boolean.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from activity");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);

            return dbase.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.activity model)
        {
            StringBuilder strSql = new StringBuilder();
            DbBase dbase = DalAction.GetHelper();
            // The parameters are registered before the SQL text is built; because they are bound
            // by name, the order of these calls does not have to match the order of the columns.
            dbase.AddParameters("@id", model.id, DbType.String, 50);
            dbase.AddParameters("@theme", model.theme, DbType.String, 200);
            dbase.AddParameters("@type", model.type, DbType.String, 10);
            dbase.AddParameters("@date", model.date, DbType.DateTime);
            dbase.AddParameters("@time", model.time, DbType.String, 100);
            dbase.AddParameters("@quality", model.quality, DbType.String, 10);
            dbase.AddParameters("@confine", model.confine, DbType.Int32, 11);
            dbase.AddParameters("@charge", model.charge, DbType.Decimal, 20);
            dbase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbase.AddParameters("@hour_num", model.Hour_num, DbType.Int32, 11);
            // The model's Organ_id is bound as @organid and stored in the organ_id column, which
            // GetList filters on for non-system users.
            dbase.AddParameters("@organid", model.Organ_id, DbType.String, 50);
            
            strSql.Append("insert into activity(");
            strSql.Append("id,theme,type,date,time,quality,confine,charge,createdate,hour_num,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@theme,@type,@date,@time,@quality,@confine,@charge,@createdate,@hour_num,@organid)");
            int rows = dbase.ExecuteSql(strSql.ToString());

            
            // True only when the insert reported at least one affected row.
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
        public bool Update(Model.Entity.activity model)
        {
            // organ_id is not in the SET list, so an update keeps the organisation stored at
            // insert time; id only selects the row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update activity set ");
            strSql.Append("theme=@theme,");
            strSql.Append("type=@type,");
            strSql.Append("date=@date,");
            strSql.Append("time=@time,");
            strSql.Append("quality=@quality,");
            strSql.Append("confine=@confine,");
            strSql.Append("charge=@charge,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("hour_num=@hour_num");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@theme", model.theme, DbType.String, 200);
            dbase.AddParameters("@type", model.type, DbType.String, 10);
            dbase.AddParameters("@date", model.date, DbType.DateTime);
            dbase.AddParameters("@time", model.time, DbType.String, 100);
            dbase.AddParameters("@quality", model.quality, DbType.String, 10);
            dbase.AddParameters("@confine", model.confine, DbType.Int32, 11);
            dbase.AddParameters("@charge", model.charge, DbType.Decimal, 20);
            dbase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbase.AddParameters("@hour_num", model.Hour_num, DbType.Int32, 11);
            // @id is added last, but it is matched by name to the where clause.
            dbase.AddParameters("@id", model.id, DbType.String, 50);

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
            // The helper is needed before the SQL string because AddInParameters is called on it
            // and the text it returns becomes the contents of in (...).
            DbBase dbase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from activity ");
            strSql.Append(" where id in (" + dbase.AddInParameters(idlist) + ")  ");
            // False when none of the listed ids matched a row.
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
        public bool DeleteActive(string sqls)
        {
            // Runs the caller's complete SQL text as given. Null or empty text never reaches the
            // database and yields false, and so does a statement that affects no rows.
            int rows=0 ;
            if(!string.IsNullOrEmpty(sqls))
            {
                DbBase dbase = DalAction.GetHelper();
                rows = dbase.ExecuteSql(sqls);
            }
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
        public Model.Entity.activity GetModel(string id)
        {
            // organ_id is not selected, so the returned model leaves it unset.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,theme,type,date,time,quality,confine,charge,createdate,hour_num from activity ");
            strSql.Append(" where id=@id");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);

            Model.Entity.activity model = new Model.Entity.activity();
            // Returns null when the query yields no table or no row; otherwise only the first row
            // is mapped into the model.
            DataSet ds = dbase.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A column is copied only when it is not null and its text is non-empty. A
                    // database NULL arrives as DBNull, whose text is empty, so the property keeps
                    // the model's default.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["theme"] != null && ds.Tables[0].Rows[0]["theme"].ToString() != "")
                    {
                        model.theme = ds.Tables[0].Rows[0]["theme"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["type"] != null && ds.Tables[0].Rows[0]["type"].ToString() != "")
                    {
                        model.type = ds.Tables[0].Rows[0]["type"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["date"] != null && ds.Tables[0].Rows[0]["date"].ToString() != "")
                    {
                        // Dates and numbers are converted through their text with DateTime.Parse,
                        // int.Parse and decimal.Parse, which follow the current culture.
                        model.date = DateTime.Parse(ds.Tables[0].Rows[0]["date"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["time"] != null && ds.Tables[0].Rows[0]["time"].ToString() != "")
                    {
                        model.time = ds.Tables[0].Rows[0]["time"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["quality"] != null && ds.Tables[0].Rows[0]["quality"].ToString() != "")
                    {
                        model.quality = ds.Tables[0].Rows[0]["quality"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["confine"] != null && ds.Tables[0].Rows[0]["confine"].ToString() != "")
                    {
                        model.confine = int.Parse(ds.Tables[0].Rows[0]["confine"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["charge"] != null && ds.Tables[0].Rows[0]["charge"].ToString() != "")
                    {
                        model.charge = decimal.Parse(ds.Tables[0].Rows[0]["charge"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["hour_num"] != null && ds.Tables[0].Rows[0]["hour_num"].ToString() != "")
                    {
                        model.Hour_num = int.Parse(ds.Tables[0].Rows[0]["hour_num"].ToString());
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
            // The helper is obtained first so that the organisation parameter can be registered on
            // it while the SQL text is still being built.
            DbBase dbase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,theme,type,date,time,quality,confine,charge,createdate,hour_num ");
            // where 1=1 lets each optional filter begin with " and ", whether or not an earlier
            // filter was added.
            strSql.Append(" FROM activity where 1=1 ");
            // Non-system users with a non-blank organ_id see only their organisation's rows.
            // System users, and users whose organ_id is null or blank, get no organisation filter.
            // LoginInfo.loginUser is dereferenced here, so it must be set.
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbase.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere must not be null because it is trimmed; pass an empty or blank string for
            // no extra condition. Any other text is appended as written, as an SQL condition.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // Newest records come first, ordered by createdate.
            strSql.Append(" order by createdate desc");
            return dbase.Query(strSql.ToString());
        }


        /// <summary>
        /// 保存需要参与活动的宝宝名单
        /// </summary>
        /// <param name="baby_ids"></param>
        public void SaveAllBabyList(string[] baby_ids,string activity_id)
        {
            // A null or empty baby_ids array does nothing at all, so the existing participants are
            // kept rather than cleared.
            if (baby_ids != null && baby_ids.Length > 0)
            {
                string delSql = "delete from activity_participant_baby where activity_id=@activity_id";
               string sql = "insert into activity_participant_baby(baby_id,activity_id) values(@baby_id,@activity_id)";
               DbBase dbase = DalAction.GetHelper();
               // The delete removes every participant row for this activity before the inserts
               // run, which makes the whole call a replacement of the list.
               dbase.AddParameters("@activity_id", activity_id, DbType.String, 50);
               dbase.ExecuteSql(delSql);
               DbBase dbase2;
               // Each insert gets its own helper from GetHelper and registers its own @activity_id
               // and @baby_id. For example, two ids give one delete followed by two separate
               // inserts. A duplicate id in the array is sent as a second insert.
               foreach (string baby_id in baby_ids)
               {
                   dbase2 = DalAction.GetHelper();
                   dbase2.AddParameters("@activity_id", activity_id, DbType.String, 50);
                   dbase2.AddParameters("@baby_id", baby_id, DbType.String, 50);
                   dbase2.ExecuteSql(sql);
               }
            }
        }

        /// <summary>
        /// 执行sql脚本   
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetSqlList(string sql)
        {
            // Runs the caller's SQL unchanged, with no parameters and no organisation filter, and
            // returns the query result.
            DbBase dbase = DalAction.GetHelper();
            return dbase.Query(sql.ToString());
        }

        /// <summary>
        /// 保存所有宝宝名单（报名幼儿）
        /// </summary>
        public void SaveActivtiyBaby(List<Model.Entity.activity> activityes ,string baby_id)
        {
            // Does nothing when activityes is null or baby_id is null or empty. An empty list also
            // sends nothing, because the builder stays empty.
            if (activityes != null && !string.IsNullOrEmpty(baby_id))
            {
                 DbBase dbase = DalAction.GetHelper();
                 // All the inserts go into one semicolon-separated batch on a single helper, so
                 // each activity id needs its own parameter name. The index suffix gives this: two
                 // activities produce @activity_id0 and @activity_id1.
                 StringBuilder sqlBuilder = new StringBuilder();
                 int index = 0;
                foreach (var act in activityes)
                {
                    sqlBuilder.Append("insert into activity_participant_baby(baby_id,activity_id) values(@baby_id,@activity_id" + index + ")").Append(";");
                    dbase.AddParameters("@activity_id" + index, act.id, DbType.String, 50);
                    index++;
                }
                if (sqlBuilder.Length > 0 )
                {
                    // @baby_id is registered once, after the loop, and every statement in the
                    // batch uses it. Rows already stored for this baby are not removed first.
                    dbase.AddParameters("@baby_id", baby_id, DbType.String, 50);
                    dbase.ExecuteSql(sqlBuilder.ToString());
                }

            }
        }
        #endregion  BasicMethod
    }
}
