/*
 * Business layer for customer visit-log records: it forwards writes and reads to an
 * Icustom_visit_log object from DataAccess, clears named cache keys after writes, and maps the
 * first DataTable of a query to entities. There are two single-record reads: GetModel calls the
 * data layer every time and routes the result through DataCache.GetModelCache, while
 * GetModelByCache checks the cache first and loads only on a miss. List reads go through GetList,
 * which turns data-layer exceptions into an empty DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DALFactory;
using IDAL.Entity;
using Model.Entity;
namespace BLL.Entity
{
	/// <summary>
	/// custom_visit_log
	/// </summary>
	public class custom_visit_log
	{
        #region 构造
        private readonly Icustom_visit_log dal;
        /// <summary>
        /// The field is still null when the constructor starts, so the factory is always asked for
        /// the data-access object.
        /// </summary>
        public custom_visit_log()
		{
            if (dal == null)
            {
                dal = DataAccess.CreateCustom_visit_log();
            }
        }
        #endregion  BasicMethod
        #region  BasicMethod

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
		public void Add(Model.Entity.custom_visit_log model)
		{
			// Cache keys are cleared before the insert, so they are dropped even if dal.Add then
			// throws.
			Common.DataCache.RemoveKeysCache("custom_visit_logListBean|custom_visit_logListBean");
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.custom_visit_log model)
		{
			if (dal.Update(model)) {
                Common.DataCache.RemoveKeysCache("custom_visit_logListBean|" + "custom_visit_logModel-" + model.id);
				return true;
			}
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
            if (dal.Delete(id)) {
                // Besides the list key, removes the 'custom_visit_logModel-<id>' entry that both
                // GetModel variants use.
                Common.DataCache.RemoveKeysCache("custom_visit_logListBean|custom_visit_logListBean|custom_visit_logModel-" + id);
				return true;
			}
            return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
            if (dal.DeleteList(idlist)) {
                Common.DataCache.RemoveKeysCache("custom_visit_logListBean|custom_visit_logListBean");
				return true;
			}
            return false;
		}
        /// <summary>
        /// 根据客户ID 删除客户回访日志
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByCustom(string id)
        {
            // Removes every log of one customer through the data layer; no cache keys are cleared
            // here.
            return dal.DeleteByCustom(id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.custom_visit_log GetModel(string id)
		{
            Model.Entity.custom_visit_log model = null;
            try
            {
                // dal.GetModel(id) is evaluated as an argument before GetModelCache runs, so the
                // data layer is queried on every call even when the key is already cached.
                model = Common.DataCache.GetModelCache("custom_visit_logModel-" + id, id, dal.GetModel(id)) as Model.Entity.custom_visit_log;
            }
            catch (Exception)
            {
                // On failure an empty new instance is returned instead of null, unlike
                // GetModelByCache.
                model=new Model.Entity.custom_visit_log(); 
            }
			return model;
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Model.Entity.custom_visit_log GetModelByCache(string id)
		{
			
			string CacheKey = "custom_visit_logModel-" + id;
			object objModel = Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// Loads only on a cache miss; null results are not stored, and exceptions are
					// swallowed, so a failed load returns null.
					objModel = dal.GetModel(id);
					if (objModel != null)
					{
						int ModelCache = Common.PubConstant.ModelCache;
						Common.DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (Model.Entity.custom_visit_log)objModel;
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
            catch (Exception)
            {
                ds = new DataSet();                
            }
            return ds;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.custom_visit_log> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.custom_visit_log> DataTableToList(DataSet ds)
		{
			List<Model.Entity.custom_visit_log> modelList = new List<Model.Entity.custom_visit_log>();
			if(ds.Tables.Count>0)
			{
			DataTable dt=ds.Tables[0]; 
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Entity.custom_visit_log model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Entity.custom_visit_log();
                // Copies only non-empty columns; visittime uses an unguarded DateTime.Parse, so
                // unparsable text throws out of the conversion.
                if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
				{
					model.id=dt.Rows[n]["id"].ToString();
				}
				if(dt.Rows[n]["custom_id"]!=null && dt.Rows[n]["custom_id"].ToString()!="")
				{
					model.custom_id=dt.Rows[n]["custom_id"].ToString();
				}
				if(dt.Rows[n]["visittime"]!=null && dt.Rows[n]["visittime"].ToString()!="")
				{
					model.visittime=DateTime.Parse(dt.Rows[n]["visittime"].ToString());
				}
				if(dt.Rows[n]["intent"]!=null && dt.Rows[n]["intent"].ToString()!="")
				{
					model.intent=dt.Rows[n]["intent"].ToString();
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
        /// <summary>
        /// 根据客户ID获取客户回访日志列表
        /// </summary>
        /// <param name="custom_id"></param>
        /// <returns></returns>
        public List<Model.Entity.custom_visit_log> getVisitByCustom(string custom_id)
        {
            // Builds a custom_id condition with single quotes doubled; a null id becomes an empty
            // quoted value.
            return GetModelList(" custom_id ='" + (custom_id ?? "").Replace("'", "''") + "'");

        }
		#endregion  BasicMethod
    }
}
