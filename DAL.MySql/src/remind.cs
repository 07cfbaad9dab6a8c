/*
 * Persists reminder definitions in the remind table and reads them back, either alone or joined
 * with their content and creating user. Each method gets a helper from DalAction.GetHelper,
 * registers named parameters on it, and runs the assembled SQL through that helper. Add returns
 * the raw affected-row count, while Update and the deletes reduce it to a bool. GetModel maps one
 * row onto Model.Entity.remind and turns the three flag columns into booleans from either numeric
 * or text forms. GetList and GetAllRemindBeanList restrict rows to the logged-in user's organ
 * unless that user is a system user or has no organ set.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;//Please add references
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:remind
	/// </summary>
	public class remind:IDAL.Entity.Iremind
	{
		#region  BasicMethod
		public remind()
		{}
        /// <summary>
        /// 得到最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            DbBase DbBase = DalAction.GetHelper();
            // The maximum id comes from the helper's GetMaxID over the id column of remind.
            return DbBase.GetMaxID("id", "remind");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Builds a count query on id and lets DbBase.Exists turn the result into true or
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from remind");
			strSql.Append(" where id=@id");
	        DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
			return DbBase.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.Entity.remind model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into remind(");
            // INSERT pairs this column list with the VALUES list by position, so both must keep
            // the same order when a column is added.
            strSql.Append("id,content_id,theme,type,remark,begindate,enddate,createuser,createdate,usestatus,updatestatus,circumstance,cycstatus,cycleday,time,organ_id)");
			strSql.Append(" values (");
            // The organ_id column takes a placeholder named @organid; the name registered below
            // must match it exactly.
            strSql.Append("@id,@content_id,@theme,@type,@remark,@begindate,@enddate,@createuser,@createdate,@usestatus,@updatestatus,@circumstance,@cycstatus,@cycleday,@time,@organid)");
			
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", model.id, DbType.String, 50);
            DbBase.AddParameters("@content_id", model.content_id, DbType.String, 50);
            DbBase.AddParameters("@theme", model.theme, DbType.String, 100);
            // type and circumstance are limited to 10 characters, theme to 100 and remark to 200.
            DbBase.AddParameters("@type", model.type, DbType.String, 10);
            DbBase.AddParameters("@remark", model.remark, DbType.String, 200);
            DbBase.AddParameters("@begindate", model.begindate, DbType.DateTime);
            DbBase.AddParameters("@enddate", model.enddate, DbType.DateTime);
            DbBase.AddParameters("@createuser", model.createuser, DbType.String, 50);
            DbBase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            // The three flags are bound as booleans; GetModel reads them back by accepting either
            // "0"/"false" or any other non-empty value.
            DbBase.AddParameters("@usestatus", model.usestatus, DbType.Boolean);
            DbBase.AddParameters("@updatestatus", model.updatestatus, DbType.Boolean);
            // Named parameters may be registered in any order, as cycstatus and circumstance are
            // here; what matters is that each placeholder has one.
            DbBase.AddParameters("@cycstatus", model.cycstatus, DbType.Boolean);
            DbBase.AddParameters("@circumstance", model.circumstance, DbType.String, 10);
            DbBase.AddParameters("@time", model.time, DbType.String, 50);
            // cycleday is bound as a 32-bit integer with size 11.
            DbBase.AddParameters("@cycleday", model.cycleday, DbType.Int32, 11);
            DbBase.AddParameters("@organid", model.Organ_id, DbType.String, 50);
            int row = DbBase.ExecuteSql(strSql.ToString());
			// The raw affected-row count is returned, so callers test for a value above zero
			// rather than for true.
			return row;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.remind model)
		{
			// Every column except id and organ_id is overwritten, including createuser and
			// createdate, so the model must carry their stored values to keep them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update remind set ");
			strSql.Append("content_id=@content_id,");
			strSql.Append("theme=@theme,");
			strSql.Append("type=@type,");
			strSql.Append("remark=@remark,");
			strSql.Append("begindate=@begindate,");
			strSql.Append("enddate=@enddate,");
			strSql.Append("createuser=@createuser,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("usestatus=@usestatus,");
			strSql.Append("updatestatus=@updatestatus,");
            strSql.Append("cycstatus=@cycstatus,");
			strSql.Append("circumstance=@circumstance,");
			strSql.Append("time=@time,");
			strSql.Append("cycleday=@cycleday");
			strSql.Append(" where id=@id");
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@content_id", model.content_id, DbType.String, 50);
            DbBase.AddParameters("@theme", model.theme, DbType.String, 100);
            DbBase.AddParameters("@type", model.type, DbType.String, 10);
            DbBase.AddParameters("@remark", model.remark, DbType.String, 200);
            DbBase.AddParameters("@begindate", model.begindate, DbType.DateTime);
            DbBase.AddParameters("@enddate", model.enddate, DbType.DateTime);
            DbBase.AddParameters("@createuser", model.createuser, DbType.String, 50);
            DbBase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            DbBase.AddParameters("@usestatus", model.usestatus, DbType.Boolean);
            DbBase.AddParameters("@updatestatus", model.updatestatus, DbType.Boolean);
            DbBase.AddParameters("@cycstatus", model.cycstatus, DbType.Boolean);
            DbBase.AddParameters("@circumstance", model.circumstance, DbType.String, 10);
            DbBase.AddParameters("@time", model.time, DbType.String, 50);
            DbBase.AddParameters("@cycleday", model.cycleday, DbType.Int32, 11);
            DbBase.AddParameters("@id", model.id, DbType.String, 50);
            int rows = DbBase.ExecuteSql(strSql.ToString());
			// A missing id affects zero rows and yields false.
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
			strSql.Append("delete from remind ");
			strSql.Append(" where id=@id");
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
            // True only when a reminder with this id existed and was removed.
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
			// The helper is created first because AddInParameters is called on it to build the IN
			// clause, and the delete runs on that same helper.
			DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from remind ");
			strSql.Append(" where id in (" + DbBase.AddInParameters(idlist) + ")  ");
            int rows = DbBase.ExecuteSql(strSql.ToString());
			// Any deleted id makes the result true, even if other listed ids did not exist.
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
		public Model.Entity.remind GetModel(string id)
		{
			StringBuilder strSql=new StringBuilder();
			// organ_id is not selected, so the returned model leaves it at its default.
			strSql.Append("select id,content_id,theme,type,remark,begindate,enddate,createuser,createdate,usestatus,updatestatus,circumstance,cycstatus,cycleday,time from remind ");
			strSql.Append(" where id=@id");
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
			Model.Entity.remind model=new Model.Entity.remind();
			// Only the first row of the first table is mapped; no table or no row returns null.
			DataSet ds= DbBase.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// SQL NULL arrives as DBNull, whose ToString() is empty, so the empty-string
					// test keeps NULL columns at the model's defaults.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["content_id"]!=null && ds.Tables[0].Rows[0]["content_id"].ToString()!="")
					{
						model.content_id=ds.Tables[0].Rows[0]["content_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["theme"]!=null && ds.Tables[0].Rows[0]["theme"].ToString()!="")
					{
						model.theme=ds.Tables[0].Rows[0]["theme"].ToString();
					}
					if(ds.Tables[0].Rows[0]["type"]!=null && ds.Tables[0].Rows[0]["type"].ToString()!="")
					{
						model.type=ds.Tables[0].Rows[0]["type"].ToString();
					}
					if(ds.Tables[0].Rows[0]["remark"]!=null && ds.Tables[0].Rows[0]["remark"].ToString()!="")
					{
						model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
					}
					if(ds.Tables[0].Rows[0]["begindate"]!=null && ds.Tables[0].Rows[0]["begindate"].ToString()!="")
					{
						// Both dates are rebuilt from their string form with DateTime.Parse, using
						// the current culture's date format.
						model.begindate=DateTime.Parse(ds.Tables[0].Rows[0]["begindate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["enddate"]!=null && ds.Tables[0].Rows[0]["enddate"].ToString()!="")
					{
						model.enddate=DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["createuser"]!=null && ds.Tables[0].Rows[0]["createuser"].ToString()!="")
					{
						model.createuser=ds.Tables[0].Rows[0]["createuser"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["usestatus"]!=null && ds.Tables[0].Rows[0]["usestatus"].ToString()!="")
					{
						// The flag is false for "0" or any casing of "false"; every other
						// non-empty value, such as "1" or "True", gives true.
						if((ds.Tables[0].Rows[0]["usestatus"].ToString()=="0")||(ds.Tables[0].Rows[0]["usestatus"].ToString().ToLower()=="false"))
						{
							model.usestatus=false;
						}
						else
						{
							model.usestatus=true;
						}
					}
					// Same rule as usestatus: "0" or "false" in any case gives false, and anything
					// else non-empty gives true.
					if(ds.Tables[0].Rows[0]["updatestatus"]!=null && ds.Tables[0].Rows[0]["updatestatus"].ToString()!="")
					{
						if((ds.Tables[0].Rows[0]["updatestatus"].ToString()=="0")||(ds.Tables[0].Rows[0]["updatestatus"].ToString().ToLower()=="false"))
						{
							model.updatestatus=false;
						}
						else
						{
							model.updatestatus=true;
						}
					}
                    // Same rule as the other two flags.
                    if (ds.Tables[0].Rows[0]["cycstatus"] != null && ds.Tables[0].Rows[0]["cycstatus"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[0]["cycstatus"].ToString() == "0") || (ds.Tables[0].Rows[0]["cycstatus"].ToString().ToLower() == "false"))
                        {
                            model.cycstatus = false;
                        }
                        else
                        {
                            model.cycstatus = true;
                        }
                    }
					if(ds.Tables[0].Rows[0]["circumstance"]!=null && ds.Tables[0].Rows[0]["circumstance"].ToString()!="")
					{
						model.circumstance=ds.Tables[0].Rows[0]["circumstance"].ToString();
					}
					if(ds.Tables[0].Rows[0]["time"]!=null && ds.Tables[0].Rows[0]["time"].ToString()!="")
					{
						model.time=ds.Tables[0].Rows[0]["time"].ToString();
					}
					if(ds.Tables[0].Rows[0]["cycleday"]!=null && ds.Tables[0].Rows[0]["cycleday"].ToString()!="")
					{
						// cycleday is copied as the column's string form.
						model.cycleday=ds.Tables[0].Rows[0]["cycleday"].ToString();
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
			DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,content_id,theme,type,remark,begindate,enddate,createuser,createdate,usestatus,updatestatus,circumstance,cycstatus,cycleday,time ");
			// The constant 1=1 lets both the organ filter and strWhere be appended with " and ".
			strSql.Append(" FROM remind where 1=1 ");
            // The organ filter is skipped for system users and for users whose organ_id is null or
            // blank; for example, an organ_id of " " trims to length 0 and adds no filter.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @login_organ_id");
                DbBase.AddParameters("@login_organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			if(strWhere.Trim()!="")
			{
				// strWhere is a complete SQL condition appended as given; it must not be null
				// because Trim is called on it, and a blank value adds nothing.
				strSql.Append(" and "+strWhere);
			}
			// No ORDER BY is applied, so the row order is left to the database.
			return DbBase.Query(strSql.ToString());
		}
        /// <summary>
        /// 按条件查询全部用于日程提醒的bean对象
        /// </summary>
        /// <param name="strAnd"></param>
        /// <returns></returns>
        public DataSet GetAllRemindBeanList(String strAnd)
        {
            DbBase DbBase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            //分别将contentbean，remindbean，userbean相关联
            //注意修改数据库之后需要修改此处字段查询条件
            strSql.Append("select rem.id,content_id,rem.type as type,createuser,us.name as createusername,rem.createdate,begindate,enddate,theme,content,usestatus,updatestatus,circumstance,cycstatus,cycleday,time,remark from remind rem,remind_content con,user us where con.id = rem.content_id and rem.createuser=us.id");
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                // The filter is qualified as rem.organ_id so that it tests the reminder's organ.
                // It is added only for a non-system user with a non-blank organ_id.
                strSql.Append(" and rem.organ_id = @login_organ_id");
                DbBase.AddParameters("@login_organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strAnd is appended after AND as a complete condition and must not be null. Because
            // rem, con and us are all in scope, any column name shared between the joined tables
            // needs its alias there.
            if (strAnd.Trim() != "")
            {
                strSql.Append(" and " + strAnd);
            }
            //按照创建时间排序
            strSql.Append(" order by rem.createdate desc");
            return DbBase.Query(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
