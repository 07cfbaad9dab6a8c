/*
 * Business logic for classroom records. Writes go to the Iclassroom DAL and clear named DataCache
 * entries. Single reads go through the cache under "classroomModel-"+id, and list reads map the
 * first table of a DataSet into classroom models, with any DAL failure in GetList becoming an
 * empty result.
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
	/// classroom
	/// </summary>
	public class classroom
	{
		private readonly Iclassroom dal;
		public classroom()
		{
			// The readonly field is always null at this point, so every classroom instance gets
			// its own DAL from DataAccess.
			if( dal == null )
			{
				dal = DataAccess.CreateClassroom();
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
		public bool Add(Model.Entity.classroom model)
		{   
			// Clears the list and DataSet entries before inserting, even if the insert then fails;
			// the DAL's bool is returned unchanged.
			DataCache.RemoveKeysCache("classroomListBean|classroomDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.classroom model)
		{
			if(dal.Update(model))
			{
				// After a successful update only the DataSet entry and this id's model entry are
				// cleared, not the ListBean entry.
				DataCache.RemoveKeysCache("classroomDataSet|classroomModel-"+model.id);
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
				// A successful delete clears the list, DataSet and per-id model keys together.
				DataCache.RemoveKeysCache("classroomListBean|classroomDataSet|classroomModel-"+id);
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
				DataCache.RemoveKeysCache("classroomListBean|classroomDataSet");
				return true;
			}
            return false;
		}
		
		/// <summary>
		/// 得到一个对象实体(缓存)
		/// </summary>
		public Model.Entity.classroom GetModel(string id)
		{
			
			Model.Entity.classroom model = null;
			try
			{
				// dal.GetModel(id) runs before GetModelCache because it is an argument, so the
				// database is read on every call. Any exception gives a new empty classroom
				// instead of null.
				model = DataCache.GetModelCache("classroomModel-"+id , id , dal.GetModel(id)) as Model.Entity.classroom ;
			}
			catch(Exception )
			{
				model = new Model.Entity.classroom();
			}
			return model;
			
        }
        
        /// <summary>
        /// 得到一个对象实体(缓存)
        /// </summary>
        public Model.Entity.classroom GetModelByCache(string id)
        {
            
            string CacheKey = "classroomModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // Nulls are not cached, and a swallowed exception leaves objModel null, so
                    // this method can return null while GetModel cannot.
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (Model.Entity.classroom)objModel;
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
				// Query errors become an empty DataSet, which maps to an empty list.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.classroom> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.classroom> DataTableToList(DataSet ds)
		{
		    List<Model.Entity.classroom> modelList = new List<Model.Entity.classroom>();
			if(ds.Tables.Count>0)
			{
			    DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
				    Model.Entity.classroom model;
					for (int n = 0; n < rowsCount; n++)
					{
					    model = new Model.Entity.classroom();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
						{
							model.name = dt.Rows[n]["name"].ToString();
						}
						if (dt.Rows[n]["area"] != null && dt.Rows[n]["area"].ToString() != "")
						{
							// double.Parse follows the current culture, so a value like 12.5 reads
							// as intended only where that culture uses a dot for decimals. A
							// non-numeric area throws and stops the mapping.
							model.area =double.Parse(dt.Rows[n]["area"].ToString());
						}
						if (dt.Rows[n]["disposal"] != null && dt.Rows[n]["disposal"].ToString() != "")
						{
							model.disposal = dt.Rows[n]["disposal"].ToString();
						}
						if (dt.Rows[n]["feature"] != null && dt.Rows[n]["feature"].ToString() != "")
						{
							model.feature = dt.Rows[n]["feature"].ToString();
						}
						// NULL or empty columns keep the model's defaults, because DBNull prints
						// as an empty string.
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
    }
}
