/*
 * Wraps the curricula_arrange data access layer with cache invalidation, cached single-record
 * reads, and conversion of DataSet rows into entity lists, display beans and attendance report
 * rows. Writes go to the DAL first. Where they report success, the matching DataCache keys are
 * cleared so that later reads reload. Query helpers build SQL WHERE fragments, passing single
 * quoted values through EscapeSql, and send them to GetList or straight to the DAL. The converters
 * read only the first table of the result, and the bean and report converters call further DAL and
 * business objects for every row to fill names, counts and rates.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Model.Entity;
using Common;
using TimerClass;
using IDAL.Entity;
using DALFactory;
using BLL;
using Model.Bean;
using System.Text;
namespace BLL.Entity
{
	/// <summary>
	/// curricula_arrange
	/// </summary>
	public partial class curricula_arrange
	{
        /// <summary>
        /// The data access objects come from the DataAccess factory in the constructor; being
        /// readonly, they can be assigned only there.
        /// </summary>
        private readonly Iclassroom room_dal;
		private readonly Icurricula curricula_dal;
		private readonly Icurricula_arrange dal;
		private readonly Idict_code_item item_dal;
        /// <summary>
        /// Used only by GetCurriculaArrangeByBaby, to find the curricula ids tied to a baby.
        /// </summary>
        private readonly BLL.Entity.baby_compose bll_compose;
        

		/// <summary>
		/// Readonly fields are still null when the constructor body starts, so each check passes
		/// and every instance builds its own DAL objects and its own baby_compose.
		/// </summary>
		public curricula_arrange()
		{
            if (room_dal == null)
            {
                room_dal = DataAccess.CreateClassroom();
            }
			if(curricula_dal == null)
			{
				curricula_dal = DataAccess.CreateCurricula();
			}
			if(dal == null)
			{
				dal = DataAccess.CreateCurricula_arrange();
			}
			if(item_dal == null)
			{
				item_dal = DataAccess.CreateDict_code_item();
			}
            if(bll_compose == null)
            {
                bll_compose = new baby_compose();
            }
		}

		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            return dal.Exists(id);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(Model.Entity.curricula_arrange model)
        {
            return dal.Exists(model);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.curricula_arrange model)
        {
            // The list and DataSet cache keys, joined by '|', are cleared before the insert runs,
            // so they are dropped even if dal.Add throws.
            DataCache.RemoveKeysCache("curricula_arrangeListBean" + "|" + "curricula_arrangeDataSet");
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.curricula_arrange model)
        {
            // Cache keys are cleared only when the DAL reports success; the per-record key is
            // built from model.id, matching the key that GetModel and GetModelByCache read.
            if(dal.Update(model))
            {
                DataCache.RemoveKeysCache("curricula_arrangeDataSet" + "|" + "curricula_arrangeModel-" + model.id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string oldid,string newid)
        {
            // Passes straight to the DAL; no cache keys are cleared on this path.
            return dal.Update(oldid, newid);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            // On success, the list, DataSet and per-record keys for this id are cleared; a false
            // result leaves the cache untouched.
            if (dal.Delete(id))
            {
                DataCache.RemoveKeysCache("curricula_arrangeListBean" + "|" + "curricula_arrangeDataSet" + "|" + "curricula_arrangeModel-" + id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // idlist goes to the DAL unchanged; only the shared list and DataSet keys are cleared,
            // because the single ids are not split out here to build per-record keys.
            if (dal.DeleteList(idlist))
            {
                DataCache.RemoveKeysCache("curricula_arrangeListBean" + "|" + "curricula_arrangeDataSet");
                return true;
            }
            return false;
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.curricula_arrange GetModel(string id)
		{
            Model.Entity.curricula_arrange model = null;
            try
            {
                // dal.GetModel(id) is evaluated as an argument before GetModelCache runs, so the
                // database is queried on every call, whether or not the cache already holds the
                // entry. Any exception yields an empty entity rather than null.
                model = DataCache.GetModelCache("curricula_arrangeModel-" + id, id, dal.GetModel(id)) as Model.Entity.curricula_arrange;
            }
            catch(Exception ex)
            {
                model = new Model.Entity.curricula_arrange();
            }
			return model;
		}
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.curricula_arrange GetModelByCache(string id)
        {
            // Unlike GetModel, this queries the DAL only on a cache miss. A loaded record is
            // stored with server time plus PubConstant.ModelCache minutes and TimeSpan.Zero as the
            // time arguments. A null record is not cached, and load errors are swallowed, so the
            // method then returns null.
            string CacheKey = "curricula_arrangeModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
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
            return (Model.Entity.curricula_arrange)objModel;
        }		

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            DataSet ds = null;
            try
            {
                // Any DAL failure becomes an empty DataSet with no tables, which the converters
                // below turn into an empty list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception ex)
            {
                ds = new DataSet();
            }
            return ds;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.curricula_arrange> GetModelList(string strWhere)
		{
			// Because GetList swallows DAL errors, a failing query gives an empty list here rather
			// than an exception.
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 从DataSet转换为List
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
        public List<Model.Entity.curricula_arrange> DataTableToList(DataSet ds)
		{
            List<Model.Entity.curricula_arrange> modelList = new List<Model.Entity.curricula_arrange>();
			// Only the first table is read; a DataSet with no tables or no rows returns an empty
			// list.
			if(ds.Tables.Count>0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount=dt.Rows.Count;
				if(rowsCount>0)
				{
					Model.Entity.curricula_arrange model;
					for (int n=0;n<rowsCount;n++)
					{
						model=new Model.Entity.curricula_arrange();
						// The row indexer returns DBNull rather than null for database nulls, but
						// DBNull.ToString() is empty, so the empty-string test skips them and the
						// property keeps its default. A missing column throws ArgumentException,
						// and parse failures on the date and integer columns below are not caught.
						if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if(dt.Rows[n]["clazz_id"]!=null && dt.Rows[n]["clazz_id"].ToString()!="")
						{
							model.clazz_id=dt.Rows[n]["clazz_id"].ToString();
						}
						if(dt.Rows[n]["room_id"]!=null && dt.Rows[n]["room_id"].ToString()!="")
						{
							model.room_id=dt.Rows[n]["room_id"].ToString();
						}
						if(dt.Rows[n]["arrangename"]!=null && dt.Rows[n]["arrangename"].ToString()!="")
						{
							model.arrangename=dt.Rows[n]["arrangename"].ToString();
						}
						if(dt.Rows[n]["begindate"]!=null && dt.Rows[n]["begindate"].ToString()!="")
						{
							model.begindate=DateTime.Parse(dt.Rows[n]["begindate"].ToString());
						}
						if(dt.Rows[n]["enddate"]!=null && dt.Rows[n]["enddate"].ToString()!="")
						{
							model.enddate=DateTime.Parse(dt.Rows[n]["enddate"].ToString());
						}
						if(dt.Rows[n]["arrangetime"]!=null && dt.Rows[n]["arrangetime"].ToString()!="")
						{
							model.arrangetime=dt.Rows[n]["arrangetime"].ToString();
						}
						if(dt.Rows[n]["is_director_verify"]!=null && dt.Rows[n]["is_director_verify"].ToString()!="")
						{
							// '1', or 'true' in any letter case, gives true; any other non-empty
							// value, such as '0' or 'False', gives false. Example: 'TRUE' lowers
							// to 'true' and sets true.
							if((dt.Rows[n]["is_director_verify"].ToString()=="1")||(dt.Rows[n]["is_director_verify"].ToString().ToLower()=="true"))
							{
								model.is_director_verify=true;
							}
							else
							{
								model.is_director_verify=false;
							}
						}
						if(dt.Rows[n]["createdate"]!=null && dt.Rows[n]["createdate"].ToString()!="")
						{
							model.createdate=DateTime.Parse(dt.Rows[n]["createdate"].ToString());
						}
						if(dt.Rows[n]["hour_number"]!=null && dt.Rows[n]["hour_number"].ToString()!="")
						{
							model.hour_number=int.Parse(dt.Rows[n]["hour_number"].ToString());
						}
						if(dt.Rows[n]["import_teacher"]!=null && dt.Rows[n]["import_teacher"].ToString()!="")
						{
							model.import_teacher=dt.Rows[n]["import_teacher"].ToString();
						}
						if(dt.Rows[n]["cooperate_teacher"]!=null && dt.Rows[n]["cooperate_teacher"].ToString()!="")
						{
							model.cooperate_teacher=dt.Rows[n]["cooperate_teacher"].ToString();
						}
						if(dt.Rows[n]["age_lower"]!=null && dt.Rows[n]["age_lower"].ToString()!="")
						{
							model.age_lower=int.Parse(dt.Rows[n]["age_lower"].ToString());
						}
						if(dt.Rows[n]["age_upper"]!=null && dt.Rows[n]["age_upper"].ToString()!="")
						{
							model.age_upper=int.Parse(dt.Rows[n]["age_upper"].ToString());
						}
						if(dt.Rows[n]["people_upper"]!=null && dt.Rows[n]["people_upper"].ToString()!="")
						{
							model.people_upper=int.Parse(dt.Rows[n]["people_upper"].ToString());
						}
						
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

        /// <summary>
        /// 从DataSet转换为List
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaArrangeBean> DataTableToBeanList(DataSet ds)
        {
            // Created once per call and reused for the per-row enrolment count.
            BLL.Entity.baby_arrange bll_arrange = new baby_arrange();
            List<Model.Bean.CurriculaArrangeBean> modelList = new List<Model.Bean.CurriculaArrangeBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.CurriculaArrangeBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.CurriculaArrangeBean();
                        
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                            // Count is the number of baby_arrange records returned for this
                            // arrangement id with an empty second argument, so each row costs one
                            // extra query.
                            model.Count = bll_arrange.GetBabyArrangesByArrange(model.id, "").Count;
                        }
                        if (dt.Rows[n]["clazz_id"] != null && dt.Rows[n]["clazz_id"].ToString() != "")
                        {
                            model.clazz_id = dt.Rows[n]["clazz_id"].ToString();

                            // The clazz_id value is looked up through the curricula DAL; when no
                            // record is found, the display name becomes '--'.
                            var currModel=curricula_dal.GetModel(model.clazz_id);
                            if (currModel != null)
                            {
                                model.clazz_name = curricula_dal.GetModel(model.clazz_id).name;
                            }
                            else
                            {
                                model.clazz_name = "--";
                            }
                        }
                        if (dt.Rows[n]["room_id"] != null && dt.Rows[n]["room_id"].ToString() != "")
                        {
                            model.room_id = dt.Rows[n]["room_id"].ToString();
                            // room_name is set only when the room record exists; otherwise it
                            // keeps the bean's default.
                            var rm = this.room_dal.GetModel(model.room_id);
                            if (rm != null)
                            {
                                model.room_name = room_dal.GetModel(model.room_id).name;
                            }
                        }
                        if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                        {
                            model.arrangename = dt.Rows[n]["arrangename"].ToString();
                        }
                        if (dt.Rows[n]["begindate"] != null && dt.Rows[n]["begindate"].ToString() != "")
                        {
                            model.begindate = DateTime.Parse(dt.Rows[n]["begindate"].ToString());
                        }
                        if (dt.Rows[n]["enddate"] != null && dt.Rows[n]["enddate"].ToString() != "")
                        {
                            model.enddate = DateTime.Parse(dt.Rows[n]["enddate"].ToString());
                        }
                        if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                        {
                            model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                            // arrangetime holds a code value. Its display text comes from the
                            // dictionary item with that value under the 'CurriculaTime' code, and
                            // it stays unset if none matches.
                            Model.Entity.dict_code_item dict = item_dal.GetModelByCodeValue("CurriculaTime", model.arrangetime);
                            if (dict != null)
                            {
                                model.arrangetime_val = dict.name;
                            }
                        }
                        if (dt.Rows[n]["is_director_verify"] != null && dt.Rows[n]["is_director_verify"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_director_verify"].ToString() == "1") || (dt.Rows[n]["is_director_verify"].ToString().ToLower() == "true"))
                            {
                                model.is_director_verify = true;
                            }
                            else
                            {
                                model.is_director_verify = false;
                            }

                            // The display text is '是' for true and '否' for false; it is set only
                            // when the column had a value.
                            if (model.is_director_verify)
                            {
                                model.is_director_verify_val = "是";
                            }
                            else
                            {
                                model.is_director_verify_val = "否";
                            }
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if(dt.Rows[n]["hour_number"] != null && dt.Rows[n]["hour_number"].ToString() != "" )
                        {
                            model.hour_number = int.Parse(dt.Rows[n]["hour_number"].ToString());
                        }
                        if (dt.Rows[n]["age_lower"]!=null && dt.Rows[n]["age_lower"].ToString() != "")
                        {
                            model.age_lower = int.Parse(dt.Rows[n]["age_lower"].ToString());
                        }
                        if (dt.Rows[n]["age_upper"] != null && dt.Rows[n]["age_upper"].ToString() != "")
                        {
                            model.age_upper = int.Parse(dt.Rows[n]["age_upper"].ToString());
                        }
      
                        // The bean gets no import_teacher, cooperate_teacher or people_upper
                        // values; only DataTableToList reads those columns.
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
			// Passes an empty filter string to GetList, so DAL failures again yield an empty
			// DataSet.
			return GetList("");
		}
        /// <summary>
        /// 根据日期返回星期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public string GetWeekByDate(DateTime date)
        {
            // Week starts empty, but the switch covers all seven DayOfWeek names, so every date
            // maps to a Chinese weekday label; a Wednesday, for example, yields 星期三. The cases
            // match the enum's English member names, which do not depend on the current culture.
            string Week = "";
            string Day = date.DayOfWeek.ToString();
            switch (Day)
            {
                case "Monday":
                    Week = "星期一";
                    break;
                case "Tuesday":
                    Week = "星期二";
                    break;
                case "Wednesday":
                    Week = "星期三";
                    break;
                case "Thursday":
                    Week = "星期四";
                    break;
                case "Friday":
                    Week = "星期五";
                    break;
                case "Saturday":
                    Week = "星期六";
                    break;
                case "Sunday":
                    Week = "星期日";
                    break;
            }
            return Week;
        }

        /// <summary>
        /// 依据班级的CurriculaType为类别的排班数据
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.curricula_arrange> GetArrangeListByCurriculaType(string curriculaType)
        {
            // Selects arrangements whose clazz_id belongs to a clazz row whose curricula_id points
            // at a curricula of the given type. The type is quote-escaped, so a'b becomes a''b.
            // This calls dal.GetList directly, so, unlike GetList, a database error reaches the
            // caller.
            string where = "clazz_id in (select id from clazz where curricula_id in (select id from curricula where type = '"+EscapeSql(curriculaType)+"'))";
            return DataTableToList(dal.GetList(where));
        }


        /// <summary>
        /// 依据BabyId获取排班表信息
        /// </summary>
        public List<Model.Entity.curricula_arrange> GetCurriculaArrangeByBaby(string babyId)
        {
            // Delegates with an empty compose id, which makes the two-argument overload call the
            // single-argument GetCurriculaIdsByBaby.
            return GetCurriculaArrangeByBaby(babyId, "");
        }

        public List<Model.Entity.curricula_arrange> GetCurriculaArrangeByBaby(string babyId, string curriculaComposeId)
        {
            List<Model.Entity.curricula_arrange> lstResult = new List<Model.Entity.curricula_arrange>();

            // A null or empty babyId returns an empty list without any query.
            if (babyId != null && babyId.Length > 0)
            {
                string strCurriculaIds = string.Empty;
                if (string.IsNullOrEmpty(curriculaComposeId))
                {
                    strCurriculaIds = bll_compose.GetCurriculaIdsByBaby(babyId);
                }
                else
                {
                    strCurriculaIds = bll_compose.GetCurriculaIdsByBaby(babyId, curriculaComposeId);
                }
                
                // strCurriculaIds is placed as-is inside the IN list, so it must already be a
                // ready SQL list of values. An empty string means no curricula and returns an
                // empty list. Only arrangements with is_director_verify = 1 are selected.
                if (strCurriculaIds.Length > 0)
                {
                    string where = " is_director_verify = 1 and clazz_id in (" + strCurriculaIds + ")";

                    lstResult = DataTableToList(dal.GetList(where));
                }
            }

            return lstResult;
        }

        #region 新增排班报表
        /// <summary>
        /// 获取排班报表
        /// </summary>
        public List<Model.Bean.CurriculaArrangeSingIn> GetCurriculaSingIn(string strWhere)
        {
            // The filter runs through GetList, so a failing query gives an empty report.
            DataSet ds = GetList(strWhere);
            return GetListSingIn(ds);
        }

        /// <summary>
        /// 从DataSet转换为List
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaArrangeSingIn> GetListSingIn(DataSet ds)
        {
            // Both helpers are created once per call and reused for every row.
            BLL.Entity.baby_arrange arrange = new baby_arrange();
            BLL.Entity.hour_log hourlog = new hour_log();
            List<Model.Bean.CurriculaArrangeSingIn> modelList = new List<Model.Bean.CurriculaArrangeSingIn>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    // An exception outside the inner handlers, such as a missing column, ends the
                    // loop; the rows collected up to that point are still returned.
                    try
                    {
                        Model.Bean.CurriculaArrangeSingIn model;
                        for (int n = 0; n < rowsCount; n++)
                        {
                            model = new Model.Bean.CurriculaArrangeSingIn();
                            // When the id column is empty, the sign-in counts and rate are skipped
                            // and keep the bean's defaults.
                            if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                            {
                                try
                                {
                                    model.Id = dt.Rows[n]["id"].ToString();
                                    // Expected sign-ins come from baby_arrange.GetNumberCurricula
                                    // for this arrangement. Any error sets the value to 0, which
                                    // later forces a 0% rate.
                                    model.ShouldSignIn = arrange.GetNumberCurricula(model.Id);
                                }
                                catch (System.Exception ex)
                                {
                                    model.ShouldSignIn = 0;
                                }

                                try
                                {
                                    // Actual sign-ins are summed over every baby_arrange record of
                                    // this arrangement, adding the count of hour_log rows for
                                    // each. Two records with 3 and 4 logs give 7. An error at any
                                    // point resets the total to 0 and discards any partial sum.
                                    List<Model.Entity.baby_arrange> lstBabyArranges = arrange.GetModelList(" arrange_id = '" + EscapeSql(model.Id) + "'");
                                    foreach (Model.Entity.baby_arrange ba in lstBabyArranges)
                                    {
                                        model.SctualSignIn += hourlog.GetModelList(" baby_arrange_id = '" + EscapeSql(ba.id) + "'").Count;
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    model.SctualSignIn = 0;
                                }

                                try
                                {
                                    // The rate is actual × 100 / expected, passed through
                                    // int.Parse: 5 actual over 10 expected gives 500 / 10 = 50,
                                    // shown as '50%'. A zero or negative expected count shows '0%'
                                    // without dividing, and a parse error also falls back to '0%'.
                                    if (model.ShouldSignIn > 0)
                                    {
                                        model.AttendanceRate = int.Parse((model.SctualSignIn * 100 / model.ShouldSignIn).ToString()) + "%";
                                    }
                                    else
                                    {
                                        model.AttendanceRate = "0%";
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    model.AttendanceRate = "0%";
                                }
                            }
                            if (dt.Rows[n]["clazz_id"] != null && dt.Rows[n]["clazz_id"].ToString() != "")
                            {
                                try
                                {
                                    model.Clazz_id = dt.Rows[n]["clazz_id"].ToString();
                                }
                                catch (System.Exception ex)
                                {
                                    model.Clazz_id = "0";
                                }

                                try
                                {
                                    // Clazz_id is resolved through the curricula DAL; when the
                                    // lookup or reading .name throws, the catch leaves Clazz_name
                                    // empty.
                                    model.Clazz_name = this.curricula_dal.GetModel(model.Clazz_id).name;
                                }
                                catch (System.Exception ex)
                                {
                                    model.Clazz_name = "";
                                }
                                
                            }
                            try
                            {
                                if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                                {
                                    model.Arrangename = dt.Rows[n]["arrangename"].ToString();
                                }
                            }
                            catch (System.Exception ex)
                            {
                                model.Arrangename = "";
                            }
                            modelList.Add(model);
                        }
                    }
                    catch (System.Exception ex) { }
                }
            }
            return modelList;
        }
        #endregion 新增排班报表


        #region 删除批量排班
        /// <summary>
        /// 批量删除 排班表信息
        /// </summary>
        /// <param name="curriculaArrangeBeanlist"></param>
        /// <returns></returns>
        public bool DeleteCurriculaArrangeBeans(List<Model.Bean.CurriculaArrangeBean> curriculaArrangeBeanlist)
        {
            // Builds one batch with three DELETE statements per bean. The baby_arrange and
            // curricula_table rows that reference the arrangement are removed before the
            // arrangement row itself. Two beans give six statements; an empty list sends an empty
            // string.
            StringBuilder sbSql = new StringBuilder();
            foreach (var model in curriculaArrangeBeanlist)
            {
                //宝宝排班表
                sbSql.Append("delete from baby_arrange where arrange_id = '").Append(EscapeSql(model.id)).Append("'").Append(";");
                //课表信息
                sbSql.Append("delete from curricula_table where arrange_id = '").Append(EscapeSql(model.id)).Append("'").Append(";");
                //删除排班表
                sbSql.Append("delete from curricula_arrange where id = '").Append(EscapeSql(model.id)).Append("'").Append(";");
            }
            
            // On success, every DataCache key is removed, not only the curricula_arrange keys, so
            // cached data for the other two tables is dropped too.
            if (dal.DeleteCurriculaArrangeBeans(sbSql.ToString()))
            {
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }
        #endregion 删除批量排班

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
            // becomes a''b. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion  BasicMethod
    }
}
