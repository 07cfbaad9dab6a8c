/*
 * Business logic for remind content records. Writes call the Iremind_content DAL and clear named
 * DataCache entries, and single reads are cached under "remind_contentModel-"+id. List reads map
 * the first table into models, with DAL errors in GetList turning into an empty list. DeleteByTile
 * removes records by title through the DAL without touching the cache.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Entity;
using TimerClass;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// remind_content
	/// </summary>
	public class remind_content
	{
		private readonly Iremind_content dal;
		public remind_content()
		{
			// The field is always null when the constructor starts, so each instance creates its
			// own DAL.
			if( dal == null )
			{
				dal = DataAccess.CreateRemind_content();
			}
		}
		/// <summary>
		/// 最大的ID
		/// </summary>
		/// <returns></returns>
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
		public bool Add(Model.Entity.remind_content model)
		{   
			// Clears the list and DataSet entries before the insert, so they are dropped even when
			// the DAL returns false or throws.
			DataCache.RemoveKeysCache("remind_contentListBean|remind_contentDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.remind_content model)
		{
			if(dal.Update(model))
			{
				// Clears the DataSet entry and this id's model entry only on success; the ListBean
				// entry is kept.
				DataCache.RemoveKeysCache("remind_contentDataSet|remind_contentModel-"+model.id);
				return true;
			} 
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			if(dal.Delete(id))
			{
				// All three keys are cleared only when the DAL reports the row deleted.
				DataCache.RemoveKeysCache("remind_contentListBean|remind_contentDataSet|remind_contentModel-"+id);
				return true;
			}
            return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist)
		{
			if(dal.DeleteList(idlist))
			{
				// The ids inside idlist are not parsed, so their per-id model entries stay cached.
				DataCache.RemoveKeysCache("remind_contentListBean|remind_contentDataSet");
				return true;
			}
            return false;
		}
		
		/// <summary>
		/// 得到一个对象实体(缓存)
		/// </summary>
		public Model.Entity.remind_content GetModel(string id)
		{
			
			Model.Entity.remind_content model = null;
			try
			{
				// The DAL is queried before GetModelCache runs because the call is an argument. On
				// any exception an empty remind_content is returned instead of null.
				model = DataCache.GetModelCache("remind_contentModel-"+id , id , dal.GetModel(id)) as Model.Entity.remind_content ;
			}
			catch(Exception )
			{
				model = new Model.Entity.remind_content();
			}
			return model;
			
        }
        
        /// <summary>
        /// 得到一个对象实体(缓存)
        /// </summary>
        public Model.Entity.remind_content GetModelByCache(string id)
        {
            
            string CacheKey = "remind_contentModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Only non-null results are stored, and DAL exceptions are swallowed, so a
                    // miss or a failure both return null.
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (Model.Entity.remind_content)objModel;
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
			catch(Exception)
			{
				// Errors give an empty DataSet, which maps to an empty list.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.remind_content> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.remind_content> DataTableToList(DataSet ds)
		{
		    List<Model.Entity.remind_content> modelList = new List<Model.Entity.remind_content>();
			// Only the first table is read; cells that are NULL or empty leave the property unset.
			if(ds.Tables.Count>0)
			{
			    DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
				    Model.Entity.remind_content model;
					for (int n = 0; n < rowsCount; n++)
					{
					    model = new Model.Entity.remind_content();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["title"] != null && dt.Rows[n]["title"].ToString() != "")
						{
							model.title = dt.Rows[n]["title"].ToString();
						}
						if (dt.Rows[n]["content"] != null && dt.Rows[n]["content"].ToString() != "")
						{
							model.content = dt.Rows[n]["content"].ToString();
						}
						if (dt.Rows[n]["type"] != null && dt.Rows[n]["type"].ToString() != "")
						{
							model.type = dt.Rows[n]["type"].ToString();
						}
						if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
						{
							// The organ_id column is stored in the property spelled Organ_id.
							model.Organ_id = dt.Rows[n]["organ_id"].ToString();
						}
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#region  ExtensionMethod

		/// <summary>
		/// 根据任务名称删除记录
		/// </summary>
		/// <param name="title"></param>
		/// <returns></returns>
		public bool DeleteByTile(string title)
		{
			// The title goes to the DAL as given, and no cache keys are cleared here, so cached
			// models and lists of the removed rows are not dropped by this call.
			return dal.DeleteByTile(title);
		}
		#endregion  ExtensionMethod
	}
}
