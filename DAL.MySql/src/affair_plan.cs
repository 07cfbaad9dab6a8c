/*
 * Performs create, read, update and delete on the affair_plan table, using a DbBase helper from
 * DalAction.GetHelper() and building parameterised SQL text in each call. Write methods return
 * true when the helper reports more than zero affected rows. GetModel maps one row into a model or
 * returns null. GetList limits rows to the logged-in user's organ_id unless that user is a system
 * user, so LoginInfo.loginUser must be set first.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
using Model.Bean;
using Model.Entity;
using IDAL.Entity;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 园务计划数据访问层
	/// </summary>
	public class affair_plan:Iaffair_plan
	{
		/// <summary>
		/// Has no fields; each method works only with its arguments and the helper it obtains.
		/// </summary>
		public affair_plan()
		{}
		#region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {   
            // Delegates to the helper's GetMaxID for the id column of affair_plan and returns its
            // result.
            DbBase dbase = DalAction.GetHelper();
            return dbase.GetMaxID("id", "affair_plan"); 
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Counts rows with the given id, bound as a string of up to 50 characters; the
			// helper's Exists call turns the count query into the result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from affair_plan");
			strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50); 
				
			return dbase.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.affair_plan model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into affair_plan(");
			strSql.Append("id,organ_id,title,content,begin_time,end_time,createuser,createdate)");
			strSql.Append(" values (");
			strSql.Append("@id,@organ_id,@title,@content,@begin_time,@end_time,@createuser,@createdate)");
            // organ_id is taken from the model, not from the login, so the caller chooses the
            // owning organisation.
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", model.id, DbType.String, 50); 
            dbase.AddParameters("@organ_id", model.organ_id, DbType.String, 50); 
            dbase.AddParameters("@title", model.title, DbType.String, 150); 
            dbase.AddParameters("@content", model.content, DbType.String, 500); 
            dbase.AddParameters("@begin_time", model.begin_time, DbType.DateTime); 
            dbase.AddParameters("@end_time", model.end_time, DbType.DateTime); 
            dbase.AddParameters("@createuser", model.createuser, DbType.String, 50); 
            dbase.AddParameters("@createdate", model.createdate, DbType.DateTime); 
			 
			// True only when at least one row was inserted.
			int rows=dbase.ExecuteSql(strSql.ToString());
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
		public bool Update(Model.Entity.affair_plan model)
		{
			// Every column except id is overwritten, including organ_id, createuser and
			// createdate, so the model must carry their current values or they are replaced.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update affair_plan set ");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("title=@title,");
			strSql.Append("content=@content,");
			strSql.Append("begin_time=@begin_time,");
			strSql.Append("end_time=@end_time,");
			strSql.Append("createuser=@createuser,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            // @id is added first but bound by name to the where clause.
            dbase.AddParameters("@id", model.id, DbType.String, 50); 
            dbase.AddParameters("@organ_id", model.organ_id, DbType.String, 50); 
            dbase.AddParameters("@title", model.title, DbType.String, 150); 
            dbase.AddParameters("@content", model.content, DbType.String, 500); 
            dbase.AddParameters("@begin_time", model.begin_time, DbType.DateTime); 
            dbase.AddParameters("@end_time", model.end_time, DbType.DateTime); 
            dbase.AddParameters("@createuser", model.createuser, DbType.String, 50); 
            dbase.AddParameters("@createdate", model.createdate, DbType.DateTime);

			int rows=dbase.ExecuteSql(strSql.ToString());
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
			
			// Deletes by exact id; returns false when no row had that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from affair_plan ");
			strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50);
			int rows=dbase.ExecuteSql(strSql.ToString());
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
            DbBase dbase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from affair_plan ");
			// AddInParameters is called on the same helper that runs the delete, and the text it
			// returns fills the in (...) list.
			strSql.Append(" where id in (" + dbase.AddInParameters(idlist) + ")  ");
			int rows=dbase.ExecuteSql(strSql.ToString());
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
		public Model.Entity.affair_plan GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,title,content,begin_time,end_time,createuser,createdate from affair_plan ");
			strSql.Append(" where id=@id ");
            DbBase dbase = DalAction.GetHelper();
            dbase.AddParameters("@id", id, DbType.String, 50); 
			// The model is created before the query but returned only when a row exists; otherwise
			// the result is null.
			Model.Entity.affair_plan model=new Model.Entity.affair_plan();
			DataSet ds=dbase.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A column that is NULL (its text is empty) or an empty string is skipped, so
					// that property keeps the model's default.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["organ_id"]!=null && ds.Tables[0].Rows[0]["organ_id"].ToString()!="")
					{
						model.organ_id=ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["title"]!=null && ds.Tables[0].Rows[0]["title"].ToString()!="")
					{
						model.title=ds.Tables[0].Rows[0]["title"].ToString();
					}
					if(ds.Tables[0].Rows[0]["content"]!=null && ds.Tables[0].Rows[0]["content"].ToString()!="")
					{
						model.content=ds.Tables[0].Rows[0]["content"].ToString();
					}
					if(ds.Tables[0].Rows[0]["begin_time"]!=null && ds.Tables[0].Rows[0]["begin_time"].ToString()!="")
					{
						// Times are parsed back from their text with DateTime.Parse, under the
						// current culture.
						model.begin_time=DateTime.Parse(ds.Tables[0].Rows[0]["begin_time"].ToString());
					}
					if(ds.Tables[0].Rows[0]["end_time"]!=null && ds.Tables[0].Rows[0]["end_time"].ToString()!="")
					{
						model.end_time=DateTime.Parse(ds.Tables[0].Rows[0]["end_time"].ToString());
					}
					if(ds.Tables[0].Rows[0]["createuser"]!=null && ds.Tables[0].Rows[0]["createuser"].ToString()!="")
					{
						model.createuser=ds.Tables[0].Rows[0]["createuser"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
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
            DbBase dbase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,title,content,begin_time,end_time,createuser,createdate ");
			strSql.Append(" FROM affair_plan where 1=1 ");
            // Non-system users whose organ_id is non-blank see only their organisation's plans;
            // all other users get no organisation filter.
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbase.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			// strWhere must not be null. A blank value adds no condition; any other text is
			// appended after " and ". No order by is added, so the database decides the row order.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
            return dbase.Query(strSql.ToString());
		}

        #region 扩展方法

        /// <summary>
        /// 执行sql脚本   
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetSqlList(string sql)
        {
            // Runs caller-supplied SQL unchanged, with no parameters and no organisation filter.
            DbBase dbase = DalAction.GetHelper();
            return dbase.Query(sql.ToString());
        }

        #endregion
		#endregion  BasicMethod
	}
}
