/*
 * Reads and writes rows of the activity_arranged table in MySQL for the entity model of the same
 * name. Every method builds its SQL in a StringBuilder, gets a DbBase helper from
 * DalAction.GetHelper, registers named parameters on that helper, and then runs the statement
 * through ExecuteSql, GetSingle, Exists or Query on the same helper. The parameters must be added
 * to the helper before the statement runs, because the SQL text refers to them only by name. Add
 * is the one method here that runs two statements on one helper: it inserts a row and then selects
 * its id back.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;

namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:activity_arranged
	/// </summary>
	public class activity_arranged:Iactivity_arranged
	{
		/// <summary>
		/// The class keeps no fields; each method fetches its own helper from DalAction.GetHelper
		/// when it runs.
		/// </summary>
		public activity_arranged()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Builds a count query on the id and hands it to the helper's Exists, which gives the
			// boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from activity_arranged");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			return dal.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public string Add(Model.Entity.activity_arranged model)
		{
			// strSql holds the insert, and getSql holds a follow-up select that finds the new row
			// by matching every value just inserted.
			StringBuilder strSql=new StringBuilder();
			StringBuilder getSql=new StringBuilder();
			DbBase dal=DalAction.GetHelper();
			// All nine parameters are registered once, before either statement runs, so the insert
			// and the follow-up select read the same names and values from this one helper.
			dal.AddParameters("@id",model.id,DbType.String,50);
			dal.AddParameters("@activity_id",model.activity_id,DbType.String,50);
			dal.AddParameters("@principal",model.principal,DbType.String,50);
			dal.AddParameters("@department",model.department,DbType.String,100);
			dal.AddParameters("@hire",model.hire,DbType.Decimal,20);
			dal.AddParameters("@linkman",model.linkman,DbType.String,20);
			dal.AddParameters("@linkphone",model.linkphone,DbType.String,20);
			dal.AddParameters("@drumbeating",model.drumbeating,DbType.String,500);
			dal.AddParameters("@total_charge",model.total_charge,DbType.Decimal,20);
			strSql.Append("insert into activity_arranged(");
			strSql.Append("id,activity_id,principal,department,hire,linkman,linkphone,drumbeating,total_charge)");
			strSql.Append(" values (");
			strSql.Append("@id,@activity_id,@principal,@department,@hire,@linkman,@linkphone,@drumbeating,@total_charge)");
			getSql.Append("select id ");
			getSql.Append("from activity_arranged ");
			// <=> is MySQL's null-safe equality, so a column stored as NULL matches a null
			// parameter. With plain =, a row whose department is NULL would compare as unknown
			// against a null @department, and the select would find nothing.
			getSql.Append("where id=@id and activity_id<=>@activity_id and principal<=>@principal and department<=>@department and hire<=>@hire and linkman<=>@linkman and linkphone<=>@linkphone and drumbeating<=>@drumbeating and total_charge<=>@total_charge");
			// The affected-row count is not checked; the result comes only from the select below.
			int rows=dal.ExecuteSql(strSql.ToString());
			// The select also requires id=@id, so the text returned is the id of the matching row.
			// ToString is called directly on GetSingle's result.
			return dal.GetSingle(getSql.ToString()).ToString();
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.activity_arranged model)
		{
			// Rewrites every column except id, which only picks the row. The result is true when
			// ExecuteSql reports at least one affected row, and false otherwise, including when no
			// row has that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update activity_arranged set ");
			strSql.Append("activity_id=@activity_id,");
			strSql.Append("principal=@principal,");
			strSql.Append("department=@department,");
			strSql.Append("hire=@hire,");
			strSql.Append("linkman=@linkman,");
			strSql.Append("linkphone=@linkphone,");
			strSql.Append("drumbeating=@drumbeating,");
			strSql.Append("total_charge=@total_charge");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@activity_id",model.activity_id,DbType.String,50);
			dal.AddParameters("@principal",model.principal,DbType.String,50);
			dal.AddParameters("@department",model.department,DbType.String,100);
			dal.AddParameters("@hire",model.hire,DbType.Decimal,20);
			dal.AddParameters("@linkman",model.linkman,DbType.String,20);
			dal.AddParameters("@linkphone",model.linkphone,DbType.String,20);
			dal.AddParameters("@drumbeating",model.drumbeating,DbType.String,500);
			dal.AddParameters("@total_charge",model.total_charge,DbType.Decimal,20);
			dal.AddParameters("@id",model.id,DbType.String,50);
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			
			// Removes the row with this id; false means no row had it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from activity_arranged ");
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
			strSql.Append("delete from activity_arranged ");
			// The whole idlist string goes to AddInParameters, and its return value is placed
			// between the parentheses of IN (...). That helper therefore sets the format idlist
			// must have.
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
		public Model.Entity.activity_arranged GetModel(string id)
		{
			
			// Reads one row by id into a new model. It returns null when the query yields no table
			// or no row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,activity_id,principal,department,hire,linkman,linkphone,drumbeating,total_charge from activity_arranged ");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			Model.Entity.activity_arranged model=new Model.Entity.activity_arranged();
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A database NULL arrives as DBNull, whose ToString is empty. NULL and empty
					// columns are therefore both skipped, and the model keeps its default value
					// for that field.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
					    model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["activity_id"]!=null && ds.Tables[0].Rows[0]["activity_id"].ToString()!="")
					{
					    model.activity_id=ds.Tables[0].Rows[0]["activity_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["principal"]!=null && ds.Tables[0].Rows[0]["principal"].ToString()!="")
					{
					    model.principal=ds.Tables[0].Rows[0]["principal"].ToString();
					}
					if(ds.Tables[0].Rows[0]["department"]!=null && ds.Tables[0].Rows[0]["department"].ToString()!="")
					{
					    model.department=ds.Tables[0].Rows[0]["department"].ToString();
					}
					if(ds.Tables[0].Rows[0]["hire"]!=null && ds.Tables[0].Rows[0]["hire"].ToString()!="")
					{
						// The decimal column is converted by formatting it as text and parsing
						// that text with decimal.Parse.
						model.hire=decimal.Parse(ds.Tables[0].Rows[0]["hire"].ToString());
					}
					if(ds.Tables[0].Rows[0]["linkman"]!=null && ds.Tables[0].Rows[0]["linkman"].ToString()!="")
					{
					    model.linkman=ds.Tables[0].Rows[0]["linkman"].ToString();
					}
					if(ds.Tables[0].Rows[0]["linkphone"]!=null && ds.Tables[0].Rows[0]["linkphone"].ToString()!="")
					{
					    model.linkphone=ds.Tables[0].Rows[0]["linkphone"].ToString();
					}
					if(ds.Tables[0].Rows[0]["drumbeating"]!=null && ds.Tables[0].Rows[0]["drumbeating"].ToString()!="")
					{
					    model.drumbeating=ds.Tables[0].Rows[0]["drumbeating"].ToString();
					}
					if(ds.Tables[0].Rows[0]["total_charge"]!=null && ds.Tables[0].Rows[0]["total_charge"].ToString()!="")
					{
						model.total_charge=decimal.Parse(ds.Tables[0].Rows[0]["total_charge"].ToString());
					}
					// Only the first row is read, even if more came back.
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
			strSql.Append("select id,activity_id,principal,department,hire,linkman,linkphone,drumbeating,total_charge ");
			strSql.Append(" FROM activity_arranged ");
			// strWhere is raw SQL appended after where. A blank or whitespace-only value returns
			// every row, and a null value throws when Trim is called.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return dal.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
