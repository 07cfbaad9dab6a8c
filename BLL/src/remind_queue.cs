/*
 * Expands a reminder definition into queue rows, one per recipient and per computed reminder time,
 * and reads rows back by time window, recipient or reminder. ConvertTime turns a definition's
 * begin and end dates, cycle and time-of-day code into concrete times. The Build methods delete
 * existing rows for the reminder or recipient, then insert new rows with status "1" and unread.
 * The query methods assemble filter text from server time and escaped ids and map rows through one
 * of three mapping methods. Each instance holds three data-access objects: queue, user and baby.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Entity;
using IDAL.Entity;
using DALFactory;
using TimerClass;
namespace BLL.Entity
{
	/// <summary>
	/// 提醒消息队列
	/// </summary>
	public partial class remind_queue
	{	
		/// <summary>
		/// Queue data access. The other two fields serve only to resolve recipient names in
		/// DataTableToRemindQueueBeanList.
		/// </summary>
		private readonly IDAL.Entity.Iremind_queue dal=DALFactory.DataAccess.CreateRemind_queue();
        /// <summary>
        /// Used for recipients whose usertype is neither "1" nor "true".
        /// </summary>
        private readonly IDAL.Entity.Ibaby baby_dal = DALFactory.DataAccess.CreateBaby();
        /// <summary>
        /// Used for recipients whose usertype is "1" or "true" in any case.
        /// </summary>
        private readonly IDAL.Entity.Iuser user_dal = DALFactory.DataAccess.CreateUser();
		public remind_queue()
		{}
		#region  BasicMethod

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
		public void Add(Model.Entity.remind_queue model)
		{
            // Keys are dropped before the insert, and since Add returns nothing, a failed insert
            // is not reported to the caller.
            DataCache.RemoveKeysCache("remind_queueListBean|remind_queueDataSet");
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.remind_queue model)
		{
			if (dal.Update(model))
			{
                // The dataset key and this row's model key are dropped only after a successful
                // update.
                DataCache.RemoveKeysCache("remind_queueDataSet|remind_queueModel-" + model.id);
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
                // List bean, dataset and per-id model keys are dropped only when the delete
                // succeeds.
                DataCache.RemoveKeysCache("remind_queueListBean|remind_queueDataSet|remind_queueModel-" + id);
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
		public bool DeleteList(string idlist )
		{
			if (dal.DeleteList(idlist))
			{
                // idlist is passed through unchanged, and per-id model keys are not dropped.
                DataCache.RemoveKeysCache("remind_queueListBean|remind_queueDataSet");
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.remind_queue GetModel(string id)
		{
            Model.Entity.remind_queue model = null;
            try
            {
                String CacheKey = "remind_queueModel-" + id;
                // The row is fetched from the database as an argument before the cache helper
                // runs. Any exception returns an empty queue object instead of null.
                model = DataCache.GetModelCache(CacheKey, id, dal.GetModel(id)) as Model.Entity.remind_queue;
            }
            catch (Exception ex)
            {
                model = new Model.Entity.remind_queue();
            }
            return model;

		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Model.Entity.remind_queue GetModelByCache(string id)
		{
            string cacheKey = "remind_queueModel-" + id;
            object objModel = DataCache.GetCache(cacheKey);
            if (objModel == null)
            {
                try
                {
                    // On a miss the row is loaded and cached until server time plus
                    // PubConstant.ModelCache minutes. Errors are swallowed, so a missing or failed
                    // load returns null.
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(cacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (Model.Entity.remind_queue)objModel;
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
            catch (Exception ex)
            {
                // A failed query gives an empty DataSet, which maps to an empty list.
                ds = new DataSet();
            }
            return ds;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.remind_queue> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.remind_queue> DataTableToListDataTime(DataSet ds)
        {
            // A lighter mapping: only remindtime is filled on each object, and every other field
            // keeps its default.
            List<Model.Entity.remind_queue> modelList = new List<Model.Entity.remind_queue>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.remind_queue model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.Entity.remind_queue();
                        if (dt.Rows[i]["remindtime"] != null && dt.Rows[i]["remindtime"].ToString() != "")
                        {
                            // DateTime.Parse uses the current culture, and text it cannot read
                            // throws and stops the mapping.
                            model.remindtime = DateTime.Parse(dt.Rows[i]["remindtime"].ToString());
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
        public List<Model.Entity.remind_queue> DataTableToList(DataSet ds)
        {
            List<Model.Entity.remind_queue> modelList = new List<Model.Entity.remind_queue>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.remind_queue model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.Entity.remind_queue();
                        // A column that is empty or a database null leaves the field at its
                        // default.
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["remind_id"] != null && dt.Rows[i]["remind_id"].ToString() != "")
                        {
                            model.remind_id = dt.Rows[i]["remind_id"].ToString();
                        }
                        if (dt.Rows[i]["theme"] != null && dt.Rows[i]["theme"].ToString() != "")
                        {
                            model.theme = dt.Rows[i]["theme"].ToString();
                        }
                        if (dt.Rows[i]["remark"] != null && dt.Rows[i]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[i]["remark"].ToString();
                        }
                        if (dt.Rows[i]["content"] != null && dt.Rows[i]["content"].ToString() != "")
                        {
                            model.content = dt.Rows[i]["content"].ToString();
                        }
                        if (dt.Rows[i]["reminduser"] != null && dt.Rows[i]["reminduser"].ToString() != "")
                        {
                            model.reminduser = dt.Rows[i]["reminduser"].ToString();
                        }
                        if (dt.Rows[i]["usertype"] != null && dt.Rows[i]["usertype"].ToString() != "")
                        {
                            model.usertype = dt.Rows[i]["usertype"].ToString();
                        }
                        if (dt.Rows[i]["remindtime"] != null && dt.Rows[i]["remindtime"].ToString() != "")
                        {
                            // Both time columns are parsed with DateTime.Parse, so unreadable text
                            // throws and ends the mapping of the whole set.
                            model.remindtime = DateTime.Parse(dt.Rows[i]["remindtime"].ToString());
                        }
                        if (dt.Rows[i]["createtime"] != null && dt.Rows[i]["createtime"].ToString() != "")
                        {
                            model.createtime = DateTime.Parse(dt.Rows[i]["createtime"].ToString());
                        }
                        if (dt.Rows[i]["circumstance"] != null && dt.Rows[i]["circumstance"].ToString() != "")
                        {
                            model.circumstance = dt.Rows[i]["circumstance"].ToString();
                        }
                        if (dt.Rows[i]["remindtype"] != null && dt.Rows[i]["remindtype"].ToString() != "")
                        {
                            model.remindtype = dt.Rows[i]["remindtype"].ToString();
                        }
                        if (dt.Rows[i]["remindstatu"] != null && dt.Rows[i]["remindstatu"].ToString() != "")
                        {
                            model.remindstatu = dt.Rows[i]["remindstatu"].ToString();
                        }
                        // An isread of "1" becomes true and any other non-empty text becomes
                        // false. An empty column leaves the default.
                        if (dt.Rows[i]["isread"] != null && dt.Rows[i]["isread"].ToString() != "")
                        {
                            if (dt.Rows[i]["isread"].ToString().Equals("1"))
                            {
                                model.isread = true;
                            }
                            else
                            {
                                model.isread = false;
                            }
                            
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
			// An empty filter is passed, and errors still go through GetList's empty-DataSet
			// fallback.
			return GetList("");
		}
		#endregion  BasicMethod
        #region common

        /// <summary>
        /// 按照提醒人获取提醒Id集合
        /// </summary>
        /// <param name="reminduser"></param>
        /// <returns></returns>
        public List<string> GetRemindIdList(string reminduser)
        {
            // Delegates to the data layer, which returns the ids of reminders queued for the given
            // recipient.
            return dal.GetRemindIdList(reminduser);
        }

        /// <summary>
        /// 根据提醒定义 构建队列数据
        /// </summary>
        /// <param name="remind"></param>
        /// <param name="remindUserBeans"></param>
        public void BuildQueueDataByRmind(Model.Entity.remind remind, List<Model.Bean.RemindUserBean> remindUserBeans)
        {
            // Rows are built for every recipient and every time, so 2 recipients and 4 times give
            // 8 rows. The times are computed before the null check, which works because
            // ConvertTime returns an empty list for a null reminder.
            remind_content remind_content_bll = new remind_content();
            Model.Entity.remind_queue queue;
            List<DateTime> remindTimes = ConvertTime(remind);

            // A null definition means nothing is deleted or inserted.
            if(remind != null)
            {
                //先删除队列里有的数据避免重复
                this.DeleteQueueByRemind(remind.id);
                foreach (Model.Bean.RemindUserBean remindUser in remindUserBeans)
                {
                   
                    foreach (DateTime remindTime in remindTimes)
                    {
                        // Each row gets a 32-character GUID without hyphens and status "1", which
                        // the today and overdue queries read as pending. Rows are inserted through
                        // dal.Add, bypassing this.Add and its cache invalidation. The content is
                        // looked up by content_id once per row, not once per reminder.
                        queue = new Model.Entity.remind_queue();
                        //Guid
                        queue.id = Guid.NewGuid().ToString("N");
                        //提醒ID
                        queue.remind_id = remind.id;
                        //主题
                        queue.theme = remind.theme;
                        //消息类型 usertype 1管理员 2家长
                        queue.usertype = remindUser.user_type;
                        //提醒人
                        queue.reminduser = remindUser.user_id;
                        //提醒类型
                        queue.remindtype = remind.type;
                        //提醒时间
                        queue.remindtime = remindTime;
                        //提醒状态
                        queue.remindstatu = "1";
                        //备注
                        queue.remark = remind.remark;
                        //创建时间
                        queue.createtime = SystemTimer.GetServerDateTimer();
                        //消息体
                        queue.content = remind_content_bll.GetModel(remind.content_id).content;
                        //活动流程
                        queue.circumstance = remind.circumstance;
                        //是否消息已读
                        queue.isread = false;
                        //添加提醒队列数据
                        dal.Add(queue);
                    }
                }
            }
        }

        /// <summary>
        /// 根据提醒定义 构建1个用户的队列数据
        /// </summary>
        /// <param name="remind"></param>
        /// <param name="remindUserBean"></param>
        public void BuildQueueDataByRmindOne(Model.Entity.remind remind, Model.Entity.remind_user remindUserBean)
        {
            // Unlike the multi-recipient version, old rows are removed one at a time through
            // this.Delete and only for this recipient and reminder. Other recipients' rows stay,
            // and each deletion drops its own cache keys.
            remind_content remind_content_bll = new remind_content();
            Model.Entity.remind_queue queue;
            List<DateTime> remindTimes = ConvertTime(remind);

            if (remind != null)
            {
                //先删除队列里有的数据避免重复
                foreach (Model.Entity.remind_queue oldQueue in this.GetModelList(" remind_id = '" + EscapeSql(remind.id) + "' and reminduser = '" + EscapeSql(remindUserBean.user_id) + "'"))
                {
                    this.Delete(oldQueue.id);
                }
                foreach (DateTime remindTime in remindTimes)
                {
                    queue = new Model.Entity.remind_queue();
                    //Guid
                    queue.id = Guid.NewGuid().ToString("N");
                    //提醒ID
                    queue.remind_id = remind.id;
                    //主题
                    queue.theme = remind.theme;
                    //消息类型 usertype 1管理员 2家长
                    queue.usertype = remindUserBean.user_type;
                    //提醒人
                    queue.reminduser = remindUserBean.user_id;
                    //提醒类型
                    queue.remindtype = remind.type;
                    //提醒时间
                    queue.remindtime = remindTime;
                    //提醒状态
                    queue.remindstatu = "1";
                    //备注
                    queue.remark = remind.remark;
                    //创建时间
                    queue.createtime = SystemTimer.GetServerDateTimer();
                    //消息体
                    queue.content = remind.remark;
                    // This assignment overwrites the remark set on the line above, so the stored
                    // content is the remind_content text.
                    queue.content = remind_content_bll.GetModel(remind.content_id).content;
                    //活动流程
                    queue.circumstance = remind.circumstance;
                    //是否消息已读
                    queue.isread = false;
                    //添加提醒队列数据
                    dal.Add(queue);
                }
            }
        }

        /// <summary>
        /// 转化时间
        /// </summary>
        /// <param name="remind"></param>
        /// <returns></returns>
        public List<DateTime> ConvertTime(Model.Entity.remind remind)
        {
            // A null reminder yields an empty list. Otherwise the list holds one time for a
            // one-off reminder, or zero or more for a cyclic one.
            List<DateTime> remindTimeList = new List<DateTime>();

            if (remind != null)
            {
                remind bll_remind = new BLL.Entity.remind();
                dict_code_item bll_dict_code_item = new BLL.Entity.dict_code_item();
                // The reminder's time code is resolved in the "RemindTime" dictionary. The item's
                // name is the time-of-day text appended after each "yyyy-MM-dd " date, so it must
                // be text DateTime.Parse accepts there.
                Model.Entity.dict_code_item modCodeItem = bll_dict_code_item.GetModelByCodeValue("RemindTime",remind.time);
                //提醒开始日期
                DateTime remindBegin = remind.begindate;
                //提醒点
                string hourTime = modCodeItem.name;
                //是否循环提醒
                if (remind.cycstatus)
                {
                    //提醒结束日期
                    DateTime remindEnd = remind.enddate;

                    //提醒结束日期-提醒开始日期==提醒总天数
                    TimeSpan ts = remindEnd.Subtract(remindBegin);
                    //也会执行天数
                    int doday = bll_remind.GetCycleDay(remind.cycleday);
                    //总天数
                    int days = ts.Days;
                    // Only whole days of the span count. Reminders start one cycle after the begin
                    // date, not on it, and a span shorter than one cycle leaves the list empty. A
                    // cycle of 0 passes this test and then throws DivideByZeroException at days %
                    // doday.
                    if (days >= doday)
                    {
                        //总的天数 大于执行天数  余除以执行天数
                        int yu = days % doday;
                        //只循环整数次
                        int count = (days - yu) / doday;
                        // With begin at day 0, end at day 10 and a 3-day cycle, days is 10, yu is
                        // 1 and count is 3. This gives reminders on days 3, 6 and 9, and the
                        // remainder step below adds day 10.
                        for (int i = 0; i < count; i++)
                        {
                            string remindDate = "";
                            //执行天数
                            remindBegin = remindBegin.AddDays(doday);

                            remindDate = remindBegin.ToString("yyyy-MM-dd") + " " + hourTime;
                            DateTime remindTime = DateTime.Parse(remindDate);
                            //添加指定日期
                            remindTimeList.Add(remindTime);
                        }

                        // The remainder step moves from the last cycle date by yu days, landing on
                        // begin plus the whole-day span. With or without a remainder, the last
                        // time falls on the end date's day.
                        if (yu > 0)
                        {
                            //表示还有余下的 天数
                            string remindDate = "";
                            //执行天数
                            remindBegin = remindBegin.AddDays(yu);

                            remindDate = remindBegin.ToString("yyyy-MM-dd") + " " + hourTime;
                            DateTime remindTime = DateTime.Parse(remindDate);
                            remindTimeList.Add(remindTime);
                        }
                       
                    }
                }
                else
                {
                    // A non-cyclic reminder gets a single time: the begin date at the configured
                    // time of day.
                    string remindDate = "";
                    remindDate = remindBegin.ToString("yyyy-MM-dd") + " " + hourTime;
                    DateTime remindTime = DateTime.Parse(remindDate);
                    remindTimeList.Add(remindTime);
                }
            }

            return remindTimeList;
        }

        /// <summary>
        /// 按照提醒删除队列
        /// </summary>
        /// <param name="remindID"></param>
        /// <returns></returns>
        public bool DeleteQueueByRemind(string remindID)
        {
            return dal.DeleteQueueByRemind(remindID);
        }


        /// <summary>
        /// 獲取當天需要管理員發送的提醒
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.remind_queue> GetTodayNeedRemindQueue()
        {
            // BeginTime<= RemindTime <=EndTime 今天需要發送的提醒

            string beginTime, endTime;
            // The window runs from the current server time to the last second of the same day, so
            // at 14:30:00 it covers 14:30:00 to 23:59:59. Pending rows due earlier today fall
            // outside it and match GetOverdueRemindQueue's filter instead. The clock is read
            // twice, once per bound.
            beginTime = TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd HH:mm:ss");
            endTime = TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd 23:59:59");
            // Only pending rows (status '1') whose reminder has usestatus 1 are returned, with
            // times compared against formatted text literals. dal.GetList is called directly, so
            // database errors propagate.
            string strSql = "remindtime between '" + beginTime + "' and '" + endTime + "' and remindstatu = '1' and remind_id in (select id from remind where usestatus = 1)";
            List<Model.Entity.remind_queue> ret = this.DataTableToList(dal.GetList(strSql));

            return ret;
        }

        /// <summary>
        /// 獲取當天需要管理員發送的提醒
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.remind_queue> GetTodayNeedRemindQueueDateTime()
        {
           
            string beginTime, endTime;
            beginTime = TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd HH:mm:ss");
            endTime = TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd 23:59:59");
            string strSql = "remindtime between '" + beginTime + "' and '" + endTime + "' and remindstatu = '1' and remind_id in (select id from remind where usestatus = 1)";
            // Same filter, but read through GetListDateTime and DataTableToListDataTime, so each
            // object carries only remindtime.
            List<Model.Entity.remind_queue> ret = this.DataTableToListDataTime(dal.GetListDateTime(strSql));

            return ret;
        }
        
        /// <summary>
        /// 查询已过提醒时间但仍未发送的消息
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.remind_queue> GetOverdueRemindQueue()
        {
            string nowTime = TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd HH:mm:ss");

            // There is no lower bound: every pending row of an active reminder due before now is
            // returned, including rows from earlier days.
            string strSql = "remindtime < '" + nowTime + "' and remindstatu = '1' and remind_id in (select id from remind where usestatus = 1)";
            List<Model.Entity.remind_queue> ret = this.DataTableToList(dal.GetList(strSql));
            return ret;
        }

        /// <summary>
        /// 獲取一個提醒定義 相關的隊列
        /// </summary>
        /// <returns></returns>
        public List<Model.Bean.RemindQueueBean> GetRemindQueueBeanByRemind(string remindId)
        {
            // The escaped reminder id is quoted into the filter, and the rows come back with
            // display names and labels filled.
            string strSql = " remind_id = '" + EscapeSql(remindId) + "'";
            List<Model.Bean.RemindQueueBean> ret = this.DataTableToRemindQueueBeanList(dal.GetList(strSql));
            return ret;
        }
        
        /// <summary>
        /// 更加實體的數據轉換方法
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Bean.RemindQueueBean> DataTableToRemindQueueBeanList(DataSet ds)
        {
            // Each row with a recipient costs one extra user or baby lookup to fill the display
            // name.
            List<Model.Bean.RemindQueueBean> modelList = new List<Model.Bean.RemindQueueBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.RemindQueueBean model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.Bean.RemindQueueBean();
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["remind_id"] != null && dt.Rows[i]["remind_id"].ToString() != "")
                        {
                            model.remind_id = dt.Rows[i]["remind_id"].ToString();
                        }
                        if (dt.Rows[i]["theme"] != null && dt.Rows[i]["theme"].ToString() != "")
                        {
                            model.theme = dt.Rows[i]["theme"].ToString();
                        }
                        if (dt.Rows[i]["remark"] != null && dt.Rows[i]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[i]["remark"].ToString();
                        }
                        if (dt.Rows[i]["content"] != null && dt.Rows[i]["content"].ToString() != "")
                        {
                            model.content = dt.Rows[i]["content"].ToString();
                        }
                        // usertype is mapped before reminduser because the name lookup below
                        // branches on it.
                        if (dt.Rows[i]["usertype"] != null && dt.Rows[i]["usertype"].ToString() != "")
                        {
                            model.usertype = dt.Rows[i]["usertype"].ToString();
                        }
                        if (dt.Rows[i]["reminduser"] != null && dt.Rows[i]["reminduser"].ToString() != "")
                        {
                            model.reminduser = dt.Rows[i]["reminduser"].ToString();

                            //获取需要发送消息的用户
                            string username = "";
                            // "1" or "true" in any case means the recipient id is looked up among
                            // users, and anything else among babies. An id that is not found gives
                            // "-".
                            if ("1".Equals(model.usertype) || "true".Equals(model.usertype.ToLower()))
                            {
                                //小助手
                                Model.Entity.user modelUser = user_dal.GetModel(model.reminduser);
                                if (modelUser != null)
                                {
                                   username = modelUser.name;
                                }
                                else
                                {
                                    username = "-";
                                }
                            }
                            else
                            {
                                //家长
                                Model.Entity.baby modelBaby = baby_dal.GetModel(model.reminduser);
                                if (modelBaby != null)
                                {
                                    username = modelBaby.name;
                                }
                                else
                                {
                                    username = "-";
                                }
                            }
                            // The name is set only when reminduser is non-empty; otherwise
                            // remindusername keeps its default.
                            model.remindusername = username;
                        }
                        if (dt.Rows[i]["remindtime"] != null && dt.Rows[i]["remindtime"].ToString() != "")
                        {
                            model.remindtime = DateTime.Parse(dt.Rows[i]["remindtime"].ToString());
                        }
                        if (dt.Rows[i]["createtime"] != null && dt.Rows[i]["createtime"].ToString() != "")
                        {
                            model.createtime = DateTime.Parse(dt.Rows[i]["createtime"].ToString());
                        }
                        if (dt.Rows[i]["circumstance"] != null && dt.Rows[i]["circumstance"].ToString() != "")
                        {
                            model.circumstance = dt.Rows[i]["circumstance"].ToString();
                        }
                        if (dt.Rows[i]["remindtype"] != null && dt.Rows[i]["remindtype"].ToString() != "")
                        {
                            model.remindtype = dt.Rows[i]["remindtype"].ToString();
                        }
                        if (dt.Rows[i]["remindstatu"] != null && dt.Rows[i]["remindstatu"].ToString() != "")
                        {
                            model.remindstatu = dt.Rows[i]["remindstatu"].ToString();
                        }
                        // Any status other than "1" or "true", including an empty column, gets the
                        // sent label.
                        if ("1".Equals(model.remindstatu) || "true".Equals(model.remindstatu.ToLower()))
                        {
                            model.remindstatuname = "未发送";
                        }
                        else 
                        {
                            model.remindstatuname = "已发送";
                        }

                        if (dt.Rows[i]["isread"] != null && dt.Rows[i]["isread"].ToString() != "")
                        {
                            // An isread of "1" gets true and the read label, and other non-empty
                            // text gets false and the unread label. An empty column leaves both
                            // unset.
                            if (dt.Rows[i]["isread"].ToString().Equals("1")) 
                            {
                                model.isread = true;
                                model.isreadStr = "已读";
                            }
                            else
                            {
                                model.isread = false;
                                model.isreadStr = "未读";
                            }
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }


        /// <summary>
        /// 查询 逾期提醒 未读
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<Model.Bean.RemindQueueBean> GetOverdueNoreadRemindQueues(string userId)
        {
            string nowTime = TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd HH:mm:ss");

            // Matches rows due before now that are unread ('0'), for this recipient and usertype
            // '1'.
            string strSql = " remindtime < '" + nowTime + "' and isread = '0' and reminduser='" + EscapeSql(userId) + "' and usertype='1'";
            List<Model.Bean.RemindQueueBean> ret = this.DataTableToRemindQueueBeanList(dal.GetList(strSql));
            return ret;
        }

        /// <summary>
        /// 查询 逾期提醒 已读
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<Model.Bean.RemindQueueBean> GetOverdueReadRemindQueues(string userId)
        {
            // Has no time condition: every read row for this recipient with usertype '1' is
            // returned, whatever its remindtime.
            string strSql = " isread = '1' and reminduser='" + EscapeSql(userId) + "' and usertype='1'";
            List<Model.Bean.RemindQueueBean> ret = this.DataTableToRemindQueueBeanList(dal.GetList(strSql));
            return ret;
        }

        /// <summary>
        /// 查询 我的提醒消息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<Model.Bean.RemindQueueBean> GetMyRemindQueues(string userId)
        {
            // Selects by reminder creator, not recipient: read rows of usertype '1' belonging to
            // reminders whose CreateUser is userId.
            string strSql = " remind_id in(Select ID from remind Where CreateUser = '" + EscapeSql(userId) + "') and isread = '1' and usertype='1' ";
            List<Model.Bean.RemindQueueBean> ret = this.DataTableToRemindQueueBeanList(dal.GetList(strSql));
            return ret;
        }

        /// <summary>
        /// 按照提醒人 删除队列
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByReminduser(string id)
        {
            // Delegates to the data layer, and no cache keys are dropped here.
            return dal.DeleteByReminduser(id);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value stays inside a quoted literal, turning a'b into
            // a''b. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
	}
}
