/*
 * Reads and writes rows of the remind_user table, which links a remind id to a user id and a user
 * type. Each method gets a new DbBase from DalAction.GetHelper, builds its SQL in a StringBuilder
 * and adds named parameters to that same helper. It then makes one Exists, ExecuteSql or Query
 * call, so the parameters must be added before that call. The single-row methods identify a row by
 * all three columns together, while the two list methods append caller text to the query instead
 * of parameters.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:remind_user
	/// </summary>
	public class remind_user:IDAL.Entity.Iremind_user
	{
		public remind_user()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string remind_id,string user_id,string user_type)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from remind_user");
			strSql.Append(" where remind_id=@remind_id and user_id=@user_id and user_type=@user_type ");
            DbBase db = DalAction.GetHelper();
			// The row must match all three columns; 50, 50 and 10 are the sizes given with the
			// string parameters.
			db.AddParameters("@remind_id", remind_id, DbType.String,50);
			db.AddParameters("@user_id", user_id, DbType.String,50);
			db.AddParameters("@user_type", user_type, DbType.String,10);
			return db.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.remind_user model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into remind_user(");
			strSql.Append("remind_id,user_id,user_type)");
			strSql.Append(" values (");
			strSql.Append("@remind_id,@user_id,@user_type)");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@remind_id", model.remind_id, DbType.String,50);
			db.AddParameters("@user_id", model.user_id, DbType.String,50);
			db.AddParameters("@user_type", model.user_type, DbType.String,10);
			// ExecuteSql gives the affected row count, and any count above zero is reported as
			// success.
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
		/// 修改一条数据
		/// </summary>
		public bool Update(Model.Entity.remind_user model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update remind_user set ");
			strSql.Append("remind_id=@remind_id,");
			strSql.Append("user_id=@user_id,");
			strSql.Append("user_type=@user_type");
			strSql.Append(" where remind_id=@remind_id and user_id=@user_id and user_type=@user_type ");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@remind_id", model.remind_id, DbType.String,50);
			db.AddParameters("@user_id", model.user_id, DbType.String,50);
			db.AddParameters("@user_type", model.user_type, DbType.String,10);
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string remind_id,string user_id,string user_type)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from remind_user ");
			strSql.Append(" where remind_id=@remind_id and user_id=@user_id and user_type=@user_type ");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@remind_id", remind_id, DbType.String,50);
			db.AddParameters("@user_id", user_id, DbType.String,50);
			db.AddParameters("@user_type", user_type, DbType.String,10);
			// Returns true only when a row with all three values was removed; false when none
			// matched.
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
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.remind_user GetModel(string remind_id,string user_id,string user_type)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select remind_id,user_id,user_type from remind_user ");
			strSql.Append(" where remind_id=@remind_id and user_id=@user_id and user_type=@user_type ");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@remind_id", remind_id, DbType.String,50);
			db.AddParameters("@user_id", user_id, DbType.String,50);
			db.AddParameters("@user_type", user_type, DbType.String,10);

			// The model is built before the query but returned only when the first table has a
			// row; with no table or no row the method returns null.
			Model.Entity.remind_user model=new Model.Entity.remind_user();
			DataSet ds=db.Query(strSql.ToString());

			if(ds.Tables.Count>0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
                    // Only the first row is read. A column that is null or prints as an empty
                    // string leaves the property at its default; a database NULL arrives as
                    // DBNull, whose ToString is empty, so it is skipped too.
                    if (ds.Tables[0].Rows[0]["remind_id"] != null && ds.Tables[0].Rows[0]["remind_id"].ToString() != "") 
                    {
                        model.remind_id = ds.Tables[0].Rows[0]["remind_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["user_id"] != null && ds.Tables[0].Rows[0]["user_id"].ToString() != "") 
                    {
                        model.user_id = ds.Tables[0].Rows[0]["user_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["user_type"] != null && ds.Tables[0].Rows[0]["user_type"].ToString() != "") 
                    {
                        model.user_type = ds.Tables[0].Rows[0]["user_type"].ToString();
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
			strSql.Append("select remind_id,user_id,user_type ");
			strSql.Append(" FROM remind_user ");
			// strWhere must not be null, since Trim is called on it. An empty or blank string
			// returns every row; otherwise the text is appended after where exactly as given.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return db.Query(strSql.ToString());
		}
        /// <summary>
        /// 首页任务提醒用户列表
        /// </summary>
        public DataSet GetRemindUserList(string strAdd)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // The comma join keeps only pairs whose user and remind rows both exist, adding the
            // remind's theme as remind_theme and the user's name as user_name.
            strSql.Append("select remind_id,user_id,re.theme as remind_theme,us.name as user_name,user_type from remind_user ru,user us,remind re where user_id = us.id and remind_id = re.id");
            // strAdd is appended after a single space, not after and, so it must start with its
            // own keyword, for example "and user_type = ..." or "order by ...".
            if (strAdd.Trim() != "")
            {
                strSql.Append(" "+strAdd);
            }
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 删除提醒的全部接收人数据
        /// </summary>
        public bool DeleteByRemind(string user_id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_user ");
            // The value passed in user_id is compared with remind_id, so this removes every
            // recipient row of that remind; it returns false when the remind had none.
            strSql.Append(" where remind_id=@user_id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@user_id", user_id, DbType.String, 50);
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
