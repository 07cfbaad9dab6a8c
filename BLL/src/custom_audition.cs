/*
 * Business-layer wrapper for custom_audition rows. Writes go to an Icustom_audition data-access
 * object and then clear keys in the shared DataCache. Reads return DataSets, entity lists or
 * cache-first single records keyed "custom_auditionModel-" plus the id. Three more data-access
 * objects, for customs, curricula tables and dictionary code items, are used only by
 * DataTableToAuditionBeanList, which turns each audition row into a bean carrying the customer
 * name, the curricula name and a time label. GetOneWeekCustomAuditions feeds that converter with
 * rows in a seven-day window starting today, and filters built from caller strings pass their
 * values through EscapeSqlValue first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model;
using Model.Entity;
using Model.Bean;
namespace BLL.Entity
{
	/// <summary>
	/// 客户面试安排表
	/// </summary>
	public class custom_audition
	{
		/// <summary>
		/// These objects are created once per instance. dal handles audition rows, and the other
		/// three only resolve display names and labels for beans.
		/// </summary>
		private readonly IDAL.Entity.Icustom_audition dal=DALFactory.DataAccess.CreateCustom_audition();
		private readonly IDAL.Entity.Icustom dal_custom=DALFactory.DataAccess.CreateCustom();
		private readonly IDAL.Entity.Icurricula_table dal_curricula_table=DALFactory.DataAccess.CreateCurricula_table();
		private readonly IDAL.Entity.Idict_code_item dal_code_item=DALFactory.DataAccess.CreateDict_code_item();
		public custom_audition()
		{}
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
		public void Add(Model.Entity.custom_audition model)
		{
			// Add has no result, and the keys are cleared before the insert runs, whatever its
			// outcome.
			DataCache.RemoveKeysCache("custom_auditionListBean|custom_auditionDataSet");
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.custom_audition model)
		{
         
			if (dal.Update(model))
			{
                // Update drops only the DataSet and this record's model key. Delete below also
                // drops custom_auditionListBean.
                DataCache.RemoveKeysCache("custom_auditionDataSet|custom_auditionModel-" + model.id);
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
                DataCache.RemoveKeysCache("custom_auditionListBean|custom_auditionDataSet|custom_auditionModel-" + id);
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
                DataCache.RemoveKeysCache("custom_auditionListBean|custom_auditionDataSet");
				return true;
			}
			return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.custom_audition GetModel(string id)
		{
            Model.Entity.custom_audition model = null;
            try
            {
                // The data layer is queried as an argument, before the cache helper runs, on every
                // call. Any exception gives a new, empty custom_audition.
                model = DataCache.GetModelCache("custom_auditionModel-" + id, id, dal.GetModel(id)) as Model.Entity.custom_audition;
            }
            catch (Exception)
            {
                model = new Model.Entity.custom_audition();
            }
            return model;
		}


		/// <summary>
		/// 得到一个对象实体,缓存。
		/// </summary>
		public Model.Entity.custom_audition GetModelByCache(string id)
		{
			 
            // On a miss, the record is read and cached until server time plus
            // PubConstant.ModelCache minutes. A null result is not stored, and a swallowed
            // exception makes the method return null.
            string CacheKey = "custom_auditionModel-" + id;
			object objModel = Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(id);
					if (objModel != null)
					{
						int ModelCache=Common.PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (Model.Entity.custom_audition)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            DataSet ds = null;
            try
            {
                // A failing query yields an empty DataSet with no tables, which the converters
                // below turn into an empty list.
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
		public List<Model.Entity.custom_audition> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 将数据集转实体对象
		/// </summary>
		public List<Model.Entity.custom_audition> DataTableToList(DataSet ds)
		{
			List< Model.Entity.custom_audition> modelList = new List<Model.Entity.custom_audition>();
			if (ds.Tables.Count>0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
                    Model.Entity.custom_audition model = null;
					for (int n = 0; n < rowsCount; n++)
					{
                        model = new Model.Entity.custom_audition();
                        // DBNull converts to "", so null columns are skipped and keep their
                        // defaults. A missing column makes the indexer throw.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						model.id=dt.Rows[n]["id"].ToString();
                        if (dt.Rows[n]["custom_id"] != null && dt.Rows[n]["custom_id"].ToString() != "")
						model.custom_id=dt.Rows[n]["custom_id"].ToString();
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
						model.curricula_id=dt.Rows[n]["curricula_id"].ToString();
                        if (dt.Rows[n]["audition_date"] != null && dt.Rows[n]["audition_date"].ToString() != "")
						{
                            // Unreadable date text throws a FormatException from DateTime.Parse,
                            // and it is not caught here.
                            model.audition_date = DateTime.Parse(dt.Rows[n]["audition_date"].ToString());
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
        /// 根据客户ID，查询客户安排的面试
        /// </summary>
        /// <param name="custom_id">客户ID</param>
        /// <returns>试听记录</returns>
        public List<Model.Entity.custom_audition> getAuditionByCustom(string custom_id)
        {
            // The value is quoted after any single quote is doubled. For example, custom_id O'B
            // gives " custom_id ='O''B'", and a null id gives custom_id =''.
            string strWhere = " custom_id ='" + EscapeSqlValue(custom_id) + "'";
            return GetModelList(strWhere);
        }


        public List<CustomAuditionBean> GetOneWeekCustomAuditions()
        {
            // Formatting cuts both ends to midnight. If the server time is day D at 14:30, the
            // selected rows run from D 00:00:00 through D+7 00:00:00 inclusive, so times later on
            // day D+7 fall outside.
            DateTime startDate = TimerClass.SystemTimer.GetServerDateTimer();
            DateTime endate = startDate.AddDays(7);
            return DataTableToAuditionBeanList(dal.GetLastWeekList(" audition_date <= '" +
                endate.ToString("yyyy-MM-dd 00:00:00") + "' and audition_date >= '" + startDate.ToString("yyyy-MM-dd 00:00:00") + "'"));
        }

        public int GetAuditionNumber(string curricula_id)
        {
            return dal.GetAuditionNumber(curricula_id);
        }

        public List<CustomAuditionBean> DataTableToAuditionBeanList(DataSet ds)
        {
            List<Model.Bean.CustomAuditionBean> modelList = new List<Model.Bean.CustomAuditionBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.CustomAuditionBean model = null;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.CustomAuditionBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                            model.id = dt.Rows[n]["id"].ToString();
                        if (dt.Rows[n]["custom_id"] != null && dt.Rows[n]["custom_id"].ToString() != "")
                        {
                            model.custom_id = dt.Rows[n]["custom_id"].ToString();
                            // An id equal to "-1" skips the customer lookup, and so does a
                            // customer that isn't found. In both cases custom_name stays unset.
                            if (!model.custom_id.Equals("-1"))
                            {
                                Model.Entity.custom cus = dal_custom.GetModel(model.custom_id);
                                if (cus != null)
                                {
                                    model.custom_name = cus.name;
                                }
                            }
                        }
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                            if (!model.curricula_id.Equals("-1"))
                            {
                                // A row can cost up to two more lookups. The curricula table gives
                                // arrangename, and its arrangetime is then looked up as a code
                                // value in the "CurriculaTime" dictionary to get the time label.
                                // Each missing piece leaves its field unset.
                                Model.Entity.curricula_table cur = dal_curricula_table.GetModel(model.curricula_id);
                                if (cur != null)
                                {
                                    model.curricula_name = cur.arrangename;
                                    Model.Entity.dict_code_item item = dal_code_item.GetModelByCodeValue("CurriculaTime", cur.arrangetime);
                                    if (item != null)
                                    {
                                        model.curricula_time = item.name;
                                    }
                                }
                            }
                        }
                        if (dt.Rows[n]["audition_date"] != null && dt.Rows[n]["audition_date"].ToString() != "")
                        {
                            model.audition_date = DateTime.Parse(dt.Rows[n]["audition_date"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 根据客户id，删除所有试听安排
        /// </summary>
        /// <param name="cusid"></param>
        /// <returns></returns>
        public bool DeleteByCustom(string cusid)
        {
            // Removes every audition row of one customer through the data layer. Unlike Delete,
            // this clears no cache keys.
            if (dal.DeleteByCustom(cusid))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string and each single quote is doubled, which is how SQL
            // writes a quote inside a string literal: a'b becomes a''b. Callers add the enclosing
            // quotes.
            return (value ?? "").Replace("'", "''");
        }

        #endregion  BasicMethod
    }
}
