/*
 * Business-layer wrapper for per-activity situation records, such as planned, actual and effective
 * counts plus cause, result and summary text. Calls go to a factory-made data-access object, and
 * inserts, updates and deletes clear DataCache keys built from the "activity_circs" prefix. Single
 * records come through DataCache in GetModel and GetModelByCache. Lists come from GetList, whose
 * DataSet DataTableToList maps into models. GetModelByActivity filters that list path by activity
 * id and keeps the first row. GetList and GetModel catch exceptions and return empty objects
 * instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;

namespace BLL.Entity
{
    /// <summary>
    /// activity_circs
    /// </summary>
	public class activity_circs
	{
        /// <summary>
        /// The readonly field is always null when the constructor body starts, so the factory is
        /// called for every new instance.
        /// </summary>
        public activity_circs()
		{
            if(dal==null)
                dal = DALFactory.DataAccess.CreateaActivity_circs();
		}
        private readonly IDAL.Entity.Iactivity_circs dal;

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
		public string Add(Model.Entity.activity_circs model)
        {
            // Clears the list and data-set keys as one '|'-separated argument before the insert.
            // The id string from dal.Add is returned unchanged.
            DataCache.RemoveKeysCache("activity_circsListBean|activity_circsDataSet");
            return dal.Add(model);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(Model.Entity.activity_circs model)
		{
            if (dal.Update(model))
            {
                // Runs only after a successful update. It clears the data-set key and
                // "activity_circsModel-<id>", for example "activity_circsModel-7" for id "7".
                DataCache.RemoveKeysCache("activity_circsDataSet|activity_circsModel-" + model.id);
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
                // Clears the list, data-set and per-record keys for the deleted id. A false from
                // the data layer leaves the cache as it was.
                DataCache.RemoveKeysCache("activity_circsListBean|activity_circsDataSet|activity_circsModel-" + id);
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
                // No per-record key is built for a batch, so only the list and data-set keys are
                // cleared.
                DataCache.RemoveKeysCache("activity_circsListBean|activity_circsDataSet");
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.Entity.activity_circs GetModel(string id)
		{
            Model.Entity.activity_circs model = null;
            try
            {
                // The data-layer lookup runs as an argument before GetModelCache is called, so the
                // database is hit each time. A result of another type becomes null through the
                // 'as' cast.
                model = DataCache.GetModelCache("activity_circsModel-" + id, id, dal.GetModel(id)) as Model.Entity.activity_circs;
            }
            catch (Exception)
            {
                // Failures become an empty model, not null. Callers cannot tell a failed lookup
                // from a record with default fields.
                model = new Model.Entity.activity_circs();
            }
            return model;
		}

        /// <summary>
        /// 根据活动编号，得到一个对象实体
        /// </summary>
        public Model.Entity.activity_circs GetModelByActivity(string activity_id)
        {
            // Doubling single quotes keeps the value inside the quoted literal: for example, an
            // activity_id of x'1 gives activity_id = 'x''1'. A null id is searched as ''.
            List<Model.Entity.activity_circs> activity_circsModel = GetModelList("activity_id = '" + (activity_id ?? "").Replace("'", "''") + "'");
            if (activity_circsModel.Count > 0)
            {
                // When several rows share the activity id, only the first one the data layer
                // returns is used.
                return activity_circsModel[0];
            }
            return null;
        }

        /// <summary>
        /// 得到一个对象实体，缓存
        /// </summary>
        public Model.Entity.activity_circs GetModelByCache(string id)
        {
            string CacheKey = "activity_circsModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            // A miss loads the record from the data layer. Only non-null results are cached, so a
            // missing id is looked up again each time.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // The entry expires PubConstant.ModelCache minutes after the current
                        // server time, for example 10:00 plus 20 gives 10:20. TimeSpan.Zero is
                        // passed as the final argument.
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Returns null when the record is absent or the data layer threw, since the empty
            // catch does not assign objModel.
            return (Model.Entity.activity_circs)objModel;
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
                // An exception becomes a DataSet with no tables, which maps to an empty list
                // further down.
                s = new DataSet();
            }
            return s;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.activity_circs> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 从DataSet中获得数据实体数据列表
        /// </summary>
        public List<Model.Entity.activity_circs> DataTableToList(DataSet ds)
        {
            List<Model.Entity.activity_circs> modelList = new List<Model.Entity.activity_circs>();
            // Reads the first table only. Empty input of any kind gives an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.activity_circs model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.activity_circs();
                        // DBNull renders as an empty string, so NULL columns are skipped and the
                        // property keeps its default. A missing column makes the row indexer
                        // throw.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["activity_id"] != null && dt.Rows[n]["activity_id"].ToString() != "")
                        {
                            model.activity_id = dt.Rows[n]["activity_id"].ToString();
                        }
                        if (dt.Rows[n]["precast_number"] != null && dt.Rows[n]["precast_number"].ToString() != "")
                        {
                            // int.Parse accepts whole-number text only: "12" parses, while "12.0"
                            // or "" would throw FormatException. The same applies to fact_number
                            // and availability_number.
                            model.precast_number = int.Parse(dt.Rows[n]["precast_number"].ToString());
                        }
                        if (dt.Rows[n]["fact_number"] != null && dt.Rows[n]["fact_number"].ToString() != "")
                        {
                            model.fact_number = int.Parse(dt.Rows[n]["fact_number"].ToString());
                        }
                        if (dt.Rows[n]["availability_number"] != null && dt.Rows[n]["availability_number"].ToString() != "")
                        {
                            model.availability_number = int.Parse(dt.Rows[n]["availability_number"].ToString());
                        }
                        if (dt.Rows[n]["cause"] != null && dt.Rows[n]["cause"].ToString() != "")
                        {
                            model.cause = dt.Rows[n]["cause"].ToString();
                        }
                        if (dt.Rows[n]["result"] != null && dt.Rows[n]["result"].ToString() != "")
                        {
                            model.result = dt.Rows[n]["result"].ToString();
                        }
                        if (dt.Rows[n]["deficiency"] != null && dt.Rows[n]["deficiency"].ToString() != "")
                        {
                            model.deficiency = dt.Rows[n]["deficiency"].ToString();
                        }
                        if (dt.Rows[n]["summarize"] != null && dt.Rows[n]["summarize"].ToString() != "")
                        {
                            model.summarize = dt.Rows[n]["summarize"].ToString();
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
            // An empty filter is passed to GetList, which also supplies the empty-DataSet
            // fallback.
            return GetList("");
        }
        #endregion  BasicMethod
    } 
}
