/*
 * Reads and writes rows of the curricula table, keyed by a string id. Every method builds its SQL,
 * adds named parameters to a DbBase helper from DalAction.GetHelper and runs the statement on that
 * same helper. The writes report success when at least one row was affected. Reads come in three
 * forms: a typed list of every row, a single typed model by id, and a DataSet filtered by a
 * caller-supplied condition. Only GetList applies the login organ_id filter taken from
 * Model.Bean.LoginInfo.loginUser.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:curricula
	/// </summary>
	public class curricula:IDAL.Entity.Icurricula
	{
		public curricula()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到表的最大id
		/// </summary>
		public int GetMaxId()
		{
            DbBase dbhelper = DalAction.GetHelper();
            // Delegates to the helper's GetMaxID for the id column of curricula and returns its
            // result unchanged.
            return dbhelper.GetMaxID("id", "curricula");
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with this id regardless of organ, so it finds ids owned by any organ.
			strSql.Append("select count(1) from curricula");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            return dbhelper.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.curricula model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into curricula(");
			// All eleven columns are inserted, organ_id among them. The id is taken from the
			// model, so the caller must supply it.
			strSql.Append("id,type,name,upper_limit,lower_limit,remark,content,createdate,import_teacher,begindate,organ_id)");
			strSql.Append(" values (");
			strSql.Append("@id,@type,@name,@upper_limit,@lower_limit,@remark,@content,@createdate,@import_teacher,@begindate,@organid)");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            dbhelper.AddParameters("@type", model.type, System.Data.DbType.String, 10);
            dbhelper.AddParameters("@name", model.name, System.Data.DbType.String, 100);
            // The limits are bound as Int32 parameters; the same types and sizes are used again in
            // Update.
            dbhelper.AddParameters("@upper_limit", model.upper_limit, System.Data.DbType.Int32, 11);
            dbhelper.AddParameters("@lower_limit", model.lower_limit, System.Data.DbType.Int32, 11);
            dbhelper.AddParameters("@remark", model.remark, System.Data.DbType.String, 200);
            dbhelper.AddParameters("@content", model.content, System.Data.DbType.String);
            dbhelper.AddParameters("@createdate", model.createdate, System.Data.DbType.DateTime);
            dbhelper.AddParameters("@import_teacher", model.import_teacher, System.Data.DbType.String, 50);
            dbhelper.AddParameters("@begindate", model.begindate, System.Data.DbType.DateTime);
            dbhelper.AddParameters("@organid", model.Organ_id, System.Data.DbType.String, 50);
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.curricula model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update curricula set ");
			// organ_id is not among the updated columns, so a curriculum keeps the organ it was
			// added with. createdate is overwritten from the model like every other field.
			strSql.Append("type=@type,");
			strSql.Append("name=@name,");
			strSql.Append("upper_limit=@upper_limit,");
			strSql.Append("lower_limit=@lower_limit,");
			strSql.Append("remark=@remark,");
			strSql.Append("content=@content,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("import_teacher=@import_teacher,");
			strSql.Append("begindate=@begindate");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@type", model.type, System.Data.DbType.String, 10);
            dbhelper.AddParameters("@name", model.name, System.Data.DbType.String, 100);
            dbhelper.AddParameters("@upper_limit", model.upper_limit, System.Data.DbType.Int32, 11);
            dbhelper.AddParameters("@lower_limit", model.lower_limit, System.Data.DbType.Int32, 11);
            dbhelper.AddParameters("@remark", model.remark, System.Data.DbType.String, 200);
            dbhelper.AddParameters("@content", model.content, System.Data.DbType.String);
            dbhelper.AddParameters("@createdate", model.createdate, System.Data.DbType.DateTime);
            dbhelper.AddParameters("@import_teacher", model.import_teacher, System.Data.DbType.String, 50);
            dbhelper.AddParameters("@begindate", model.begindate, System.Data.DbType.DateTime);
            // The id parameter is added last, but matching is by name, so this order does not have
            // to follow the statement.
            dbhelper.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Deletes the single row with this id and returns false when none matched.
			strSql.Append("delete from curricula ");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
            DbBase dbhelper = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from curricula ");
			// The text returned by AddInParameters for idlist goes inside the in (...) list; the
			// helper is created first so that call works on the instance that runs the delete.
			strSql.Append(" where id in (" + dbhelper.AddInParameters(idlist) + ")  ");
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
		}


		/// <summary>
		/// 得到数据列表
		/// </summary>
		public List<Model.Entity.curricula> GetModel()
		{
            StringBuilder strSql = new StringBuilder();
			// Returns every curriculum of every organ; "where 1=1" adds no filter, and no organ
			// condition or ordering is applied.
			strSql.Append("select id,type,name,upper_limit,lower_limit,remark,content,createdate,import_teacher,begindate from curricula where 1=1");

            DbBase dbhelper = DalAction.GetHelper();
            DataSet ds = dbhelper.Query(strSql.ToString());
            List<Model.Entity.curricula> list = new List<Model.Entity.curricula>();
            // With no tables the method returns an empty list rather than null.
            if (ds.Tables.Count > 0)
			{
                // Builds one model per row, in the order the database returned them.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Model.Entity.curricula model = new Model.Entity.curricula();
                    if (dr["id"] != null && dr["id"].ToString() != "")
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["type"] != null && dr["type"].ToString() != "")
                    {
                        model.type = dr["type"].ToString();
                    }
                    if (dr["name"] != null && dr["name"].ToString() != "")
                    {
                        model.name = dr["name"].ToString();
                    }
                    if (dr["upper_limit"] != null && dr["upper_limit"].ToString() != "")
                    {
                        // upper_limit and lower_limit are read as text and parsed with int.Parse,
                        // so a non-integer value would throw.
                        model.upper_limit = int.Parse(dr["upper_limit"].ToString());
                    }
                    if (dr["lower_limit"] != null && dr["lower_limit"].ToString() != "")
                    {
                        model.lower_limit = int.Parse(dr["lower_limit"].ToString());
                    }
                    if (dr["remark"] != null && dr["remark"].ToString() != "")
                    {
                        model.remark = dr["remark"].ToString();
                    }
                    if (dr["content"] != null && dr["content"].ToString() != "")
                    {
                        model.content = dr["content"].ToString();
                    }
                    if (dr["createdate"] != null && dr["createdate"].ToString() != "")
                    {
                        // Date columns go through their string form and DateTime.Parse, which
                        // relies on the text parsing in the current culture.
                        model.createdate = DateTime.Parse(dr["createdate"].ToString());
                    }
                    if (dr["import_teacher"] != null && dr["import_teacher"].ToString() != "")
                    {
                        model.import_teacher = dr["import_teacher"].ToString();
                    }
                    if (dr["begindate"] != null && dr["begindate"].ToString() != "")
                    {
                        model.begindate = DateTime.Parse(dr["begindate"].ToString());
                    }

                    // Empty or null columns leave the model's default for that field, and the row
                    // is added to the list anyway.
                    list.Add(model);
                }
			}
            return list;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.curricula GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Unlike GetList, this lookup has no organ filter, so any curriculum id is returned.
			strSql.Append("select id,type,name,upper_limit,lower_limit,remark,content,createdate,import_teacher,begindate from curricula ");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            Model.Entity.curricula model = new Model.Entity.curricula();
            DataSet ds = dbhelper.Query(strSql.ToString());
			// Only the first row of the result is copied into the model.
			if(ds.Tables[0].Rows.Count>0)
			{
								if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=ds.Tables[0].Rows[0]["id"].ToString();
				}
				if(ds.Tables[0].Rows[0]["type"]!=null && ds.Tables[0].Rows[0]["type"].ToString()!="")
				{
					model.type=ds.Tables[0].Rows[0]["type"].ToString();
				}
				if(ds.Tables[0].Rows[0]["name"]!=null && ds.Tables[0].Rows[0]["name"].ToString()!="")
				{
					model.name=ds.Tables[0].Rows[0]["name"].ToString();
				}
				if(ds.Tables[0].Rows[0]["upper_limit"]!=null && ds.Tables[0].Rows[0]["upper_limit"].ToString()!="")
				{
					model.upper_limit=int.Parse(ds.Tables[0].Rows[0]["upper_limit"].ToString());
				}
				if(ds.Tables[0].Rows[0]["lower_limit"]!=null && ds.Tables[0].Rows[0]["lower_limit"].ToString()!="")
				{
					model.lower_limit=int.Parse(ds.Tables[0].Rows[0]["lower_limit"].ToString());
				}
				if(ds.Tables[0].Rows[0]["remark"]!=null && ds.Tables[0].Rows[0]["remark"].ToString()!="")
				{
					model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				}
				if(ds.Tables[0].Rows[0]["content"]!=null && ds.Tables[0].Rows[0]["content"].ToString()!="")
				{
					model.content=ds.Tables[0].Rows[0]["content"].ToString();
				}
				if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
				{
					model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["import_teacher"]!=null && ds.Tables[0].Rows[0]["import_teacher"].ToString()!="")
				{
					model.import_teacher=ds.Tables[0].Rows[0]["import_teacher"].ToString();
				}
				if(ds.Tables[0].Rows[0]["begindate"]!=null && ds.Tables[0].Rows[0]["begindate"].ToString()!="")
				{
					model.begindate=DateTime.Parse(ds.Tables[0].Rows[0]["begindate"].ToString());
				}

				// Returned only when a row was found; otherwise the method gives null.
				return model;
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
            DbBase dbhelper = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,type,name,upper_limit,lower_limit,remark,content,createdate,import_teacher,begindate ");
			// "where 1=1" lets each optional filter begin with " and ". For example, a non-system
			// user with organ_id X and strWhere "type='A'" gives "... where 1=1 and organ_id =
			// @organid and type='A' order by createdate desc".
			strSql.Append(" FROM curricula where 1=1 ");
            // The organ filter applies only when the user is not a system user and has a non-blank
            // organ_id. System users see every organ's rows.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organid");
                dbhelper.AddParameters("@organid", Model.Bean.LoginInfo.loginUser.organ_id, System.Data.DbType.String, 50);
            }
            // strWhere is added as raw SQL after the organ filter. Blank input adds nothing, and a
            // null value throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // The newest curricula come first.
            strSql.Append(" order by createdate desc");
            return dbhelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
    }
}
