/*
 * Business logic for rows that link a baby to a course combination and, optionally, to a curricula
 * record. CRUD calls pass through to the Ibaby_compose DAL and clear named DataCache entries after
 * writes. Single reads either go straight to the DAL or go through DataCache under
 * "baby_composeModel-"+id. List reads build a where fragment and call GetList, which turns any DAL
 * exception into an empty DataSet, then DataTableToList maps the first table into models. The
 * extension methods resolve each link to a curricula, either directly by curricula_id through
 * Icurricula or through curricula_compose by compose_id, and join the results into comma-separated
 * name or quoted-id strings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Entity;
using TimerClass;
using IDAL.Entity;
using DALFactory;
using System.Text;
namespace BLL.Entity
{
	/// <summary>
	/// baby_compose
	/// </summary>
	public class baby_compose
	{
		/// <summary>
		/// DAL for the link table; every query and write in this class ends up here.
		/// </summary>
		private readonly Ibaby_compose dal;
        /// <summary>
        /// Used only when a link row carries its own curricula_id, to load that curricula record
        /// directly.
        /// </summary>
        private readonly Icurricula dal_curricula;
        /// <summary>
        /// Resolves a curricula from a compose_id when the link row has no curricula_id of its own.
        /// </summary>
        private readonly curricula_compose bll_compose;
		public baby_compose()
		{
			// Readonly fields are still null when a constructor starts, so each of these checks
			// passes. Every instance therefore builds its own DAL objects and its own
			// curricula_compose.
			if( dal == null )
			{
				dal = DataAccess.CreateBaby_compose();
			}
            if (dal_curricula == null)
            {
                dal_curricula = DataAccess.CreateCurricula();
            }
            if (bll_compose == null)
            {
                bll_compose = new curricula_compose();
            }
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
		public void Add(Model.Entity.baby_compose model)
		{   
			// The list and DataSet cache entries are cleared before the insert runs, so they are
			// gone even if dal.Add then throws. No per-id model key is cleared here.
			DataCache.RemoveKeysCache("baby_composeListBean|baby_composeDataSet");
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.baby_compose model)
		{
			if(dal.Update(model))
			{
				// This runs only when the DAL reports success. It clears the DataSet entry and
				// this id's model entry, but leaves the ListBean entry as it is.
				DataCache.RemoveKeysCache("baby_composeDataSet|baby_composeModel-"+model.id);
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
				// Delete clears all three keys, including the model entry for this id, so a later
				// GetModelByCache misses and goes back to the DAL.
				DataCache.RemoveKeysCache("baby_composeListBean|baby_composeDataSet|baby_composeModel-"+id);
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
				// Per-id model entries for the deleted ids are not cleared here; idlist is passed
				// to the DAL exactly as given.
				DataCache.RemoveKeysCache("baby_composeListBean|baby_composeDataSet");
				return true;
			}
            return false;
		}
        /// <summary>
        /// 删除数据
        /// </summary>
        public bool DeleteBySql(string sql)
        {
            // The sql text goes to the DAL unchanged and no cache entry is cleared, so cached
            // models or lists can still hold the deleted rows.
            return dal.DeleteBySql(sql);
        }
		/// <summary>
		/// 得到一个对象实体(缓存)
		/// </summary>
		public Model.Entity.baby_compose GetModel(string id)
		{
			
			Model.Entity.baby_compose model = null;
			try
			{
				// dal.GetModel(id) is an argument, so it runs before GetModelCache is called,
				// whether or not the cache already holds this key. The as cast yields null rather
				// than throwing if the returned object is not a baby_compose.
				model = DataCache.GetModelCache("baby_composeModel-"+id , id , dal.GetModel(id)) as Model.Entity.baby_compose ;
			}
			catch(Exception )
			{
				// Any exception, whether from the DAL or from the cache, yields a new empty entity
				// instead of null, so callers cannot tell a failure from a blank row by checking
				// for null.
				model = new Model.Entity.baby_compose();
			}
			return model;
			
        }
        
        /// <summary>
        /// 得到一个对象实体(缓存)
        /// </summary>
        public Model.Entity.baby_compose GetModelByCache(string id)
        {
            
            string CacheKey = "baby_composeModel-" + id;
            // A cache hit returns the stored object; a miss queries the DAL and stores the result.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    // A null result is not stored, so every lookup of a missing id reaches the DAL
                    // again.
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        // The absolute expiry is PubConstant.ModelCache minutes after the server
                        // time from SystemTimer; for example, 30 gives a stamp 30 minutes ahead.
                        // TimeSpan.Zero is passed as the last argument.
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            // After a swallowed DAL exception objModel is still null, so this returns null. A
            // cached object of another type would make this cast throw InvalidCastException.
            return (Model.Entity.baby_compose)objModel;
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
				// A failed query becomes an empty DataSet with no tables, which DataTableToList
				// turns into an empty list, so list callers see errors as no results.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.baby_compose> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.baby_compose> DataTableToList(DataSet ds)
		{
		    List<Model.Entity.baby_compose> modelList = new List<Model.Entity.baby_compose>();
			// Only the first table is read; a DataSet with no tables gives an empty list.
			if(ds.Tables.Count>0)
			{
			    DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
				    Model.Entity.baby_compose model;
					for (int n = 0; n < rowsCount; n++)
					{
					    model = new Model.Entity.baby_compose();
						// A DBNull cell prints as an empty string, so this test leaves the
						// property at its default for SQL NULL. A column missing from the table
						// makes the row indexer throw ArgumentException.
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
						{
							model.baby_id = dt.Rows[n]["baby_id"].ToString();
						}
						if (dt.Rows[n]["compose_id"] != null && dt.Rows[n]["compose_id"].ToString() != "")
						{
							model.compose_id = dt.Rows[n]["compose_id"].ToString();
						}
						if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
						{
							model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
						}
						if (dt.Rows[n]["send_number"] != null && dt.Rows[n]["send_number"].ToString() != "")
						{
							// int.Parse throws FormatException on a non-numeric value. Nothing
							// here catches it, so one bad row aborts the mapping of the whole
							// list.
							model.send_number = int.Parse(dt.Rows[n]["send_number"].ToString());
						}
						if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
						{
							// DateTime.Parse uses the current culture, so the text form of
							// createdate must be one that culture accepts, or the call throws.
							model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
						}
						if (dt.Rows[n]["is_send"] != null && dt.Rows[n]["is_send"].ToString() != "")
						{
							// The flag is true for "1" or any casing of "true", such as "TRUE". It
							// is false for any other non-empty value, such as "0" or "yes".
							if ((dt.Rows[n]["is_send"].ToString()=="1")||(dt.Rows[n]["is_send"].ToString().ToLower()=="true"))
							{
								model.is_send = true;
							}
							else
							{
								model.is_send = false;
							}
						}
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
			// An empty filter string is handed to GetList; what it selects is up to the DAL.
			return GetList("");
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal; for
            // example, a'b becomes a''b. Null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        #region  ExtensionMethod
        /// <summary>
        /// 根据提供的幼儿列表
        /// </summary>
        /// <param name="babyList"></param>
        /// <returns></returns>
        public List<Model.Entity.baby_compose> GetBabyComposeByBabyList(List<Model.Entity.baby> babyList) {
            List<Model.Entity.baby_compose> list = new List<Model.Entity.baby_compose>();
            StringBuilder babyStr=new StringBuilder();
            // Builds a quoted, comma-separated id list; for example, ids 7 and 9 give '7','9'. A
            // null id adds '' because appending a null string adds nothing, and a null babyList
            // throws on Count.
            for (int i = 0; i < babyList.Count; i++)
            {
                Model.Entity.baby baby = babyList[i];
                babyStr.Append("'").Append(SafeSql(baby.id)).Append("'");
                if (i + 1 != babyList.Count)
                {
                    babyStr.Append(",");
                }
            }
            // An empty babyList sends no query at all and returns the empty list, so no "in ()"
            // fragment is ever built.
            if (babyStr.Length > 0)
            {
                list = GetModelList(" baby_id in (" + babyStr.ToString() + ")");
            }
            return list;
        }

        /// <summary>
        /// 根据幼儿一对一关系列表
        /// </summary>
        /// <param name="babyComposeList"></param>
        public List<Model.Entity.curricula> GetCurriculaListByBabyList(List<Model.Entity.baby_compose> babyComposeList)
        {
            List<Model.Entity.curricula> curriculaList = new List<Model.Entity.curricula>();
            if (babyComposeList != null)
            {

                for (int i = 0; i < babyComposeList.Count; i++)
                {
                    Model.Entity.baby_compose baby_compose = babyComposeList[i];
                    if (baby_compose != null)
                    {
                        Model.Entity.curricula curricula = null;
                        // Makes one curricula_compose lookup per link. Links whose compose_id
                        // resolves to nothing are dropped, and duplicate links give duplicate
                        // entries.
                        curricula = bll_compose.GetCurriculaByCompose(baby_compose.compose_id);
                        if (curricula != null)
                        {
                            // The returned curricula is stamped with the compose_id it was found
                            // through, so each entry records which combination it came from.
                            curricula.Compose_id = baby_compose.compose_id;
                            curriculaList.Add(curricula);
                        }
                    }
                }
            }
            return curriculaList;
        }

        /// <summary>
        /// 获取幼儿拥有的课程，并以逗号隔开课程名称返回
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public string GetCurriculaNamesByBaby(string babyId)
        {
            StringBuilder curriculaStr = new StringBuilder();
            if (babyId != null && babyId.Length > 0)
            {
                // The group by clause is appended after the escaped baby_id condition, inside the
                // same fragment that is handed to the DAL.
                List<Model.Entity.baby_compose> baby_composeList = GetModelList(" baby_id = '" + SafeSql(babyId) + "' group by curricula_id");

                for (int i = 0; i < baby_composeList.Count; i++)
                {
                    Model.Entity.baby_compose baby_compose = baby_composeList[i];
                    if (baby_compose != null)
                    {
                        Model.Entity.curricula curricula = null;
                        // A link with its own curricula_id loads that record directly; otherwise
                        // the curricula is found through its compose_id.
                        if (baby_compose.curricula_id != null && baby_compose.curricula_id.Length > 0)
                        {
                            curricula = dal_curricula.GetModel(baby_compose.curricula_id);
                        }
                        else
                        {
                            curricula = bll_compose.GetCurriculaByCompose(baby_compose.compose_id);
                        }
                        if (curricula != null)
                        {
                            curriculaStr.Append(curricula.name);
                            // A comma follows every appended name except one taken from the last
                            // row; for example, rows naming Art and Music give "Art,Music". A null
                            // or empty babyId returns an empty string.
                            if (i + 1 != baby_composeList.Count)
                            {
                                curriculaStr.Append(",");
                            }
                        }
                    }
                }

            }
            return curriculaStr.ToString();
        }
        /// <summary>
        /// 获取幼儿拥有的课程编号
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public string GetCurriculaIdsByBaby(string babyId)
        {
            // An empty compose id means the overload below adds no compose_id condition.
            return GetCurriculaIdsByBaby(babyId, "");
        }
        /// <summary>
        /// 获取幼儿拥有的课程编号
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public string GetCurriculaIdsByBaby(string babyId, string curriculaComposeId)
        {
            StringBuilder curriculaStr = new StringBuilder();
            if (babyId != null && babyId.Length > 0)
            {
                List<Model.Entity.baby_compose> baby_composeList=null;
                // A null or empty curriculaComposeId filters by baby only. Otherwise rows must
                // also match that compose_id, with both values escaped.
                if (string.IsNullOrEmpty(curriculaComposeId))
                {
                    baby_composeList = GetModelList(" baby_id = '" + SafeSql(babyId) + "' ");
                }
                else
                {
                    baby_composeList = GetModelList(" baby_id = '" + SafeSql(babyId) + "' and compose_id ='" + SafeSql(curriculaComposeId) + "'");
                }

                for (int i = 0; i < baby_composeList.Count; i++)
                {
                    Model.Entity.baby_compose baby_compose = baby_composeList[i];
                    if (baby_compose != null)
                    {
                        Model.Entity.curricula curricula = null;
                        if (baby_compose.curricula_id != null && baby_compose.curricula_id.Length > 0)
                        {
                            curricula = dal_curricula.GetModel(baby_compose.curricula_id);
                        }
                        else
                        {
                            curricula = bll_compose.GetCurriculaByCompose(baby_compose.compose_id);
                        }
                        if (curricula != null)
                        {
                            // Ids are wrapped in single quotes and comma-joined, for example
                            // '3','8', the same shape GetBabyComposeByBabyList builds for an in
                            // list. There is no group by here, so two links to one curricula give
                            // its id twice.
                            curriculaStr.Append("'").Append(curricula.id).Append("'");
                            if (i + 1 != baby_composeList.Count)
                            {
                                curriculaStr.Append(",");
                            }
                        }
                    }
                }

            }
            return curriculaStr.ToString();
        }
        #endregion  ExtensionMethod

        #region 选课助手
        /// <summary>
        /// 获取所有课程组合信息
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.curricula> GetBabyComposeList()
        {
            List<Model.Entity.curricula> list = new List<Model.Entity.curricula>();
            // Rows come from a DAL query of their own rather than from GetList, so DAL exceptions
            // here are not caught and reach the caller.
            DataSet ds = dal.GetBabyComposeList();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = ds.Tables[0].Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.curricula model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.curricula();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        // Sends one extra DAL count query per row. If the id column was empty,
                        // model.id stays null and that null is what GetCountBaby receives.
                        model.count=dal.GetCountBaby(model.id);
                        list.Add(model);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Maps the babies bound to one compose_id into baby models, turning the sex code into a
        /// display literal and deriving Age from the birthday. DAL exceptions are not caught.
        /// </summary>
        public List<Model.Entity.baby> GetListBaby(string compose_id)
        {
            DataSet ds = dal.GetListBaby(compose_id);
            List<Model.Entity.baby> list = new List<Model.Entity.baby>();
            // A fresh baby_arrange is created on each call, only to compute Age below.
            baby_arrange bll_arrange = new baby_arrange();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = ds.Tables[0].Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.baby model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.baby();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["sex"] != null && dt.Rows[n]["sex"].ToString() != "")
                        {
                            model.sex = dt.Rows[n]["sex"].ToString();
                            // "0" maps to the first literal and every other non-empty code to the
                            // second. An empty or NULL cell leaves sex unset.
                            if (model.sex.Equals("0"))
                            {
                                model.sex = "男";
                            }
                            else
                            {
                                model.sex = "女";
                            }
                        }
                        if (dt.Rows[n]["birthday"] != null && dt.Rows[n]["birthday"].ToString() != "")
                        {
                            model.birthday = DateTime.Parse(dt.Rows[n]["birthday"].ToString());
                            // Age is set only when a birthday was parsed; otherwise it keeps its
                            // default.
                            model.Age=bll_arrange.GetMonthByBrithday(model.birthday);
                        }

                        list.Add(model);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取课程组合所绑定幼儿人数
        /// </summary>
        /// <param name="compose_id"></param>
        /// <returns></returns>
        public int GetCountBaby(string compose_id)
        {
            // Plain pass-through; GetBabyComposeList calls the DAL method directly instead of
            // going through this wrapper.
            return dal.GetCountBaby(compose_id);
        }
        #endregion
    }
}
