/*
 * Reads and writes rows of the bindingcard table, which ties a baby_id to a card_sn under an
 * organ_id, through the DbBase helper returned by DalAction.GetHelper. Each method builds its SQL
 * text in a StringBuilder, registers named parameters on that helper and then runs the text on the
 * same helper, so every AddParameters call must come before the Exists, ExecuteSql or Query call.
 * Update and the delete methods turn the affected-row count into a bool that is true when it is
 * above zero. GetModel maps the first result row onto a Model.Entity.bindingcard, and GetList
 * limits rows to the logged-in user's organ unless that user is a system user.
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
	/// 数据访问类:bindingcard
	/// </summary>
	public class bindingcard:Ibindingcard
	{
		public bindingcard()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			DbBase db = DalAction.GetHelper();
			// Hands the id column and the bindingcard table to the helper's GetMaxID; no
			// parameters are bound.
			return db.GetMaxID("id", "bindingcard"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from bindingcard");
            strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
			// The count(1) query is passed to the helper's Exists, which turns the count into the
			// returned boolean.
			return db.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.bindingcard model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into bindingcard(");
			strSql.Append("id,baby_id,card_sn,createdate,organ_id)");
			strSql.Append(" values (");
			// Every placeholder needs a matching AddParameters call below. organ_id is written
			// only here, because Update leaves it out of its SET list.
			strSql.Append("@id,@baby_id,@card_sn,@createdate,@organ_id)");			
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", model.id, DbType.String, 50);
			db.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
			db.AddParameters("@card_sn", model.card_sn, DbType.String, 100);
			db.AddParameters("@createdate", model.createdate, DbType.DateTime);
            db.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            // The affected-row count is discarded here, while Update and the delete methods return
            // it as a bool.
            db.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.bindingcard model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update bindingcard set ");
			strSql.Append("baby_id=@baby_id,");
			strSql.Append("card_sn=@card_sn,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id ");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
			db.AddParameters("@card_sn", model.card_sn, DbType.String, 100);
			db.AddParameters("@createdate", model.createdate, DbType.DateTime);
			db.AddParameters("@id", model.id, DbType.String, 50);
            // True only when at least one row matched model.id; an unknown id affects 0 rows and
            // gives false.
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from bindingcard ");
			strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
			int rows=db.ExecuteSql(strSql.ToString());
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
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from bindingcard ");
			// The text returned by AddInParameters is placed between the IN parentheses, so that
			// helper decides what format idlist must have. Deleting nothing returns false.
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
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.bindingcard GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// organ_id is not selected, so the returned model's Organ_id stays at its default.
			strSql.Append("select id,baby_id,card_sn,createdate from bindingcard ");
			strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
			Model.Entity.bindingcard model=new Model.Entity.bindingcard();
            DataSet ds = db.Query(strSql.ToString());
			// Null is returned both when the query yields no table and when the table has no row.
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A DBNull column converts to an empty string, so null columns are skipped and
					// the model keeps its default for that property.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["baby_id"]!=null && ds.Tables[0].Rows[0]["baby_id"].ToString()!="")
					{
						model.baby_id=ds.Tables[0].Rows[0]["baby_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["card_sn"]!=null && ds.Tables[0].Rows[0]["card_sn"].ToString()!="")
					{
						model.card_sn=ds.Tables[0].Rows[0]["card_sn"].ToString();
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
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_id,card_sn,createdate ");
            // The always-true "1=1" lets each optional condition below be appended with a leading
            // " and ".
            strSql.Append(" FROM bindingcard where 1=1");
            // A non-system user whose organ_id is non-blank sees only that organ's rows. System
            // users, and users whose organ_id is null or whitespace, see every organ.
            if (!Model.Bean.LoginInfo.loginUser.Is_system &&Model.Bean.LoginInfo.loginUser.organ_id!=null&&Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length>0)
            {
                strSql.Append(" and organ_id = @organ_id");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			// strWhere is inserted verbatim as a SQL condition. A blank value adds nothing, and a
			// null value throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
			return db.Query(strSql.ToString());
		}
        /// <summary>
        /// 删除宝宝绑定的卡
        /// </summary>
        /// <param name="babyId">宝宝</param>
        /// <returns>判断是否删除成功</returns>
        public bool DeleteByBaby(string babyId)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from bindingcard ");
            // Matches on baby_id rather than id, so a baby with two bound cards loses both.
            // Returns true when at least one row was deleted.
            strSql.Append(" where baby_id=@babyId ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@babyId", babyId, DbType.String, 50);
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
		#endregion  BasicMethod
	}
}
