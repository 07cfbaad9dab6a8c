/*
 * Stores and reads allotment records in the custom_performance table for the Iperformance
 * contract, converting them to and from Model.Entity.performance. Each method gets a helper from
 * DalAction.GetHelper, adds its named values to it and then runs the SQL, so parameters must be
 * registered before the execute or query call. Besides the single-row operations, GetList returns
 * records with the newest allot_time first. GetAllotMoneyTotal sums allot_money for one customer,
 * and DeletePerformanceByCustom clears that customer's records.
 */
using System;
using System.Text;
using System.Data;
using Model.Bean;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:performance
	/// </summary>
	public class performance:IDAL.Entity.Iperformance
	{
		public performance()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            DbBase dal = DalAction.GetHelper();
            // The table is custom_performance even though the class is named performance.
            return dal.GetMaxID("id", "custom_performance");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from custom_performance");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();

            // The count for this id goes to the helper's Exists, which returns the bool.
            dal.AddParameters("@id", id, DbType.String, 50);
			return dal.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.performance model)
		{
			// Unlike Update and the delete methods, Add returns nothing and drops the row count.
			// Callers cannot tell from the return value whether a row was inserted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into custom_performance(");
			strSql.Append("id,custom_id,allot_teacher,allot_money,allot_user,auditing_tag,auditing_man,allot_time)");
			strSql.Append(" values (");
			strSql.Append("@id,@custom_id,@allot_teacher,@allot_money,@allot_user,@auditing_tag,@auditing_man,@allot_time)");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id", model.id,DbType.String,50);
			dal.AddParameters("@custom_id", model.custom_id,DbType.String,50);
			dal.AddParameters("@allot_teacher", model.allot_teacher,DbType.String,50);
			// allot_money is bound as Double, auditing_tag as Boolean and allot_time as DateTime,
			// while the string columns are sized 50.
			dal.AddParameters("@allot_money", model.allot_money,DbType.Double);
			dal.AddParameters("@allot_user", model.allot_user,DbType.String,50);
			dal.AddParameters("@auditing_tag", model.auditing_tag,DbType.Boolean);
			dal.AddParameters("@allot_time", model.allot_time, DbType.DateTime);
			dal.AddParameters("@auditing_man", model.auditing_man,DbType.String,50);
			dal.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.Entity.performance model)
		{
			// Rewrites every column except id for the record whose id equals model.id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update custom_performance set ");
			strSql.Append("custom_id=@custom_id,");
			strSql.Append("allot_teacher=@allot_teacher,");
			strSql.Append("allot_money=@allot_money,");
			strSql.Append("allot_user=@allot_user,");
			strSql.Append("auditing_tag=@auditing_tag,");
			strSql.Append("allot_time=@allot_time,");
			strSql.Append("auditing_man=@auditing_man");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@custom_id", model.custom_id,DbType.String,50);
			dal.AddParameters("@allot_teacher", model.allot_teacher,DbType.String,50);
			dal.AddParameters("@allot_money", model.allot_money,DbType.Double);
			dal.AddParameters("@allot_user", model.allot_user,DbType.String,50);
			dal.AddParameters("@auditing_tag", model.auditing_tag,DbType.Boolean);
			dal.AddParameters("@allot_time", model.allot_time, DbType.DateTime);
			dal.AddParameters("@auditing_man", model.auditing_man,DbType.String,50);
			dal.AddParameters("@id", model.id,DbType.String,50);
			// true when at least one record matched model.id; an unknown id gives false.
			int rows=dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from custom_performance ");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id", id,DbType.String,50);
			// false when no record had that id.
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows>0)
				return true;
			return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
        public bool DeleteList(string idlist)
		{
            // The helper is created first because the where clause calls AddInParameters on it to
            // build the text inside in (...).
            DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from custom_performance ");
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
			return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.performance GetModel(string id)
		{
			
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,custom_id,allot_teacher,allot_money,allot_user,auditing_tag,auditing_man,allot_time from custom_performance ");
			strSql.Append(" where id=@id ");
			dal.AddParameters("@id", id,DbType.String,50);
			// The model is created before the query but is returned only when a row exists;
			// otherwise the result is null.
			Model.Entity.performance model=new Model.Entity.performance();
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if (ds.Tables[0].Rows.Count>0)
				{
					// DBNull.ToString is empty, so NULL columns are skipped and keep the model's
					// defaults.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["custom_id"]!=null && ds.Tables[0].Rows[0]["custom_id"].ToString()!="")
					{
						model.custom_id=ds.Tables[0].Rows[0]["custom_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["allot_teacher"]!=null && ds.Tables[0].Rows[0]["allot_teacher"].ToString()!="")
					{
						model.allot_teacher=ds.Tables[0].Rows[0]["allot_teacher"].ToString();
					}
					if(ds.Tables[0].Rows[0]["allot_money"]!=null && ds.Tables[0].Rows[0]["allot_money"].ToString()!="")
					{
						// The amount is parsed from its text with double.Parse under the current
						// culture. Text it cannot read throws FormatException.
						model.allot_money=double.Parse(ds.Tables[0].Rows[0]["allot_money"].ToString());
					}
					if(ds.Tables[0].Rows[0]["allot_user"]!=null && ds.Tables[0].Rows[0]["allot_user"].ToString()!="")
					{
						model.allot_user=ds.Tables[0].Rows[0]["allot_user"].ToString();
					}
					if(ds.Tables[0].Rows[0]["auditing_tag"]!=null && ds.Tables[0].Rows[0]["auditing_tag"].ToString()!="")
					{
						// "1", or "true" in any letter case, sets true, and any other non-empty
						// value such as "0" sets false. A NULL value leaves the default.
						if((ds.Tables[0].Rows[0]["auditing_tag"].ToString()=="1")||(ds.Tables[0].Rows[0]["auditing_tag"].ToString().ToLower()=="true"))
						{
							model.auditing_tag=true;
						}
						else
						{
							model.auditing_tag=false;
						}
					}
					if(ds.Tables[0].Rows[0]["auditing_man"]!=null && ds.Tables[0].Rows[0]["auditing_man"].ToString()!="")
					{
						model.auditing_man=ds.Tables[0].Rows[0]["auditing_man"].ToString();
					}
					if(ds.Tables[0].Rows[0]["allot_time"]!=null && ds.Tables[0].Rows[0]["allot_time"].ToString()!="")
					{
						model.allot_time=DateTime.Parse(ds.Tables[0].Rows[0]["allot_time"].ToString());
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,custom_id,allot_teacher,allot_money,allot_user,auditing_tag,auditing_man,allot_time ");
			strSql.Append(" FROM custom_performance ");
			// strWhere is inserted as-is and must be only a condition, because " order by
			// allot_time desc" is appended after it. A strWhere that carries its own ORDER BY
			// would leave two in the statement.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The newest-first order applies whether or not a filter was given.
            strSql.Append(" order by allot_time desc");
			return dal.Query(strSql.ToString());
		}
        /// <summary>
		/// 获得已经提成的总收入
		/// </summary>
		public DataSet GetAllotMoneyTotal(string custom_id)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Returns one row with a column named money; for example, records of 100 and 50 give
            // 150. A customer with no records gets NULL from SUM, which arrives as DBNull rather
            // than 0.
            strSql.Append("select sum(allot_money) as money from custom_performance where custom_id = @custom_id");
            dal.AddParameters("@custom_id", custom_id, DbType.String, 50);
            return dal.Query(strSql.ToString());
        }
        /// <summary>
        /// 根据客户信息删除绩效信息
        /// </summary>
        public bool DeletePerformanceByCustom(string custom_id)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from custom_performance ");
            strSql.Append(" where custom_id=@custom_id ");
            dal.AddParameters("@custom_id", custom_id, DbType.String, 50);
            // false when the customer had no performance records.
            int rows = dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            return false;
        }
		#endregion  BasicMethod
	}
}
