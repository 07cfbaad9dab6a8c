/*
 * Provides data access for the menu table and its link tables: create, read, update and delete on
 * menu rows, plus queries that pick the menus a user may see through user_menu,
 * user_post→post_menu or user_role→role_menu. Each method gets a DbBase from DalAction.GetHelper,
 * builds SQL in a StringBuilder, adds named parameters to that helper and then runs the text on
 * it. Several queries check Model.Bean.LoginInfo.loginUser. For a non-system user they add a
 * visibility filter that keeps rows whose is_hidden is null or true and whose is_supe_management
 * is null or false; system users skip it. Most user queries sort by level, then taxis.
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
	/// 数据访问类:menu
	/// </summary>
	public class menu:Imenu
	{
		public menu()
		{}
		#region  BasicMethod
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			DbBase db = DalAction.GetHelper();
			// Hands the id column and the menu table to the helper's GetMaxID.
			return db.GetMaxID("id", "menu"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from menu");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
			// Matches menu.id. The two-argument Exists further down checks the user_menu link
			// table instead.
			return db.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.menu model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into menu(");
			strSql.Append("id,f_id,code,title,taxis,level,link,remark,is_system,icoName,is_hidden,is_supe_management)");
			strSql.Append(" values (");
			// Each of the twelve placeholders is bound by a same-named AddParameters call below.
			// The three flags go in as DbType.Boolean, and taxis and level go in as Int32.
			strSql.Append("@id,@f_id,@code,@title,@taxis,@level,@link,@remark,@is_system,@icoName,@is_hidden,@is_supe_management)");			
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", model.id, DbType.String, 50);
            db.AddParameters("@f_id", model.f_id, DbType.String, 50);
			db.AddParameters("@code", model.code, DbType.String, 50);
			db.AddParameters("@title", model.title, DbType.String, 50);
			db.AddParameters("@taxis", model.taxis, DbType.Int32, 11);
			db.AddParameters("@level", model.level, DbType.Int32, 11);
			db.AddParameters("@link", model.link, DbType.String, 200);
			db.AddParameters("@remark", model.remark, DbType.String, 200);
			db.AddParameters("@is_system", model.is_system, DbType.Boolean);
            db.AddParameters("@icoName", model.icoName, DbType.String, 100);
            db.AddParameters("@is_hidden", model.is_hidden, DbType.Boolean);
            db.AddParameters("@is_supe_management", model.Is_supe_management, DbType.Boolean);
			// True when the insert reports at least one affected row.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.menu model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update menu set ");
            strSql.Append("f_id=@f_id,");
			strSql.Append("code=@code,");
			strSql.Append("title=@title,");
			strSql.Append("taxis=@taxis,");
			strSql.Append("level=@level,");
			strSql.Append("link=@link,");
			strSql.Append("remark=@remark,");
			strSql.Append("is_system=@is_system,");
			strSql.Append("icoName=@icoName,");
            strSql.Append("is_hidden=@is_hidden,");
            strSql.Append("is_supe_management=@is_supe_management");
			// All eleven non-key columns are written from the model, so any property left at its
			// default is stored as that default.
			strSql.Append(" where id=@id");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@f_id", model.f_id, DbType.String, 50);
			db.AddParameters("@code", model.code, DbType.String, 50);
			db.AddParameters("@title", model.title, DbType.String, 50);
			db.AddParameters("@taxis", model.taxis, DbType.Int32, 11);
			db.AddParameters("@level", model.level, DbType.Int32, 11);
			db.AddParameters("@link", model.link, DbType.String, 200);
			db.AddParameters("@remark", model.remark, DbType.String, 200);
			db.AddParameters("@is_system", model.is_system, DbType.Boolean);
			db.AddParameters("@icoName", model.icoName, DbType.String, 200);
            db.AddParameters("@is_hidden", model.is_hidden, DbType.Boolean);
            db.AddParameters("@is_supe_management", model.Is_supe_management, DbType.Boolean);
            db.AddParameters("@id", model.id, DbType.String, 50);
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
			strSql.Append("delete from menu ");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id, DbType.String, 50);
            // False when no menu row had that id.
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
			strSql.Append("delete from menu ");
			// The IN list text comes from AddInParameters; idlist must use whatever format that
			// helper accepts.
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteMenu(string sqls)
        {
            
            // rows stays 0 for a null or empty argument, so no helper is fetched and the method
            // returns false.
            int rows = 0;
            if (!string.IsNullOrEmpty(sqls))
            {
                DbBase db = DalAction.GetHelper();
               
                // sqls is executed as complete SQL text with no parameters. True means the
                // statement affected at least one row.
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
		public Model.Entity.menu GetModel(string id)
		{
			
			DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,f_id,code,title,taxis,level,link,remark,is_system,icoName,is_hidden,is_supe_management from menu ");
			strSql.Append(" where id=@id");
            db.AddParameters("@id", id, DbType.String, 50);
			Model.Entity.menu model=new Model.Entity.menu();
            // A missing table or row returns null. Otherwise each column is copied only when it is
            // neither DBNull nor empty, so such columns leave the model's defaults.
            DataSet ds = db.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["f_id"]!=null && ds.Tables[0].Rows[0]["f_id"].ToString()!="")
					{
						model.f_id=ds.Tables[0].Rows[0]["f_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["code"]!=null && ds.Tables[0].Rows[0]["code"].ToString()!="")
					{
						model.code=ds.Tables[0].Rows[0]["code"].ToString();
					}
					if(ds.Tables[0].Rows[0]["title"]!=null && ds.Tables[0].Rows[0]["title"].ToString()!="")
					{
						model.title=ds.Tables[0].Rows[0]["title"].ToString();
					}
					if(ds.Tables[0].Rows[0]["taxis"]!=null && ds.Tables[0].Rows[0]["taxis"].ToString()!="")
					{
						// taxis and level use int.Parse on the column's string form; for example,
						// "3" gives 3.
						model.taxis=int.Parse(ds.Tables[0].Rows[0]["taxis"].ToString());
					}
					if(ds.Tables[0].Rows[0]["level"]!=null && ds.Tables[0].Rows[0]["level"].ToString()!="")
					{
						model.level=int.Parse(ds.Tables[0].Rows[0]["level"].ToString());
					}
					if(ds.Tables[0].Rows[0]["link"]!=null && ds.Tables[0].Rows[0]["link"].ToString()!="")
					{
						model.link=ds.Tables[0].Rows[0]["link"].ToString();
					}
					if(ds.Tables[0].Rows[0]["remark"]!=null && ds.Tables[0].Rows[0]["remark"].ToString()!="")
					{
						model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
					}
					if(ds.Tables[0].Rows[0]["is_system"]!=null && ds.Tables[0].Rows[0]["is_system"].ToString()!="")
					{
						// A boolean column counts as true for "1" or any casing of "true". Any
						// other non-empty text, such as "0", gives false.
						if((ds.Tables[0].Rows[0]["is_system"].ToString()=="1") || (ds.Tables[0].Rows[0]["is_system"].ToString().ToLower() =="true"))
						{
							model.is_system=true;
						}
						else
						{
							model.is_system=false;
						}
					}
                    if (ds.Tables[0].Rows[0]["is_hidden"] != null && ds.Tables[0].Rows[0]["is_hidden"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[0]["is_hidden"].ToString() == "1") || (ds.Tables[0].Rows[0]["is_hidden"].ToString().ToLower() == "true"))
                        {
                            model.is_hidden = true;
                            // IsShowMenu is set together with is_hidden: "显示" when is_hidden reads
                            // true, "不显示" otherwise. It stays unset when the column is empty.
                            model.IsShowMenu = "显示";
                        }
                        else
                        {
                            model.is_hidden = false;
                            model.IsShowMenu = "不显示";
                        }
                    }

                    // is_supe_management follows the same "1"/"true" rule. Rows where it is true
                    // are the ones this class's non-system filters drop.
                    if (ds.Tables[0].Rows[0]["is_supe_management"] != null && ds.Tables[0].Rows[0]["is_supe_management"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[0]["is_supe_management"].ToString() == "1") || (ds.Tables[0].Rows[0]["is_supe_management"].ToString().ToLower() == "true"))
                        {
                            model.Is_supe_management = true;
                        }
                        else
                        {
                            model.Is_supe_management = false;
                        }
                    }

                    if (ds.Tables[0].Rows[0]["icoName"] != null && ds.Tables[0].Rows[0]["icoName"].ToString() != "")
                    {
                        model.icoName = ds.Tables[0].Rows[0]["icoName"].ToString();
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
			strSql.Append("select id,f_id,code,title,taxis,level,link,remark,is_system,icoName,is_hidden,is_supe_management ");
			strSql.Append(" FROM menu ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return db.Query(strSql.ToString());
		}

        public DataSet GetMeunList()
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,f_id,code,title,taxis,level,link,remark,is_system,icoName,is_hidden,is_supe_management FROM menu ");
            // A non-system user gets only rows that pass the visibility filter, while a system
            // user gets every menu. Either way, rows are ordered by taxis only.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                strSql.Append(" where (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) ");

            }
            strSql.Append(" order by taxis asc");
            return db.Query(strSql.ToString());
        }

        public DataSet GetMenuByFIDAndPostID(string pid, string fid)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Selects menus linked to post pid through post_menu whose parent f_id equals fid. The
            // visibility filter applies whatever the login user, and no ordering is set.
            strSql.Append("select * from menu where id in (select menu_id from post_menu where post_id =@pid");
            strSql.Append(") and f_id=@fid");
            strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) ");
            db.AddParameters("@pid", pid, DbType.String, 50);
            db.AddParameters("@fid", fid, DbType.String, 50);
            
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetManuListByUIDAndFID(string user_id,string f_id)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM menu ");
            bool hasHidden = false;
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                // On the non-system path, menu is joined to post_menu and user_post so that only
                // menus of the user's posts remain. select * then returns columns of all three
                // tables, and a menu linked to two of the user's posts appears twice.
                strSql.Append("as m inner join post_menu as pm on pm.menu_id=m.id inner join user_post as up on up.post_id = pm.post_id where up.user_id=@user_id");
                db.AddParameters("@user_id", user_id, DbType.String, 50);
                hasHidden = true;
            }

            // hasHidden records whether a WHERE clause already exists. If so, the visibility
            // filter extends it with "and"; otherwise "where 1=1" opens one so the f_id condition
            // can always start with "and". System users therefore get all menus, and user_id is
            // ignored.
            if (hasHidden)
            {
                strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) ");
            }
            else
            {
                strSql.Append(" where 1=1 ");
            }

            // A null or empty f_id adds no parent filter.
            if(!string.IsNullOrEmpty(f_id))
            {
                strSql.Append(" and f_id = @f_id");
                db.AddParameters("@f_id", f_id, DbType.String, 50);
            }
           
            // Sorting by level first keeps each level's menus together, and taxis orders them
            // within it.
            strSql.Append(" order by level,taxis asc");
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 统计列表数量
        /// </summary>
        public int GetManuListCount(string user_id, string f_id)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from menu ");
            bool hasHidden = false;
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                // Mirrors GetManuListByUIDAndFID with left joins. Because the WHERE clause tests
                // c.user_id, only rows with a matching user_post survive, and a menu reached
                // through several posts is counted once per post.
                strSql.Append(" a left join post_menu b on(a.id = b.menu_id) left join user_post c on(b.post_id = c.post_id) where c.user_id = @user_id ");
                db.AddParameters("@user_id", user_id, DbType.String, 50);
                hasHidden = true;
            }
            if (hasHidden)
            {
                strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) ");
            }
            else
            {
                strSql.Append("  where 1=1 ");
            }
            if (!string.IsNullOrEmpty(f_id))
            {
                strSql.Append(" and f_id = @f_id");
                db.AddParameters("@f_id", f_id, DbType.String, 50);
            }

            object obj = db.GetSingle(strSql.ToString());
           
            // A null scalar yields 0. Otherwise the count text is parsed; for example, "12" gives
            // 12.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return int.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetManuListByUID(string user_id)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Reads direct assignments from user_menu rather than the post tables. The visibility
            // filter applies whether or not the login user is a system user.
            strSql.Append("select * from menu where id in (select menu_id from user_menu where user_id=@user_id");
            strSql.Append(")");
            strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) order by level,taxis asc");
            db.AddParameters("@user_id", user_id, DbType.String, 50);
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllMenuByUserID(string uid)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Selects menus reachable through user_post and then post_menu for uid, with the
            // visibility filter always on.
            strSql.Append("select * from menu where id in (select menu_id from post_menu where post_id in (select post_id from user_post where user_id = @uid");
            strSql.Append("))");
            strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) order by level,taxis asc");
            db.AddParameters("@uid", uid, DbType.String, 50);
            return db.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetManuListByUserLevel(string user_id,int level)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,f_id,code,title,taxis,level,link,remark,is_system,icoName,is_hidden,is_supe_management from menu where id in (select menu_id from role_menu where role_id in (select role_id from user_role where user_id = @user_id");
            strSql.Append("))");
            strSql.Append(" and level = ");
            // level is an int and goes into the SQL as decimal text; for example, level 2 appends
            // " and level = 2". The menu set comes from user_role and role_menu rather than from
            // posts.
            strSql.Append(level);
            strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false) order by level,taxis asc");
            db.AddParameters("@user_id", user_id, DbType.String, 50);
            return db.Query(strSql.ToString());
        }

        public int GetUserMuenuCount(string uid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from user_menu");
            strSql.Append(" where user_id=@uid");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@uid", uid, DbType.String, 50);
            // int.Parse reads the scalar's string form. This method has no null branch, so
            // GetSingle must return a value.
            return int.Parse(db.GetSingle(strSql.ToString()).ToString());
        }

        /// <summary>
        /// Checks the user_menu link table for the uid/mid pair rather than looking for a menu row.
        /// </summary>
        public bool Exists(string uid, string mid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from user_menu");
            strSql.Append(" where user_id=@uid and menu_id=@mid ");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@uid", uid, DbType.String, 50);
            db.AddParameters("@mid", mid, DbType.String, 50);
            return db.Exists(strSql.ToString());
        }

        /// <summary>
        /// 往用户菜单表插入数据
        /// </summary>
        public bool InserUserMenu(Model.Entity.user_role umenu)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into user_menu(");
            strSql.Append("user_id,menu_id)");
            strSql.Append(" values (");
            strSql.Append("@user_id,@menuId)");
            db.AddParameters("@user_id", umenu.user_id, DbType.String, 50);
            // The menu id is taken from the model's role_id property and written into the menu_id
            // column.
            db.AddParameters("@menuId", umenu.role_id, DbType.String, 50);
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
        /// Removes only the single user_menu link for this uid and mid; the menu row itself is
        /// untouched.
        /// </summary>
        public bool Delete(string uid, string mid)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from user_menu ");
            strSql.Append(" where user_id=@uid and menu_id=@mid");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@uid", uid, DbType.String, 50);
            db.AddParameters("@mid", mid, DbType.String, 50);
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetManuListByUserCode(string user_id,string code)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from menu where id in (select menu_id from post_menu where post_id in (select post_id from user_post where user_id = @user_id");
            strSql.Append("))");
            // Keeps only menus with this code among those reachable through the user's posts.
            strSql.Append(" and code=@code");
            db.AddParameters("@user_id", user_id, DbType.String, 50);
            db.AddParameters("@code", code, DbType.String, 50);

            // For a non-system user, menus flagged is_system are excluded and the visibility
            // filter is added. A system user sees every matching menu.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                strSql.Append(" and is_system = 0");
                strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false)");
            }
            strSql.Append(" order by level,taxis asc");
            return db.Query(strSql.ToString());
        }

        public DataSet GetManuListByUser(string user_id)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from menu where id in (select menu_id from post_menu where post_id in (select post_id from user_post where user_id = @user_id");
            strSql.Append("))");
            db.AddParameters("@user_id", user_id, DbType.String, 50);


            // Applies the same filtering as GetManuListByUserCode, but without the code condition,
            // so it covers all menus reachable through the user's posts.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                strSql.Append(" and is_system = 0");
                strSql.Append(" and (is_hidden is null Or is_hidden=1 Or is_hidden=true) and (is_supe_management is null Or is_supe_management=0 Or is_supe_management=false)");
            }
            strSql.Append(" order by level,taxis asc");
            return db.Query(strSql.ToString());
        }

        #endregion  BasicMethod
	}
}
