/*
 * Reads and writes rows of the effective table, each tying an organ_id to a begindate–enddate span
 * with an is_effective text flag and creation details, through the DbBase helper returned by
 * DalAction.GetHelper. Every method builds SQL text in a StringBuilder, attaches named parameters
 * to that helper and then executes on the same helper, so AddParameters must come before the
 * Exists, ExecuteSql or Query call. Update and the delete methods return true when more than zero
 * rows were affected, while Add discards the count. GetModel maps the first row onto a
 * Model.Entity.effective, or returns null when there is none.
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
	/// 数据访问类:effective
	/// </summary>
	public class effective:Ieffective
	{
		public effective()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from effective");
            strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
			return db.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void  Add(Model.Entity.effective model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into effective(");
			strSql.Append("id,organ_id,begindate,enddate,is_effective,createuser,createdate)");
			strSql.Append(" values (");
			strSql.Append("@id,@organ_id,@begindate,@enddate,@is_effective,@createuser,@createdate)");			
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", model.id, DbType.String, 50);
			db.AddParameters("@organ_id", model.organ_id, DbType.String, 50);
			db.AddParameters("@begindate", model.begindate, DbType.DateTime);
			db.AddParameters("@enddate", model.enddate, DbType.DateTime);
			// is_effective is bound as a string of up to 10 characters, not as a boolean, and
			// GetModel reads it back unchanged as text.
			db.AddParameters("@is_effective", model.is_effective, DbType.String, 10);
			db.AddParameters("@createuser", model.createuser, DbType.String, 50);
			db.AddParameters("@createdate", model.createdate, DbType.DateTime);
            db.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.effective model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update effective set ");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("begindate=@begindate,");
			strSql.Append("enddate=@enddate,");
			strSql.Append("is_effective=@is_effective,");
			strSql.Append("createuser=@createuser,");
			strSql.Append("createdate=@createdate");
			// Every column except id is overwritten, including createuser and createdate, so
			// callers must pass the existing creation values to keep them.
			strSql.Append(" where id=@id ");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@organ_id", model.organ_id, DbType.String, 50);
			db.AddParameters("@begindate", model.begindate, DbType.DateTime);
			db.AddParameters("@enddate", model.enddate, DbType.DateTime);
			db.AddParameters("@is_effective", model.is_effective, DbType.String, 10);
			db.AddParameters("@createuser", model.createuser, DbType.String, 50);
			db.AddParameters("@createdate", model.createdate, DbType.DateTime);
			db.AddParameters("@id", model.id, DbType.String, 50);
            // Yields false when no row has model.id.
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
			strSql.Append("delete from effective ");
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
        /// 删除一条数据
        /// </summary>
        public bool DeleteByOrgan(string organId)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from effective ");
            // Matches on organ_id instead of id, so all spans of that organ are removed in one
            // statement. Returns false only when the organ had none.
            strSql.Append(" where organ_id=@organId ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@organId", organId, DbType.String, 50);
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
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from effective ");
			// The IN list text comes from AddInParameters, which determines how idlist is split
			// and bound.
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
		public Model.Entity.effective GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,begindate,enddate,is_effective,createuser,createdate from effective ");
			strSql.Append(" where id=@id ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
			Model.Entity.effective model=new Model.Entity.effective();
            DataSet ds = db.Query(strSql.ToString());
			// Returns null both for an empty result set and for a missing row, so callers must
			// check before use.
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["organ_id"]!=null && ds.Tables[0].Rows[0]["organ_id"].ToString()!="")
					{
						model.organ_id=ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
					// Each date column is read only when non-empty, since DBNull converts to an
					// empty string. It is then parsed from its string form with DateTime.Parse, so
					// a null enddate leaves the model's default value.
					if(ds.Tables[0].Rows[0]["begindate"]!=null && ds.Tables[0].Rows[0]["begindate"].ToString()!="")
					{
						model.begindate=DateTime.Parse(ds.Tables[0].Rows[0]["begindate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["enddate"]!=null && ds.Tables[0].Rows[0]["enddate"].ToString()!="")
					{
						model.enddate=DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["is_effective"]!=null && ds.Tables[0].Rows[0]["is_effective"].ToString()!="")
					{
						model.is_effective=ds.Tables[0].Rows[0]["is_effective"].ToString();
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
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,begindate,enddate,is_effective,createuser,createdate ");
			// No organ restriction is applied here, unlike the bindingcard listing; any scoping
			// must come through strWhere.
			strSql.Append(" FROM effective ");
			// strWhere becomes the whole WHERE clause verbatim. Blank text lists every row, and
			// null throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return db.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
