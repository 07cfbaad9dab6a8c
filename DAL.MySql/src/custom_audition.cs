/*
 * Stores and queries custom_audition rows, each linking a custom_id and a curricula_id to an
 * audition_date and an organ_id. Each method gets a DbBase helper, registers named parameters on
 * it and runs one statement. GetList and GetLastWeekList read Model.Bean.LoginInfo.loginUser, and
 * they limit rows to that user's organ_id unless the user is a system user or has a blank
 * organ_id; loginUser must therefore be set before either is called. GetLastWeekList joins
 * curricula_table so it can order by arrangetime; any date range it uses comes only from strWhere.
 * DeleteByCustom removes rows by custom_id rather than by id.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:custom_audition
	/// </summary>
	public class custom_audition:Icustom_audition
	{
		/// <summary>
		/// The class keeps no fields; each method fetches its own helper when it runs.
		/// </summary>
		public custom_audition()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
            // Counts rows with this id, and the helper's Exists gives the boolean result.
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from custom_audition");
            strSql.Append(" where id=@id");
            dal.AddParameters("@id",id,DbType.String,50);
            return dal.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.custom_audition model)
		{
            // Inserts all five columns, taking organ_id from model.Organ_id. The ExecuteSql result
            // is discarded, so callers get no report of whether a row was added.
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into custom_audition(");
            strSql.Append("id,custom_id,curricula_id,audition_date,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@custom_id,@curricula_id,@audition_date,@organ_id)");
            dal.AddParameters("@id",model.id,DbType.String,50);
            dal.AddParameters("@custom_id", model.custom_id, DbType.String, 50);
            dal.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            // audition_date is bound as DbType.DateTime with no size argument, unlike the string
            // parameters, which carry a length of 50.
            dal.AddParameters("@audition_date", model.audition_date, DbType.DateTime);
            dal.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            dal.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.custom_audition model)
		{
            // Only custom_id, curricula_id and audition_date are written; organ_id keeps its
            // stored value. The result is true when at least one row was affected.
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update custom_audition set ");
            strSql.Append("custom_id=@custom_id,");
            strSql.Append("curricula_id=@curricula_id,");
            strSql.Append("audition_date=@audition_date");
            strSql.Append(" where id=@id");
            dal.AddParameters("@custom_id",model.custom_id,DbType.String,50);
            dal.AddParameters("@curricula_id",model.curricula_id,DbType.String,50);
            dal.AddParameters("@audition_date",model.audition_date,DbType.DateTime);
            dal.AddParameters("@id",model.id,DbType.String,50);
            int rows = dal.ExecuteSql(strSql.ToString());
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
			
			// Removes the row with this id; false means no row had it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from custom_audition ");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from custom_audition ");
			// idlist is passed whole to AddInParameters, and the text it returns fills the IN
			// (...) list.
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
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
		public Model.Entity.custom_audition GetModel(string id)
		{
			StringBuilder strSql=new StringBuilder();
			// organ_id is not selected, so a model returned from here keeps its default Organ_id.
			strSql.Append("select id,custom_id,curricula_id,audition_date from custom_audition ");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			Model.Entity.custom_audition model=new Model.Entity.custom_audition();
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A NULL column comes back as DBNull, whose ToString is empty, so it is
					// skipped and the field keeps its default.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
					    model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["custom_id"]!=null && ds.Tables[0].Rows[0]["custom_id"].ToString()!="")
					{
					    model.custom_id=ds.Tables[0].Rows[0]["custom_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["curricula_id"]!=null && ds.Tables[0].Rows[0]["curricula_id"].ToString()!="")
					{
					    model.curricula_id=ds.Tables[0].Rows[0]["curricula_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["audition_date"]!=null && ds.Tables[0].Rows[0]["audition_date"].ToString()!="")
					{
						// audition_date is rebuilt from the column's text form with
						// DateTime.Parse.
						model.audition_date=DateTime.Parse(ds.Tables[0].Rows[0]["audition_date"].ToString());
					}
					// Only the first row is read; no table or no row gives null.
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,custom_id,curricula_id,audition_date,organ_id ");
			// where 1=1 lets every later condition start with and, whether or not the organ filter
			// is added.
			strSql.Append(" FROM custom_audition where 1=1 ");
			// For example, a user with Is_system false and an organ_id of " " trims to length 0,
			// so no filter is added and rows from every organ are returned. A system user is never
			// filtered.
			if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
			{
				strSql.Append(" and organ_id = @organ_id");
				dal.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
			}
			if(strWhere.Trim()!="")
			{
				// strWhere is appended as raw SQL after and. A null value throws at Trim.
				strSql.Append(" and "+strWhere);
			}
			// Rows come back oldest audition_date first.
			strSql.Append(" order by audition_date asc");
			return dal.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得未来一周试听课数据
        /// </summary>
        public DataSet GetLastWeekList(string strWhere)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // t.* returns every custom_audition column, plus arrangetime from the matching
            // curricula_table row. The left outer join keeps auditions whose curricula_id has no
            // match, and their arrangetime is NULL.
            strSql.Append("select t.*,t1.arrangetime from custom_audition t left outer join curricula_table t1 on t.curricula_id=t1.id where 1=1 ");
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                // Columns are qualified with t. because a second table is joined. strWhere must
                // qualify columns both tables share, such as id, in the same way, or MySQL rejects
                // the name as ambiguous.
                strSql.Append(" and t.organ_id = @organ_id");
                dal.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // Rows are sorted by audition date, then by arrangetime within each date.
            strSql.Append(" order by t.audition_date,t1.arrangetime asc");
            return dal.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据课程获得试听课的数量
        /// </summary>
        /// <param name="curricula_id"></param>
        /// <returns></returns>
        public int GetAuditionNumber(string curricula_id)
        {
            // Counts auditions for one curricula_id. A null result from GetSingle gives 0;
            // otherwise the count's text is parsed with int.Parse.
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from custom_audition");
            strSql.Append(" where curricula_id=@curricula_id");
            dal.AddParameters("@curricula_id", curricula_id, DbType.String, 50);
            object obj = dal.GetSingle(strSql.ToString());
            if (obj != null)
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 根据客户删除试听课
        /// </summary>
        public bool DeleteByCustom(string id)
        {
            // Deletes every audition of the given custom_id, which can be several rows. It returns
            // true if at least one was removed, and false when that customer had none.
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from custom_audition ");
            strSql.Append(" where custom_id=@custom_id");
            dal.AddParameters("@custom_id", id, DbType.String, 50);
            int rows = dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
		#endregion  BasicMethod
	}
}
