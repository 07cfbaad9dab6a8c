/*
 * Business layer for customer records: each call forwards to data-access objects built by
 * DataAccess, adds cache clearing after writes, and turns returned DataSets into entity or
 * CustomBeam lists. Add and Update clear named cache keys, while every delete clears all keys, and
 * GetModelByCache fills the 'customModel-<id>' entry that Update removes. GetList catches
 * data-access exceptions and returns an empty DataSet, so the list methods built on it yield empty
 * lists instead of throwing. The bean converter and the advisory report make extra queries per
 * row, against users, dictionary code items and customer counts.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DALFactory;
using IDAL.Entity;
using Model.Entity;
using Common;
using TimerClass;
using Model.Bean;
namespace BLL.Entity
{
	/// <summary>
	/// custom
	/// </summary>
	public class custom
	{
        #region 构造
        /// <summary>
        /// Data-access objects for customers, users and dictionary code items; the user and
        /// code-item objects serve only the bean converter and the advisory report.
        /// </summary>
        private readonly Icustom dal;
        private readonly Iuser dal_user;
        private readonly Idict_code_item dal_item;
        /// <summary>
        /// Readonly fields are still null when the constructor begins, so every check here passes
        /// and each instance asks the factory for all three data-access objects.
        /// </summary>
        public custom()
		{
            if (dal == null)
            {
                dal = DataAccess.CreateCustom();
            }
            if (dal_user == null)
            {
                dal_user = DataAccess.CreateUser();
            }
            if (dal_item == null)
            {
                dal_item = DataAccess.CreateDict_code_item();
            }
        }
        #endregion  BasicMethod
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
        /// 判断Email是否存在
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>boolean</returns>
        public bool ExistsInfo(bool isMail,string value)
        {
            // Forwards the flag and value unchanged; how isMail picks the column to check is
            // decided in the data-access layer.
            return dal.ExistsInfo(isMail, value);
        }
        public bool ExistsInfo(Model.Entity.custom model)
        {
            // Overload that passes the whole entity and leaves the choice of fields to compare to
            // the data-access layer.
            return dal.ExistsInfo(model);
        }
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.custom model)
		{
			// After the insert, the 'EnrollNumberBean' and 'customDataSet' entries are cleared;
			// per-record 'customModel-<id>' entries are not named here.
			dal.Add(model);
            //删除缓存
            Common.DataCache.RemoveKeysCache("EnrollNumberBean|customDataSet");

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.custom model)
		{
            if (dal.Update(model)) {
                // The '|'-joined string names 'customDataSet' and the 'customModel-<id>' entry
                // that GetModelByCache writes, so the next cached read reloads this record;
                // nothing is cleared when the update reports false.
                Common.DataCache.RemoveKeysCache("customDataSet|"+ "customModel-" + model.id);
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
				// A successful delete clears every cache key, not only this record's; a false
				// result leaves the cache untouched.
				Common.DataCache.RemoveAllKeys();//删除缓存
				return true;
			}
            return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
            if (dal.DeleteList(idlist))
            {
				// Same rule as Delete: all cache keys go only when the batch delete reports
				// success.
				Common.DataCache.RemoveAllKeys();//删除缓存
				return true;
			}
            return false;
		}
        /// <summary>
        /// 删除客户及相关记录
        /// </summary>
        /// <returns></returns>
        public bool DeleteCustom(List<CustomBeam> Customlist)
        {
            // The quoted id list is built once and appended to all three statements below.
            StringBuilder customids = new StringBuilder();
            //表custom_audition
            StringBuilder deletesql1 = new StringBuilder();
            deletesql1.Append("delete from custom_audition  where custom_id in(");
            //表custom_visit_log
            StringBuilder deletesql2 = new StringBuilder();
            deletesql2.Append("delete from custom_visit_log where custom_id in(");
            //表custom
            StringBuilder deletesql3 = new StringBuilder();
            deletesql3.Append("delete from custom where id in(");
            foreach (CustomBeam cb in Customlist)
            {
                // Each id is wrapped in single quotes with embedded quotes doubled, and a null id
                // becomes an empty string; the trailing comma is closed off by the '0' item
                // appended below.
                customids.Append("'").Append((cb.id ?? "").Replace("'", "''")).Append("',");
            }
            // Builds one batch of three statements in the order custom_audition, custom_visit_log,
            // then custom, so related rows are deleted before the customer rows. For ids a and b
            // each list reads ('a','b','0'); an empty list still gives valid SQL, in('0').
            deletesql1.Append(customids).Append("'0')").Append(";").Append(deletesql2.Append(customids).Append("'0')").Append(";").Append(deletesql3.Append(customids).Append("'0')").Append(";")));
            // The whole batch goes to the data layer in a single call; only when it reports
            // success is every cache key cleared.
            if (dal.DeleteCustom(deletesql1.ToString()))
            {
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.custom GetModel(string  id)
		{
			try
			{
				// Any exception from the lookup is swallowed and the caller receives null.
				return dal.GetModel(id);
			}
			catch (Exception)
			{
				
				return null;
			}
			
		}
        /// <summary>
        /// 查询对象实体 CustomBeam
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CustomBeam GetBeanModel(string id)
        {
            try
            {
                // Same pattern as GetModel: a data-layer exception becomes a null bean.
                return dal.GetBeanModel(id);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// 获取客户信息 根据宝宝ID
        /// </summary>
        /// <param name="babyid"></param>
        /// <returns></returns>
        public Model.Entity.custom GetModelByBabyID(string babyid)
        {
            try
            {
                // Looks the customer up by baby id in the data layer; exceptions become null.
                return dal.GetModelByBabyID(babyid);
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        /// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Model.Entity.custom GetModelByCache(string id)
		{
			// This key is the one Update removes, so updates made through this class invalidate
			// the entry read here.
			string CacheKey = "customModel-" + id;
			object objModel = Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(id);
					// Null results are not cached, so a missing id reaches the data layer on every
					// call.
					if (objModel != null)
					{
						int ModelCache = Common.PubConstant.ModelCache;
						// The entry gets an expiry of server time plus PubConstant.ModelCache
						// minutes (with ModelCache 30, a store at 10:00 gives 10:30) and
						// TimeSpan.Zero as the last argument.
						Common.DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			// When the load failed or found nothing, objModel stays null and the cast yields null;
			// load exceptions are swallowed by the empty catch above.
			return (Model.Entity.custom)objModel;
		}
        /// <summary>
        /// 得到某个月的每天的招生人数列表
        /// </summary>
        /// <returns></returns>
	    public List<EnrollNumberBean> GetCountEnrollByMonth()
	    {
                DateTime time = DateTime.Today;
			    // Subtracting Day-1 days moves to the 1st: on the 17th, AddDays(1 - 17) =
			    // AddDays(-16) gives the 1st of this month.
			    DateTime firstDayOfMonth = time.AddDays(1 - time.Day);  //当月的第一天
                // Holds the 1st of the next month, not the last day of this one; both bounds go to
                // the data layer as the month's range.
                DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1);

                List<EnrollNumberBean> list = null;
            try
            { 
            // On any exception list stays null, so callers can receive null as well as an empty
            // list.
            list = dal.GetCountEnroll(firstDayOfMonth, lastDayOfMonth);
            }
            catch(System.Exception)
            { 	
            }
            return list;
	    }
        /// <summary>
        ///  营销业绩排行
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
	    public List<EnrollNumberBean> GetPerformanceRankings(string uid)
	    {
	    	
	        // Passes the user id straight through; unlike GetList and the GetModel methods,
	        // exceptions from the data layer reach the caller.
	        return dal.GetPerformanceRankings(uid);
	    }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.custom> GetModelList(string strWhere)
		{
            // strWhere is passed through unchanged; callers that embed values double single quotes
            // themselves, as GetBeanByBaby does.
            DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CustomBeam > GetListBean(string strWhere)
        {
            // Same query path as GetModelList, but each row also triggers the user and grade
            // lookups in DataTableToListBean.
            DataSet ds = GetList(strWhere);
            return DataTableToListBean(ds);
        }

        public CustomBeam GetBeanByBaby(Model.Entity.baby baby)
        {
            Model.Bean.CustomBeam customBean = null;
            if (baby != null)
            {
                // Filters on the baby's id with single quotes doubled (a null id becomes ''), then
                // keeps only the first matching row; a null baby or no match returns null.
                List<CustomBeam> Blist = this.DataTableToListBean(GetList(" baby_id = '" + (baby.id ?? "").Replace("'", "''") + "'"));
                if (Blist.Count > 0)
                {
                    customBean = Blist[0];
                }
            }
            return customBean;
        }
        /// <summary>
        /// 客户
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<CustomBeam> DataTableToListBean(DataSet ds)
        {
            // Returns an empty list when the DataSet has no tables or no rows, which is what
            // GetList gives after a data-layer failure.
            List<CustomBeam> modelList = new List<CustomBeam>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    CustomBeam cb;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        cb = new CustomBeam();
                        // Each column is copied only when its text is non-empty; a database NULL
                        // comes back as DBNull, whose ToString is empty, so the property keeps its
                        // default. Every named column must exist in the table, since DataRow
                        // throws on an unknown column name.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            cb.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            cb.baby_id = dt.Rows[n]["baby_id"].ToString();
                        }
                        if (dt.Rows[n]["linkuser"] != null && dt.Rows[n]["linkuser"].ToString() != "")
                        {
                            cb.linkuser = dt.Rows[n]["linkuser"].ToString();
                            // Issues one user query per row that has a linkuser; a missing user
                            // gives the teacher name '-', while a row with no linkuser leaves
                            // teacher_name unset.
                            Model.Entity.user uModel = dal_user.GetModel(cb.linkuser);
                            if (uModel != null)
                            {
                                cb.teacher_name = uModel.name;
                            }
                            else{
                                cb.teacher_name = "-";
                            }
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            cb.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["sex"] != null && dt.Rows[n]["sex"].ToString() != "")
                        {
                            cb.sex = dt.Rows[n]["sex"].ToString();
                        }
                        if (dt.Rows[n]["birthday"] != null && dt.Rows[n]["birthday"].ToString() != "")
                        {
                            // DateTime.Parse and decimal.Parse are not guarded, so unparsable text
                            // throws out of the whole conversion and no partial list is returned.
                            cb.birthday = DateTime.Parse(dt.Rows[n]["birthday"].ToString());
                        }
                        if (dt.Rows[n]["is_enroll"] != null && dt.Rows[n]["is_enroll"].ToString() != "")
                        {
                            // Flags accept '1' or 'true' in any letter case as true; any other
                            // non-empty text, such as '0' or 'False', sets false.
                            if ((dt.Rows[n]["is_enroll"].ToString() == "1") || (dt.Rows[n]["is_enroll"].ToString().ToLower() == "true"))
                            {
                                cb.is_enroll = true;
                            }
                            else
                            {
                                cb.is_enroll = false;
                            }
                        }
                        if (dt.Rows[n]["enrolldate"] != null && dt.Rows[n]["enrolldate"].ToString() != "")
                        {
                            cb.enrolldate = DateTime.Parse(dt.Rows[n]["enrolldate"].ToString());
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            cb.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["defrayMonry"] != null && dt.Rows[n]["defrayMonry"].ToString() != "")
                        {
                            cb.defrayMonry = decimal.Parse(dt.Rows[n]["defrayMonry"].ToString());
                        }
                        if (dt.Rows[n]["performance"] != null && dt.Rows[n]["performance"].ToString() != "")
                        {
                            cb.performance = decimal.Parse(dt.Rows[n]["performance"].ToString());
                        }
                        if (dt.Rows[n]["nickname"] != null && dt.Rows[n]["nickname"].ToString() != "")
                        {
                            cb.nickName = dt.Rows[n]["nickname"].ToString();
                        }
                        if (dt.Rows[n]["englishname"] != null && dt.Rows[n]["englishname"].ToString() != "")
                        {
                            cb.englishName = dt.Rows[n]["englishname"].ToString();
                        }
                        if (dt.Rows[n]["genearchname"] != null && dt.Rows[n]["genearchname"].ToString() != "")
                        {
                            cb.genearchName = dt.Rows[n]["genearchname"].ToString();
                        }
                        if (dt.Rows[n]["linkphone"] != null && dt.Rows[n]["linkphone"].ToString() != "")
                        {
                            cb.linkPhone = dt.Rows[n]["linkphone"].ToString();
                        }
                        if (dt.Rows[n]["address"] != null && dt.Rows[n]["address"].ToString() != "")
                        {
                            cb.address = dt.Rows[n]["address"].ToString();
                        }
                        if (dt.Rows[n]["is_allot"] != null && dt.Rows[n]["is_allot"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_allot"].ToString() == "1") || (dt.Rows[n]["is_allot"].ToString().ToLower() == "true"))
                            {
                                cb.is_allot = true;
                            }
                            else
                            {
                                cb.is_allot = false;
                            }
                        }
                        if (dt.Rows[n]["email"] != null && dt.Rows[n]["email"].ToString() != "")
                        {
                            cb.email = dt.Rows[n]["email"].ToString();
                        }
                        if (dt.Rows[n]["is_conversion"] != null && dt.Rows[n]["is_conversion"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_conversion"].ToString() == "1") || (dt.Rows[n]["is_conversion"].ToString().ToLower() == "true"))
                            {
                                cb.is_conversion = true;
                            }
                            else
                            {
                                cb.is_conversion = false;
                            }
                        }
                        if (dt.Rows[n]["relatives"] != null && dt.Rows[n]["relatives"].ToString() != "")
                        {
                            cb.relatives = dt.Rows[n]["relatives"].ToString();
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            cb.organ_id = dt.Rows[n]["organ_id"].ToString();
                        }
                        if (dt.Rows[n]["roster_source"] != null && dt.Rows[n]["roster_source"].ToString() != "")
                        {
                            // The roster_source column fills the CustomSource property.
                            cb.CustomSource = dt.Rows[n]["roster_source"].ToString();
                        }
                        if (dt.Rows[n]["grade"] != null && dt.Rows[n]["grade"].ToString() != "")
                        {
                            cb.grade = dt.Rows[n]["grade"].ToString();
                            // Resolves the grade through the 'CustomGrade' code list, one query
                            // per graded row; an unknown code shows as '-', and a row with no
                            // grade leaves custom_grade unset.
                            Model.Entity.dict_code_item dcModel = dal_item.GetModelByCodeValue("CustomGrade", cb.grade);
                            if (dcModel != null)
                            {
                                cb.custom_grade = dcModel.name;
                            }
                            else
                            {
                                cb.custom_grade = "-";
                            }
                        }
                        modelList.Add(cb);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 客户
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Entity.custom> DataTableToList(DataSet ds)
        {
            List<Model.Entity.custom> modelList = new List<Model.Entity.custom>();
            // Same column rules as DataTableToListBean, but without the user and grade lookups and
            // without the nickname, englishname, genearchname, linkphone and address columns, so
            // no extra queries run.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.custom model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.custom();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[n]["baby_id"].ToString();
                        }
                        if (dt.Rows[n]["linkuser"] != null && dt.Rows[n]["linkuser"].ToString() != "")
                        {
                            model.linkuser = dt.Rows[n]["linkuser"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["sex"] != null && dt.Rows[n]["sex"].ToString() != "")
                        {
                            model.sex = dt.Rows[n]["sex"].ToString();
                        }
                        if (dt.Rows[n]["birthday"] != null && dt.Rows[n]["birthday"].ToString() != "")
                        {
                            model.birthday = DateTime.Parse(dt.Rows[n]["birthday"].ToString());
                        }
                        if (dt.Rows[n]["is_enroll"] != null && dt.Rows[n]["is_enroll"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_enroll"].ToString() == "1") || (dt.Rows[n]["is_enroll"].ToString().ToLower() == "true"))
                            {
                                model.is_enroll = true;
                            }
                            else
                            {
                                model.is_enroll = false;
                            }
                        }
                        if (dt.Rows[n]["enrolldate"] != null && dt.Rows[n]["enrolldate"].ToString() != "")
                        {
                            model.enrolldate = DateTime.Parse(dt.Rows[n]["enrolldate"].ToString());
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["defrayMonry"] != null && dt.Rows[n]["defrayMonry"].ToString() != "")
                        {
                            model.defrayMonry = decimal.Parse(dt.Rows[n]["defrayMonry"].ToString());
                        }
                        if (dt.Rows[n]["performance"] != null && dt.Rows[n]["performance"].ToString() != "")
                        {
                            model.performance = decimal.Parse(dt.Rows[n]["performance"].ToString());
                        }
                        if (dt.Rows[n]["is_allot"] != null && dt.Rows[n]["is_allot"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_allot"].ToString() == "1") || (dt.Rows[n]["is_allot"].ToString().ToLower() == "true"))
                            {
                                model.is_allot = true;
                            }
                            else
                            {
                                model.is_allot = false;
                            }
                        }
                        if (dt.Rows[n]["email"] != null && dt.Rows[n]["email"].ToString() != "")
                        {
                            model.email = dt.Rows[n]["email"].ToString();
                        }
                        if (dt.Rows[n]["is_conversion"] != null && dt.Rows[n]["is_conversion"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_conversion"].ToString() == "1") || (dt.Rows[n]["is_conversion"].ToString().ToLower() == "true"))
                            {
                                model.is_conversion = true;
                            }
                            else
                            {
                                model.is_conversion = false;
                            }
                        }
                        if (dt.Rows[n]["relatives"] != null && dt.Rows[n]["relatives"].ToString() != "")
                        {
                            model.relatives = dt.Rows[n]["relatives"].ToString();
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            model.organ_id = dt.Rows[n]["organ_id"].ToString();
                        }
                        if (dt.Rows[n]["roster_source"] != null && dt.Rows[n]["roster_source"].ToString() != "")
                        {
                            model.CustomSource = dt.Rows[n]["roster_source"].ToString();
                        }
                        if (dt.Rows[n]["grade"] != null && dt.Rows[n]["grade"].ToString() != "")
                        {
                            model.grade = dt.Rows[n]["grade"].ToString();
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
		public DataSet GetList(string strWhere)
		{
            DataSet ds = null;
            try
            {
                ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // A data-layer exception is replaced by an empty DataSet with no tables, which the
                // converters above turn into an empty list.
                ds = new DataSet();                
            }
            return ds;
		}
        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllList()
        {
            // Passes an empty condition; what that selects is decided by the data layer.
            return GetList("");
        }
       
       /// <summary>
        /// 市场经理考核：咨询成功情况的报表
       /// </summary>
       /// <param name="begin"></param>
       /// <param name="end"></param>
       /// <returns></returns>
        public List<CourseAdvisoryBean> GetCourseAdvisorySuccessNum(DateTime begin,DateTime end)
        {
            List<CourseAdvisoryBean> list = new List<CourseAdvisoryBean>();
            // Each row of the advisory query supplies a user id and name; the report then makes
            // three more data-layer calls per user.
            DataSet ds = dal_user.GetCourseAdvisory();
            // Pushes end to the last second of its day: an end of 00:00 becomes 23:59:59 of the
            // same day, so the bound covers that whole day.
            end = end.AddDays(1).AddSeconds(-1);
            if (ds != null)
            {
                // Reads the first table whenever the DataSet is not null, so a non-null DataSet
                // needs at least one table.
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    CourseAdvisoryBean item = null;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        item = new CourseAdvisoryBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            item.Userid = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            item.UserName = dt.Rows[n]["name"].ToString();
                        }
                        // Counts the user's customers in the range; the id is quoted with single
                        // quotes doubled, and the count is stored as text.
                        item.LinkUserNum = dal.CustomNum(" linkuser ='" + (item.Userid ?? "").Replace("'", "''") + "' ", begin, end).ToString();
                        // Adds is_conversion =1 to the same condition, so SuccessNum counts a
                        // subset of the customers in LinkUserNum.
                        item.SuccessNum = dal.CustomNum(" linkuser ='" + (item.Userid ?? "").Replace("'", "''") + "' and is_conversion =1 ", begin, end).ToString();
                        // The money total comes from the data layer for the same user and range
                        // and is cast to double for the bean.
                        item.SuccessMoney = (double)dal.CustomDistributionMoney(item.Userid, begin, end );
                        list.Add(item);
                    }
                }
            }
            return list;
        }
        #endregion  BasicMethod
    }
}
