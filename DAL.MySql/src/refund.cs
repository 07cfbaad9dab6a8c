/*
 * Stores and loads refund records in the refund table. A record holds a baby, a course, an amount,
 * a reason, an account, a creation date, an approval flag and an organ. Each method gets a helper
 * from DalAction.GetHelper, registers named parameters on it, and runs the built SQL on that same
 * helper. Add, Update and the deletes return true when at least one row was affected. GetList
 * filters by the organ of the static Model.Bean.LoginInfo.loginUser, so its rows depend on who is
 * logged in; GetBeanList and GetModel apply no such filter.
 */
using System;
using System.Data;
using DBUtility;//Please add references
using System.Text;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:refund
	/// </summary>
	public class refund:IDAL.Entity.Irefund
	{
		#region  BasicMethod
		public refund()
		{}
        /// <summary>
        /// 得到最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            DbBase DbBase = DalAction.GetHelper();
            // The maximum id comes from the helper's GetMaxID over the id column of refund; what
            // an empty table yields is decided there.
            return DbBase.GetMaxID("id", "refund");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Builds a count query on id and lets DbBase.Exists turn the result into true or
			// false.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from refund");
			strSql.Append(" where id=@id");
	        DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
			return DbBase.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.refund model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into refund(");
            // The VALUES list below must keep this column order, since INSERT pairs them by
            // position.
            strSql.Append("id,baby_id,curricula_id,amount,causation,account,createdate,approve,organ_id)");
			strSql.Append(" values (");
            strSql.Append("@id,@baby_id,@curricula_id,@amount,@causation,@account,@createdate,@approve,@organ_id)");
			
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", model.id, DbType.String, 50);
            DbBase.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            DbBase.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            DbBase.AddParameters("@amount", model.amount, DbType.Double);
            // causation and account allow up to 500 characters, ten times the size used for the
            // ids.
            DbBase.AddParameters("@causation", model.causation, DbType.String, 500);
            DbBase.AddParameters("@account", model.account, DbType.String, 500);
            DbBase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            DbBase.AddParameters("@approve", model.approve, DbType.Boolean);
            // organ_id is set only on insert: Update does not change it and GetModel does not
            // select it, so it stays with its first value.
            DbBase.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            int rows = DbBase.ExecuteSql(strSql.ToString());
			// Unlike the hour_log insert, this Add reports whether at least one row was written.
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
		public bool Update(Model.Entity.refund model)
		{
			// Every stored column except organ_id is overwritten from the model, including
			// createdate, so a model with an unset createdate replaces the stored date with its
			// default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update refund set ");
			strSql.Append("baby_id=@baby_id,");
			strSql.Append("curricula_id=@curricula_id,");
			strSql.Append("amount=@amount,");
			strSql.Append("causation=@causation,");
			strSql.Append("account=@account,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("approve=@approve");
			strSql.Append(" where id=@id");
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            DbBase.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            DbBase.AddParameters("@amount", model.amount, DbType.Double);
            DbBase.AddParameters("@causation", model.causation, DbType.String, 500);
            DbBase.AddParameters("@account", model.account, DbType.String, 500);
            DbBase.AddParameters("@createdate", model.createdate, DbType.DateTime);
            DbBase.AddParameters("@approve", model.approve, DbType.Boolean);
            DbBase.AddParameters("@id", model.id, DbType.String, 50);
            // A missing id affects zero rows and yields false.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from refund ");
			strSql.Append(" where id=@id");
			DbBase DbBase = DalAction.GetHelper();
            DbBase.AddParameters("@id", id, DbType.String, 50);
            // True only when a row with this id existed and was removed.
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
			// The helper must exist before the SQL is assembled because AddInParameters is called
			// on it for the IN clause, and the delete then runs on that same helper.
			DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from refund ");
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
		public Model.Entity.refund GetModel(string id)
		{
			DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_id,curricula_id,amount,causation,account,createdate,approve from refund ");
			strSql.Append(" where id=@id");
			DbBase.AddParameters("@id", id, DbType.String, 50);
			Model.Entity.refund model=new Model.Entity.refund();
			// Only the first row of the first table is mapped; no table or no row returns null.
			DataSet ds= DbBase.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// SQL NULL arrives as DBNull, whose ToString() is empty, so the empty-string
					// test leaves such fields at the model's defaults.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["baby_id"]!=null && ds.Tables[0].Rows[0]["baby_id"].ToString()!="")
					{
						model.baby_id=ds.Tables[0].Rows[0]["baby_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["curricula_id"]!=null && ds.Tables[0].Rows[0]["curricula_id"].ToString()!="")
					{
						model.curricula_id=ds.Tables[0].Rows[0]["curricula_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["amount"]!=null && ds.Tables[0].Rows[0]["amount"].ToString()!="")
					{
						model.amount=Convert.ToDouble(ds.Tables[0].Rows[0]["amount"]);
					}
					if(ds.Tables[0].Rows[0]["causation"]!=null && ds.Tables[0].Rows[0]["causation"].ToString()!="")
					{
						model.causation=ds.Tables[0].Rows[0]["causation"].ToString();
					}
					if(ds.Tables[0].Rows[0]["account"]!=null && ds.Tables[0].Rows[0]["account"].ToString()!="")
					{
						model.account=ds.Tables[0].Rows[0]["account"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						// createdate is parsed back from its string form with the current
						// culture's format.
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["approve"]!=null && ds.Tables[0].Rows[0]["approve"].ToString()!="")
					{
						// Convert.ToBoolean accepts a boolean or a number here; for example, a
						// stored 1 gives true and 0 gives false.
						model.approve=Convert.ToBoolean(ds.Tables[0].Rows[0]["approve"]);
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
			strSql.Append("select id,baby_id,curricula_id,amount,causation,account,createdate,approve,organ_id ");
			// The constant 1=1 lets every later condition start with " and ", whether or not the
			// organ filter is added.
			strSql.Append(" FROM refund where 1=1 ");
            // The organ filter applies only to a non-system user with a non-blank organ_id. For
            // example, a system user, or a user whose organ_id is "  " (length 0 after Trim), sees
            // all organs.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @login_organ_id");
                DbBase.AddParameters("@login_organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			if(strWhere.Trim()!="")
			{
				// strWhere is appended as a complete SQL condition; it must not be null, since
				// Trim is called on it.
				strSql.Append(" and " + strWhere);
			}
            // Newest refunds come first.
            strSql.Append(" order by createdate desc");
            return DbBase.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得bean列表
		/// </summary>
		public DataSet GetBeanList(string strWhere)
		{
			DbBase DbBase = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			// Unlike GetList, this method has no organ filter, no ordering and no organ_id column;
			// a blank strWhere returns every row.
			strSql.Append("select id,baby_id,curricula_id,amount,causation,account,createdate,approve ");
			strSql.Append(" FROM refund");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbBase.Query(strSql.ToString());
		}


        public bool DeleteByBaby(string babyId)
        {
            DbBase DbBase = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from refund ");
            // Deletes every refund of the given baby; true when at least one existed.
            strSql.Append(" where baby_id=@babyId");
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
        #endregion  BasicMethod
    }
}
