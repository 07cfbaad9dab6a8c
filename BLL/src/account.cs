/*
 * Business-layer wrapper over the account data-access object for a child's ledger entries. It
 * forwards create, update and delete calls to the DAL from DataAccess and passes DataCache key
 * strings after writes. Reads come back as DataSets and are mapped into account entities or
 * AccountBean lists. The query helpers build SQL where clauses for one child or a date range and
 * sum cashNumber over the matching rows. List reads go through GetList, which turns DAL exceptions
 * into an empty DataSet so callers get an empty list instead of an error, while GetBeanList calls
 * the DAL directly.
 */
namespace BLL.Entity
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using TimerClass;
	using Model.Bean;
	using Model.Entity;
	using IDAL.Entity;
	using Common;
	using DALFactory;

	/// <summary>
	/// 儿童账目
	/// </summary>
	public class account
	{
		/// <summary>
		/// DAL for account rows; every read and write in this class goes through it.
		/// </summary>
		private readonly IDAL.Entity.Iaccount dal = null;
		/// <summary>
		/// Used only by DataTableToBeanList to resolve each row's baby_id to a name.
		/// </summary>
		private readonly IDAL.Entity.Ibaby baby_dal = null;
		private readonly IDAL.Entity.Idict_code_item item_dal = null;
		/// <summary>
		/// The readonly fields start as null, so each check is true and each DataAccess factory
		/// method runs once per instance.
		/// </summary>
		public account()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateAccount();
			}
			if (baby_dal == null)
			{
				baby_dal = DataAccess.CreateBaby();
			}
			if(item_dal == null)
			{
				item_dal = DataAccess.CreateDict_code_item();
			}
		}
		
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
		public bool Add(Model.Entity.account model)
		{
			// Cache keys are passed as one pipe-separated string; the list and DataSet keys are
			// handed over before the insert runs, whether or not it then succeeds.
			DataCache.RemoveKeysCache("accountListBean|accountDataSet");
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.account model)
		{
			// Keys are passed only after the DAL reports success; the record key is built from
			// model.id, e.g. id "7" gives "accountModel-7", the same key GetModel and
			// GetModelByCache use.
			if (dal.Update(model))
			{
				DataCache.RemoveKeysCache("accountDataSet|accountModel-" + model.id);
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
				// Unlike Update, the list-bean key is included here as well as the record key for
				// this id.
				DataCache.RemoveKeysCache("accountListBean|accountDataSet|accountModel-" + id);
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
				// Only the list and DataSet keys are passed; no per-record keys are built for the
				// ids in idlist.
				DataCache.RemoveKeysCache("accountListBean|accountDataSet");
				return true;
			}
			return false;
		}

        /// <summary>
        /// 根据Id得到一个对象实体
        /// </summary>
        public Model.Entity.account GetModel(string id)
        {
            Model.Entity.account model = null;
            try
            { 
                // The DAL lookup is an argument, so it runs before GetModelCache on every call;
                // any exception yields a new empty account, and a result that is not an account
                // becomes null through the as cast.
                model = DataCache.GetModelCache("accountModel-" + id, id, dal.GetModel(id)) as Model.Entity.account;
            }
            catch (Exception)
            {
                model = new Model.Entity.account();
            }

            return model;
        }
		/// <summary>
		/// 带缓存加载
		/// </summary>
		public Model.Entity.account GetModelByCache(string id)
		{
			// Same key format as Update and Delete, so those writes refer to what this method
			// stores.
			string key = "accountModel-" + id;
            object obj = DataCache.GetCache(key);
             if (obj == null)
            {
                try
                {
                    // On a cache miss a non-null DAL result is stored until server time plus
                    // PubConstant.ModelCache minutes; any exception is swallowed, leaving obj
                    // null, so null is returned both on failure and when no record exists.
                    obj = dal.GetModel(id);
                    if (obj != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(key, obj, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
			return (Model.Entity.account)obj;
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // strWhere goes to the DAL unchanged; on an exception the new DataSet has no
                // tables, which DataTableToList maps to an empty list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                ds = new DataSet();
            }
            return ds;
        }
		/// <summary>
		/// 获得数据实体列表
		/// </summary>
		public List<Model.Entity.account> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 将ds解析成实体对象列表
		/// </summary>
		public List<Model.Entity.account> DataTableToList(DataSet ds)
		{
			List<Model.Entity.account> modelList = new List<Model.Entity.account>();
            // Only the first table is read; no tables or no rows give an empty list, never null.
            if (ds.Tables.Count > 0)
            {
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount>0)
			{
            DataTable dt = ds.Tables[0];
			

				Model.Entity.account model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Model.Entity.account();
					// A DBNull column converts to an empty string, so NULL columns leave the
					// entity's default; every named column must exist in the table or the row
					// indexer throws.
					if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
					{
					model.id=dt.Rows[n]["id"].ToString();
					}
					if(dt.Rows[n]["baby_id"]!=null && dt.Rows[n]["baby_id"].ToString()!="")
					{
					model.baby_id=dt.Rows[n]["baby_id"].ToString();
					}
					if(dt.Rows[n]["way"]!=null && dt.Rows[n]["way"].ToString()!="")
					{
					model.way=dt.Rows[n]["way"].ToString();
					}
					if(dt.Rows[n]["cashNumber"]!=null && dt.Rows[n]["cashNumber"].ToString()!="")
					{
						// decimal.Parse uses the current culture and throws on unreadable text,
						// which aborts the whole list; e.g. "12.50" becomes 12.50m.
						model.cashNumber=decimal.Parse(dt.Rows[n]["cashNumber"].ToString());
					}
					if(dt.Rows[n]["remark"]!=null && dt.Rows[n]["remark"].ToString()!="")
					{
					model.remark=dt.Rows[n]["remark"].ToString();
					}
					if(dt.Rows[n]["createdate"]!=null && dt.Rows[n]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(dt.Rows[n]["createdate"].ToString());
					}
					if(dt.Rows[n]["custom_id"]!=null && dt.Rows[n]["custom_id"].ToString()!="")
					{
					    model.custom_id=dt.Rows[n]["custom_id"].ToString();				}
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

		#region  ExtensionMethod
        /// <summary>
        /// 根据儿童(宝贝)获得账目(不分页)
        /// </summary>
        /// <param name="babyId">儿童ID</param>
        /// <returns></returns>
        public List<Model.Entity.account> GetAccountByBaby(string babyId)
        {
            // Single quotes are doubled and null becomes empty, e.g. babyId "a'b" gives
            // "baby_id='a''b' order by createdate desc", newest first.
            return GetModelList("baby_id='" + (babyId ?? "").Replace("'", "''") + "' order by createdate desc");
        }

        /// <summary>
        /// bean转换
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<AccountBean> DataTableToBeanList(DataSet ds)
        {
            // Same row mapping as DataTableToList but into AccountBean, adding baby_name and
            // leaving custom_id unread.
            List<AccountBean> modelList = new List<AccountBean>();
            if (ds.Tables.Count > 0)
            {
                int rowsCount = ds.Tables[0].Rows.Count;
                if (rowsCount > 0)
                {
                    DataTable dt = ds.Tables[0];
                    
                    for (int n = 0; n < rowsCount; n++)
                    {
                        AccountBean model = new AccountBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[n]["baby_id"].ToString();
                            // One baby lookup per row, so n rows cost n extra DAL calls; when no
                            // baby is found baby_name keeps its default.
                            Model.Entity.baby bb = baby_dal.GetModel(model.baby_id);
                            if (bb != null)
                            {
                                model.baby_name = bb.name;
                            }
                        }
                        if (dt.Rows[n]["way"] != null && dt.Rows[n]["way"].ToString() != "")
                        {
                            model.way = dt.Rows[n]["way"].ToString();
                        }
                        if (dt.Rows[n]["cashNumber"] != null && dt.Rows[n]["cashNumber"].ToString() != "")
                        {
                            model.cashNumber = decimal.Parse(dt.Rows[n]["cashNumber"].ToString());
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[n]["remark"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 得到AccountBean列表
        /// </summary>
        /// <param name="andStr"></param>
        /// <returns></returns>
        public List<AccountBean> GetBeanList(string babyId, string andStr)
        {
            string where = "baby_id='" + (babyId ?? "").Replace("'", "''") + "'";
            // andStr is appended with no separator, so it must begin with a space and an operator,
            // e.g. " and way='1'"; a null andStr throws here.
            if (andStr.Length > 0)
            {
                where += andStr;
            }
            // Calls the DAL directly instead of GetList, so DAL exceptions reach the caller.
            return DataTableToBeanList(dal.GetList(where + " order by createdate desc"));
        }

        /// <summary>
        /// 获得总的账目
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public decimal GetTotalAccountByBaby(string babyId)
        {
            // Sums cashNumber over every entry of the child; a child with no entries gives 0.
            decimal total = 0;
            List<Model.Entity.account> list = GetAccountByBaby(babyId);
            foreach (Model.Entity.account a in list)
            {
                total += a.cashNumber;
            }

            return total;
        }

        /// <summary>
        /// 获得日统计
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public decimal GetCashCount(DateTime date)
        {
            decimal total = 0;
            // Only the date part is used; the inclusive bounds run from 00:00:00 to 23:59:59 of
            // that day.
            string dateWhere = " createdate between '" + date.ToString("yyyy-MM-dd 00:00:00") + "' and '" + date.ToString("yyyy-MM-dd 23:59:59") + "'";
            List<Model.Entity.account> list = GetModelList(dateWhere);
            foreach (Model.Entity.account a in list)
            {
                total += a.cashNumber;
            }
            return total;
        }

        /// <summary>
        /// 获得时间段的统计
        /// </summary>
        /// <param name="beginDateStr"></param>
        /// <param name="endDateStr"></param>
        /// <returns></returns>
        public decimal GetTimeBucketCount(string beginDateStr, string endDateStr)
        {
            decimal total = 0;
            DateTime beginDate;
            DateTime endDate;
            // If either string fails to parse, 0 is returned without querying.
            if (!DateTime.TryParse(beginDateStr, out beginDate) || !DateTime.TryParse(endDateStr, out endDate))
            {
                return total;
            }
            // The range runs from the start of the begin day to the end of the end day; if begin
            // is later than end, BETWEEN matches no rows and the sum is 0.
            string dateWhere = " createdate between '" + beginDate.ToString("yyyy-MM-dd") + " 00:00:00' and '" + endDate.ToString("yyyy-MM-dd") + " 23:59:59'";
            List<Model.Entity.account> list = GetModelList(dateWhere);
            foreach (Model.Entity.account a in list)
            {
                total += a.cashNumber;
            }
            return total;
        }

        /// <summary>
        /// 按宝贝删除账目
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public bool DeleteByBaby(string babyId)
        {
            // Forwards to the DAL only; unlike Delete, no DataCache keys are passed here.
            return dal.DeleteByBaby(babyId);
        }

		#endregion  ExtensionMethod
	}
}
