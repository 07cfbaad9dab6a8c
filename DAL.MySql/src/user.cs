/*
 * Handles data access for the user table and for user_post, which links users to posts, plus a few
 * lookups joined to organ and post. Every method gets a new DbBase from DalAction.GetHelper, adds
 * named parameters to it and then makes one Exists, ExecuteSql or Query call. Several queries read
 * the logged-in state in Model.Bean.LoginInfo. loginUser limits the lists to its own organ unless
 * it is a system user, and organInfo supplies the organ for the name, email and login-id lookups,
 * so that state must be set before they run. Rows read back are mapped into Model.Entity.user by
 * GetModel or UserDataSet, which also turn is_lock and is_system into typed values.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using Model;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:user
	/// </summary>
	public class user:IDAL.Entity.Iuser
	{
		public user()
		{}
		#region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            DbBase db = DalAction.GetHelper();
            // Passes the id column and the user table to DbBase.GetMaxID and returns its result
            // unchanged.
            return db.GetMaxID("id", "user");
        }
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from user");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String);
			return db.Exists(strSql.ToString());
		}

        /// <summary>
        /// This overload queries user_post rather than user. It returns true when the user is
        /// already linked to that post.
        /// </summary>
        public bool Exists(string uid,string pid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from user_post");
            strSql.Append(" where user_id=@uid and post_id=@pid ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@uid", uid, DbType.String);
            db.AddParameters("@pid", pid, DbType.String);
            
            return db.Exists(strSql.ToString());
        }
        /// <summary>
        /// 是否超级管理员
        /// </summary>
        public bool CheckUserSuperAdmin(string userid)
        {
           DbBase db = DalAction.GetHelper();
           // A user counts as super administrator when any post linked to them in user_post has
           // f_id '-1'. GetUserPostByUserID and DeleteUserPostByUser use the same marker.
           string strSql = "select count(1) from post where id in(  select post_id from user_post where user_id = @userid) and  f_id = '-1'";
           db.AddParameters("@userid", userid, DbType.String);
           return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否存在相同用户名和相同邮件
        /// </summary>
        public bool ExistsUserNameOrEmail(string model,int selectType)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from User as u right join organ as o on o.id = u.organ_id ");
            switch (selectType)
            {
                // selectType 0 compares model with login_name, and 1 compares it with email.
                case 0: //用户名
                    strSql.Append(" where login_name=@model");
                    break;
                case 1://邮件
                    strSql.Append(" where email=@model");
                    break;
            }
            // The match is limited to the organ in LoginInfo.organInfo, so the same name or email
            // in another organ is not counted; organInfo must be set before this runs.
            strSql.Append(" and u.organ_id=@organ_id");
            db.AddParameters("@model", model, DbType.String);
            db.AddParameters("@organ_id", Model.Bean.LoginInfo.organInfo.id, DbType.String);
            return db.Exists(strSql.ToString());
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.user model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into user(");
			// The guide column is always inserted as false, whatever the model holds. It is later
			// read by GetUserGuide and changed by Update(userid, isGuide).
			strSql.Append("id,name,phone,email,login_name,login_password,is_lock,createdate,is_system,organ_id,headName,guide)");
			strSql.Append(" values (");
			strSql.Append("@id,@name,@phone,@email,@login_name,@login_password,@is_lock,@createdate,@is_system,@organ_id,@headName,@guide)");

            DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", model.id, DbType.String,50);
			db.AddParameters("@name", model.name, DbType.String,10);
			db.AddParameters("@phone", model.phone, DbType.String,11);
			db.AddParameters("@email", model.email, DbType.String,50);
			db.AddParameters("@login_name", model.login_name, DbType.String,50);
			db.AddParameters("@login_password", model.login_password, DbType.String,100);
			db.AddParameters("@is_lock", model.is_lock, DbType.Boolean,1);
			db.AddParameters("@createdate", model.createdate, DbType.DateTime);
			db.AddParameters("@is_system", model.Is_system, DbType.Boolean);
            db.AddParameters("@headName", model.HeadName, DbType.String, 50);
            db.AddParameters("@guide", false, DbType.Boolean);
			db.AddParameters("@organ_id", model.organ_id, DbType.String,50);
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
		public bool Update(Model.Entity.user model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update user set ");
			strSql.Append("name=@name,");
			strSql.Append("phone=@phone,");
			strSql.Append("email=@email,");
			strSql.Append("login_name=@login_name,");
			strSql.Append("login_password=@login_password,");
			strSql.Append("is_lock=@is_lock,");
			strSql.Append("createdate=@createdate,");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("is_system=@is_system,");
            strSql.Append("headName=@headName");
			// Every column except id and guide is overwritten with what the model holds, so the
			// caller must fill the whole model, password included. The guide flag can only be
			// changed through the other Update overload.
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@name", model.name, DbType.String,10);
			db.AddParameters("@phone", model.phone, DbType.String,11);
			db.AddParameters("@email", model.email, DbType.String,50);
			db.AddParameters("@login_name", model.login_name, DbType.String,50);
			db.AddParameters("@login_password", model.login_password, DbType.String,100);
			db.AddParameters("@is_lock", model.is_lock, DbType.Boolean,1);
			db.AddParameters("@createdate", model.createdate, DbType.DateTime);
			db.AddParameters("@organ_id", model.organ_id, DbType.String,50);
			db.AddParameters("@is_system", model.Is_system, DbType.Boolean);
            db.AddParameters("@headName", model.HeadName, DbType.String, 50);
			db.AddParameters("@id", model.id, DbType.String,50);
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
        /// 修改新手引导状态
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="isGuide">新手引导状态</param>
        public bool Update(string userid, bool isGuide)
        {
            // Changes only the guide flag of one user and returns false when no row was affected.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update user set ");
            strSql.Append("guide=@guide ");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@guide", isGuide, DbType.Boolean);
            db.AddParameters("@id", userid, DbType.String, 50);
            int rows = db.ExecuteSql(strSql.ToString());
            if (rows > 0)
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
			strSql.Append("delete from user ");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", id, DbType.String,50);
			int rows=db.ExecuteSql(strSql.ToString());
			// Returns true only when a user with that id was removed.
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
		public bool DeleteList(string idlist)
		{
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from user ");
			StringBuilder inList = new StringBuilder();
			// idlist is a comma-separated list of ids, and a null list is treated as empty.
			string[] ids = (idlist ?? string.Empty).Split(',');
			int count = 0;
			for (int i = 0; i < ids.Length; i++)
			{
				string id = ids[i].Trim();
				// Each item is trimmed and loses one pair of surrounding single quotes. Items that
				// end up empty are skipped; for example "'u1', u2 ,,''" yields u1 and u2 only.
				if (id.Length >= 2 && id.StartsWith("'") && id.EndsWith("'"))
				{
					id = id.Substring(1, id.Length - 2);
				}
				if (id.Length == 0)
				{
					continue;
				}
				// Parameters are numbered by accepted items, not by position, so the names stay
				// consecutive: in the example above u1 and u2 become @id0 and @id1, giving in
				// (@id0,@id1).
				string paramName = "@id" + count;
				if (count > 0)
				{
					inList.Append(",");
				}
				inList.Append(paramName);
				db.AddParameters(paramName, id, DbType.String, 50);
				count++;
			}
			// When no usable id is left, no statement is sent and false is returned, so an empty
			// in () is never built.
			if (count == 0)
			{
				return false;
			}
			strSql.Append(" where id in (" + inList.ToString() + ")  ");
			// Returns true when at least one listed id was deleted; ids that have no row are
			// simply ignored.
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
        /// 删除组人员
        /// </summary>
        public bool DeleteUser(string sqls)
        {
            int rows = 0;
            // sqls is executed as a complete statement exactly as given. A null or empty string
            // runs nothing and returns false; otherwise success means some row was affected.
            if(!string.IsNullOrEmpty(sqls))
             {
                 DbBase db = DalAction.GetHelper();
                 rows = db.ExecuteSql(sqls);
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
		public Model.Entity.user GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,phone,name,email,login_name,login_password,is_lock,createdate,organ_id,is_system,headName from user ");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", id, DbType.String,50);

			// Only the first row is mapped. Columns that are null, DBNull or empty leave the
			// property at its default, and a missing row or table gives null.
			Model.Entity.user model=new Model.Entity.user();
			DataSet ds=db.Query(strSql.ToString());

			if(ds.Tables.Count>0)
			{
				if (ds.Tables[0].Rows.Count > 0)
				{
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "") 
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "") 
                    {
                        model.name = ds.Tables[0].Rows[0]["name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["phone"] != null && ds.Tables[0].Rows[0]["phone"].ToString() != "") 
                    {
                        model.phone = ds.Tables[0].Rows[0]["phone"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["email"] != null && ds.Tables[0].Rows[0]["email"].ToString() != "") 
                    {
                        model.email = ds.Tables[0].Rows[0]["email"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["login_name"] != null && ds.Tables[0].Rows[0]["login_name"].ToString() != "") 
                    {
                        model.login_name = ds.Tables[0].Rows[0]["login_name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["login_password"] != null && ds.Tables[0].Rows[0]["login_password"].ToString() != "") 
                    {
                        model.login_password = ds.Tables[0].Rows[0]["login_password"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["is_lock"] != null && ds.Tables[0].Rows[0]["is_lock"].ToString() != "") 
                    {
                        // is_lock is parsed as an integer and also gives the display text
                        // Lockname: 0 gives 否 and any other number gives 是. Text that is not an
                        // integer makes int.Parse throw.
                        int lockinte = int.Parse(ds.Tables[0].Rows[0]["is_lock"].ToString());
                        model.is_lock = lockinte;
                        if (lockinte == 0)
                        {
                            model.Lockname = "否";
                        }
                        else 
                        {
                            model.Lockname = "是";
                        }
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "") 
                    {
                        // createdate goes through its string form and back with DateTime.Parse, so
                        // it relies on the same culture for both steps.
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "") 
                    {
                        model.organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["headName"] != null && ds.Tables[0].Rows[0]["headName"].ToString() != "") 
                    {
                        model.HeadName = ds.Tables[0].Rows[0]["headName"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["is_system"] != null && ds.Tables[0].Rows[0]["is_system"].ToString() != "")
                    {
                        // is_system is false for the text 0 or for false in any casing, and true
                        // for every other non-empty value. This accepts both numeric and boolean
                        // column forms, so 1 and True both give true.
                        if ("0".Equals(ds.Tables[0].Rows[0]["is_system"].ToString()) || "false".Equals(ds.Tables[0].Rows[0]["is_system"].ToString().ToLower()))
                        {
                            model.Is_system = false;
                        }
                        else
                        {
                            model.Is_system = true;
                        }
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
        /// 得到新手引导状态
        /// </summary>
        public bool GetUserGuide(string uid)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select guide from user ");
            strSql.Append(" where id=@id");
            db.AddParameters("@id", uid, DbType.String, 50);
            Model.Entity.user model = new Model.Entity.user();
            DataSet ds = db.Query(strSql.ToString());
            // The result stays false when there is no row, when guide is null or empty, or when
            // guide is anything other than 1 or true in any casing.
            bool guide = false;
            if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
            {
                if (ds.Tables[0].Rows[0]["guide"] != null && ds.Tables[0].Rows[0]["guide"].ToString() != "")
                {
                    if ("1".Equals(ds.Tables[0].Rows[0]["guide"].ToString()) || "true".Equals(ds.Tables[0].Rows[0]["guide"].ToString().ToLower()))
                    {
                        guide = true;
                    }
                }
            }            
            return guide;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListAll(string strWhere)
		{
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,name,phone,email,login_name,login_password,is_lock,createdate,organ_id,is_system,headName ");
			// This method always excludes system users. GetList and GetListByPost exclude them
			// only when Common.PubConstant.IsSystem is false.
			strSql.Append(" FROM user where 1=1 and is_system=0 ");
            // A non-system logged-in user with a non-blank organ_id sees only users of that organ;
            // a system user, or one with no organ, sees every organ. LoginInfo.loginUser must be
            // set, because its members are read directly.
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            { 
                strSql.Append(" and organ_id = @organ_id");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere must not be null. Non-blank text is appended after and exactly as given,
            // and the rows come back newest createdate first.
            if (strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
            strSql.Append(" order by createdate desc");
            return db.Query(strSql.ToString());
		}
        public DataSet GetList(string strWhere)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,name,phone,email,login_name,login_password,is_lock,createdate,organ_id,is_system,headName ");
            strSql.Append(" FROM user where 1=1 ");
            // System users are hidden from the list only when PubConstant.IsSystem is false; the
            // organ scoping and ordering follow GetListAll.
            if (!Common.PubConstant.IsSystem)
            {
                strSql.Append(" and is_system = 0 ");
            }
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by createdate desc");
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 验证人员是否属于某个机构
        /// </summary>
        public bool CheckIsPost(string userid,string types)
        {
            // A null or empty userid returns false without querying the database.
            if (!string.IsNullOrEmpty(userid))
            {
                DbBase db = DalAction.GetHelper();
                StringBuilder strSql = new StringBuilder();
                // Otherwise returns true when the user is linked to any post whose Types column
                // equals types.
                strSql.Append("select count(1) from user_post where post_id in (Select id  from post Where Types = @types) and user_id = ");
                strSql.Append("@userid");
                db.AddParameters("@types", types, DbType.String);
                db.AddParameters("@userid", userid, DbType.String);
                return db.Exists(strSql.ToString());
            }
            return false;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByPost(string strWhere)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Builds exactly the same query as GetList. No post table is joined, so any filtering
            // by post must be written into strWhere.
            strSql.Append("select id,name,phone,email,login_name,login_password,is_lock,createdate,organ_id,is_system,headName ");
            strSql.Append(" FROM user where 1=1 ");
            if (!Common.PubConstant.IsSystem)
            {
                strSql.Append(" and is_system = 0 ");
            }
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            strSql.Append(" order by createdate desc");
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 验证用户登录
        /// </summary>
        public bool CheckUserLogin(string loginName,string loginPassword,string OrganCodeID)
        {
            StringBuilder strSql = new StringBuilder();
            // The right join keeps organ rows, but the where clause also needs login_name and
            // login_password to match a user. A result therefore means a user in the organ with
            // code OrganCodeID whose name and password equal the values given.
            strSql.Append("select * from User as u right join organ as o on o.id = u.organ_id ");
            strSql.Append(" where login_name=@loginName and login_password =@loginPassword and o.code=@organCodeID ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@loginName", loginName, DbType.String, 50);
            db.AddParameters("@loginPassword", loginPassword, DbType.String, 50);
            db.AddParameters("@organCodeID", OrganCodeID, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }
        /// <summary>
        /// 验证用户登录并返回model
        /// </summary>
        public Model.Entity.user CheckUserLoginReturnModel(string loginName, string loginPassword, string OrganCodeID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from User as u right join organ as o on o.id = u.organ_id ");
            strSql.Append(" where login_name=@loginName and login_password =@loginPassword and o.code=@organCodeID ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@loginName", loginName, DbType.String, 50);
            db.AddParameters("@loginPassword", loginPassword, DbType.String, 50);
            db.AddParameters("@organCodeID", OrganCodeID, DbType.String, 50);
            // Runs the same query as CheckUserLogin but maps the first matching row through
            // UserDataSet, returning null when nothing matches.
            DataSet ds = db.Query(strSql.ToString());
            return UserDataSet(ds);
        }
        /// <summary>
        /// 验证用户无密码登录
        /// </summary>
        public bool CheckUserLock(string loginName, bool isLock, string OrganCodeID)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from User as u right join organ as o on o.id = u.organ_id ");
            // Matches the login name within the organ code by its is_lock value instead of a
            // password, and returns true when a row has is_lock equal to isLock.
            strSql.Append(" where login_name=@loginName and is_lock=@isLock and o.code=@organCodeID ");
            db.AddParameters("@loginName", loginName, DbType.String, 50);
            db.AddParameters("@isLock", isLock, DbType.Boolean);
            db.AddParameters("@organCodeID", OrganCodeID, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }
        /// <summary>
        ///根据用户名和手机号登录
        /// </summary>
        public Model.Entity.user GetUserByLoginID(string loginID)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from User ");
            // loginID is compared with both login_name and phone within the organ of
            // LoginInfo.organInfo. If several rows match, UserDataSet maps only the first one.
            strSql.Append(" where (login_name=@loginName Or phone=@loginName) and organ_id=@organ_id ");
            db.AddParameters("@loginName",loginID, DbType.String, 50);
            db.AddParameters("@organ_id",Model.Bean.LoginInfo.organInfo.id, DbType.String, 50);
            DataSet ds = db.Query(strSql.ToString());

            return UserDataSet(ds);
        }

        /// <summary>
        /// 将DataSet转换成model
        /// </summary>
        public Model.Entity.user UserDataSet(DataSet ds)
        {
            Model.Entity.user model = null;
            // Returns null when ds has no table or no row; otherwise the first row is mapped with
            // the same rules as GetModel.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                model = new Model.Entity.user();
                // The first table must contain the columns id, name, phone, email, login_name,
                // login_password, is_lock, createdate, organ_id, headName and is_system, because
                // indexing a missing column throws.
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = ds.Tables[0].Rows[0]["id"].ToString();
                }
                if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
                {
                    model.name = ds.Tables[0].Rows[0]["name"].ToString();
                }
                if (ds.Tables[0].Rows[0]["phone"] != null && ds.Tables[0].Rows[0]["phone"].ToString() != "")
                {
                    model.phone = ds.Tables[0].Rows[0]["phone"].ToString();
                }
                if (ds.Tables[0].Rows[0]["email"] != null && ds.Tables[0].Rows[0]["email"].ToString() != "")
                {
                    model.email = ds.Tables[0].Rows[0]["email"].ToString();
                }
                if (ds.Tables[0].Rows[0]["login_name"] != null && ds.Tables[0].Rows[0]["login_name"].ToString() != "")
                {
                    model.login_name = ds.Tables[0].Rows[0]["login_name"].ToString();
                }
                if (ds.Tables[0].Rows[0]["login_password"] != null && ds.Tables[0].Rows[0]["login_password"].ToString() != "")
                {
                    model.login_password = ds.Tables[0].Rows[0]["login_password"].ToString();
                }
                if (ds.Tables[0].Rows[0]["is_lock"] != null && ds.Tables[0].Rows[0]["is_lock"].ToString() != "")
                {
                    // The Lockname text is derived here the same way as in GetModel, and text that
                    // is not an integer makes int.Parse throw.
                    int lockinte = int.Parse(ds.Tables[0].Rows[0]["is_lock"].ToString());
                    model.is_lock = lockinte;
                    if (lockinte == 0)
                    {
                        model.Lockname = "否";
                    }
                    else
                    {
                        model.Lockname = "是";
                    }
                }
                if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                {
                    model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "")
                {
                    model.organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
                }
                if (ds.Tables[0].Rows[0]["headName"] != null && ds.Tables[0].Rows[0]["headName"].ToString() != "")
                {
                    model.HeadName = ds.Tables[0].Rows[0]["headName"].ToString();
                }
                if (ds.Tables[0].Rows[0]["is_system"] != null && ds.Tables[0].Rows[0]["is_system"].ToString() != "")
                {
                    // The is_system rule matches GetModel: 0 or false in any casing gives false,
                    // and any other non-empty value gives true.
                    if ("0".Equals(ds.Tables[0].Rows[0]["is_system"].ToString()) || "false".Equals(ds.Tables[0].Rows[0]["is_system"].ToString().ToLower()))
                    {
                        model.Is_system = false;
                    }
                    else
                    {
                        model.Is_system = true;
                    }
                }
            }
            return model;
        }
        /// <summary>
        /// 通过用户id获取用户岗位信息
        /// </summary>
        public DataSet GetUserPostByUser(string userId)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select user_id,post_id ");
            strSql.Append(" FROM user_post");
            // userId must not be null. An empty string drops the filter and returns every
            // user_post row.
            if (userId.Length > 0)
            {
                strSql.Append(" where user_id = @user_id");
                db.AddParameters("@user_id", userId, DbType.String, 50);
            }
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取课程咨询
        /// </summary>
        public DataSet GetCourseAdvisory()
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Returns the name and id of users linked to any post with Types 2, which the subquery
            // finds through user_post.
            strSql.Append("select name,id from user where id in (select user_id FROM user_post as up left join post as p on p.id = up.post_id where p. Types = 2) ");
            // The organ scoping is the same as in the list methods, so a non-system user only sees
            // advisers from their own organ.
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 通过用户id获取用户岗位信息
        /// </summary>
        public DataSet GetUserPostByUserID(string userId)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select user_id,post_id ");
            strSql.Append(" FROM user_post");
            if (userId.Length > 0)
            {
                // A non-empty userId returns only that user's links to posts with f_id '-1'. An
                // empty userId returns every user_post row, with no f_id filter.
                strSql.Append(" where user_id = @user_id and post_id in (select id from post where  f_id = '-1')");
                db.AddParameters("@user_id", userId, DbType.String, 50);
            }
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 删除用户岗位信息
        /// </summary>
        public bool DeleteUserPostByUser(string userId)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from user_post ");
            // Removes the user's post links except those to posts with f_id '-1', so the super
            // administrator links stay in place. Returns false when nothing was deleted.
            strSql.Append(" where user_id=@user_id and post_id not in( Select id FROM Post Where f_id = '-1')");
            db.AddParameters("@user_id", userId, DbType.String, 50);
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
        /// 增加用户岗位信息
        /// </summary>
        public bool AddUserPost(string userId,string postId)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Inserts one user_post link without checking first; Exists(uid, pid) is the method
            // that reports whether the pair is already present.
            strSql.Append("insert into user_post(");
            strSql.Append("user_id,post_id)");
            strSql.Append(" values (");
            strSql.Append("@userId,@postId)");
            db.AddParameters("@userId", userId, DbType.String,50);
            db.AddParameters("@postId", postId, DbType.String, 50);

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
