/*
 * Reads and writes rows of the account table, each keyed by a string id and carrying a baby id, a
 * decimal cash amount, a way, a remark, a creation date, a custom id and an organ id. Every method
 * fetches a DbBase helper from DalAction, attaches its named parameters to that helper and then
 * runs the SQL on the same helper, so parameters are always added before the statement runs.
 * Writes report success as an affected row count above zero. GetList alone limits rows to the
 * logged-in user's organ and leaves out negative amounts.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL.Entity;
using DBUtility;//Please add references
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:account
	/// </summary>
	public class account:Iaccount
	{
		public account()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
		{
		    DbBase dbHelperSQL=DalAction.GetHelper(); 
			// Delegates entirely to the helper's GetMaxID with the id column and account table
			// names; the integer returned is whatever that helper computes.
			return dbHelperSQL.GetMaxID("id", "account"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from account");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			// The id is bound as a string parameter of length 50, the same length used for the
			// other id columns in this class; Exists answers from the count(1) query.
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			return dbHelperSQL.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.account model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into account(");
			// The eight columns, the eight placeholders and the eight AddParameters calls below
			// are tied by placeholder name, so adding a column needs a column name, a placeholder
			// and a parameter call together.
			strSql.Append("id,baby_id,cashNumber,way,remark,createdate,custom_id,organ_id)");
			strSql.Append(" values (");
			strSql.Append("@id,@baby_id,@cashNumber,@way,@remark,@createdate,@custom_id,@organ_id)");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",model.id,System.Data.DbType.String,50);
			dbHelperSQL.AddParameters("@baby_id",model.baby_id,System.Data.DbType.String,50);
			dbHelperSQL.AddParameters("@cashNumber",model.cashNumber,System.Data.DbType.Decimal,20);
			dbHelperSQL.AddParameters("@way",model.way,System.Data.DbType.String,20);
			dbHelperSQL.AddParameters("@remark",model.remark,System.Data.DbType.String,200);
			dbHelperSQL.AddParameters("@createdate",model.createdate,System.Data.DbType.DateTime);
			dbHelperSQL.AddParameters("@custom_id",model.custom_id,System.Data.DbType.String,50);
			// organ_id comes from the model's Organ_id property; Update does not write this column
			// and GetModel does not read it, so an updated row keeps the organ it was inserted
			// with.
			dbHelperSQL.AddParameters("@organ_id",model.Organ_id,System.Data.DbType.String,50);
			// ExecuteSql returns the affected row count; any count above zero is treated as
			// success, and zero gives false.
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
		public bool Update(Model.Entity.account model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except id and organ_id is overwritten from the model, so callers must
			// pass a fully populated model; a field left at its default is written as well.
			strSql.Append("update account set ");
			strSql.Append("baby_id=@baby_id,");
			strSql.Append("cashNumber=@cashNumber,");
			strSql.Append("way=@way,");
			strSql.Append("remark=@remark,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("custom_id=@custom_id");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@baby_id",model.baby_id,System.Data.DbType.String,50);
			dbHelperSQL.AddParameters("@cashNumber",model.cashNumber,System.Data.DbType.Decimal,20);
			dbHelperSQL.AddParameters("@way",model.way,System.Data.DbType.String,20);
			dbHelperSQL.AddParameters("@remark",model.remark,System.Data.DbType.String,200);
			dbHelperSQL.AddParameters("@createdate",model.createdate,System.Data.DbType.DateTime);
			dbHelperSQL.AddParameters("@custom_id",model.custom_id,System.Data.DbType.String,50);
			dbHelperSQL.AddParameters("@id",model.id,System.Data.DbType.String,50);
			// A model whose id matches no row affects zero rows, so the method returns false
			// instead of inserting anything.
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
			strSql.Append("delete from account ");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			// True only when a row was removed; deleting an id that is already gone returns false.
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
            // AddInParameters is called on this same helper and its return value becomes the text
            // of the IN list, so the helper has to exist before the SQL is built and the same
            // instance must execute it.
            DbBase dbHelperSQL=DalAction.GetHelper(); 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from account ");
			strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
			// True when at least one listed id was deleted; ids that match nothing are simply not
			// counted.
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
		public Model.Entity.account GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// organ_id is not selected, so the returned model's Organ_id stays at its default.
			strSql.Append("select id,baby_id,cashNumber,way,remark,createdate,custom_id from account ");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			Model.Entity.account model=new Model.Entity.account();
			// When the DataSet has no table or the table has no row the method returns null, so
			// callers must check for null.
			DataSet ds=dbHelperSQL.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
                if (ds.Tables[0].Rows.Count > 0)
				{
                     // A database NULL comes back from the row indexer as DBNull, whose ToString
                     // is empty, so the empty-string test is what skips NULL columns; a skipped
                     // column leaves the model field at its default.
                     if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
                        model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
                   
                    if(ds.Tables[0].Rows[0]["baby_id"]!=null && ds.Tables[0].Rows[0]["baby_id"].ToString()!="")
					{
						model.baby_id=ds.Tables[0].Rows[0]["baby_id"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["way"]!=null && ds.Tables[0].Rows[0]["way"].ToString()!="")
					{
						model.way=ds.Tables[0].Rows[0]["way"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["cashNumber"]!=null && ds.Tables[0].Rows[0]["cashNumber"].ToString()!="")
					{
						// The value passes through its string form, so decimal.Parse reads text
						// that ToString produced under the same culture; a column value of 12.50
						// becomes 12.50m.
						model.cashNumber=decimal.Parse(ds.Tables[0].Rows[0]["cashNumber"].ToString());
					}
                    if(ds.Tables[0].Rows[0]["remark"]!=null && ds.Tables[0].Rows[0]["remark"].ToString()!="")
					{
						model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["custom_id"]!=null && ds.Tables[0].Rows[0]["custom_id"].ToString()!="")
					{
						model.custom_id=ds.Tables[0].Rows[0]["custom_id"].ToString();
					}
				
				
					// Only Rows[0] is used; any further rows with the same id are ignored.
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
            DbBase dbHelperSQL=DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,baby_id,cashNumber,way,remark,createdate,custom_id,organ_id ");
            // The 1=1 term lets every optional filter below begin with " and "; cashNumber>=0
            // means rows with a negative amount never appear in this list.
            strSql.Append(" FROM account where 1=1 and cashNumber>=0 ");
            // Rows are limited to one organ only when the logged-in user is not a system user and
            // has a non-blank organ_id; system users and users with a null or whitespace organ_id
            // see every organ. LoginInfo.loginUser must be set before this is called.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null
                && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, System.Data.DbType.String, 50);
            }
            // strWhere must not be null, since Trim is called on it; a blank value adds no filter,
            // and anything else is appended after " and " as SQL text, so it must be a complete
            // condition.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" and "+strWhere);
            }
            return dbHelperSQL.Query(strSql.ToString());
		}

       /// <summary>
       /// Removes every account row for one baby in a single statement; returns true when at least
       /// one row went and false when the baby had none.
       /// </summary>
       public  bool DeleteByBaby(string babyId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from account ");
            strSql.Append(" where baby_id=@babyId");
            DbBase dbHelperSQL = DalAction.GetHelper();

            dbHelperSQL.AddParameters("@babyId", babyId, System.Data.DbType.String, 50);



            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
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
