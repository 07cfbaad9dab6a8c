/*
 * Reads and writes rows of the baby table, keyed by a string id of up to 50 characters. Each
 * method gets a DbBase helper from DalAction.GetHelper, adds named parameters to it and runs its
 * SQL through the same helper. Most read methods look at the static Model.Bean.LoginInfo.loginUser
 * and add an organ_id condition when the user is not a system user and has a non-blank organ_id. A
 * row outside that organ is then hidden from GetModel and the lists. Besides single-row add,
 * update and delete, the class can look up babies by activity or by group, and it can run
 * caller-supplied SQL text.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:baby
	/// </summary>
	public class baby:IDAL.Entity.Ibaby
	{
		public baby()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到表的最大id
		/// </summary>
		public int GetMaxId()
		{
            DbBase dbhelper = DalAction.GetHelper();
            // Returns whatever GetMaxID computes for the id column of the baby table; nothing else
            // is done here.
            return dbhelper.GetMaxID("id", "baby");
		}
        /// <summary>
        /// 根据ID获取幼儿姓名
        /// </summary>
        public string GetName(string id)
        {
            StringBuilder sb = new StringBuilder();

            DbBase dbhelper = DalAction.GetHelper();

            sb.Append("select name from baby where id=@id");

            // The id is bound as a string parameter of size 50, the same size used for id
            // everywhere in this class.
            dbhelper.AddParameters("@id", id, DbType.String, 50);
            string name = string.Empty;

            // GetSingle returns an object; when it is null the method returns string.Empty rather
            // than null, so callers cannot tell a missing baby from one with an empty name.
            object obj = dbhelper.GetSingle(sb.ToString());

            if (obj != null)
            {
                name = obj.ToString();
            }

            return name;

        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Counts rows with this id and does not apply the login organ filter, so it sees
			// babies of every organ.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from baby");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();

            dbhelper.AddParameters("@id", id, DbType.String, 50);

            return dbhelper.Exists(strSql.ToString());
		}

        /// <summary>
        /// 对象是否存在
        /// </summary>
        public bool ExistsIfno(Model.Entity.baby model)
        {
            StringBuilder strSql = new StringBuilder();
            // Checks for a duplicate by matching name, birthday and address together, not by id,
            // so two records differing only in id count as the same baby.
            strSql.Append("select count(*) from baby where name=@name and birthday=@birthday and address=@address");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@name", model.name, DbType.String, 10);
            dbhelper.AddParameters("@birthday", model.birthday, DbType.DateTime);
            dbhelper.AddParameters("@address", model.address, DbType.String, 500);
            // The organ condition depends on LoginInfo.organInfo being set, but the bound value
            // comes from model.Organ_id. When organInfo is null, duplicates are searched across
            // all organs.
            if (Model.Bean.LoginInfo.organInfo != null)
            {
                strSql.Append(" and organ_id=@organid");
                dbhelper.AddParameters("@organid", model.Organ_id, DbType.String, 50);
            }
            return dbhelper.Exists(strSql.ToString());
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.baby model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into baby(");
			// The insert writes all ten columns including organ_id and headName. The id comes from
			// the model, so the caller must supply a unique string id before calling.
			strSql.Append("id,name,nickname,englishname,sex,birthday,address,createdate,organ_id,headName)");
			strSql.Append(" values (");
			strSql.Append("@id,@name,@nickname,@englishname,@sex,@birthday,@address,@createdate,@organid,@headName)");
            DbBase dbhelper = DalAction.GetHelper();

            dbhelper.AddParameters("@id", model.id, DbType.String, 50);
            dbhelper.AddParameters("@name", model.name, DbType.String, 10);
            dbhelper.AddParameters("@nickname", model.nickname, DbType.String, 10);
            dbhelper.AddParameters("@englishname", model.englishname, DbType.String, 20);
            dbhelper.AddParameters("@sex", model.sex, DbType.String, 10);
            dbhelper.AddParameters("@birthday", model.birthday, DbType.DateTime);
            dbhelper.AddParameters("@address", model.address, DbType.String, 500);
            dbhelper.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbhelper.AddParameters("@organid", model.Organ_id, DbType.String, 50);
            dbhelper.AddParameters("@headName", model.HeadName, DbType.String, 50);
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
		public bool Update(Model.Entity.baby model)
		{
			StringBuilder strSql=new StringBuilder();
			// organ_id is not in the set list, so an update never moves a baby to another organ;
			// the row is found by model.id.
			strSql.Append("update baby set ");
			strSql.Append("name=@name,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("englishname=@englishname,");
			strSql.Append("sex=@sex,");
			strSql.Append("birthday=@birthday,");
			strSql.Append("address=@address,");
			strSql.Append("headName=@headName,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();

            dbhelper.AddParameters("@name", model.name, DbType.String, 10);
            dbhelper.AddParameters("@nickname", model.nickname, DbType.String, 10);
            dbhelper.AddParameters("@englishname", model.englishname, DbType.String, 20);
            dbhelper.AddParameters("@sex", model.sex, DbType.String, 10);
            dbhelper.AddParameters("@birthday", model.birthday, DbType.DateTime);
            dbhelper.AddParameters("@address", model.address, DbType.String, 500);
            dbhelper.AddParameters("@headName", model.HeadName, DbType.String, 500);
            dbhelper.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbhelper.AddParameters("@id", model.id, DbType.String, 50);
            // Returns true when one or more rows changed; an id with no row gives false.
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
			// Deletes by id without any organ check, so any existing id is removed.
			strSql.Append("delete from baby ");
			strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();

            dbhelper.AddParameters("@id", id, DbType.String, 50);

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
			strSql.Append("delete from baby ");
			// The text returned by AddInParameters for idlist is placed inside the in (...) list.
			// The helper is obtained first so that call can register on the same instance the
			// delete then runs on.
			strSql.Append(" where id in (" + dbhelper.AddInParameters(idlist) + ")  ");
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
		}


        /// <summary>
        /// Runs the whole string as SQL on a fresh helper. A null or empty string skips the
        /// database and returns false, and any other text returns true only if it affected rows.
        /// </summary>
        public bool DeleteBabys(string sqls)
        {
            int rowsAffected = 0;
            if (!string.IsNullOrEmpty(sqls))
            {
                DbBase dbhelper = DalAction.GetHelper();

                rowsAffected = dbhelper.ExecuteSql(sqls);
            }
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;

        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.baby GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects the same nine columns as GetList; organ_id itself is not read into the
			// model.
			strSql.Append("select id,name,nickname,englishname,sex,birthday,address,createdate,headName from baby ");
			strSql.Append(" where id=@id");

            DbBase dbhelper = DalAction.GetHelper();
            // For a non-system user with a non-blank organ_id, the where clause becomes "id=@id
            // and organ_id = @organid". A baby of another organ then yields no row and the method
            // returns null.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organid");
                dbhelper.AddParameters("@organid", Model.Bean.LoginInfo.loginUser.organ_id, System.Data.DbType.String, 50);
            }
            dbhelper.AddParameters("@id", id, System.Data.DbType.String, 50);
            Model.Entity.baby model = new Model.Entity.baby();
            DataSet ds = dbhelper.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
					// Each column is copied only when it is neither null nor an empty string;
					// otherwise the model keeps its default value for that field.
					if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
					{
						model.id = ds.Tables[0].Rows[0]["id"].ToString();
					}
					if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
					{
						model.name = ds.Tables[0].Rows[0]["name"].ToString();
					}
					if (ds.Tables[0].Rows[0]["nickname"] != null && ds.Tables[0].Rows[0]["nickname"].ToString() != "")
					{
						model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["englishname"] != null && ds.Tables[0].Rows[0]["englishname"].ToString() != "")
					{
						model.englishname = ds.Tables[0].Rows[0]["englishname"].ToString();
					}
					if (ds.Tables[0].Rows[0]["sex"] != null && ds.Tables[0].Rows[0]["sex"].ToString() != "")
					{
						model.sex = ds.Tables[0].Rows[0]["sex"].ToString();
					}
					if (ds.Tables[0].Rows[0]["birthday"] != null && ds.Tables[0].Rows[0]["birthday"].ToString() != "")
					{
						// The birthday is read as text and parsed with DateTime.Parse, so the
						// row's date text must be parseable in the current culture.
						model.birthday = DateTime.Parse(ds.Tables[0].Rows[0]["birthday"].ToString());
					}
					if (ds.Tables[0].Rows[0]["address"] != null && ds.Tables[0].Rows[0]["address"].ToString() != "")
					{
						model.address = ds.Tables[0].Rows[0]["address"].ToString();
					}
					if (ds.Tables[0].Rows[0]["headName"] != null && ds.Tables[0].Rows[0]["headName"].ToString() != "")
					{
						model.HeadName = ds.Tables[0].Rows[0]["headName"].ToString();
					}
					if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
					{
						model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}

					// Reached only when at least one row came back; only the first row is used.
					return model;
				}
				else
				{
					return null;
				}
			}
			else
			{
				// A DataSet with no tables is treated like no matching row.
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
			strSql.Append("select id,name,nickname,englishname,sex,birthday,address,createdate,headName ");
			// "where 1=1" lets every optional filter start with " and ". For example, a non-system
			// user with organ_id X and strWhere "sex='M'" gives "... where 1=1 and organ_id =
			// @organid and sex='M' order by createdate desc".
			strSql.Append(" FROM baby where 1=1 ");
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organid");
                dbhelper.AddParameters("@organid", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere is appended as raw SQL after the organ filter. Blank input adds nothing,
            // and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // The newest babies come first.
            strSql.Append(" order by createdate desc");
            return dbhelper.Query(strSql.ToString());
		}

        /// <summary>
        /// 活动包含的幼儿
        /// </summary>
        /// <param name="activity_id">活动ID</param>
        public DataSet GetListByActivity(string activity_id)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select bb.id,bb.name,bb.nickname,bb.englishname,bb.sex,bb.birthday,bb.address,bb.createdate,bb.headName ");
            // An inner join through activity_participant_baby returns only babies linked to this
            // activity. No login organ filter is applied here.
            strSql.Append(" FROM baby bb,activity_participant_baby apb");
            strSql.Append(" where bb.id = apb.baby_id and apb.activity_id = @activity_id");
            dbhelper.AddParameters("@activity_id", activity_id, DbType.String, 50);
            return dbhelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 活动不包含的幼儿
        /// </summary>
        /// <param name="activity_id">活动ID</param>
        public DataSet GetListByNotActivity(string activity_id)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();

            // Lists babies whose id is not among those linked to the activity, so a baby with no
            // activity links at all is included.
            strSql.Append("select id,name,nickname,englishname,sex,birthday,address,createdate,headName FROM baby where id not in (");

            strSql.Append("select bb.id ");
            strSql.Append(" FROM baby bb,activity_participant_baby apb");
            strSql.Append(" where bb.id = apb.baby_id and apb.activity_id = ");
            strSql.Append("@activity_id");
            strSql.Append(") ");
            dbhelper.AddParameters("@activity_id", activity_id, DbType.String, 50);

            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                // This condition is appended after the closing parenthesis of the subquery, so it
                // filters the outer list of babies, not the subquery.
                strSql.Append(" and organ_id = @organid");
                dbhelper.AddParameters("@organid", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }

            return dbhelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 分组中的幼儿
        /// </summary>
        /// <param name="groups_id">分组ID</param>
        public DataSet GetListByGroups(string groups_id)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,name,nickname,englishname,sex,birthday,address,createdate,headName ");
            strSql.Append(" FROM baby where 1=1 ");
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organid");
                dbhelper.AddParameters("@organid", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // Group membership is taken from baby_groups; this condition is added after the organ
            // filter so both apply together.
            strSql.Append(" and id in (select baby_id from baby_groups where groups_id=@groups_id)");
            dbhelper.AddParameters("@groups_id", groups_id, DbType.String, 50);
            strSql.Append(" order by createdate desc");
            return dbhelper.Query(strSql.ToString());
        }

        /// <summary>
        /// Runs the given SQL text unchanged and returns its result set, with no parameters and no
        /// organ filter.
        /// </summary>
        public DataSet QuerySql(string sql)
        {
            DbBase dbhelper = DalAction.GetHelper();
            return dbhelper.Query(sql);
        }
		#endregion  BasicMethod
    }
}
