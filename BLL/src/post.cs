/*
 * Business layer for post records. Each instance gets a data-access object from the factory and
 * forwards reads and writes to it, adding cache invalidation through DataCache and mapping rows to
 * objects. Writes pass cache key strings to DataCache.RemoveKeysCache. Single-record reads go
 * through DataCache with keys of the form "postModel-" plus the id. List reads return a DataSet,
 * which DataTableToList or DataTableToBeanList turns into objects. Values placed into filter or
 * script text first go through EscapeSql, which doubles single quotes.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Common;
using Model.Entity;
using IDAL.Entity;
using DALFactory;
using TimerClass;
namespace BLL.Entity
{
	/// <summary>
	/// 职位
	/// </summary>
	public partial class post
	{	
		/// <summary>
		/// The data-access object is created once per post instance, and every method reaches the
		/// database through it.
		/// </summary>
		private readonly IDAL.Entity.Ipost dal=DALFactory.DataAccess.CreatePost();
		public post()
		{}
		#region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            return dal.Exists(id);
        }
        
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.post model)
		{
            // The keys are passed to RemoveKeysCache before dal.Add runs, so they are dropped even
            // when the insert returns false or throws.
            DataCache.RemoveKeysCache("postListBean|postDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.post model)
		{
			// Keys are dropped only after a successful update, and the string covers the dataset
			// key plus this record's model key built from model.id.
			if (dal.Update(model))
			{
                DataCache.RemoveKeysCache("postDataSet|postModel-" + model.id);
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
			if (dal.Delete(id))
			{
                // Three keys are passed here: list bean, dataset and the per-id model key. They
                // are dropped only when the delete reports success.
                DataCache.RemoveKeysCache("postListBean|postDataSet|postModel-" + id);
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
			if (dal.DeleteList(idlist))
			{
                // idlist goes to the data layer unchanged, and only the list and dataset keys are
                // dropped, not any per-id model key.
                DataCache.RemoveKeysCache("postListBean|postDataSet");
				return true;
			}
			else
			{
				return false;
			}
		}
        /// <summary>
        /// 删除职位集合
        /// </summary>
        /// <param name="postlist"></param>
        /// <returns></returns>
        public bool DeletePost(List<string> postlist)
        {
            // Builds one script of three DELETE statements that share the same IN list, sent to
            // the data layer in a single call. Each id is quoted after EscapeSql and followed by a
            // comma. The closing '0' absorbs the trailing comma, so an empty list still yields
            // in('0').
            StringBuilder sbpostlist = new StringBuilder();
            StringBuilder sbpostmenulist = new StringBuilder();
            sbpostmenulist.Append("delete from post_menu where post_id in(");
            StringBuilder sbpostuserlist = new StringBuilder();
            sbpostuserlist.Append("delete from user_post where post_id in(");
            StringBuilder sbpostuserlistl = new StringBuilder();
            sbpostuserlistl.Append("delete from post  where id in(");
            foreach (string item in postlist)
            {
                sbpostlist.Append("'").Append(EscapeSql(item)).Append("',");
            }
            // Appending a StringBuilder copies its current text. For ids a and b, the innermost
            // builder is filled first and copied into the middle one, which is then copied after
            // the first statement. The result is delete from post_menu where post_id
            // in('a','b','0');delete from user_post where post_id in('a','b','0');delete from post
            // where id in('a','b','0'); so link rows come before post rows.
            sbpostmenulist.Append(sbpostlist).Append("'0')").Append(";").Append(sbpostuserlist.Append(sbpostlist).Append("'0')").Append(";").Append(sbpostuserlistl.Append(sbpostlist).Append("'0')").Append(";")));
            if (dal.DeletePost(sbpostmenulist.ToString()))
            {
                // After a successful multi-delete the entire cache is cleared, not only post keys,
                // because user and menu links are removed as well.
                DataCache.RemoveAllKeys();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 得到一个
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Model.Entity.post GetModel(string id)
        {
            Model.Entity.post model = null;
            try
            {
                String CacheKey = "postModel-" + id;
                // dal.GetModel(id) is an argument, so it is evaluated, and the database queried,
                // before GetModelCache is entered, on every call.
                model = DataCache.GetModelCache(CacheKey, id, dal.GetModel(id)) as Model.Entity.post;
            }
            catch (Exception ex)
            {
                // Any exception yields a new empty post instead of null, so callers receive an
                // object with default fields.
                model = new Model.Entity.post();
            }
            return model;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.post GetModelByFID(string fid)
        {
            return dal.GetModelByFID(fid);
        }
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.post GetModelByCache(string id)
        {
            
            string cacheKey = "postModel-" + id;
            object objModel = DataCache.GetCache(cacheKey);
            if (objModel == null)
            {
                try
                {
                    // On a cache miss the record is loaded and stored with an absolute expiry of
                    // server time plus PubConstant.ModelCache minutes and no sliding expiry. A
                    // null result is not cached.
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(cacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // Load errors are swallowed, so null comes back when the record is absent or the load
            // failed.
            return (Model.Entity.post)objModel;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try 	
            {
                ds = dal.GetList(strWhere);
            }
            catch (Exception ex)
            {
                // A failed query yields an empty DataSet with no tables, which the mapping methods
                // turn into an empty list.
                ds = new DataSet();
            }
            return ds;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.post> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Bean.PostBean> GetModelBeanList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToBeanList(ds);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.post> DataTableToList(DataSet ds)
		{
			List<Model.Entity.post> modelList = new List<Model.Entity.post>();
			// Only the first table is read, and a DataSet without tables or rows yields an empty
			// list.
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount=dt.Rows.Count;
				if(rowsCount > 0)
				{
                    Model.Entity.post model;
					for (int i = 0; i < rowsCount; i++)
					{
						model = new Model.Entity.post();
						// A column is copied only when its text is non-empty. A database null
						// gives "" from DBNull.ToString(), so the model keeps its default for that
						// field.
						if(dt.Rows[i]["id"]!=null && dt.Rows[i]["id"].ToString()!="")
						{
							model.id=dt.Rows[i]["id"].ToString();
						}
						if(dt.Rows[i]["f_id"]!=null && dt.Rows[i]["f_id"].ToString()!="")
						{
							model.f_id=dt.Rows[i]["f_id"].ToString();
						}
						if(dt.Rows[i]["taxis"]!=null && dt.Rows[i]["taxis"].ToString()!="")
						{
							// taxis text is parsed as an integer, so "3" becomes 3. Text that is
							// not an integer makes int.Parse throw, which ends the whole mapping.
							model.taxis=int.Parse(dt.Rows[i]["taxis"].ToString());
						}
						if(dt.Rows[i]["name"]!=null && dt.Rows[i]["name"].ToString()!="")
						{
							model.name=dt.Rows[i]["name"].ToString();
						}
						if(dt.Rows[i]["remark"]!=null && dt.Rows[i]["remark"].ToString()!="")
						{
							model.remark=dt.Rows[i]["remark"].ToString();
						}
                        if (dt.Rows[i]["organ_id"] != null && dt.Rows[i]["organ_id"].ToString() != "")
                        {
                            model.Organ_id = dt.Rows[i]["organ_id"].ToString();
                        }
                        if (dt.Rows[i]["types"] != null && dt.Rows[i]["types"].ToString() != "")
                        {
                            model.Types = dt.Rows[i]["types"].ToString();
                        }
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// An empty filter string is passed through as the condition.
			return GetList("");
		}

        /// <summary>
        /// 根据父id获得同级职位数据列表
        /// </summary>
        public List<Model.Entity.post> GetPostListByParent(string f_id)
        {
            // The escaped value sits inside quotes, so parent id a'b becomes f_id='a''b'. This
            // calls dal.GetList directly, so unlike GetList a database error is not turned into an
            // empty DataSet.
            DataSet ds = dal.GetList("f_id='" + EscapeSql(f_id) + "'");
            return DataTableToList(ds);
        }

        /// <summary>
        /// 根据父id获得同级职位数据集
        /// </summary>
        public DataSet GetPostDataSetByParent(string f_id)
        {
            return dal.GetList("f_id='" + EscapeSql(f_id) + "'");
        }

        public DataSet GetBeanList(string strAdd)
        {
            return dal.GetBeanList(strAdd);
        }

        /// <summary>
        /// 获得职位列表Bean数据列表
        /// </summary>
        public List<Model.Bean.PostBean> DataTableToBeanList(DataSet ds)
        {
            List<Model.Bean.PostBean> modelList = new List<Model.Bean.PostBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.PostBean model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.Bean.PostBean();
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["f_id"] != null && dt.Rows[i]["f_id"].ToString() != "")
                        {
                            model.f_id = dt.Rows[i]["f_id"].ToString();
                        }
                        if (dt.Rows[i]["taxis"] != null && dt.Rows[i]["taxis"].ToString() != "")
                        {
                            model.taxis = int.Parse(dt.Rows[i]["taxis"].ToString());
                        }
                        if (dt.Rows[i]["name"] != null && dt.Rows[i]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[i]["name"].ToString();
                        }
                        // The parent name is resolved per row. An f_id of "0" or "-1" gets the
                        // fixed root label without a lookup. Any other value runs one dal.GetModel
                        // query, and a parent that is not found also gets the root label, so n
                        // non-root rows cost n extra lookups.
                        if (!model.f_id.Equals("0") && !model.f_id.Equals("-1"))
                        {
                            Model.Entity.post fmodel = dal.GetModel(model.f_id);
                            if (fmodel != null)
                            {
                                model.f_name = fmodel.name;
                            }
                            else
                            {
                                model.f_name = "根职位";
                            }
                        }
                        else 
                        {
                            model.f_name = "根职位";
                        }
                        
                        if (dt.Rows[i]["remark"] != null && dt.Rows[i]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[i]["remark"].ToString();
                        }
                        if (dt.Rows[i]["organ_id"] != null && dt.Rows[i]["organ_id"].ToString() != "")
                        {
                            model.Organ_id = dt.Rows[i]["organ_id"].ToString();
                        }
                        if (dt.Rows[i]["types"] != null && dt.Rows[i]["types"].ToString() != "")
                        {
                            model.Types = dt.Rows[i]["types"].ToString();
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }



        public List<Model.Bean.Post_menu> PostMenuExists()
        {
            return dal.GetPostMenuList();
        }

        /// <summary>
        /// 根据角色ID获得MenuID
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns></returns>
        public List<string> GetMenuIdByMenu(string roleId)
        {
            List<string> menuList = new List<string>();
            DataSet ds = dal.GetRoleMenuByMenu(roleId);
            // Collects the menu_id of every row of the first table in row order, keeping
            // duplicates.
            DataRowCollection dr = ds.Tables[0].Rows;
            foreach (DataRow d in dr)
            {
                menuList.Add(d["menu_id"].ToString());
            }
            return menuList;
        }

        /// <summary>
        /// 添加职位和菜单的权限关系
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="menuIds"></param>
        /// <returns></returns>
        public bool AddPostMenu(string userid, List<string> menuIds)
        {
            // Replaces the post's menu set. All existing links for the id are removed first, then
            // one link is added per entry, so an empty list leaves none. Data-layer results are
            // not checked, and true is returned regardless.
            dal.DeletePostMenuByPost(userid);
            foreach (string item in menuIds)
            {
                this.dal.AddPostMenu(userid, item);
            }
            return true;
        }

        /// <summary>
        /// 添加职位和菜单的权限关系
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="menuIds"></param>
        /// <returns></returns>
        public bool AddPostMenu(string userid, string menuIds)
        {
            // Adds the given value in one call without removing existing links, and returns true
            // whatever the data layer does.
            dal.AddPostMenu(userid, menuIds);
            return true;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal, turning
            // O'Neil into O''Neil. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

		#endregion  BasicMethod
	}
}
