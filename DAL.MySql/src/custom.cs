/*
 * Reads and writes customer rows in a MySQL table named custom and computes enrollment and
 * performance statistics from it and from custom_performance. Every method gets a fresh DbBase
 * helper from DalAction.GetHelper(), registers named parameters on it, builds the SQL text and
 * then runs it through that same helper. GetModel, GetBeanModel and GetModelByBabyID all select
 * the same column list and hand the resulting DataSet to GetModelTables or GetBeanModelTables,
 * which map the first row onto an object. Several queries read the static LoginInfo.loginUser and
 * add an organ_id filter from it, so results depend on who is logged in. The user data-access
 * object held by each instance is used only to fill in a teacher's name while mapping a bean.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DBUtility;
using IDAL;
using IDAL.Entity;
using Model;
using Model.Bean;
using Model.Entity;

namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:custom
	/// </summary>
	public class custom : Icustom
	{
        /// <summary>
        /// Looked up by id in GetBeanModelTables to copy the linked user's name onto the bean; it
        /// is the only shared state in the class.
        /// </summary>
        readonly user dal_user = null;
        /// <summary>
        /// The field always starts null, so every custom instance creates its own user accessor
        /// here.
        /// </summary>
        public custom()
		{
            if (dal_user == null)
            {
                dal_user = new user();
            }
        }
		
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		// The column name and table name are passed as plain text to the helper, which builds the
		// query from them.
		DbBase mysql = DalAction.GetHelper();
		return mysql.GetMaxID("id", "custom"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// count(1) is filtered by the primary key, so the helper's Exists call reports whether
			// a row with this id is present.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from custom");
			strSql.Append(" where id=@id");
			DbBase mysql = DalAction.GetHelper();
			mysql.AddParameters("@id", id,DbType.String,50);
			return mysql.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.custom model)
		{
			// The column list, the placeholder list and the AddParameters calls below must stay in
			// the same 23-entry correspondence; adding a column means touching all three.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into custom(");
			// Model property names differ from some column names: CustomSource is stored in
			// roster_source, and nickName, englishName, genearchName and linkPhone go to their
			// lower-case columns.
			strSql.Append("id,baby_id,linkuser,name,sex,birthday,is_enroll,enrolldate,createdate,defrayMonry,performance,nickname,englishname,genearchname,linkphone,address,is_allot,email,is_conversion,roster_source,relatives,organ_id,grade)");
			strSql.Append(" values (");
			strSql.Append("@id,@baby_id,@linkuser,@name,@sex,@birthday,@is_enroll,@enrolldate,@createdate,@defrayMonry,@performance,@nickname,@englishname,@genearchname,@linkphone,@address,@is_allot,@email,@is_conversion,@roster_source,@relatives,@organ_id,@grade)");
			DbBase mysql = DalAction.GetHelper();
			// The id is inserted as given by the caller; nothing here generates it.
			mysql.AddParameters("@id", model.id,DbType.String,50);
			mysql.AddParameters("@baby_id", model.baby_id,DbType.String,50);
			mysql.AddParameters("@linkuser", model.linkuser,DbType.String,50);
			mysql.AddParameters("@name", model.name,DbType.String,30);
			mysql.AddParameters("@sex", model.sex,DbType.String,10);
			mysql.AddParameters("@birthday", model.birthday,DbType.DateTime);
			mysql.AddParameters("@is_enroll", model.is_enroll,DbType.Boolean);
			mysql.AddParameters("@enrolldate", model.enrolldate,DbType.DateTime);
			mysql.AddParameters("@createdate", model.createdate,DbType.DateTime);
			mysql.AddParameters("@defrayMonry", model.defrayMonry,DbType.Decimal);
			mysql.AddParameters("@performance", model.performance,DbType.Decimal);
			mysql.AddParameters("@nickname", model.nickName,DbType.String,20);
			mysql.AddParameters("@englishname", model.englishName,DbType.String,30);
			mysql.AddParameters("@genearchname", model.genearchName,DbType.String,30);
			mysql.AddParameters("@linkphone", model.linkPhone,DbType.String,50);
			mysql.AddParameters("@address", model.address,DbType.String,200);
			mysql.AddParameters("@is_allot", model.is_allot,DbType.Boolean);
			mysql.AddParameters("@email", model.email,DbType.String,50);
			mysql.AddParameters("@is_conversion", model.is_conversion,DbType.Boolean);
			mysql.AddParameters("@roster_source", model.CustomSource,DbType.String,50);
			mysql.AddParameters("@relatives", model.relatives,DbType.String,50);
			mysql.AddParameters("@organ_id", model.organ_id,DbType.String,50);
			mysql.AddParameters("@grade", model.grade,DbType.String,50);
			// The affected-row count is discarded, so the caller learns nothing about the outcome
			// unless the helper throws.
			mysql.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.custom model)
		{
			// Every column except id is overwritten from the model, so fields left at their
			// defaults on the model overwrite the stored values too.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update custom set ");
			strSql.Append("baby_id=@baby_id,");
			strSql.Append("linkuser=@linkuser,");
			strSql.Append("name=@name,");
			strSql.Append("sex=@sex,");
			strSql.Append("birthday=@birthday,");
			strSql.Append("is_enroll=@is_enroll,");
			strSql.Append("enrolldate=@enrolldate,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("defrayMonry=@defrayMonry,");
			strSql.Append("performance=@performance,");
			strSql.Append("nickName=@nickname,");
			strSql.Append("englishName=@englishname,");
			strSql.Append("genearchName=@genearchname,");
			strSql.Append("linkPhone=@linkphone,");
			strSql.Append("address=@address,");
			strSql.Append("is_allot=@is_allot,");
			strSql.Append("email=@email,");
			strSql.Append("is_conversion=@is_conversion,");
			strSql.Append("roster_source=@roster_source,");
			strSql.Append("relatives=@relatives,");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("grade=@grade");
			strSql.Append(" where id=@id");
			DbBase mysql = DalAction.GetHelper();
			mysql.AddParameters("@baby_id", model.baby_id,DbType.String,50);
			mysql.AddParameters("@linkuser", model.linkuser,DbType.String,50);
			mysql.AddParameters("@name", model.name,DbType.String,30);
			mysql.AddParameters("@sex", model.sex,DbType.String,10);
			mysql.AddParameters("@birthday", model.birthday,DbType.DateTime);
			mysql.AddParameters("@is_enroll", model.is_enroll,DbType.Boolean);
			mysql.AddParameters("@enrolldate", model.enrolldate,DbType.DateTime);
			mysql.AddParameters("@createdate", model.createdate,DbType.DateTime);
			mysql.AddParameters("@defrayMonry", model.defrayMonry,DbType.Decimal);
			mysql.AddParameters("@performance", model.performance,DbType.Decimal);
			mysql.AddParameters("@nickname", model.nickName,DbType.String,30);
			mysql.AddParameters("@englishname", model.englishName,DbType.String,30);
			mysql.AddParameters("@genearchname", model.genearchName,DbType.String,30);
			mysql.AddParameters("@linkphone", model.linkPhone,DbType.String,50);
			mysql.AddParameters("@address", model.address,DbType.String,200);
			mysql.AddParameters("@is_allot", model.is_allot,DbType.Boolean);
			mysql.AddParameters("@email", model.email,DbType.String,50);
			mysql.AddParameters("@is_conversion", model.is_conversion,DbType.Boolean);
			mysql.AddParameters("@roster_source", model.CustomSource,DbType.String,50);
			mysql.AddParameters("@relatives", model.relatives,DbType.String,50);
			mysql.AddParameters("@organ_id", model.organ_id,DbType.String,50);
			mysql.AddParameters("@grade", model.grade,DbType.String,50);
			// id is added last but binding is by name, so its place among the parameters does not
			// matter; it appears only in the where clause and is never changed.
			mysql.AddParameters("@id", model.id,DbType.String,50);
			// Returns true only when the helper reports at least one affected row; an id that
			// matches nothing yields false.
			int rows = mysql.ExecuteSql(strSql.ToString());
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
			
			// Removes at most the row with this primary key and reports whether the helper counted
			// any affected row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from custom ");
			strSql.Append(" where id=@id");
            DbBase mysql = DalAction.GetHelper();
            mysql.AddParameters("@id", id, DbType.String, 50);
			int rows=mysql.ExecuteSql(strSql.ToString());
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
			// Parameters are added to this helper inside the loop before the statement is run, so
			// the helper must be created first.
			DbBase mysql = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from custom ");
			// Splits on commas only; a null idlist throws here, and an empty string still produces
			// one element, so one parameter whose value is the empty string.
			string[] ids = idlist.Split(',');
			List<string> names = new List<string>();
			for (int i = 0; i < ids.Length; i++)
			{
				string name = "@id" + i;
				names.Add(name);
				// Each id is stripped of surrounding spaces and then of surrounding quotes, so the
				// input "'a', \"b\"" binds @id0 = a and @id1 = b.
				mysql.AddParameters(name, ids[i].Trim().Trim('\'', '"'), DbType.String, 50);
			}
			// Placeholders are joined into the in-list; for two ids the text becomes "where id in
			// (@id0,@id1)", so values never enter the SQL text directly.
			strSql.Append(" where id in (" + string.Join(",", names.ToArray()) + ")  ");
			int rows=mysql.ExecuteSql(strSql.ToString());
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
        /// Runs whatever complete statement the caller supplies, exactly as given; a null or empty
        /// string skips the database entirely and returns false.
        /// </summary>
        public bool DeleteCustom(string sqls)
        {
            int rows = 0;
            if (!string.IsNullOrEmpty(sqls))
            {
                DbBase mysql = DalAction.GetHelper();
                rows = mysql.ExecuteSql(sqls);
            }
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
		public Model.Entity.custom GetModel(string id)
		{
			// Selects the same columns that GetModelTables reads; a column dropped from this list
			// would make the row indexer in GetModelTables throw.
			DbBase mysql = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_id,linkuser,name,sex,birthday,is_enroll,enrolldate,createdate,defrayMonry,performance,nickname,englishname,genearchname,linkphone,address,is_allot,email,is_conversion,roster_source,relatives,organ_id,grade from custom ");
			strSql.Append(" where id=@id");
			mysql.AddParameters("@id", id,DbType.String,50);
			DataSet ds=mysql.Query(strSql.ToString());
			// Returns null when no row matches, otherwise an entity built from the first row.
			return GetModelTables(ds);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Bean.CustomBeam GetBeanModel(string id)
        {
            // Same query as GetModel, but the result goes through GetBeanModelTables, which also
            // looks up the linked user's name.
            DbBase mysql = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,linkuser,name,sex,birthday,is_enroll,enrolldate,createdate,defrayMonry,performance,nickname,englishname,genearchname,linkphone,address,is_allot,email,is_conversion,roster_source,relatives,organ_id,grade from custom ");
            strSql.Append(" where id=@id");
            mysql.AddParameters("@id", id, DbType.String, 50);
            DataSet ds = mysql.Query(strSql.ToString());
            return GetBeanModelTables(ds);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.custom GetModelByBabyID(string babyid)
        {
            // baby_id is not the key, so several rows can match; only the first returned row
            // becomes the result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,linkuser,name,sex,birthday,is_enroll,enrolldate,createdate,defrayMonry,performance,nickname,englishname,genearchname,linkphone,address,is_allot,email,is_conversion,roster_source,relatives,organ_id,grade from custom ");
            strSql.Append(" where baby_id=@babyid");
            DbBase mysql = DalAction.GetHelper();
            mysql.AddParameters("@babyid", babyid, DbType.String, 50);
            DataSet ds = mysql.Query(strSql.ToString());
            return GetModelTables(ds);
        }


		/// <summary>
		/// Maps only the first row of the first table, returning null when there is no table or no
		/// row. Each column is copied only if its value is not null and its text is non-empty; a
		/// database NULL arrives as DBNull, whose text is empty, so such fields keep the entity's
		/// default values.
		/// </summary>
		public Model.Entity.custom GetModelTables(DataSet ds)
		{
			Model.Entity.custom model=new Model.Entity.custom();
			if (ds.Tables.Count > 0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
					if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
					{
						model.id = ds.Tables[0].Rows[0]["id"].ToString();
					}
					if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
					{
						model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
					}
					if (ds.Tables[0].Rows[0]["linkuser"] != null && ds.Tables[0].Rows[0]["linkuser"].ToString() != "")
					{
						model.linkuser = ds.Tables[0].Rows[0]["linkuser"].ToString();
					}
					if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
					{
						model.name = ds.Tables[0].Rows[0]["name"].ToString();
					}
					if (ds.Tables[0].Rows[0]["sex"] != null && ds.Tables[0].Rows[0]["sex"].ToString() != "")
					{
						model.sex = ds.Tables[0].Rows[0]["sex"].ToString();
					}
					if (ds.Tables[0].Rows[0]["birthday"] != null && ds.Tables[0].Rows[0]["birthday"].ToString() != "")
					{
						// Dates and decimals are parsed from their string form with the current
						// culture, so a value whose text the culture cannot parse throws here.
						model.birthday = DateTime.Parse(ds.Tables[0].Rows[0]["birthday"].ToString());
					}
					if (ds.Tables[0].Rows[0]["is_enroll"] != null && ds.Tables[0].Rows[0]["is_enroll"].ToString() != "")
					{
						// Accepts "1" or any casing of "true" as true, and any other non-empty
						// text as false; for example "0" gives false and "True" gives true.
						if ((ds.Tables[0].Rows[0]["is_enroll"].ToString()=="1")||(ds.Tables[0].Rows[0]["is_enroll"].ToString().ToLower()=="true"))
						{
							model.is_enroll = true;
						}
						else
						{
							model.is_enroll = false;	
						}
					}
					if (ds.Tables[0].Rows[0]["enrolldate"] != null && ds.Tables[0].Rows[0]["enrolldate"].ToString() != "")
					{
						model.enrolldate = DateTime.Parse(ds.Tables[0].Rows[0]["enrolldate"].ToString());
					}
					if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
					{
						model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if (ds.Tables[0].Rows[0]["defrayMonry"] != null && ds.Tables[0].Rows[0]["defrayMonry"].ToString() != "")
					{
						model.defrayMonry = decimal.Parse(ds.Tables[0].Rows[0]["defrayMonry"].ToString());
					}
					if (ds.Tables[0].Rows[0]["performance"] != null && ds.Tables[0].Rows[0]["performance"].ToString() != "")
					{
						model.performance = decimal.Parse(ds.Tables[0].Rows[0]["performance"].ToString());
					}
					if (ds.Tables[0].Rows[0]["nickname"] != null && ds.Tables[0].Rows[0]["nickname"].ToString() != "")
					{
						model.nickName = ds.Tables[0].Rows[0]["nickname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["englishname"] != null && ds.Tables[0].Rows[0]["englishname"].ToString() != "")
					{
						model.englishName = ds.Tables[0].Rows[0]["englishname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["genearchname"] != null && ds.Tables[0].Rows[0]["genearchname"].ToString() != "")
					{
						model.genearchName = ds.Tables[0].Rows[0]["genearchname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["linkphone"] != null && ds.Tables[0].Rows[0]["linkphone"].ToString() != "")
					{
						model.linkPhone = ds.Tables[0].Rows[0]["linkphone"].ToString();
					}
					if (ds.Tables[0].Rows[0]["address"] != null && ds.Tables[0].Rows[0]["address"].ToString() != "")
					{
						model.address = ds.Tables[0].Rows[0]["address"].ToString();
					}
					if (ds.Tables[0].Rows[0]["is_allot"] != null && ds.Tables[0].Rows[0]["is_allot"].ToString() != "")
					{
						if ((ds.Tables[0].Rows[0]["is_allot"].ToString()=="1")||(ds.Tables[0].Rows[0]["is_allot"].ToString().ToLower()=="true"))
						{
							model.is_allot = true;
						}
						else
						{
							model.is_allot = false;	
						}
					}
					if (ds.Tables[0].Rows[0]["email"] != null && ds.Tables[0].Rows[0]["email"].ToString() != "")
					{
						model.email = ds.Tables[0].Rows[0]["email"].ToString();
					}
					// The roster_source column is stored in CustomSource, matching the mapping
					// used by Add and Update.
					if (ds.Tables[0].Rows[0]["roster_source"] != null && ds.Tables[0].Rows[0]["roster_source"].ToString() != "")
					{
						model.CustomSource = ds.Tables[0].Rows[0]["roster_source"].ToString();
					}
					if (ds.Tables[0].Rows[0]["is_conversion"] != null && ds.Tables[0].Rows[0]["is_conversion"].ToString() != "")
					{
						if ((ds.Tables[0].Rows[0]["is_conversion"].ToString()=="1")||(ds.Tables[0].Rows[0]["is_conversion"].ToString().ToLower()=="true"))
						{
							model.is_conversion = true;
						}
						else
						{
							model.is_conversion = false;	
						}
					}
					if (ds.Tables[0].Rows[0]["relatives"] != null && ds.Tables[0].Rows[0]["relatives"].ToString() != "")
					{
						model.relatives = ds.Tables[0].Rows[0]["relatives"].ToString();
					}
					if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "")
					{
						model.organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
					if (ds.Tables[0].Rows[0]["grade"] != null && ds.Tables[0].Rows[0]["grade"].ToString() != "")
					{
						model.grade = ds.Tables[0].Rows[0]["grade"].ToString();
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
        /// Same first-row mapping and null results as GetModelTables, producing a CustomBeam that
        /// also carries teacher_name.
        /// </summary>
        public Model.Bean.CustomBeam GetBeanModelTables(DataSet ds)
		{
            Model.Bean.CustomBeam model = new Model.Bean.CustomBeam();
			if (ds.Tables.Count > 0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
					if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
					{
						model.id = ds.Tables[0].Rows[0]["id"].ToString();
					}
					if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
					{
						model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
					}
					if (ds.Tables[0].Rows[0]["linkuser"] != null && ds.Tables[0].Rows[0]["linkuser"].ToString() != "")
					{
						// A non-empty linkuser triggers one extra query for that user; if no user
						// is found, teacher_name keeps its default.
						model.linkuser = ds.Tables[0].Rows[0]["linkuser"].ToString();
                        //操作人员增加名字内容
                        Model.Entity.user use = dal_user.GetModel(model.linkuser);
                        if (use != null)
                        {
                            model.teacher_name = use.name;
                        }
					}
					if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
					{
						model.name = ds.Tables[0].Rows[0]["name"].ToString();
					}
					if (ds.Tables[0].Rows[0]["sex"] != null && ds.Tables[0].Rows[0]["sex"].ToString() != "")
					{
						model.sex = ds.Tables[0].Rows[0]["sex"].ToString();
					}
					if (ds.Tables[0].Rows[0]["birthday"] != null && ds.Tables[0].Rows[0]["birthday"].ToString() != "")
					{
						model.birthday = DateTime.Parse(ds.Tables[0].Rows[0]["birthday"].ToString());
					}
					if (ds.Tables[0].Rows[0]["is_enroll"] != null && ds.Tables[0].Rows[0]["is_enroll"].ToString() != "")
					{
						// Same boolean rule as the entity mapping: "1" or "true" in any case is
						// true, other non-empty text is false.
						if ((ds.Tables[0].Rows[0]["is_enroll"].ToString()=="1")||(ds.Tables[0].Rows[0]["is_enroll"].ToString().ToLower()=="true"))
						{
							model.is_enroll = true;
						}
						else
						{
							model.is_enroll = false;	
						}
					}
					if (ds.Tables[0].Rows[0]["enrolldate"] != null && ds.Tables[0].Rows[0]["enrolldate"].ToString() != "")
					{
						model.enrolldate = DateTime.Parse(ds.Tables[0].Rows[0]["enrolldate"].ToString());
					}
					if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
					{
						model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if (ds.Tables[0].Rows[0]["defrayMonry"] != null && ds.Tables[0].Rows[0]["defrayMonry"].ToString() != "")
					{
						model.defrayMonry = decimal.Parse(ds.Tables[0].Rows[0]["defrayMonry"].ToString());
					}
					if (ds.Tables[0].Rows[0]["performance"] != null && ds.Tables[0].Rows[0]["performance"].ToString() != "")
					{
						model.performance = decimal.Parse(ds.Tables[0].Rows[0]["performance"].ToString());
					}
					if (ds.Tables[0].Rows[0]["nickname"] != null && ds.Tables[0].Rows[0]["nickname"].ToString() != "")
					{
						model.nickName = ds.Tables[0].Rows[0]["nickname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["englishname"] != null && ds.Tables[0].Rows[0]["englishname"].ToString() != "")
					{
						model.englishName = ds.Tables[0].Rows[0]["englishname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["genearchname"] != null && ds.Tables[0].Rows[0]["genearchname"].ToString() != "")
					{
						model.genearchName = ds.Tables[0].Rows[0]["genearchname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["linkphone"] != null && ds.Tables[0].Rows[0]["linkphone"].ToString() != "")
					{
						model.linkPhone = ds.Tables[0].Rows[0]["linkphone"].ToString();
					}
					if (ds.Tables[0].Rows[0]["address"] != null && ds.Tables[0].Rows[0]["address"].ToString() != "")
					{
						model.address = ds.Tables[0].Rows[0]["address"].ToString();
					}
					if (ds.Tables[0].Rows[0]["is_allot"] != null && ds.Tables[0].Rows[0]["is_allot"].ToString() != "")
					{
						if ((ds.Tables[0].Rows[0]["is_allot"].ToString()=="1")||(ds.Tables[0].Rows[0]["is_allot"].ToString().ToLower()=="true"))
						{
							model.is_allot = true;
						}
						else
						{
							model.is_allot = false;	
						}
					}
					if (ds.Tables[0].Rows[0]["email"] != null && ds.Tables[0].Rows[0]["email"].ToString() != "")
					{
						model.email = ds.Tables[0].Rows[0]["email"].ToString();
					}
                    if (ds.Tables[0].Rows[0]["is_conversion"] != null && ds.Tables[0].Rows[0]["is_conversion"].ToString() != "")
					{
                        if ((ds.Tables[0].Rows[0]["is_conversion"].ToString() == "1") || (ds.Tables[0].Rows[0]["is_conversion"].ToString().ToLower() == "true"))
						{
							model.is_conversion = true;
						}
						else
						{
							model.is_conversion = false;	
						}
					}
					if (ds.Tables[0].Rows[0]["relatives"] != null && ds.Tables[0].Rows[0]["relatives"].ToString() != "")
					{
						model.relatives = ds.Tables[0].Rows[0]["relatives"].ToString();
					}
					if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "")
					{
						model.organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
                    // roster_source is read near the end here rather than after email, but the
                    // order of these independent assignments does not change the result.
                    if (ds.Tables[0].Rows[0]["roster_source"] != null && ds.Tables[0].Rows[0]["roster_source"].ToString() != "")
                    {
                        model.CustomSource = ds.Tables[0].Rows[0]["roster_source"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["grade"] != null && ds.Tables[0].Rows[0]["grade"].ToString() != "")
                    {
                        model.grade = ds.Tables[0].Rows[0]["grade"].ToString();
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
			// strWhere must not be null, since it is trimmed below; empty or blank means no extra
			// condition.
			DbBase mysql = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			// "where 1=1" lets every later condition be appended with a leading " and " whether or
			// not an earlier one was added.
			strSql.Append("select * FROM custom where 1=1 ");
			//超级管理员可以查看全部机构数据
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                mysql.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			if(strWhere.Trim()!="")
			{
				// The caller's text is appended as given, so it must be a complete SQL condition
				// using this table's column names.
				strSql.Append(" and "+strWhere);
			}
			return mysql.Query(strSql.ToString());
		}

        /// <summary>
        /// 统计增减学生数
        /// </summary>
        public int CustomNum(string strWhere, DateTime begin, DateTime end)
        {
            // Counts customers created in the range; SQL BETWEEN includes both ends, so a row
            // created exactly at end is counted.
            DbBase mysql = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM custom where 1=1 and createdate between @begin  and @end");
            mysql.AddParameters("@begin", begin, DbType.DateTime);
            mysql.AddParameters("@end", end, DbType.DateTime);
            //超级管理员可以查看全部机构数据
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                mysql.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // The scalar is converted through its text: a count of 12 becomes "12" and then 12; a
            // null result leaves the count at 0.
            object obj = mysql.GetSingle(strSql.ToString());
            int cmdresult = 0;
            if (obj != null)
            {
                cmdresult = int.Parse(obj.ToString());
            }
            return cmdresult;
        }

        /// <summary>
        /// 计算分配给某教师的业绩金额 有时间控制
        /// </summary>
        /// <returns></returns>
        public int CustomDistributionMoney(string teacherid,DateTime begin, DateTime end)
        {
            // Sums allot_money over the teacher's performance rows whose allot_time falls within
            // begin and end, both ends included.
            DbBase mysql = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select sum(allot_money)  from custom_performance where 1=1 and allot_teacher = @teacherid"
                + " and allot_time between @begin  and @end");
            mysql.AddParameters("@teacherid", teacherid, DbType.String, 50);
            mysql.AddParameters("@begin", begin, DbType.DateTime);
            mysql.AddParameters("@end", end, DbType.DateTime);
            object obj = mysql.GetSingle(strSql.ToString());
            // SUM over no matching rows yields SQL NULL, which arrives as DBNull; that case and a
            // null result both give 0.
            if (obj == null || obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                // The decimal sum is truncated toward zero by the cast, so 1234.75 is returned as
                // 1234.
                return (int)Convert.ToDecimal(obj);
            }
        }

        /// <summary>
        /// 统计指定时间段内的招生人数
        /// </summary>
        public List<EnrollNumberBean> GetCountEnroll(DateTime beginDate,DateTime endDate)
        {
            // Finds customers enrolled in the half-open range [beginDate, endDate), takes the
            // performance rows whose custom_id is one of those customers' baby_id values, keeps
            // only rows with auditing_tag = 1, and joins each to the user named in allot_teacher.
            DbBase mysql = DalAction.GetHelper();
            // For a teacher with three audited rows of 100, 200 and 300, this yields enroll_number
            // 3 and performance 600.
            string sql = @"select t.name as user_name,count(*) as enroll_number,sum(t1.allot_money) as performance,t1.allot_teacher as user_id from user t ,(select * from custom_performance where custom_id in(select t.baby_id from custom t where t.enrolldate>=@beginDate and t.enrolldate<@endDate)) t1 where t.id = t1.allot_teacher and t1.auditing_tag = 1  ";
            
            //超级管理员可以查看全部机构数据
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                sql = sql + " and t.organ_id = @organ_id";
                mysql.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // Grouping must come after every where condition, so it is appended only once the
            // optional organization filter has been added; rows are ordered by enrollment count,
            // highest first.
            sql = sql + " group by t.name order by enroll_number desc ";
            // The date parameters are bound after the SQL text is finished; binding is by name, so
            // this order is harmless.
            mysql.AddParameters("@beginDate", beginDate,DbType.DateTime);
            mysql.AddParameters("@endDate", endDate, DbType.DateTime);
            DataSet ds = mysql.Query(sql);
            List<EnrollNumberBean> list = new List<EnrollNumberBean>();
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    EnrollNumberBean bean = new EnrollNumberBean();
                    // Columns that come back null or empty are skipped, leaving the bean's
                    // defaults in place.
                    if (dr["enroll_number"] != null && dr["enroll_number"].ToString() != "")
                    {
                        bean.enroll_number = Convert.ToInt32(dr["enroll_number"]);
                    }
                    if (dr["user_name"] != null && dr["user_name"].ToString() != "")
                    {
                        bean.teacher_name = dr["user_name"].ToString();
                    }
                    if (dr["user_id"] != null && dr["user_id"].ToString() != "")
                    {
                        bean.teacher_id = dr["user_id"].ToString();
                    }
                    if (dr["performance"] != null && dr["performance"].ToString() != "")
                    {
                        bean.performance = Convert.ToDecimal(dr["performance"]);
                    }
                    list.Add(bean);
                }
            }
            return list;
        }

        /// <summary>
        /// 业绩排行榜
        /// </summary>
        public List<EnrollNumberBean> GetPerformanceRankings(string uid)
        {
            // Returns an empty list when the logged-in user's organ_id is null; an empty organ_id
            // still runs the query.
            DbBase mysql = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            List<EnrollNumberBean> list = new List<EnrollNumberBean>();
            // Unlike GetList there is no system-user bypass here: results are always limited to
            // teachers in the logged-in user's organization.
            if (Model.Bean.LoginInfo.loginUser.organ_id != null)
            {
                strSql.Append("select * from (");
                // Counts audited performance rows per teacher; the outer select only orders the
                // grouped result by that count, highest first.
                strSql.Append(" select allot_teacher,count(*) as num from custom_performance ");
                strSql.Append(" where auditing_tag = '1'");
                strSql.Append(" and allot_teacher in (select id from user where organ_id=");
                strSql.Append("@organ_id");
                strSql.Append(") group by allot_teacher ) as A ");
                strSql.Append(" order by num desc");
                mysql.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
                
                DataSet ds = mysql.Query(strSql.ToString());
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Only teacher_id and enroll_number are filled; teacher_name is left for
                        // the caller to resolve.
                        EnrollNumberBean bean = new EnrollNumberBean();
                        if (dr["allot_teacher"] != null && dr["allot_teacher"].ToString() != "")
                        {
                            bean.teacher_id = dr["allot_teacher"].ToString();
                        }
                        if (dr["num"] != null && dr["num"].ToString() != "")
                        {
                            bean.enroll_number = Convert.ToInt32(dr["num"]);
                        }
                        list.Add(bean);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 是否已经存在该邮箱和联系电话
        /// </summary>
        public bool ExistsInfo(bool isMail,string value)
        {
            // Checks whether a customer already uses this email (isMail true) or this phone number
            // (isMail false).
            DbBase mysql = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from custom");
            if (isMail == true)
            {
                strSql.Append(" where email=@email");
                mysql.AddParameters("@email", value, DbType.String, 50);
            }
            else
            {
                strSql.Append(" where linkphone=@linkphone");
                mysql.AddParameters("@linkphone", value, DbType.String, 50);
            }
            // When a user is logged in, the check is limited to that user's organization, so the
            // same email or phone in another organization is not reported.
            if (LoginInfo.loginUser != null)
            {
                strSql.Append(" and organ_id=@organ_id");
                mysql.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            return mysql.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否已经存在该学员
        /// </summary>
        public bool ExistsInfo(Model.Entity.custom custom)
        {
            // Builds an equality test for every supplied field and reports whether any customer
            // matches all of them.
            DbBase mysql = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from custom where 1=1 ");
            // With a null custom no field conditions are added, so the result reports whether any
            // customer exists at all, or in the user's organization when someone is logged in.
            if (custom != null)
            {
                // Phone, email and address are compared only when non-empty, so leaving one blank
                // widens the match instead of requiring an empty column.
                if (!string.IsNullOrEmpty(custom.linkPhone))
                {
                    strSql.Append(" and linkphone=@linkphone");
                    mysql.AddParameters("@linkphone", custom.linkPhone, DbType.String, 50);
                }
                if (!string.IsNullOrEmpty(custom.email))
                {
                    strSql.Append(" and email=@email");
                    mysql.AddParameters("@email", custom.email, DbType.String, 50);
                }
                if (!string.IsNullOrEmpty(custom.address))
                {
                    strSql.Append(" and address=@address");
                    mysql.AddParameters("@address", custom.address, DbType.String, 50);
                }
                // Name, relatives, birthday and the genearch name are always compared, whatever
                // their values on the model.
                strSql.Append(" and name=@name");
                mysql.AddParameters("@name", custom.name, DbType.String, 50);
                strSql.Append(" and relatives=@relatives");
                mysql.AddParameters("@relatives", custom.relatives, DbType.String, 50);
                strSql.Append(" and birthday=@birthday");
                mysql.AddParameters("@birthday", custom.birthday, DbType.String, 50);
                strSql.Append(" and genearchName=@genearchName");
                mysql.AddParameters("@genearchName", custom.genearchName, DbType.String, 50);
            }
            // Same organization scoping as the email and phone overload: only applied when
            // LoginInfo.loginUser is set.
            if (LoginInfo.loginUser != null)
            {
                strSql.Append(" and organ_id=@organ_id");
                mysql.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            return mysql.Exists(strSql.ToString());
        }
		#endregion  BasicMethod
	}
}
