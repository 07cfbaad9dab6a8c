/*
 * Handles data access for the post table, whose rows carry an f_id, a taxis sort value, an
 * organ_id and a types code, and for the post_menu table that pairs post ids with menu ids. Each
 * method builds SQL text, gets a DbBase helper from DalAction.GetHelper(), adds parameters to that
 * helper, and runs Query or ExecuteSql on it. GetModel and GetModelByFID both pass their DataSet
 * to GetModelByDataSet, which maps the first row. GetPostMenuList passes its DataSet to
 * DataTableToList, which maps every row. GetModelByFID, GetList and GetBeanList read
 * LoginInfo.loginUser to limit non-system users to shared posts and posts of their own organ.
 * DeletePostMenuByPost and AddPostMenu each run one statement on their own, and no transaction
 * spans them.
 */
using IDAL.Entity;
using DBUtility;
using Common;
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model.Entity;
using System.Collections.Generic;
using Model.Bean;

namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类：post
	/// </summary>
	public class post:Ipost
	{
		public post()
		{}
        
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
		{
            DbBase dal = DalAction.GetHelper();
            // The column and table names are passed to GetMaxID as text. The result is an int,
            // even though post ids are bound as strings everywhere else in this class.
            return dal.GetMaxID("id", "post"); 
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
            DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from post");
			strSql.Append(" where id=@id");
            dal.AddParameters("@id",id,DbType.String,50);
			return dal.Exists(strSql.ToString());
		}

        /// <summary>
        /// 得到关联的菜单列表
        /// </summary>
        public List<Post_menu> GetPostMenuList()
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Every post_menu pair is read, with no filter by post or organ.
            strSql.Append("select post_id,menu_id from post_menu");
            DataSet ds = dal.Query(strSql.ToString());

            return DataTableToList(ds);
        }

        /// <summary>
        /// Maps each row of the first table to a Post_menu. A DataSet with no table or no rows
        /// gives an empty list, not null. A row with an empty post_id or menu_id is still added,
        /// with that property left at its default.
        /// </summary>
        public List<Post_menu> DataTableToList(DataSet ds)
        {
            List<Post_menu> modelList = new List<Post_menu>();

            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;

                if (rowsCount > 0)
                {
                    for (int n = 0; n < rowsCount; n++)
                    {
                        Post_menu model = new Post_menu();

                        if (dt.Rows[n]["post_id"] != null && dt.Rows[n]["post_id"].ToString() != "")
                        {
                            model.Post_id = dt.Rows[n]["post_id"].ToString();
                        }
                        if (dt.Rows[n]["menu_id"] != null && dt.Rows[n]["menu_id"].ToString() != "")
                        {
                            model.Menu_id = dt.Rows[n]["menu_id"].ToString();
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 根据岗位获取关联的菜单
        /// </summary>
        public DataSet GetRoleMenuByMenu(string roleId)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select post_id,menu_id ");
            strSql.Append(" FROM post_menu ");
            // A roleId of "0" means no filter, so every post_menu row comes back. roleId must not
            // be null, because Equals is called on it.
            if (!roleId.Equals("0"))
            {
                strSql.Append(" where post_id = @post_id");
                dal.AddParameters("@post_id", roleId, DbType.String, 50);
            }
            return dal.Query(strSql.ToString());
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool  Add(Model.Entity.post model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into post(");
			// The column list and placeholders are matched by position. organ_id and types are
			// written only here, because Update leaves both unchanged.
			strSql.Append("id,f_id,name,taxis,remark,organ_id,types)");
			strSql.Append(" values (");
			strSql.Append("@id,@f_id,@name,@taxis,@remark,@organ_id,@types)");

            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", model.id, DbType.String, 50);
            dal.AddParameters("@f_id",model.f_id,DbType.String,50);
			dal.AddParameters("@name",model.name,DbType.String,100);
            dal.AddParameters("@taxis",model.taxis,DbType.Int32,11);
			dal.AddParameters("@remark",model.remark,DbType.String,500);
			dal.AddParameters("@organ_id",model.Organ_id,DbType.String,50);
			dal.AddParameters("@types",model.Types,DbType.String,2);

            // Unlike Add in the other classes, this returns whether the insert affected a row.
            int rows = dal.ExecuteSql(strSql.ToString());
			if (rows>0)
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
		public bool Update(Model.Entity.post model)
		{
            DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			// Only f_id, name, taxis and remark are changed. organ_id and types keep their stored
			// values, so moving a post to another organ or type needs a different statement.
			strSql.Append("update post set ");
			strSql.Append("f_id=@f_id,");
			strSql.Append("name=@name,");
			strSql.Append("taxis=@taxis,");
			strSql.Append("remark=@remark");
			strSql.Append(" where id=@id");

            dal.AddParameters("@f_id",model.f_id,DbType.String,50);
			dal.AddParameters("@name",model.name,DbType.String,100);
            dal.AddParameters("@taxis",model.taxis,DbType.Int32,11);
            dal.AddParameters("@remark",model.remark,DbType.String,500);
            dal.AddParameters("@id",model.id,DbType.String,50);
            int rows = dal.ExecuteSql(strSql.ToString());
			if (rows>0)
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
		    DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from post ");
			strSql.Append(" where id=@id");

            dal.AddParameters("@id",id,DbType.String,50);
            // The result is false when no post had this id. The post's post_menu rows are not
            // touched here, and DeletePostMenuByPost removes them separately.
            int rows = dal.ExecuteSql(strSql.ToString());
			if (rows>0)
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
			DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from post ");
			// The text that AddInParameters returns, computed on this same helper, is placed
			// inside IN ( ) before the statement runs.
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
            int rows = dal.ExecuteSql(strSql.ToString());
			if (rows>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Runs SQL text built by the caller, exactly as given. Null or empty text never reaches
		/// the database and returns false. No parameters are added, so the text must carry its own
		/// values.
		/// </summary>
		public bool DeletePost(string sqls)
		{
			int rows = 0;
			if(!string.IsNullOrEmpty(sqls)){
				DbBase dal = DalAction.GetHelper();
				rows = dal.ExecuteSql(sqls);
			}
			if (rows>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        /// <summary>
        /// 根据FID得到一个对象实体

        /// </summary>
        public Model.Entity.post GetModelByFID(string fid)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,f_id,name,taxis,remark,organ_id,types from post ");
            strSql.Append(" where f_id=@fid");
            // A non-system user with an organ sees shared posts, meaning those whose organ_id is
            // null or empty, plus posts of their own organ. System users see posts of any organ.
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and (organ_id is null Or organ_id ='' Or organ_id = @organ_id)");
                dal.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            dal.AddParameters("@fid", fid, DbType.String, 50);
            DataSet ds = dal.Query(strSql.ToString());

            // When several posts share this f_id, only the first row returned is mapped. The query
            // has no ORDER BY, so which row comes first is not fixed.
            return GetModelByDataSet(ds);
        }
		/// <summary>
		/// 根据ID得到一个对象实体
		/// </summary>
		public Model.Entity.post GetModel(string id)
		{
            DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,f_id,name,taxis,remark,organ_id,types from post ");
			strSql.Append(" where id=@id");

			dal.AddParameters("@id",id,DbType.String,50);
                DataSet ds = dal.Query(strSql.ToString());

                return GetModelByDataSet(ds);
		}
        /// <summary>
        /// 根据结果集得到一个对象实体
        /// </summary>
        public Model.Entity.post GetModelByDataSet(DataSet ds)
        {
            // Returns null when there is no table or no row. Otherwise it returns a post built
            // from row 0 only, and any empty or DBNull column leaves the matching property at the
            // model's default.
            Model.Entity.post model = new Model.Entity.post();

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["f_id"] != null && ds.Tables[0].Rows[0]["f_id"].ToString() != "")
                    {
                        model.f_id = ds.Tables[0].Rows[0]["f_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["taxis"] != null && ds.Tables[0].Rows[0]["taxis"].ToString() != "")
                    {
                        // taxis goes through int.Parse on its string form, so text that is not a
                        // whole number throws.
                        model.taxis = int.Parse(ds.Tables[0].Rows[0]["taxis"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
                    {
                        model.name = ds.Tables[0].Rows[0]["name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["remark"] != null && ds.Tables[0].Rows[0]["remark"].ToString() != "")
                    {
                        model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "")
                    {
                        model.Organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["types"] != null && ds.Tables[0].Rows[0]["types"].ToString() != "")
                    {
                        model.Types = ds.Tables[0].Rows[0]["types"].ToString();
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
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,f_id,name,taxis,remark,organ_id,types ");
            // The condition f_id > -1 drops rows whose f_id is -1 or lower. MySQL compares the
            // string column with the number numerically to decide this.
            strSql.Append(" FROM post where 1=1 and f_id > -1 ");
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                // Shared posts, with a null or empty organ_id, stay visible to every organ's users
                // next to that organ's own posts.
                strSql.Append(" and (organ_id is null Or organ_id ='' Or organ_id = @organ_id)");
                dal.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return dal.Query(strSql.ToString());
        }
        /// <summary>
        /// Runs the same query as GetList but without the login-based organ filter, so posts of
        /// every organ can come back. strWhere is added after "and" and must not be null.
        /// </summary>
        public DataSet GetListAllByOrganid(string strWhere)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,f_id,name,taxis,remark,organ_id,types ");
            strSql.Append(" FROM post where 1=1 and f_id > -1 ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return dal.Query(strSql.ToString());
        }
        /// <summary>
        /// 获取所有列表
        /// </summary>
        public DataSet GetBeanList(string strAdd)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Works like GetList but without the f_id > -1 filter, and sorts by taxis ascending.
            // The ORDER BY is appended after strAdd, so strAdd must not contain its own ORDER BY.
            strSql.Append("select id,f_id,name,taxis,remark,organ_id,types from post where 1=1  ");
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and (organ_id is null Or organ_id ='' Or organ_id = @organ_id)");
                dal.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strAdd.Trim() != "")
            {
                strSql.Append(" and " + strAdd);
            }
            strSql.Append(" order by taxis asc");
            return dal.Query(strSql.ToString());
        }
        /// <summary>
        /// Returns false both when the delete fails and when the post simply had no menu rows. A
        /// false result alone does not mean an error.
        /// </summary>
        public bool DeletePostMenuByPost(string postId)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from post_menu ");
            strSql.Append(" where post_id=@post_id");
            dal.AddParameters("@post_id",postId,DbType.String,50);
            int rows = dal.ExecuteSql(strSql.ToString());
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
        /// Inserts one post and menu pair. Nothing here checks for an existing pair, so calling it
        /// twice with the same ids tries to insert the pair again.
        /// </summary>
        public bool AddPostMenu(string postId, string menuId)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into post_menu(");
            strSql.Append("post_id,menu_id)");
            strSql.Append(" values (");
            strSql.Append("@postId,@menuId)");
            dal.AddParameters("@postId", postId, DbType.String, 50);
            dal.AddParameters("@menuId", menuId, DbType.String, 50);

            // A row count above zero is reported as success for the single inserted pair.
            int rows = dal.ExecuteSql(strSql.ToString());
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
