/*
 * Reads and writes rows of the hour_log table. Each row links a baby_arrange record to a
 * curricula_table record and carries a sign time and a makeup value. Every method gets a DbBase
 * helper from DalAction.GetHelper. Methods that take parameters register them on that helper
 * before the statement runs through the same helper, via ExecuteSql, Query, GetSingle or Exists.
 * Update and the deletes turn the affected-row count into a bool. The readers map DataSet rows
 * onto Model.Entity.hour_log and return null when nothing matches.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;//Please add references
using System.Collections.Generic;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:hour_log
	/// </summary>
	public class hour_log : IDAL.Entity.Ihour_log
	{
	    #region  BasicMethod
		public hour_log()
		{}
        /// <summary>
        /// 得到最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            DbBase DbBase = DalAction.GetHelper();
            // The largest-id lookup is left entirely to the helper's GetMaxID, including what it
            // returns for an empty table.
            return DbBase.GetMaxID("id", "hour_log");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Builds a count query on id and lets DbBase.Exists turn the result into true or
			// false; the id is bound as a string of up to 50 characters.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from hour_log");
			strSql.Append(" where id=@id ");
	        DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
			return DbBase.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.hour_log model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into hour_log(");
			// INSERT pairs columns with VALUES by position, so this list and the one below must
			// stay in the same order, with one registered parameter per placeholder.
			strSql.Append("id,baby_arrange_id,curricula_table_id,signtime,makeup)");
			strSql.Append(" values (");
            strSql.Append("@id,@baby_arrange_id,@curricula_table_id,@signtime,@makeup)");
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", model.id, DbType.String, 50);
            DbBase.AddParameters("@baby_arrange_id", model.baby_arrange_id, DbType.String, 50);
            DbBase.AddParameters("@curricula_table_id", model.curricula_table_id, DbType.String, 50);
            DbBase.AddParameters("@signtime", model.signtime, DbType.DateTime);
            // makeup is bound without a size. It is written only here: Update, GetModel and
            // GetList neither set nor select it.
            DbBase.AddParameters("@makeup", model.Makeup, DbType.String);
            // The affected-row count is discarded, so Add gives no success flag, unlike Update and
            // Delete.
            DbBase.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.hour_log model)
		{
			// Changes baby_arrange_id, curricula_table_id and signtime of the row with the given
			// id. The id is only matched, never changed, and makeup keeps its stored value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update hour_log set ");
			strSql.Append("baby_arrange_id=@baby_arrange_id,");
			strSql.Append("curricula_table_id=@curricula_table_id,");
			strSql.Append("signtime=@signtime");
			strSql.Append(" where id=@id ");
            DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@baby_arrange_id", model.baby_arrange_id, DbType.String, 50);
            DbBase.AddParameters("@curricula_table_id", model.curricula_table_id, DbType.String, 50);
            DbBase.AddParameters("@signtime", model.signtime, DbType.DateTime);
            DbBase.AddParameters("@id", model.id, DbType.String, 50);
            int rows = DbBase.ExecuteSql(strSql.ToString());
			// An id with no row affects zero rows and yields false rather than an error.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hour_log ");
			strSql.Append(" where id=@id ");
            DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
            int rows = DbBase.ExecuteSql(strSql.ToString());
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
		public bool DeleteList(string idlist )
		{
			// The helper is fetched before the SQL is built because AddInParameters is called on
			// it while composing the IN clause, and the delete must then run on that same helper.
			DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from hour_log ");
			strSql.Append(" where id in (" + DbBase.AddInParameters(idlist) + ")  ");
            int rows = DbBase.ExecuteSql(strSql.ToString());
			// True when any listed id was deleted, so a list of three ids of which one exists
			// still returns true.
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
		public Model.Entity.hour_log GetModel(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_arrange_id,curricula_table_id,signtime from hour_log ");
			strSql.Append(" where id=@id ");
            DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
			Model.Entity.hour_log model=new  Model.Entity.hour_log();
			// Only the first table and its first row are read; any further matching rows are
			// ignored.
			DataSet ds= DbBase.Query(strSql.ToString());
			if(ds.Tables.Count>0 )
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// The DataRow indexer yields DBNull, not null, for SQL NULL, and
					// DBNull.ToString() is empty. The empty-string test is therefore what skips
					// NULL columns, leaving the model's default in place.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["baby_arrange_id"]!=null && ds.Tables[0].Rows[0]["baby_arrange_id"].ToString()!="")
					{
						model.baby_arrange_id=ds.Tables[0].Rows[0]["baby_arrange_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["curricula_table_id"]!=null && ds.Tables[0].Rows[0]["curricula_table_id"].ToString()!="")
					{
						model.curricula_table_id=ds.Tables[0].Rows[0]["curricula_table_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["signtime"]!=null && ds.Tables[0].Rows[0]["signtime"].ToString()!="")
					{
						// signtime goes through its string form and DateTime.Parse, which reads it
						// with the current culture's date format.
						model.signtime=DateTime.Parse(ds.Tables[0].Rows[0]["signtime"].ToString());
					}
					return model;
				}
				else
				{
					// When no row matches, the method returns null rather than an empty model, so
					// callers must check for null.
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
            // strWhere is appended after WHERE as a full condition. It must not be null because
            // Trim is called on it, and a blank value returns every row.
            DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_arrange_id,curricula_table_id,signtime ");
			strSql.Append(" FROM hour_log ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // Newest sign time comes first.
            strSql.Append(" order by signtime desc");
            return DbBase.Query(strSql.ToString());
		}

		public bool DeleteByBaby(string babyId)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from hour_log ");
			// Matches rows on a baby_id column of hour_log; the result is true when at least one
			// row was removed.
			strSql.Append(" where baby_id=@babyId ");
            DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@babyId", babyId, DbType.String, 50);
            int rows = DbBase.ExecuteSql(strSql.ToString());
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
		///自定义SQL语句查询
		/// </summary>
		public DataSet QuerySql(String sql)
		{
            DbBase DbBase = DalAction.GetHelper();
			// The caller's SQL text runs as given, and no parameters are added here.
			return DbBase.Query(sql);
		}
        /// <summary>
        /// 获取学时
        /// </summary>
        /// <param name="id"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public int GetHourlog(string id, string bid)
        {
            DbBase DbBase = DalAction.GetHelper();
            // Counts one baby's sign-ins within one course composition. The innermost select takes
            // curricula_id from the curricula_compose row with id @id and uses it as clazz_id to
            // find curricula_arrange rows, then their curricula_table rows. Separately, it finds
            // the baby_arrange rows of baby @bid. It counts hour_log rows that match both sets;
            // for example, two signed lessons of that class give 2.
            String strSql = "select count(id) from hour_log where curricula_table_id in (select id from curricula_table where arrange_id in (select id from curricula_arrange where clazz_id in " +
                                             "(select curricula_id from curricula_compose where id = @id )  ) )  and baby_arrange_id in " +
                                                "(select id from baby_arrange where baby_id = @bid)";
            DbBase.AddParameters("@id", id, DbType.String, 50);
            DbBase.AddParameters("@bid", bid, DbType.String, 50);
            Object obj = DbBase.GetSingle(strSql);
            // A null scalar is reported as -1, which keeps it distinct from a real count of zero;
            // any other value is parsed as an int from its string form.
            if (obj == null)
            {
                return -1;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }
        public List<Model.Entity.hour_log> GetModel(string baby_arrange_id, string curricula_table_id, DateTime Startime, DateTime Endtime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_arrange_id,curricula_table_id,signtime from hour_log ");
            // BETWEEN includes both ends, so with Startime 08:00 and Endtime 09:00 a sign at
            // exactly 09:00 is returned.
            strSql.Append(" where curricula_table_id=@curricula_table_id and  baby_arrange_id=@baby_arrange_id and  signtime BETWEEN @Startime and  @Endtime");
            DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@curricula_table_id", curricula_table_id, DbType.String, 50);
            DbBase.AddParameters("@baby_arrange_id", baby_arrange_id, DbType.String, 50);
            DbBase.AddParameters("@Startime", Startime, DbType.DateTime);
            DbBase.AddParameters("@Endtime", Endtime, DbType.DateTime);
            List<Model.Entity.hour_log> list = new List<Model.Entity.hour_log>();
            DataSet ds = DbBase.Query(strSql.ToString());
            // No table or no rows returns null rather than an empty list, so callers must test for
            // null before iterating.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        Model.Entity.hour_log model = new Model.Entity.hour_log();
                        // Each row is mapped with the same empty-string test as the single-row
                        // GetModel, so NULL columns keep the model's defaults.
                        if (ds.Tables[0].Rows[i]["id"] != null && ds.Tables[0].Rows[i]["id"].ToString() != "")
                        {
                            model.id = ds.Tables[0].Rows[i]["id"].ToString();
                        }
                        if (ds.Tables[0].Rows[i]["baby_arrange_id"] != null && ds.Tables[0].Rows[i]["baby_arrange_id"].ToString() != "")
                        {
                            model.baby_arrange_id = ds.Tables[0].Rows[i]["baby_arrange_id"].ToString();
                        }
                        if (ds.Tables[0].Rows[i]["curricula_table_id"] != null && ds.Tables[0].Rows[i]["curricula_table_id"].ToString() != "")
                        {
                            model.curricula_table_id = ds.Tables[0].Rows[i]["curricula_table_id"].ToString();
                        }
                        if (ds.Tables[0].Rows[i]["signtime"] != null && ds.Tables[0].Rows[i]["signtime"].ToString() != "")
                        {
                            model.signtime = DateTime.Parse(ds.Tables[0].Rows[i]["signtime"].ToString());
                        }
                        list.Add(model);
                    }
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
            return list;
        }
		#endregion  BasicMethod
	}
}
