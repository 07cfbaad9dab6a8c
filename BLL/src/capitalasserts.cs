/*
 * Business-layer wrapper for capital-asset records. Each method delegates to a factory-made
 * data-access object, and the write methods clear DataCache keys built from the "capitalasserts"
 * prefix. Single records are read through DataCache in GetModel or GetModelByCache. Lists flow
 * from GetList into DataTableToList, which parses each column of the first table into a typed
 * model, including a double price and a DateTime purchase date. GetList and GetModel turn
 * exceptions into empty objects rather than throwing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;

namespace BLL.Entity
{
    /// <summary>
    /// capitalasserts
    /// </summary>
	public class capitalasserts
	{
        public capitalasserts()
		{
            // Unlike the other classes here, the field is assigned without a null check, so each
            // instance gets its own data-access object.
            dal = DALFactory.DataAccess.CreateCapitalasserts();
		}
        private readonly IDAL.Entity.Icapitalasserts dal;

        #region  BasicMethod

        public int GetMaxId()
        {
            // Returns the data layer's value directly. Nothing in this class uses it to build ids.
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
		public bool Add(Model.Entity.capitalasserts model)
        {
            // The list and data-set keys are cleared before the insert even runs, so they are
            // cleared even if dal.Add then returns false.
            DataCache.RemoveKeysCache("capitalassertsListBean|capitalassertsDataSet");
            return dal.Add(model);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(Model.Entity.capitalasserts model)
		{
            if (dal.Update(model))
            {
                // After a successful update, clears the data-set key and
                // "capitalassertsModel-<id>", for example "capitalassertsModel-15".
                DataCache.RemoveKeysCache("capitalassertsDataSet|capitalassertsModel-" + model.id);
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
                // On success, all three kinds of key are cleared for the deleted id. On failure
                // the cache is left alone.
                DataCache.RemoveKeysCache("capitalassertsListBean|capitalassertsDataSet|capitalassertsModel-" + id);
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
                // Only list and data-set keys are cleared for a batch delete, since no per-record
                // key is built from idlist.
                DataCache.RemoveKeysCache("capitalassertsListBean|capitalassertsDataSet");
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.Entity.capitalasserts GetModel(string id)
		{
            Model.Entity.capitalasserts model = null;
            try
            {
                // dal.GetModel(id) runs before GetModelCache because it is an argument. The 'as'
                // cast gives null if the returned object is not a capitalasserts.
                model = DataCache.GetModelCache("capitalassertsModel-" + id, id, dal.GetModel(id)) as Model.Entity.capitalasserts;
            }
            catch (Exception)
            {
                // Any exception yields a new, empty model instead of null.
                model = new Model.Entity.capitalasserts();
            }
            return model;

		}

        /// <summary>
        /// 得到一个对象实体，缓存
        /// </summary>
        public Model.Entity.capitalasserts GetModelByCache(string id)
        {
            string CacheKey = "capitalassertsModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            // A miss queries the data layer, and only non-null results are stored.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // Expires PubConstant.ModelCache minutes after the server's current time,
                        // for example 60 minutes from 09:30 gives 10:30. TimeSpan.Zero is the last
                        // argument.
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Null when the record is not found or the lookup threw, because the empty catch
            // leaves objModel unset.
            return (Model.Entity.capitalasserts)objModel;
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
                // Exceptions produce a DataSet with no tables, so GetModelList then returns an
                // empty list.
                s = new DataSet();
            }
            return s;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.capitalasserts> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 从DataSet中获得数据实体数据列表
        /// </summary>
        public List<Model.Entity.capitalasserts> DataTableToList(DataSet ds)
        {
            List<Model.Entity.capitalasserts> modelList = new List<Model.Entity.capitalasserts>();
            // Only the first table is mapped, and empty input gives an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.capitalasserts model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.capitalasserts();
                        // NULL columns come back as DBNull, whose ToString is empty, so they are
                        // skipped. A column absent from the table throws from the indexer.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["type"] != null && dt.Rows[n]["type"].ToString() != "")
                        {
                            model.type = dt.Rows[n]["type"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["price"] != null && dt.Rows[n]["price"].ToString() != "")
                        {
                            // double.Parse and the DateTime.Parse below both use the current
                            // culture. Text that does not fit that culture's number or date format
                            // throws FormatException.
                            model.price = double.Parse(dt.Rows[n]["price"].ToString());
                        }
                        if (dt.Rows[n]["number"] != null && dt.Rows[n]["number"].ToString() != "")
                        {
                            // The number column must hold whole-number text, for example "3". Text
                            // such as "3.0" throws.
                            model.number = int.Parse(dt.Rows[n]["number"].ToString());
                        }
                        if (dt.Rows[n]["address"] != null && dt.Rows[n]["address"].ToString() != "")
                        {
                            model.address = dt.Rows[n]["address"].ToString();
                        }
                        if (dt.Rows[n]["buydate"] != null && dt.Rows[n]["buydate"].ToString() != "")
                        {
                            model.buydate = DateTime.Parse(dt.Rows[n]["buydate"].ToString());
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[n]["remark"].ToString();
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
            // Delegates to GetList with an empty filter, so errors give an empty DataSet here too.
            return GetList("");
        }
        #endregion  BasicMethod
    } 
}
