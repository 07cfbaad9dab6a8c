/*
 * Reads and writes rows of the curricula_arrange table for class arrangements, plus one update on
 * baby_arrange that repoints its arrange_id. Each method builds its SQL text in a StringBuilder,
 * gets a DbBase from DalAction.GetHelper, adds the named parameters to that helper and only then
 * hands it the statement. Parameters must therefore be added before the execute, query or exists
 * call that uses them. Writes report success as at least one affected row. GetModel maps the first
 * result row onto a Model.Entity.curricula_arrange, and GetList filters by the logged-in user's
 * organisation through LoginInfo.
 */
using System;
using System.Text;
using System.Data;
using Model.Bean;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:curricula_arrange
	/// </summary>
	public class curricula_arrange:IDAL.Entity.Icurricula_arrange
	{
		public curricula_arrange()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Counts rows whose id equals the given value and hands that count query to dal.Exists
			// for the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from curricula_arrange");
			strSql.Append(" where id=@id");
            DbBase dal = DalAction.GetHelper();

            dal.AddParameters("@id", id, DbType.String, 50);
			return dal.Exists(strSql.ToString());
		}

        /// <summary>
		/// 根据信息来判断是否存在相似的记录
		/// </summary>
		public bool Exists(Model.Entity.curricula_arrange model)
        {
            // Two arrangements count as alike when all eleven listed columns match; id, room_id,
            // arrangetime, is_director_verify and createdate are not compared, so arrangements
            // that differ only in room or time slot still count as existing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from curricula_arrange");
            strSql.Append(" where clazz_id=@clazz_id ");
            strSql.Append(" and arrangename=@arrangename ");
            strSql.Append(" and begindate=@begindate ");
            strSql.Append(" and enddate=@enddate ");
            strSql.Append(" and hour_number=@hour_number ");
            strSql.Append(" and import_teacher=@import_teacher ");
            strSql.Append(" and cooperate_teacher=@cooperate_teacher ");
            strSql.Append(" and age_lower=@age_lower ");
            strSql.Append(" and age_upper=@age_upper ");
            strSql.Append(" and people_upper=@people_upper ");
            strSql.Append(" and organ_id=@organ_id ");
            DbBase dal = DalAction.GetHelper();

            // Every placeholder in the WHERE text needs a matching parameter here; the model
            // property is Organ_id with a capital O, while the column is organ_id.
            dal.AddParameters("@clazz_id", model.clazz_id, DbType.String, 50);
            dal.AddParameters("@arrangename", model.arrangename, DbType.String, 100);
            dal.AddParameters("@begindate", model.begindate, DbType.DateTime);
            dal.AddParameters("@enddate", model.enddate, DbType.DateTime);
            dal.AddParameters("@hour_number", model.hour_number, DbType.Int32);
            dal.AddParameters("@import_teacher", model.import_teacher, DbType.String, 50);
            dal.AddParameters("@cooperate_teacher", model.cooperate_teacher, DbType.String, 50);
            dal.AddParameters("@age_lower", model.age_lower, DbType.Int32);
            dal.AddParameters("@age_upper", model.age_upper, DbType.Int32);
            dal.AddParameters("@people_upper", model.people_upper, DbType.Int32);
            dal.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            return dal.Exists(strSql.ToString());
        }
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            // Passes the id column name and this table to GetMaxID and returns its int unchanged.
            DbBase dal = DalAction.GetHelper();
            return dal.GetMaxID("id", "curricula_arrange");
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.curricula_arrange model)
		{
			// Inserts all sixteen columns, including organ_id, with id taken from the model, so
			// the caller must set id before calling; the affected row count from ExecuteSql is
			// discarded and nothing is returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into curricula_arrange(");
			strSql.Append("id,clazz_id,room_id,arrangename,begindate,enddate,arrangetime,is_director_verify,createdate,hour_number,import_teacher,cooperate_teacher,age_lower,age_upper,people_upper,organ_id)");
			strSql.Append(" values (");
			strSql.Append("@id,@clazz_id,@room_id,@arrangename,@begindate,@enddate,@arrangetime,@is_director_verify,@createdate,@hour_number,@import_teacher,@cooperate_teacher,@age_lower,@age_upper,@people_upper,@organ_id)");
			DbBase dal=DalAction.GetHelper();
			// Sizes match the rest of this class: 50 for ids and teacher fields, 100 for
			// arrangename.
			dal.AddParameters("@id", model.id,DbType.String,50);
			dal.AddParameters("@clazz_id", model.clazz_id,DbType.String,50);
			dal.AddParameters("@room_id", model.room_id,DbType.String,50);
			dal.AddParameters("@arrangename", model.arrangename,DbType.String,100);
			dal.AddParameters("@begindate", model.begindate,DbType.DateTime);
			dal.AddParameters("@enddate", model.enddate,DbType.DateTime);
			dal.AddParameters("@arrangetime", model.arrangetime,DbType.String,50);
			dal.AddParameters("@is_director_verify", model.is_director_verify,DbType.Boolean);
			dal.AddParameters("@createdate", model.createdate,DbType.DateTime);
			dal.AddParameters("@hour_number", model.hour_number,DbType.Int32);
			dal.AddParameters("@import_teacher", model.import_teacher,DbType.String,50);
			dal.AddParameters("@cooperate_teacher", model.cooperate_teacher,DbType.String,50);
			dal.AddParameters("@age_lower", model.age_lower,DbType.Int32);
			dal.AddParameters("@age_upper", model.age_upper,DbType.Int32);
			dal.AddParameters("@people_upper", model.people_upper,DbType.Int32);
			dal.AddParameters("@organ_id", model.Organ_id,DbType.String,50);
			dal.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.Entity.curricula_arrange model)
		{
			// Overwrites every column except id and organ_id on the row matching model.id, so
			// createdate and the other fields must carry their intended values; the stored
			// organisation is left as it was.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update curricula_arrange set ");
			strSql.Append("clazz_id=@clazz_id,");
			strSql.Append("room_id=@room_id,");
			strSql.Append("arrangename=@arrangename,");
			strSql.Append("begindate=@begindate,");
			strSql.Append("enddate=@enddate,");
			strSql.Append("arrangetime=@arrangetime,");
			strSql.Append("is_director_verify=@is_director_verify,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("hour_number=@hour_number,");
			strSql.Append("import_teacher=@import_teacher,");
			strSql.Append("cooperate_teacher=@cooperate_teacher,");
			strSql.Append("age_lower=@age_lower,");
			strSql.Append("age_upper=@age_upper,");
			strSql.Append("people_upper=@people_upper");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@clazz_id", model.clazz_id,DbType.String,50);
			dal.AddParameters("@room_id", model.room_id,DbType.String,50);
			dal.AddParameters("@arrangename", model.arrangename,DbType.String,100);
			dal.AddParameters("@begindate", model.begindate,DbType.DateTime);
			dal.AddParameters("@enddate", model.enddate,DbType.DateTime);
			dal.AddParameters("@arrangetime", model.arrangetime,DbType.String,50);
			dal.AddParameters("@is_director_verify", model.is_director_verify,DbType.Boolean);
			dal.AddParameters("@createdate", model.createdate,DbType.DateTime);
			dal.AddParameters("@hour_number", model.hour_number,DbType.Int32);
			dal.AddParameters("@import_teacher", model.import_teacher,DbType.String,50);
			dal.AddParameters("@cooperate_teacher", model.cooperate_teacher,DbType.String,50);
			dal.AddParameters("@age_lower", model.age_lower,DbType.Int32);
			dal.AddParameters("@age_upper", model.age_upper,DbType.Int32);
			dal.AddParameters("@people_upper", model.people_upper,DbType.Int32);
			dal.AddParameters("@id", model.id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
            // True only when at least one row was affected, so an id that matches nothing yields
            // false rather than an exception.
            if (rows > 0)
                return true;
			return false;
		}
        /// <summary>
		/// 更新安排id，用于将数据迁移到历史安排表中
		/// </summary>
        public bool Update(string oldid, string newid)
        {
            // Works on baby_arrange, not curricula_arrange: every row whose arrange_id equals
            // oldid gets newid, so one call can repoint several rows; the result is true when at
            // least one changed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update baby_arrange set ");
            strSql.Append("arrange_id=@newid ");
            strSql.Append(" where arrange_id=@oldid");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@newid", newid, DbType.String, 50);
            dal.AddParameters("@oldid", oldid, DbType.String, 50);

            int rows = dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            return false;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string id)
		{
			
			// Deletes rows with this id; false means no row had that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from curricula_arrange ");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id", id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
			return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
        public bool DeleteList(string idlist)
		{
            // The helper is fetched before the SQL is built because AddInParameters on it turns
            // idlist into the text placed inside IN (...), and the delete then runs on that same
            // helper.
            DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from curricula_arrange ");
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
            // True when any listed id was deleted, even if others were not found.
            if (rows > 0)
                return true;
			return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.curricula_arrange GetModel(string id)
		{
			
			// Selects fifteen columns, and organ_id is not among them, so the returned model
			// leaves Organ_id at its default.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,clazz_id,room_id,arrangename,begindate,enddate,arrangetime,is_director_verify,createdate,hour_number,import_teacher,cooperate_teacher,age_lower,age_upper,people_upper from curricula_arrange ");
			strSql.Append(" where id=@id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id", id,DbType.String,50);
			Model.Entity.curricula_arrange model=new Model.Entity.curricula_arrange();
			// Returns null both when the query yields no table and when the table has no rows;
			// otherwise only the first row is mapped.
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if (ds.Tables[0].Rows.Count>0)
				{
					// Each column is copied only when its text is non-empty; a database NULL reads
					// as DBNull, whose ToString is empty, so the model keeps its default for that
					// field.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["clazz_id"]!=null && ds.Tables[0].Rows[0]["clazz_id"].ToString()!="")
					{
						model.clazz_id=ds.Tables[0].Rows[0]["clazz_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["room_id"]!=null && ds.Tables[0].Rows[0]["room_id"].ToString()!="")
					{
						model.room_id=ds.Tables[0].Rows[0]["room_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["arrangename"]!=null && ds.Tables[0].Rows[0]["arrangename"].ToString()!="")
					{
						model.arrangename=ds.Tables[0].Rows[0]["arrangename"].ToString();
					}
					if(ds.Tables[0].Rows[0]["begindate"]!=null && ds.Tables[0].Rows[0]["begindate"].ToString()!="")
					{
						// DateTime.Parse reads the text form of the value using the current
						// culture, so the stored date must come back in a format that culture can
						// parse.
						model.begindate=DateTime.Parse(ds.Tables[0].Rows[0]["begindate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["enddate"]!=null && ds.Tables[0].Rows[0]["enddate"].ToString()!="")
					{
						model.enddate=DateTime.Parse(ds.Tables[0].Rows[0]["enddate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["arrangetime"]!=null && ds.Tables[0].Rows[0]["arrangetime"].ToString()!="")
					{
						model.arrangetime=ds.Tables[0].Rows[0]["arrangetime"].ToString();
					}
					if(ds.Tables[0].Rows[0]["is_director_verify"]!=null && ds.Tables[0].Rows[0]["is_director_verify"].ToString()!="")
					{
						// Accepts "1" or any casing of "true" as true; any other non-empty value,
						// such as "0" or "False", sets false.
						if((ds.Tables[0].Rows[0]["is_director_verify"].ToString()=="1")||(ds.Tables[0].Rows[0]["is_director_verify"].ToString().ToLower()=="true"))
						{
							model.is_director_verify=true;
						}
						else
						{
							model.is_director_verify=false;
						}
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["hour_number"]!=null && ds.Tables[0].Rows[0]["hour_number"].ToString()!="")
					{
						// int.Parse throws on text that is not a whole number, so such a value in
						// any of the numeric columns surfaces as an exception.
						model.hour_number=int.Parse(ds.Tables[0].Rows[0]["hour_number"].ToString());
					}
					if(ds.Tables[0].Rows[0]["import_teacher"]!=null && ds.Tables[0].Rows[0]["import_teacher"].ToString()!="")
					{
						model.import_teacher=ds.Tables[0].Rows[0]["import_teacher"].ToString();
					}
					if(ds.Tables[0].Rows[0]["cooperate_teacher"]!=null && ds.Tables[0].Rows[0]["cooperate_teacher"].ToString()!="")
					{
						model.cooperate_teacher=ds.Tables[0].Rows[0]["cooperate_teacher"].ToString();
					}
					if(ds.Tables[0].Rows[0]["age_lower"]!=null && ds.Tables[0].Rows[0]["age_lower"].ToString()!="")
					{
						model.age_lower=int.Parse(ds.Tables[0].Rows[0]["age_lower"].ToString());
					}
					if(ds.Tables[0].Rows[0]["age_upper"]!=null && ds.Tables[0].Rows[0]["age_upper"].ToString()!="")
					{
						model.age_upper=int.Parse(ds.Tables[0].Rows[0]["age_upper"].ToString());
					}
					if(ds.Tables[0].Rows[0]["people_upper"]!=null && ds.Tables[0].Rows[0]["people_upper"].ToString()!="")
					{
						model.people_upper=int.Parse(ds.Tables[0].Rows[0]["people_upper"].ToString());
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
			// The helper is obtained before the SQL is built because the organisation filter adds
			// its parameter while the text is still being assembled.
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,clazz_id,room_id,arrangename,begindate,enddate,arrangetime,is_director_verify,createdate,hour_number,import_teacher,cooperate_teacher,age_lower,age_upper,people_upper ");
			// where 1=1 lets each later condition be appended with a leading and, whether or not
			// an earlier one was added.
			strSql.Append(" FROM curricula_arrange where 1=1 ");
            // System users see every organisation; other users with a non-blank organ_id see only
            // their own organisation's rows, and a user whose organ_id is null or blank gets no
            // organisation filter.
            if (!LoginInfo.loginUser.Is_system)
                if (LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
                {
                    strSql.Append(" and organ_id = @login_organ_id");
                    dal.AddParameters("@login_organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
                }
			// strWhere is inserted as raw SQL text after and, so it must be a complete condition;
			// it must not be null, because Trim is called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
            // Newest arrangements by createdate come first.
            strSql.Append(" order by createdate desc");
			return dal.Query(strSql.ToString());
		}

        //执行传入的语句删除课程安排的数据
        public bool DeleteCurriculaArrangeBeans(string sqls)
        {
            // Runs the given statement text as is, with no parameters; a null or empty string
            // skips the database and returns false, and any other statement returns true only if
            // it affected rows.
            int rows = 0;
            if (!string.IsNullOrEmpty(sqls))
            {
                DbBase dal = DalAction.GetHelper();
                rows = dal.ExecuteSql(sqls);
            }
            if (rows > 0)
                return true;
            return false;
        }
		#endregion  BasicMethod

	}
}
