/*
 * Maintains the role table and the role_menu link table that pairs role ids with menu ids. Role
 * rows hold a name, a value, an is_system flag, a taxis integer and a creation date, keyed by a
 * string id. The role_menu methods read, insert, check and delete those pairs per role. Each
 * method gets a DbBase helper from DalAction, adds its named parameters and runs the SQL on that
 * same helper, and unlike the account and earnest money lists nothing here filters by the
 * logged-in user's organ.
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
	/// 数据访问类:role
	/// </summary>
	public class role:Irole
	{
		public role()
		{}
		#region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
		{
		    DbBase dbHelperSQL=DalAction.GetHelper(); 
			// Delegates to the helper's GetMaxID with the id column and role table names.
			return dbHelperSQL.GetMaxID("id", "role"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from role");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			// Exists answers from the count(1) query for this id.
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			return dbHelperSQL.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.role model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into role(");
			strSql.Append("id,name,value,is_system,taxis,createdate)");
			strSql.Append(" values (");
			strSql.Append("@id,@name,@value,@is_system,@taxis,@createdate)");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",model.id,System.Data.DbType.String,50);
			dbHelperSQL.AddParameters("@name",model.name,System.Data.DbType.String,100);
			dbHelperSQL.AddParameters("@value",model.value,System.Data.DbType.String,200);
			// is_system is bound as a Boolean parameter here, while GetModel reads the same column
			// back with int.Parse.
			dbHelperSQL.AddParameters("@is_system",model.is_system,System.Data.DbType.Boolean,1);
			dbHelperSQL.AddParameters("@taxis",model.taxis,System.Data.DbType.Int32,11);
			dbHelperSQL.AddParameters("@createdate",model.createdate,System.Data.DbType.DateTime);
			// True when the insert affected at least one row.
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
		public bool Update(Model.Entity.role model)
		{
			// Overwrites every column except id, createdate included, so the caller must pass the
			// current creation date to keep it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update role set ");
			strSql.Append("name=@name,");
			strSql.Append("value=@value,");
			strSql.Append("is_system=@is_system,");
			strSql.Append("taxis=@taxis,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@name",model.name,System.Data.DbType.String,100);
			dbHelperSQL.AddParameters("@value",model.value,System.Data.DbType.String,200);
			dbHelperSQL.AddParameters("@is_system",model.is_system,System.Data.DbType.Boolean,1);
			dbHelperSQL.AddParameters("@taxis",model.taxis,System.Data.DbType.Int32,11);
			dbHelperSQL.AddParameters("@createdate",model.createdate,System.Data.DbType.DateTime);
			dbHelperSQL.AddParameters("@id",model.id,System.Data.DbType.String,50);
			// Returns false when no role has the model's id.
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
			strSql.Append("delete from role ");
			strSql.Append(" where id=@id");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			// True only when the role row was removed; role_menu rows are not touched by this
			// statement.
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
            DbBase dbHelperSQL=DalAction.GetHelper(); 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from role ");
			// AddInParameters on this same helper supplies the IN list text, so the helper is
			// created before the SQL and runs it too.
			strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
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
		public Model.Entity.role GetModel(string id)
		{
            DbBase dbHelperSQL=DalAction.GetHelper(); 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,name,value,is_system,taxis,createdate from role ");
			strSql.Append(" where id=@id");
            dbHelperSQL.AddParameters("@id", id, System.Data.DbType.String, 50);
			Model.Entity.role model=new Model.Entity.role();
			// Null is returned when there is no table or no row for the id.
			DataSet ds=dbHelperSQL.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
                if (ds.Tables[0].Rows.Count > 0)
				{
                     // DBNull turns into an empty string, so NULL columns are skipped and keep the
                     // model's defaults.
                     if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
                        model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["name"]!=null && ds.Tables[0].Rows[0]["name"].ToString()!="")
					{
						model.name=ds.Tables[0].Rows[0]["name"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["value"]!=null && ds.Tables[0].Rows[0]["value"].ToString()!="")
					{
						model.value=ds.Tables[0].Rows[0]["value"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["is_system"]!=null && ds.Tables[0].Rows[0]["is_system"].ToString()!="")
					{
						// is_system and taxis go through int.Parse on the column text; text that
						// isn't an integer throws here rather than being skipped.
						model.is_system=int.Parse(ds.Tables[0].Rows[0]["is_system"].ToString());
					}
                    if(ds.Tables[0].Rows[0]["taxis"]!=null && ds.Tables[0].Rows[0]["taxis"].ToString()!="")
					{
						model.taxis=int.Parse(ds.Tables[0].Rows[0]["taxis"].ToString());
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
				
				
					// Only Rows[0] is read.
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
			strSql.Append("select id,name,value,is_system,taxis,createdate ");
			strSql.Append(" FROM role ");
            // There is no 1=1 term here: a non-blank strWhere is placed right after " where ", so
            // it must be a complete condition, and a blank one lists every role; strWhere must be
            // non-null.
            if(strWhere.Trim()!="")
            {
				strSql.Append(" where "+strWhere);
            }
            // Newest roles come first; the ORDER BY follows strWhere, so strWhere must not carry
            // its own.
            strSql.Append(" order by createdate desc");
            return dbHelperSQL.Query(strSql.ToString());
		}

        public DataSet GetRoleMenuByRole(string roleId)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select role_id,menu_id ");
            strSql.Append(" FROM role_menu ");
            // roleId "0" returns every role_menu pair across all roles; any other value returns
            // only that role's pairs. roleId must be non-null, since Equals is called on it.
            if (!roleId.Equals("0"))
            {
                strSql.Append(" where role_id = @role_id");
                dbHelperSQL.AddParameters("@role_id", roleId, System.Data.DbType.String, 50);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Removes all menu links of a role. It also returns false when the role had no links, so
        /// false alone does not mean an error.
        /// </summary>
        public bool DeleteRoleMenuByRole(string roleId)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from role_menu ");
            strSql.Append(" where role_id=@role_id");
            dbHelperSQL.AddParameters("@role_id", roleId, System.Data.DbType.String, 50);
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

        /// <summary>
        /// Inserts one role and menu pair; this method does not look for an existing pair, and
        /// CheckRoleMenuExists is the separate call that reports one.
        /// </summary>
        public bool AddRoleMenu(string roleId, string menuId)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into role_menu(");
            strSql.Append("role_id,menu_id)");
            strSql.Append(" values (");
            strSql.Append("@roleId,@menuId)");
            dbHelperSQL.AddParameters("@roleId", roleId, System.Data.DbType.String, 50);
            dbHelperSQL.AddParameters("@menuId", menuId, System.Data.DbType.String, 50);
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

        /// <summary>
        /// True when role_menu already holds this exact role and menu pair, counted with count(1)
        /// through the helper's Exists.
        /// </summary>
        public bool CheckRoleMenuExists(string roleId, string menuId)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from role_menu");
            strSql.Append(" where role_id=@roleId and menu_id=@menuId");
            dbHelperSQL.AddParameters("@roleId", roleId, System.Data.DbType.String, 50);
            dbHelperSQL.AddParameters("@menuId", menuId, System.Data.DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
