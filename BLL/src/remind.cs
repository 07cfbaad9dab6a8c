/*
 * Business-layer wrapper for reminders: create, update and delete go to the remind DAL with
 * DataCache keys passed after writes, and reads map DataSet rows into remind entities. A second
 * read path builds RemindBean objects, joining each row to its creator's name and to a
 * "RemindTime" dictionary item that supplies the time of day. Each bean also gets a display status
 * from comparing server time with the reminder's start moment and, for cyclic reminders, its end
 * moment. GetList turns DAL exceptions into an empty DataSet, while the bean methods call the DAL
 * directly so their errors propagate. GetCycleDay converts a cycle code into a number of days.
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

	public class remind
	{
		/// <summary>
		/// DAL for reminder rows; all reads and writes of this class go through it.
		/// </summary>
		private readonly IDAL.Entity.Iremind dal = null;
        /// <summary>
        /// Used only to resolve createuser to a display name in DataTableToRemindBeanList.
        /// </summary>
        private readonly IDAL.Entity.Iuser user_dal = null;
        /// <summary>
        /// Used only to look up the "RemindTime" item whose name gives a reminder's time of day.
        /// </summary>
        private readonly IDAL.Entity.Idict_code_item item_dal = null;
		/// <summary>
		/// The readonly fields start as null, so each factory method runs once per instance.
		/// </summary>
		public remind()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateRemind();
			}
            if (user_dal == null)
			{
				user_dal = DataAccess.CreateUser();
			}
            if (item_dal == null)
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
		public int Add(Model.Entity.remind model)
		{
			// Keys are passed before the insert runs; the int result is whatever the DAL's Add
			// returns.
			DataCache.RemoveKeysCache("remindListBean|remindDataSet");
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.remind model)
		{
			if (dal.Update(model))
			{
				// Keys are passed only after a successful update; the record key is built from
				// model.id, matching GetModel and GetModelByCache.
				DataCache.RemoveKeysCache("remindDataSet|remindModel-" + model.id);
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
				// Includes the list-bean key in addition to the record key for this id.
				DataCache.RemoveKeysCache("remindListBean|remindDataSet|remindModel-" + id);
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
				// Only list and DataSet keys are passed; per-record keys for the ids in idlist are
				// not built.
				DataCache.RemoveKeysCache("remindListBean|remindDataSet");
				return true;
			}
			return false;
		}

        /// <summary>
        /// 根据Id得到一个对象实体
        /// </summary>
        public Model.Entity.remind GetModel(string id)
        {
            Model.Entity.remind model = null;
            try
            { 
                // The DAL lookup runs as an argument before GetModelCache on every call; any
                // exception yields a new empty remind, and a result of another type becomes null.
                model = DataCache.GetModelCache("remindModel-" + id, id, dal.GetModel(id)) as Model.Entity.remind;
            }
            catch (Exception)
            {
                model = new Model.Entity.remind();
            }

            return model;
        }
		/// <summary>
		/// 带缓存加载
		/// </summary>
		public Model.Entity.remind GetModelByCache(string id)
		{
			string key = "remindModel-" + id;
            // On a miss a non-null DAL result is stored until server time plus
            // PubConstant.ModelCache minutes; exceptions are swallowed, so null is returned on
            // failure as well as for a missing record.
            object obj = DataCache.GetCache(key);
             if (obj == null)
            {
                try
                {
                    obj = dal.GetModel(id);
                    if (obj != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(key, obj, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
			return (Model.Entity.remind)obj;
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // On an exception the new DataSet has no tables, which DataTableToList maps to an
                // empty list.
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
		public List<Model.Entity.remind> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 将ds解析成实体对象列表
		/// </summary>
		public List<Model.Entity.remind> DataTableToList(DataSet ds)
		{
			List<Model.Entity.remind> modelList = new List<Model.Entity.remind>();
            // Only the first table is read; empty or NULL columns are skipped and every named
            // column must exist in the table.
            if (ds.Tables.Count > 0)
            {
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount>0)
			{
            DataTable dt = ds.Tables[0];
			

				Model.Entity.remind model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Model.Entity.remind();
					if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
					{
					model.id=dt.Rows[n]["id"].ToString();
					}
					if(dt.Rows[n]["content_id"]!=null && dt.Rows[n]["content_id"].ToString()!="")
					{
					model.content_id=dt.Rows[n]["content_id"].ToString();
					}
					if(dt.Rows[n]["type"]!=null && dt.Rows[n]["type"].ToString()!="")
					{
					model.type=dt.Rows[n]["type"].ToString();
					}
					if(dt.Rows[n]["remark"]!=null && dt.Rows[n]["remark"].ToString()!="")
					{
					model.remark=dt.Rows[n]["remark"].ToString();
					}
					if(dt.Rows[n]["begindate"]!=null && dt.Rows[n]["begindate"].ToString()!="")
					{
						model.begindate=DateTime.Parse(dt.Rows[n]["begindate"].ToString());
					}
					if(dt.Rows[n]["enddate"]!=null && dt.Rows[n]["enddate"].ToString()!="")
					{
						model.enddate=DateTime.Parse(dt.Rows[n]["enddate"].ToString());
					}
					if(dt.Rows[n]["createuser"]!=null && dt.Rows[n]["createuser"].ToString()!="")
					{
					model.createuser=dt.Rows[n]["createuser"].ToString();
					}
					if(dt.Rows[n]["createdate"]!=null && dt.Rows[n]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(dt.Rows[n]["createdate"].ToString());
					}
					if(dt.Rows[n]["usestatus"]!=null && dt.Rows[n]["usestatus"].ToString()!="")
					{
						// bool.Parse accepts only "true" or "false" text in any letter case and
						// throws on other text such as "0" or "1", aborting the whole list; the
						// bean mapper below reads these three columns with its own rule.
						model.usestatus=bool.Parse(dt.Rows[n]["usestatus"].ToString());
					}
					if(dt.Rows[n]["updatestatus"]!=null && dt.Rows[n]["updatestatus"].ToString()!="")
					{
						model.updatestatus=bool.Parse(dt.Rows[n]["updatestatus"].ToString());
					}
					if(dt.Rows[n]["cycstatus"]!=null && dt.Rows[n]["cycstatus"].ToString()!="")
					{
						model.cycstatus=bool.Parse(dt.Rows[n]["cycstatus"].ToString());
					}
					if(dt.Rows[n]["circumstance"]!=null && dt.Rows[n]["circumstance"].ToString()!="")
					{
					model.circumstance=dt.Rows[n]["circumstance"].ToString();
					}
					if(dt.Rows[n]["time"]!=null && dt.Rows[n]["time"].ToString()!="")
					{
					model.time=dt.Rows[n]["time"].ToString();
					}
					if(dt.Rows[n]["cycleday"]!=null && dt.Rows[n]["cycleday"].ToString()!="")
					{
					    model.cycleday=dt.Rows[n]["cycleday"].ToString();				}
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
        /// 获得所有记录
        /// </summary>
        /// <param name="strAnd"></param>
        /// <returns></returns>
        public DataSet GetAllRemindBeanList(string strAnd)
        {
            // Returns the DAL's DataSet unchanged, with strAnd passed through as given.
            return dal.GetAllRemindBeanList(strAnd);
        }

        /// <summary>
        /// 得到所有记录
        /// </summary>
        /// <param name="strAnd"></param>
        /// <returns></returns>
        public List<RemindBean> GetRemindBeanList(string strAnd)
        {
            // Same query as GetAllRemindBeanList, mapped into beans; DAL exceptions are not
            // caught.
            return DataTableToRemindBeanList(dal.GetAllRemindBeanList(strAnd));
        }

        /// <summary>
        /// 将ds解析成实体对象列表
        /// </summary>
        public List<RemindBean> DataTableToRemindBeanList(DataSet ds)
        {
            // Besides the columns DataTableToList reads, this reads theme, fills display strings,
            // resolves the creator's name and computes statu; the theme column must be present in
            // the result.
            List<RemindBean> modelList = new List<RemindBean>();
            if (ds.Tables.Count > 0)
            {
                int rowsCount = ds.Tables[0].Rows.Count;
                if (rowsCount > 0)
                {
                    DataTable dt = ds.Tables[0];

                    RemindBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new RemindBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["content_id"] != null && dt.Rows[n]["content_id"].ToString() != "")
                        {
                            model.content_id = dt.Rows[n]["content_id"].ToString();
                        }
                        if (dt.Rows[n]["type"] != null && dt.Rows[n]["type"].ToString() != "")
                        {
                            model.type = dt.Rows[n]["type"].ToString();
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[n]["remark"].ToString();
                            // The remark text is copied into both remark and content.
                            model.content = dt.Rows[n]["remark"].ToString();
                        }
                        if (dt.Rows[n]["createuser"] != null && dt.Rows[n]["createuser"].ToString() != "")
                        {
                            model.createuser = dt.Rows[n]["createuser"].ToString();
                            if (!string.IsNullOrEmpty(model.createuser))
                            {
                                // One user lookup per row, so n rows cost n extra DAL calls;
                                // createusername keeps its default when no user is found.
                                Model.Entity.user muser = user_dal.GetModel(model.createuser);
                                if (muser != null)
                                {
                                    model.createusername = muser.name;
                                }
                            }
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["begindate"] != null && dt.Rows[n]["begindate"].ToString() != "")
                        {
                            model.begindate = DateTime.Parse(dt.Rows[n]["begindate"].ToString());
                        }
                        if (dt.Rows[n]["enddate"] != null && dt.Rows[n]["enddate"].ToString() != "")
                        {
                            model.enddate = DateTime.Parse(dt.Rows[n]["enddate"].ToString());
                        }
                        if (dt.Rows[n]["theme"] != null && dt.Rows[n]["theme"].ToString() != "")
                        {
                            model.theme = dt.Rows[n]["theme"].ToString();
                        }
                        if (dt.Rows[n]["usestatus"] != null && dt.Rows[n]["usestatus"].ToString() != "")
                        {
                            // Only "0" or "false" in any case counts as disabled (禁用); any other
                            // non-empty value, e.g. "1" or "True", gives enabled (启用).
                            if (("0" == dt.Rows[n]["usestatus"].ToString()) || ("false" == dt.Rows[n]["usestatus"].ToString().ToLower()))
                            {
                                model.usestatus = false;
                                model.userstatustr = "禁用";
                            }
                            else
                            {
                                model.usestatus = true;
                                model.userstatustr = "启用";
                            }
                        }
                        if (dt.Rows[n]["updatestatus"] != null && dt.Rows[n]["updatestatus"].ToString() != "")
                        {
                            // Same rule as usestatus: "0" or "false" gives 禁止, any other non-empty
                            // value gives 允许.
                            if (("0" == dt.Rows[n]["updatestatus"].ToString()) || ("false" == dt.Rows[n]["updatestatus"].ToString().ToLower()))
                            {
                                model.updatestatus = false;
                                model.updatestatusstr = "禁止";
                            }
                            else
                            {
                                model.updatestatus = true;
                                model.updatestatusstr = "允许";
                            }
                        }
                        if (dt.Rows[n]["cycstatus"] != null && dt.Rows[n]["cycstatus"].ToString() != "")
                        {
                            // Same rule again; cycstatus later decides whether an end moment is
                            // used when computing statu.
                            if (("0" == dt.Rows[n]["cycstatus"].ToString()) || ("false" == dt.Rows[n]["cycstatus"].ToString().ToLower()))
                            {
                                model.cycstatus = false;
                            }
                            else
                            {
                                model.cycstatus = true;
                            }
                        }
                        if (dt.Rows[n]["circumstance"] != null && dt.Rows[n]["circumstance"].ToString() != "")
                        {
                            // Here the test is reversed: only "1" or "true" gives 内部, and any
                            // other non-empty value gives 外部.
                            if (("1" == dt.Rows[n]["circumstance"].ToString()) || ("true" == dt.Rows[n]["circumstance"].ToString().ToLower()))
                            {
                                model.circumstance = "内部";
                            }
                            else
                            {
                                model.circumstance = "外部";
                            }
                        }
                        if (dt.Rows[n]["time"] != null && dt.Rows[n]["time"].ToString() != "")
                        {
                            model.time = dt.Rows[n]["time"].ToString();
                        }
                        if (dt.Rows[n]["cycleday"] != null && dt.Rows[n]["cycleday"].ToString() != "")
                        {
                            model.cycleday = dt.Rows[n]["cycleday"].ToString();
                        }
                        /*--计算状态开始--*/
                        //当前时间
                        DateTime nowDt = SystemTimer.GetServerDateTimer();
                        // The dictionary item's name is used as time-of-day text appended to
                        // begindate's date, e.g. that date plus "08:00" gives 08:00 on that day.
                        // Without a matching item only the date is parsed, giving midnight, and a
                        // name DateTime.Parse cannot read throws and stops the whole mapping.
                        Model.Entity.dict_code_item dci = item_dal.GetModelByCodeValue("RemindTime", model.time);
                        DateTime bs = DateTime.Parse(model.begindate.ToString("yyyy-MM-dd") + " " + (dci != null ? dci.name : ""));
                        //1,当前时间早于提醒时间,提醒显示为"未开始"
                        //2,当前时间晚于提醒时间并且早于结束时间，显示为"进行中"
                        //3,当前时间晚于结束时间,显示"已结束"
                        //判断是否循环   
                        if (model.cycstatus)
                        {
                            // Cyclic reminders also get an end moment from enddate's date and the
                            // same time of day.
                            DateTime end = DateTime.Parse(model.enddate.ToString("yyyy-MM-dd") + " " + (dci != null ? dci.name : ""));
                            // Both comparisons are strict, so now exactly equal to bs, or at or
                            // after end, falls to 已结束; e.g. start 08:00 on day one, end 08:00 on
                            // day four, now on day two gives 进行中.
                            if (DateTime.Compare(nowDt, bs) < 0)
                            {
                                model.statu = "未开始";
                            }
                            else if (DateTime.Compare(nowDt, bs) > 0 && DateTime.Compare(nowDt, end) < 0)
                            {
                                model.statu = "进行中";
                            }
                            else
                            {
                                model.statu = "已结束";
                            }
                        }
                        else
                        {
                            // Non-cyclic reminders have no end moment: any time after the start
                            // gives 已结束, and 进行中 only when now equals bs exactly; e.g. start 08:00
                            // and now 09:00 on the same day gives 已结束.
                            if (DateTime.Compare(nowDt, bs) < 0)
                            {
                                model.statu = "未开始";
                            }
                            else if (DateTime.Compare(nowDt, bs) > 0)
                            {
                                model.statu = "已结束";
                            }
                            else
                            {
                                model.statu = "进行中";
                            }
                        }
                        /*--计算状态结束--*/
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得提醒天数
        /// </summary>
        /// <param name="cycleday"></param>
        /// <returns></returns>
        public int GetCycleDay(string cycleday)
        {
            // "1" gives 1, "2" gives 7 and "3" gives 14 days; any other value, including null or
            // empty, falls through to 30.
            int day = 0;

            if("1".Equals(cycleday))
            {
                day = 1;
            }
            else if("2".Equals(cycleday))
            {
                day = 7;
            }
            else if("3".Equals(cycleday))
            {
                day = 14;
            }
            else
            {
                day = 30;
            }

            return day;
        }
		#endregion  ExtensionMethod
	}
}
