/*
 * Business-layer wrapper for activity-arrangement records. Each public method forwards to the
 * data-access object that the factory creates. The write methods also clear named entries in the
 * shared DataCache, so lists, data sets and single models are not served stale. GetModel and
 * GetModelByCache read through DataCache, while GetList goes straight to the data layer.
 * GetModelList passes GetList's DataSet to DataTableToList, which maps the first table's rows to
 * models, and GetModelByActivity builds a filter on that same path. Exceptions in GetList and
 * GetModel are caught and returned as empty results rather than thrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;

namespace BLL.Entity
{
    /// <summary>
    /// activity_arranged
    /// </summary>
	public class activity_arranged
	{
        /// <summary>
        /// The readonly field is still null when the constructor body runs, so this check always
        /// passes and each instance gets its own data-access object from the factory.
        /// </summary>
        public activity_arranged()
		{
            if (dal==null)
                dal = DALFactory.DataAccess.CreateaActivity_arranged();
		}
        private readonly IDAL.Entity.Iactivity_arranged dal;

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
		public string Add(Model.Entity.activity_arranged model)
        {
            // The list and data-set keys are cleared, passed as one '|'-joined string, before the
            // insert runs. The string the data layer returns from Add is handed back unchanged.
            DataCache.RemoveKeysCache("activity_arrangedListBean|activity_arrangedDataSet");
            return dal.Add(model); 
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(Model.Entity.activity_arranged model)
		{
            // Cache keys are cleared only when the data layer reports success. On false, nothing
            // in the cache is touched.
            if (dal.Update(model))
            {
                // Clears the data-set key and this record's model key, for example
                // "activity_arrangedModel-42" for id "42", which is the key GetModel and
                // GetModelByCache use.
                DataCache.RemoveKeysCache("activity_arrangedDataSet|activity_arrangedModel-" + model.id);
                return true;
            }
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string id)
        {
            if (dal.Delete(id))
            {
                // A successful delete clears all three kinds of key: list, data set, and the
                // removed record's "activity_arrangedModel-<id>" entry.
                DataCache.RemoveKeysCache("activity_arrangedListBean|activity_arrangedDataSet|activity_arrangedModel-" + id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            if (dal.DeleteList(idlist))
            {
                // A batch of ids builds no per-record key, so only the list and data-set keys are
                // cleared here.
                DataCache.RemoveKeysCache("activity_arrangedListBean|activity_arrangedDataSet");
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.Entity.activity_arranged GetModel(string id)
		{
            Model.Entity.activity_arranged model = null;
            try
            {
                // dal.GetModel(id) is evaluated as an argument before GetModelCache runs, so the
                // data layer is queried on every call. The 'as' cast yields null if the returned
                // object is not an activity_arranged.
                model = DataCache.GetModelCache("activity_arrangedModel-" + id, id, dal.GetModel(id)) as Model.Entity.activity_arranged;
            }
            catch (Exception)
            {
                // Any exception from the data layer or the cache produces a new, empty model. A
                // non-null result therefore does not prove the record exists.
                model = new Model.Entity.activity_arranged();
            }
            return model;
		}

        /// <summary>
        /// 得到一个对象实体，缓存
        /// </summary>
        public Model.Entity.activity_arranged GetModelByCache(string id)
        {
            // Uses the same key format that Update and Delete clear, so their invalidation reaches
            // entries stored here.
            string CacheKey = "activity_arrangedModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            // On a cache miss the record is loaded from the data layer. A null result is not
            // stored, so an unknown id goes back to the data layer on each call.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // Expiry is the server time plus PubConstant.ModelCache minutes, with
                        // TimeSpan.Zero as the last argument. For example, a setting of 30 read at
                        // 10:00 gives 10:30.
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Returns null when the id is not found or when the lookup threw, because the empty
            // catch leaves objModel null.
            return (Model.Entity.activity_arranged)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
		public DataSet GetList(string strWhere)
        {
            DataSet s = null;
            try
            {
                s = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // On an exception the caller gets a DataSet with no tables, which DataTableToList
                // turns into an empty list.
                s = new DataSet();
            }
            return s;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.activity_arranged> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 从DataSet中获得数据实体数据列表
        /// </summary>
        public List<Model.Entity.activity_arranged> DataTableToList(DataSet ds)
        {
            List<Model.Entity.activity_arranged> modelList = new List<Model.Entity.activity_arranged>();
            // Only the first table is read. A DataSet with no tables or no rows yields an empty
            // list, never null.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.activity_arranged model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.activity_arranged();
                        // A database NULL arrives as DBNull, whose ToString is empty, so NULL or
                        // empty values leave the property at its default. A column missing from
                        // the table makes the indexer throw.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["activity_id"] != null && dt.Rows[n]["activity_id"].ToString() != "")
                        {
                            model.activity_id = dt.Rows[n]["activity_id"].ToString();
                        }
                        if (dt.Rows[n]["principal"] != null && dt.Rows[n]["principal"].ToString() != "")
                        {
                            model.principal = dt.Rows[n]["principal"].ToString();
                        }
                        if (dt.Rows[n]["department"] != null && dt.Rows[n]["department"].ToString() != "")
                        {
                            model.department = dt.Rows[n]["department"].ToString();
                        }
                        if (dt.Rows[n]["hire"] != null && dt.Rows[n]["hire"].ToString() != "")
                        {
                            // decimal.Parse follows the current culture's separators, and
                            // non-numeric text throws FormatException out of this method.
                            // total_charge below is parsed the same way.
                            model.hire = decimal.Parse(dt.Rows[n]["hire"].ToString());
                        }
                        if (dt.Rows[n]["linkman"] != null && dt.Rows[n]["linkman"].ToString() != "")
                        {
                            model.linkman = dt.Rows[n]["linkman"].ToString();
                        }
                        if (dt.Rows[n]["linkphone"] != null && dt.Rows[n]["linkphone"].ToString() != "")
                        {
                            model.linkphone = dt.Rows[n]["linkphone"].ToString();
                        }
                        if (dt.Rows[n]["drumbeating"] != null && dt.Rows[n]["drumbeating"].ToString() != "")
                        {
                            model.drumbeating = dt.Rows[n]["drumbeating"].ToString();
                        }
                        if (dt.Rows[n]["total_charge"] != null && dt.Rows[n]["total_charge"].ToString() != "")
                        {
                            model.total_charge = decimal.Parse(dt.Rows[n]["total_charge"].ToString());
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
            // Passes an empty filter to GetList, so it shares GetList's empty-DataSet fallback on
            // errors.
            return GetList("");
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
      /// <summary>
      /// 根据活动编号，获得安排信息表里面的相关信息
      /// </summary>
      /// <param name="activity_id"></param>
      /// <returns></returns>
        public Model.Entity.activity_arranged GetModelByActivity(string activity_id)
        {
            // Single quotes are doubled and null becomes "", so an activity_id of a'b produces the
            // filter activity_id = 'a''b'.
            List<Model.Entity.activity_arranged> activity_arrangedModel = GetModelList("activity_id = '" + (activity_id ?? "").Replace("'", "''") + "'");
            // Only the first matching row is returned, in whatever order the data layer supplies.
            // The result is null when nothing matches or GetList failed.
            if (activity_arrangedModel.Count > 0)
            {
                return activity_arrangedModel[0];
            }
            return null;
        }
        #endregion  ExtensionMethod
    } 
}
