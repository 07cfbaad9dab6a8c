/*
 * Business layer for performance records that split money per customer: writes delegate to the
 * factory-created data-access object and, on success, evict pipe-separated cache keys
 * (performanceListBean, performanceDataSet and performanceModel-<id>). Reads go through the cache
 * or query the store with a WHERE text whose rows DataTableToList maps to models.
 * GetPerformancesByCustom feeds DeletePerformanceByCustom, which must read rows before deleting
 * them to know which record keys to evict, and SavePerformances inserts a batch through Add.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DALFactory;
using IDAL.Entity;
using Model.Entity;
using TimerClass;
using Common;

namespace BLL.Entity
{
	/// <summary>
	/// performance
	/// </summary>
	public class performance
	{
		private readonly Iperformance dal=DataAccess.CreatePerformance();
        private readonly custom custom_bll;
		public performance()
		{
            if (custom_bll == null)
            {
                this.custom_bll = new custom();
            }
		}
		
        /// <summary>
        /// 获得数据列表最大ID
        /// </summary>
        public int GetMaxId()
        {
        	return dal.GetMaxId();
        }
		
		/// <summary>
		/// 是否存在一个Model
		/// </summary>		
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// 新增一个数据对象
		/// </summary>		
		public void Add(Model.Entity.performance model)
		{
			// A fresh "N"-format GUID replaces any id the caller set; the store's result is
			// dropped, so this method returns no success flag.
			model.id=Guid.NewGuid().ToString("N");
            //清除perfromance列表，总和缓存
			DataCache.RemoveKeysCache("performanceListBean|performanceDataSet");
			dal.Add(model);
		}
		
		/// <summary>
		/// 更新一个Model对象
		/// </summary>
		public bool Update(Model.Entity.performance model)
		{
			if (dal.Update(model))
			{
                // Only the dataset entry and this record's model entry are evicted, and only after
                // a successful update.
                DataCache.RemoveKeysCache("performanceDataSet|performanceModel-" + model.id);
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 删除指定Model对象
		/// </summary>
		public bool Delete(string id)
		{
			if (dal.Delete(id))
			{
                DataCache.RemoveKeysCache("performanceListBean|performanceDataSet|performanceModel-" + id);
			    return true;
			}
			return false;
		}
		
		/// <summary>
		/// 批量删除 performance列表、performance缓存、performance列表缓存
		/// </summary>
		public bool DeleteList(string idlist )
		{
			if (dal.DeleteList(idlist))
			{
                DataCache.RemoveKeysCache("performanceListBean|performanceDataSet");
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 得到一个performance数据库model对象
		/// </summary>
		public Model.Entity.performance GetModel(string id)
		{
			Model.Entity.performance model=null;
			try
			{
                // The record is fetched before the cache call; any exception yields an empty
                // performance object rather than null.
                model = DataCache.GetModelCache("performanceModel-" + id, id, dal.GetModel(id)) as Model.Entity.performance;
			}
			catch(Exception)
			{
				model =new Model.Entity.performance();    
			}
			return model;
		}
		
		/// <summary>
		/// 带缓存的得到performance model对象
		/// </summary>
		public Model.Entity.performance GetModelByCache(string id)
		{
			string CacheKey = "performanceModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
			// On a miss the loaded record is cached until server time plus PubConstant.ModelCache
			// minutes; null results are not cached, and swallowed exceptions make the method
			// return null.
			if (objModel == null)
			{
                try
                {
                    objModel = dal.GetModel(id);
					if (objModel != null)
					{
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
			return (Model.Entity.performance)objModel;
		}
        
		/// <summary>
		/// 获得performance列表.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			DataSet ds=null;
            try
            {
                ds=dal.GetList(strWhere);
			}
			catch(Exception)
			{
				ds=new DataSet();        
			}
			return ds;		
		}
		/// <summary>
        /// 获得performance列表
		/// </summary>
		public List<Model.Entity.performance> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
        /// 转换List
		/// </summary>
		public List<Model.Entity.performance> DataTableToList(DataSet ds)
		{
			List<Model.Entity.performance> modelList=new List<Model.Entity.performance>();
			// Only the first table is read; a column whose text is empty, database null included,
			// leaves the property at its default.
			if(ds.Tables.Count>0)
			{
				DataTable dt=ds.Tables[0];
				int rowsCount=dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.performance model;
					for(int n=0;n<rowsCount;n++)
					{
						model=new Model.Entity.performance();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["custom_id"] != null && dt.Rows[n]["custom_id"].ToString() != "")
                        {
                            model.custom_id = dt.Rows[n]["custom_id"].ToString();
                        }
                        if (dt.Rows[n]["allot_teacher"] != null && dt.Rows[n]["allot_teacher"].ToString() != "")
                        {
                            model.allot_teacher = dt.Rows[n]["allot_teacher"].ToString();
                        }
                        if (dt.Rows[n]["allot_money"] != null && dt.Rows[n]["allot_money"].ToString() != "")
                        {
                            // allot_money is parsed as double here, while GetLeavingsMoneyByBaby
                            // reads totals as decimal.
                            model.allot_money = double.Parse(dt.Rows[n]["allot_money"].ToString());
                        }
                        if (dt.Rows[n]["allot_user"] != null && dt.Rows[n]["allot_user"].ToString() != "")
                        {
                            model.allot_user = dt.Rows[n]["allot_user"].ToString();
                        }
                        if (dt.Rows[n]["auditing_tag"] != null && dt.Rows[n]["auditing_tag"].ToString() != "")
                        {
                            // "1" or any casing of "true" sets the flag; every other non-empty
                            // value, such as "0", clears it.
                            if ((dt.Rows[n]["auditing_tag"].ToString() == "1") || (dt.Rows[n]["auditing_tag"].ToString().ToLower() == "true"))
                            {
                                model.auditing_tag = true;
                            }
                            else
                            {
                                model.auditing_tag = false;
                            }
                        }
                        if (dt.Rows[n]["auditing_man"] != null && dt.Rows[n]["auditing_man"].ToString() != "")
                        {
                            model.auditing_man = dt.Rows[n]["auditing_man"].ToString();
                        }
                        if (dt.Rows[n]["allot_time"] != null && dt.Rows[n]["allot_time"].ToString() != "")
                        {
                            model.allot_time = DateTime.Parse(dt.Rows[n]["allot_time"].ToString());
                        }

						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
        /// 获得performance全部列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

        /// <summary>
        /// 根据客户ID获得人员分成列表
        /// </summary> 
        public List<Model.Entity.performance> GetPerformancesByCustom(string custom_id)
        {
           // Quotes are doubled before the id enters the filter; a null id concatenates as empty
           // text, giving custom_id = ''.
           return GetModelList(" custom_id = '" + (custom_id == null ? null : custom_id.Replace("'", "''")) + "'");
        }

        /// <summary>
        /// Subtracts the allotted total in the first row's money column from totalMoney: 1000 with
        /// 300 allotted returns 700. An empty or null money column returns the full total; an
        /// allotment above the total, no rows, an empty baby id or a non-positive total give 0.
        /// </summary>
        public decimal GetLeavingsMoneyByBaby(string baby_id, decimal totalMoney)
        {
            decimal leaveMoney = 0;
            if (baby_id != null && baby_id.Length > 0 && totalMoney > 0)
            {
                DataTable dt = dal.GetAllotMoneyTotal(baby_id).Tables[0];
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0]["money"] != null && dt.Rows[0]["money"].ToString() != "")
                    {
                        decimal allotMoney = decimal.Parse(dt.Rows[0]["money"].ToString());
                        if (totalMoney >= allotMoney)
                        {
                            leaveMoney = totalMoney - allotMoney;
                        }
                    }
                    else
                    {
                        leaveMoney = totalMoney;
                    }
                }
            }
            return leaveMoney;
        }
        public bool DeletePerformanceByCustom(string custom_id)
        {
            // Rows are read before the delete because their ids are needed for the model cache
            // keys and are gone afterwards.
            List<Model.Entity.performance> deleted = GetPerformancesByCustom(custom_id);
            if (dal.DeletePerformanceByCustom(custom_id))
            {
                string keys = "performanceListBean|performanceDataSet";
                foreach (Model.Entity.performance item in deleted)
                {
                    // Two deleted rows a and b give
                    // "performanceListBean|performanceDataSet|performanceModel-a|performanceModel-b",
                    // evicted in one call.
                    keys += "|performanceModel-" + item.id;
                }
                DataCache.RemoveKeysCache(keys);
                return true;
            }
            return false;
        }
        public void  SavePerformances(List<Model.Entity.performance>performances)
        {
            
            // Each item goes through Add, getting a new id and clearing the list caches once per
            // item; an exception partway leaves earlier items already passed to the store, and an
            // empty list does nothing.
            foreach (Model.Entity.performance performance in performances)
            {
                this.Add(performance);
            }

        }
	}
}
