/*
 * Wraps the per-organisation effective-date records, backed by a data access object that the field
 * initializer gets from DALFactory. Add, Update, Delete and DeleteList clear named
 * Common.DataCache keys, while GetModel and GetModelByCache read single records through the cache.
 * GetList feeds DataTableToList to build typed lists, parsing the date columns on the way.
 * GetEffectiveByOrgan builds a quoted condition from an organisation id and returns the first
 * record whose is_effective value is '1' or '2'.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TimerClass;
namespace BLL.Entity
{
    /// <summary>
    /// effective
    /// </summary>
    public class effective
    {
        /// <summary>
        /// The field initializer creates this when the object is constructed, so the constructor
        /// has nothing to set up.
        /// </summary>
        private readonly IDAL.Entity.Ieffective dal = DALFactory.DataAccess.CreateEffective();
        public effective()
        { }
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
        public void Add(Model.Entity.effective model)
        {
            // The keys are cleared before the insert runs. Add returns nothing, so any exception
            // from dal.Add is the only failure signal the caller gets.
            Common.DataCache.RemoveKeysCache("effectiveListBean|effectiveDataSet");
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.effective model)
        {

            if (dal.Update(model))
            {
                // This runs only when the data layer reports success and clears the DataSet key
                // and the per-record key; for example, id 12 gives effectiveModel-12.
                Common.DataCache.RemoveKeysCache("effectiveDataSet|effectiveModel-" + model.id);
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
                // After a successful delete, the list, DataSet and per-record keys for this id are
                // cleared.
                Common.DataCache.RemoveKeysCache("effectiveListBean|effectiveDataSet|effectiveModel-" + id);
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
            if (dal.DeleteList(idlist))
            {
                Common.DataCache.RemoveKeysCache("effectiveListBean|effectiveDataSet");
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 根据机构id删除生效表数据
        /// </summary>
        public bool DeleteByOrgan(string organId)
        {
            // The data layer's result is returned directly, and this method clears no cache keys.
            return dal.DeleteByOrgan(organId);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.effective GetModel(string id)
        {
            Model.Entity.effective _effective = null;
            try
            {
                // dal.GetModel(id) is evaluated before GetModelCache is entered, since it is an
                // argument. Any exception from either call yields a new, empty model instead of
                // propagating.
                _effective = Common.DataCache.GetModelCache("effectiveModel-" + id, id, dal.GetModel(id)) as Model.Entity.effective;
            }
            catch (Exception)
            {
                _effective = new Model.Entity.effective();
            }
            return _effective;
        }


        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.effective GetModelByCache(string id)
        {
            string CacheKey = "effectiveModel-" + id;
            object objModel = Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    // On a cache miss the record is loaded from the data layer. Only non-null
                    // results are stored, so a missing id is queried again on the next call.
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // The expiry argument is the server time plus
                        // Common.PubConstant.ModelCache minutes.
                        Common.DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // A missing record or a swallowed exception leaves objModel null, so the method
            // returns null.
            return (Model.Entity.effective)objModel;
        }



        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet _ds = null;
            try
            {
                _ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // Any query exception becomes a DataSet with no tables, which DataTableToList maps
                // to an empty list.
                _ds = new DataSet { };
            }
            return _ds;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.effective> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        public List<Model.Entity.effective> DataTableToList(DataSet ds)
        {
            List<Model.Entity.effective> modelList = new List<Model.Entity.effective>();
            // Only the first table is read, and no tables or no rows give an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.effective _effective;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        _effective = new Model.Entity.effective();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            _effective.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            _effective.organ_id = dt.Rows[n]["organ_id"].ToString();
                        }
                        if (dt.Rows[n]["begindate"] != null && dt.Rows[n]["begindate"].ToString() != "")
                        {
                            // DateTime.Parse reads the column's string form using the current
                            // culture. Text it cannot parse throws a FormatException, which
                            // neither this method nor GetModelList catches.
                            _effective.begindate = DateTime.Parse(dt.Rows[n]["begindate"].ToString());
                        }
                        if (dt.Rows[n]["enddate"] != null && dt.Rows[n]["enddate"].ToString() != "")
                        {
                            _effective.enddate = DateTime.Parse(dt.Rows[n]["enddate"].ToString());
                        }
                        // is_effective is kept as a string; GetEffectiveByOrgan filters it on the
                        // values '1' and '2'.
                        if (dt.Rows[n]["is_effective"] != null && dt.Rows[n]["is_effective"].ToString() != "")
                        {
                            _effective.is_effective = dt.Rows[n]["is_effective"].ToString();
                        }
                        if (dt.Rows[n]["createuser"] != null && dt.Rows[n]["createuser"].ToString() != "")
                        {
                            _effective.createuser = dt.Rows[n]["createuser"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            _effective.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        modelList.Add(_effective);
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
            // This passes an empty condition to GetList, leaving the row selection to the data
            // layer.
            return GetList("");
        }
        #endregion  BasicMethod

        #region 机构生效日期

        /// <summary>
        ///机构生效日期
        /// </summary>
        /// <param name="organ_id">机构id</param>
        public Model.Entity.effective GetEffectiveByOrgan(string organ_id)
        {
            Model.Entity.effective effectiveModel = null;
            // A null or empty organ_id skips the query, and the method returns null.
            if (!string.IsNullOrEmpty(organ_id))
            {
                //获取没有失效的生效日期
                List<Model.Entity.effective> lst = GetModelList(" organ_id = '" + organ_id.Replace("'", "''") + "' and is_effective in ('1','2') ");
                if (lst != null && lst.Count > 0)
                {
                    // The first row in the data layer's result order is returned; no ordering is
                    // applied here, so when several rows qualify, that order decides which one
                    // comes back.
                    effectiveModel = lst[0];
                }
            }
            return effectiveModel;
        }
        #endregion

    } 
}
