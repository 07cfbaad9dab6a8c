/*
 * Business-layer wrapper for hour_log records. It pairs an Ihour_log data-access object with
 * DataCache invalidation under keys with the "hour_log" prefix. Single records are read through
 * the cache, and lists through GetList and DataTableToList, where a failed query becomes an empty
 * list. Two checks run raw count queries through QuerySql, joining hour_log to baby_arrange on
 * baby_arrange_id. One tells whether a baby has a record for a timetable entry; the other returns
 * how many records an entry has.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using IDAL.Entity;
using Model.Entity;
using Common;

namespace BLL.Entity
{	
	/// <summary>
	/// 业务逻辑类hour_log 的摘要说明。
	/// </summary>
	public class hour_log
	{
		/// <summary>
		/// Data-access object assigned once in the constructor and used by every method below.
		/// </summary>
		private readonly Ihour_log dal;
		public hour_log()
		{
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateHour_log();
            }
		}

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals, so a'b becomes a''b. Null
        /// passes through, and concatenation then adds nothing to the query text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

		#region  BasicMethod

        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        public bool Exists(string id)
        {
            return dal.Exists(id);
        }

        /// <summary>
        /// Returns nothing, so the caller cannot learn whether dal.Add succeeded. The list and
        /// DataSet keys are cleared before the insert in every case.
        /// </summary>
        public void Add(Model.Entity.hour_log model)
        {
            DataCache.RemoveKeysCache("hour_logListBean|hour_logDataSet"); dal.Add(model);
        }

        /// <summary>
        /// Clears the DataSet key and this record's model key only after a successful update.
        /// </summary>
        public bool Update(Model.Entity.hour_log model)
        {
            if (dal.Update(model))
            {
                DataCache.RemoveKeysCache("hour_logDataSet" + "|" + "hour_logModel-" + model.id);
                return true;
            }
            return false;
        }


        /// <summary>
        /// All three key kinds for this id are cleared, and only when the delete succeeds.
        /// </summary>
        public bool Delete(string id)
        {
            if (dal.Delete(id))
            {
                DataCache.RemoveKeysCache("hour_logListBean" + "|" + "hour_logDataSet" + "|" + "hour_logModel-" + id);
                return true;
            }
            return false;
        }
        public bool DeleteList(string idlist)
        {
            if (dal.DeleteList(idlist))
            {
                DataCache.RemoveKeysCache("hour_logListBean" + "|" + "hour_logDataSet");
                return true;
            }
            return false;
        }


        public Model.Entity.hour_log GetModel(string id)
        {
            Model.Entity.hour_log model = null;
            try
            {
                // The data-access read is evaluated as an argument before GetModelCache runs. Any
                // exception gives an empty hour_log instead of null.
                model = DataCache.GetModelCache("hour_logModel-" + id, id, dal.GetModel(id)) as Model.Entity.hour_log;
            }
            catch (Exception err)
            {
                model = new Model.Entity.hour_log();
            }
            return model;
        }
        /// <summary>
        /// Overload that hands the arrangement id, timetable id and time range to the data layer
        /// and returns its list unchanged, with no caching and no exception fallback.
        /// </summary>
        public List<Model.Entity.hour_log> GetModel(string baby_arrange_id , string curricula_table_id,DateTime Satrtime,DateTime Endtime)
        {
            return dal.GetModel(baby_arrange_id, curricula_table_id,Satrtime,Endtime);
        }
        public Model.Entity.hour_log GetModelByCache(string id)
        {
            string key = "hour_logModel-" + id;
            object objModel = DataCache.GetCache(key);
            // On a miss the record is read and cached until server time plus
            // PubConstant.ModelCache minutes. A null result is not cached, and an exception is
            // swallowed, leaving null to return.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        DataCache.SetCache(key, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            return (Model.Entity.hour_log)objModel;
        }

        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // Any failure returns an empty DataSet, which DataTableToList maps to an empty
                // list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception err)
            {
                ds = new DataSet();
            }
            return ds;
        }
        public List<Model.Entity.hour_log> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// Maps the first table only, and columns whose text is empty or DBNull are skipped. All
        /// four named columns must exist in the table, or the row indexer throws.
        /// </summary>
        public List<Model.Entity.hour_log> DataTableToList(DataSet ds)
        {
            List<Model.Entity.hour_log> modelList = new List<Model.Entity.hour_log>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.hour_log model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.hour_log();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_arrange_id"] != null && dt.Rows[n]["baby_arrange_id"].ToString() != "")
                        {
                            model.baby_arrange_id = dt.Rows[n]["baby_arrange_id"].ToString();
                        }
                        if (dt.Rows[n]["curricula_table_id"] != null && dt.Rows[n]["curricula_table_id"].ToString() != "")
                        {
                            model.curricula_table_id = dt.Rows[n]["curricula_table_id"].ToString();
                        }
                        if (dt.Rows[n]["signtime"] != null && dt.Rows[n]["signtime"].ToString() != "")
                        {
                            // DateTime.Parse uses the current culture and is not guarded, so
                            // unparseable signtime text throws out of the whole conversion.
                            model.signtime = DateTime.Parse(dt.Rows[n]["signtime"].ToString());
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
        /*
         * 教学
         * 判断当前宝贝是否已经上课
         */
        public bool CheckHourLogByTableBaby(string tableId,string babyId)
        {
            bool isExistence=false;
            // Counts hour_log rows whose timetable id matches and whose arrangement belongs to the
            // given baby; both ids are quote-escaped before being placed in the query.
            string sql = "select count(t1.id) total from hour_log t1,baby_arrange t2 where t1.baby_arrange_id = t2.id and t2.baby_id = '" + EscapeSql(babyId) + "' and t1.curricula_table_id = '" + EscapeSql(tableId) + "'";
            // Reads the total column of the single count row. A QuerySql failure or a missing
            // table or row throws to the caller, since nothing is caught here.
            int rCount = int.Parse(dal.QuerySql(sql).Tables[0].Rows[0]["total"].ToString());
            // Any count of one or more means the baby already has a record for this entry.
            if (rCount > 0) {
                isExistence = true;
            }
            return isExistence;
        }
        //根据课程表记录判断是否已经做记录
        public int CheckHourLogByTableID(string tableId)
        {
            // Because of the join, only hour_log rows whose baby_arrange_id matches an existing
            // baby_arrange row are counted. The raw count is returned, so three such records give
            // 3.
            string sql = "select count(t1.id) total from hour_log t1,baby_arrange t2 where t1.baby_arrange_id = t2.id and t1.curricula_table_id = '" + EscapeSql(tableId) + "'";
            int rCount = int.Parse(dal.QuerySql(sql).Tables[0].Rows[0]["total"].ToString());
            return rCount;
        }
        #region  ExtensionMethod
        /// <summary>
        /// 删除某宝贝所有的课消记录
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {
            return dal.DeleteByBaby(babyId);
        }
        public int GetHourlog(string id,string bid)
        {
            // Forwards both ids to the data layer and returns its integer unchanged.
            return dal.GetHourlog(id, bid);
        }
        #endregion  ExtensionMethod
		#endregion  ExtensionMethod
	}
}
