/*
 * Forwards user-role link operations to a data-access object from the factory, drops DataCache
 * keys after writes, and maps rows with user_id and role_id columns into objects. Delete, GetModel
 * and GetModelByCache take no key. The model cache key is the fixed "user_roleModel-", so one
 * cached entry serves every caller.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Entity;
using IDAL.Entity;
using DALFactory;
using TimerClass;
namespace BLL.Entity
{
	/// <summary>
	/// 角色菜单
	/// </summary>
	public partial class user_role
	{	
		private readonly IDAL.Entity.Iuser_role dal=DALFactory.DataAccess.CreateUser_role();
		public user_role()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.user_role model)
		{
            // Keys are dropped before dal.Add runs, so even a failed insert clears them.
            DataCache.RemoveKeysCache("user_roleListBean|user_roleDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.user_role model)
		{
			if (dal.Update(model))
			{
                // The model key is built from role_id, so cached entries are keyed by role, not
                // user.
                DataCache.RemoveKeysCache("user_roleDataSet|user_roleModel-" + model.role_id);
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
		public bool Delete()
		{
			// No arguments are passed. Whatever dal.Delete removes, only the list and dataset keys
			// are dropped.
			if (dal.Delete())
			{
                DataCache.RemoveKeysCache("user_roleListBean|user_roleDataSet");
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
		public Model.Entity.user_role GetModel()
		{
			return dal.GetModel();
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Model.Entity.user_role GetModelByCache()
		{
            // The key has no id part, so whatever dal.GetModel returns is cached for
            // PubConstant.ModelCache minutes and served to all callers until it expires. Load
            // errors are swallowed and give null.
            string cacheKey = "user_roleModel-";
			object objModel = DataCache.GetCache(cacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel();
					if (objModel != null)
					{
                        int ModelCache = PubConstant.ModelCache;
						DataCache.SetCache(cacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
            return (Model.Entity.user_role)objModel;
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
                // A failed query yields an empty DataSet, and so an empty list.
                ds = new DataSet();
            }
            return ds;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.user_role> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.user_role> DataTableToList(DataSet ds)
        {
            List<Model.Entity.user_role> modelList = new List<Model.Entity.user_role>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.user_role model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.Entity.user_role();
                        // A column that is empty or a database null leaves the field at its
                        // default, and rows are kept in table order.
                        if (dt.Rows[i]["user_id"] != null && dt.Rows[i]["user_id"].ToString() != "")
                        {
                            model.user_id = dt.Rows[i]["user_id"].ToString();
                        }
                        if (dt.Rows[i]["role_id"] != null && dt.Rows[i]["role_id"].ToString() != "")
                        {
                            model.role_id = dt.Rows[i]["role_id"].ToString();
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
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
