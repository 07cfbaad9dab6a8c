/*
 * Sits between callers and the curricula_table data-access object. Simple lookups and writes pass
 * straight through, and each successful write also drops matching entries from Common.DataCache so
 * later reads go back to the database. Most list queries build a WHERE clause or a full SQL string
 * and run it through GetList, GetSqlList or QuerySql. One of several row mappers then turns the
 * first table of the returned DataSet into entity or bean objects. The bean mappers add names by
 * running extra lookups for every row against the classroom, curricula, user and dictionary-item
 * sources, plus an hour_log sign-in check, so their cost grows with the number of rows. Several
 * queries also read the server clock from SystemTimer or the logged-in user's organisation from
 * LoginInfo, so their results depend on that shared state.
 */
using System;
using System.Collections.Generic;
using System.Data; 
using Common;
using Model.Bean;
using TimerClass;
namespace BLL.Entity
{
    /// <summary>
    /// curricula_table
    /// </summary>
    public class curricula_table
    {
        /// <summary>
        /// Data-access object for the curricula_table rows themselves; the CRUD, existence and raw
        /// SQL methods below all delegate to it.
        /// </summary>
        private readonly IDAL.Entity.Icurricula_table dal;
        /// <summary>
        /// Dictionary-item source that resolves arrangetime codes under the "CurriculaTime" code;
        /// GetCurriculaTime splits the resolved name on '-' into a start and an end time.
        /// </summary>
        private readonly IDAL.Entity.Idict_code_item dal_item;
        /// <summary>
        /// Looked up once per mapped row to turn curricula_id into curricula_name.
        /// </summary>
        private readonly IDAL.Entity.Icurricula dal_curricula;
        /// <summary>
        /// Looked up once per mapped row to turn room_id into room_name.
        /// </summary>
        private readonly IDAL.Entity.Iclassroom dal_classroom;
        /// <summary>
        /// Asked once per mapped row whether a sign-in record exists for that timetable entry,
        /// which fills isSign.
        /// </summary>
        private readonly hour_log bll_hour_log;
        /// <summary>
        /// Resolves import_teacher and cooperate_teacher ids into display names inside the bean
        /// mappers.
        /// </summary>
        private readonly user bll_user;
        /// <summary>
        /// The readonly fields have no initializers, so every null check here is true and every
        /// instance gets its own data-access objects from DALFactory plus new hour_log and user
        /// objects.
        /// </summary>
        public curricula_table()
        {
            if (dal == null)
                dal = DALFactory.DataAccess.CreateCurricula_table();
            if(dal_item == null)
                dal_item = DALFactory.DataAccess.CreateDict_code_item();
            if(dal_curricula == null)
                dal_curricula = DALFactory.DataAccess.CreateCurricula();
            if(dal_classroom == null)
                dal_classroom = DALFactory.DataAccess.CreateClassroom();
            if(bll_hour_log == null)
                bll_hour_log = new hour_log();
            if (bll_user == null)
                bll_user = new user();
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
        public bool ExistsCurricula(string arrangetime, string room_id,DateTime dt)
        {
            // Passes the time-slot code, room id and date to the data layer unchanged; what counts
            // as a clash is decided there.
            return dal.ExistsCurricula(arrangetime, room_id, dt);
        }
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.curricula_table model)
        {
            // The cache keys are cleared before the insert, so they are gone even if dal.Add
            // throws; the string names the list and DataSet keys joined by '|'.
            Common.DataCache.RemoveKeysCache("curricula_tableListBean|curricula_tableDataSet");
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.curricula_table model)
        {
            // Cache entries are dropped only when the data layer reports success, so a failed
            // update leaves cached copies as they were.
            if (dal.Update(model))
            {
                Common.DataCache.RemoveKeysCache("curricula_tableDataSet|curricula_tableModel-" + model.id);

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
                // Besides the list-level keys, this also removes the per-id model key built the
                // same way as in GetModel and GetModelByCache, so a later lookup of this id
                // rereads the database.
                Common.DataCache.RemoveKeysCache("curricula_tableListBean|curricula_tableDataSet|curricula_tableModel-" + id);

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
        public bool DeleteList(string idlist)
        {
            // idlist is handed over as one string whose format the data layer defines; on success
            // only the list and DataSet keys are cleared.
            if (dal.DeleteList(idlist))
            {
                Common.DataCache.RemoveKeysCache("curricula_tableListBean|curricula_tableDataSet");   

                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据sql语句删除数据(慎用此方法，因为没有把相关数据在CACHE里清除，数据会出现不同步的情况)
        /// </summary>
        public bool DeleteBySql(string sql)
        {
            return dal.DeleteBySql(sql);
        }
        /// <summary>
        /// 得到一个对象实体  如果出错 则model = new Model.Entity.curricula_table();
        /// </summary>
        public Model.Entity.curricula_table GetModel(string id)
        {
            // Starts with an empty entity so that callers get an object rather than null when the
            // lookup fails.
            Model.Entity.curricula_table model = new Model.Entity.curricula_table();
            try
            {
                // dal.GetModel(id) is evaluated as an argument before GetModelCache runs, so the
                // database read happens on every call whether or not the cache holds the key. The
                // "as" cast yields null when the returned object is not a curricula_table.
                model = DataCache.GetModelCache("curricula_tableModel-" + id, id, dal.GetModel(id)) as Model.Entity.curricula_table;
            }
            catch (Exception)
            {
                // Any exception from the cache or the data layer is swallowed and replaced by a
                // blank entity, so callers cannot tell a failure from an empty record.
                model = new Model.Entity.curricula_table();
            }
                               
            return model;
        }


        /// <summary>
        /// 得到一个对象实体,缓存
        /// </summary>
        public Model.Entity.curricula_table GetModelByCache(string id)
        {
            // Uses the same key format as GetModel, "curricula_tableModel-" plus id, so both
            // methods share entries and Update or Delete clear them.
            string CacheKey = "curricula_tableModel-" + id;
            object objModel = Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    // A missing row is not cached, so each call for a non-existent id goes back to
                    // the database; exceptions are swallowed and leave objModel null.
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // The entry expires PubConstant.ModelCache minutes after the current
                        // server time rather than local machine time; TimeSpan.Zero is passed as
                        // the last argument.
                        Common.DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            // Returns null when the row is missing or the read failed. A cached object of another
            // type throws InvalidCastException here, unlike the "as" cast in GetModel.
            return (Model.Entity.curricula_table)objModel;
        }

        /// <summary>
        /// 课时统计统计
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<Model.Entity.TeacherStatistics> GetListClass(DateTime beginTime, DateTime endTime)
        {
            // Statistics for an explicit range; the overload below instead derives the start of
            // the range from the end date.
            return dal.GetListClass(beginTime, endTime);
        }

        /// <summary>
        /// 课时统计统计
        /// </summary>
        /// <param name="teacherID"></param>
        /// <returns></returns>
        public int GetAllCourseHours(string teacherID)
        {
            return dal.GetAllCourseHours(teacherID);
        }

        /// <summary>
        /// 老师课时统计
        /// </summary>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<Model.Entity.TeacherStatistics> GetListClass(DateTime endTime)
        {          
            // The range starts at midnight on the first day of endTime's month, so an endTime on
            // the 17th at 15:30 gives a start on the 1st at 00:00 and an end on the 17th at 15:30.
            // The extra "0" is passed through to the data layer as it stands.
            DateTime beginTime = new DateTime(endTime.Year, endTime.Month,1);            
            return dal.GetListClass(beginTime,endTime,"0");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The data layer's DataSet is returned as is; any exception becomes an empty DataSet
            // with no tables.
            DataSet curricula_tableList = null;
            try
            {
                curricula_tableList = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // Mappers that check Tables.Count turn this into an empty list. Callers that index
                // Tables[0] directly, such as GetAllCurriculaTableByBaby and
                // GetCurriculaTablesByTeacher, get an exception instead.
                curricula_tableList = new DataSet();
            }

           
            return curricula_tableList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.curricula_table> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            // Uses the full mapper, so every entry has all table columns filled but no resolved
            // names or sign-in state.
            return DataTableToList(ds);
        }

        /// <summary>
        /// 获得安档排课数据列表
        /// </summary>
        public List<Model.Entity.curricula_table> GetCurriculaList(string arrangeid)
        {
            // Results go through the reduced mapper, so only room, date and time slot are set on
            // each entry.
            string strWhere = " arrange_id = '" + arrangeid + "'";
            DataSet ds = GetList(strWhere);
            return DataCurriculaTableToList(ds);
        }
        /// <summary>
        /// 拿这个主要就是有点表里有调换时间弄的需要安档里的时间
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Entity.curricula_table> DataCurriculaTableToList(DataSet ds)
        {
            // Unlike DataTableToList, this mapper fills only room_id, arrangedate and arrangetime,
            // so id, arrange_id and teacher fields stay at their defaults. It still throws if any
            // of those three columns is missing from the table.
            List<Model.Entity.curricula_table> modelList = new List<Model.Entity.curricula_table>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.curricula_table model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.curricula_table();
                        // A DataRow never returns null for a column; a database NULL comes back as
                        // DBNull, whose ToString is empty, so the empty-string test is what
                        // actually skips NULL values.
                        if (dt.Rows[n]["room_id"] != null && dt.Rows[n]["room_id"].ToString() != "")
                        {
                            model.room_id = dt.Rows[n]["room_id"].ToString();
                        }
                        if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                        {
                            // DateTime.Parse uses the current culture, so the database value's
                            // text form must be readable in that culture or a FormatException
                            // stops the whole mapping.
                            model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                        }
                        if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                        {
                            model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 所有时间的课程表
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Entity.curricula_table> DataTableToList(DataSet ds)
        {
            // Expects every column read below to exist in Tables[0]; a result without, for
            // example, age_lower makes the DataRow indexer throw ArgumentException on the first
            // row.
            List<Model.Entity.curricula_table> modelList = new List<Model.Entity.curricula_table>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.curricula_table model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.curricula_table();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
                        {
                            model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
                        }
                        if (dt.Rows[n]["clazz_id"] != null && dt.Rows[n]["clazz_id"].ToString() != "")
                        {
                            model.clazz_id = dt.Rows[n]["clazz_id"].ToString();
                        }
                        if (dt.Rows[n]["room_id"] != null && dt.Rows[n]["room_id"].ToString() != "")
                        {
                            model.room_id = dt.Rows[n]["room_id"].ToString();
                        }
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                        }
                        if (dt.Rows[n]["import_teacher"] != null && dt.Rows[n]["import_teacher"].ToString() != "")
                        {
                            model.import_teacher = dt.Rows[n]["import_teacher"].ToString();
                        }
                        if (dt.Rows[n]["cooperate_teacher"] != null && dt.Rows[n]["cooperate_teacher"].ToString() != "")
                        {
                            model.cooperate_teacher = dt.Rows[n]["cooperate_teacher"].ToString();
                        }
                        if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                        {
                            model.arrangename = dt.Rows[n]["arrangename"].ToString();
                        }
                        if (dt.Rows[n]["hour_number"] != null && dt.Rows[n]["hour_number"].ToString() != "")
                        {
                            // int.Parse fails on any text that is not a plain integer, so a value
                            // such as "1.5" throws FormatException and no list is returned.
                            model.hour_number = int.Parse(dt.Rows[n]["hour_number"].ToString());
                        }
                        if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                        {
                            model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                        }
                        if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                        {
                            model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                        }
                        if (dt.Rows[n]["age_lower"] != null && dt.Rows[n]["age_lower"].ToString() != "")
                        {
                            // age_lower and age_upper are read independently, and nothing here
                            // checks that the lower bound is below the upper.
                            model.age_lower = int.Parse(dt.Rows[n]["age_lower"].ToString());
                        }
                        if (dt.Rows[n]["age_upper"] != null && dt.Rows[n]["age_upper"].ToString() != "")
                        {
                            model.age_upper = int.Parse(dt.Rows[n]["age_upper"].ToString());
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
            // Passes an empty filter to GetList, so what is returned depends on how the data layer
            // treats an empty WHERE text.
            return GetList("");
        }

        /// <summary>
        /// 获得试听课单的课程
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public DataSet GetAuditionList(string date)
        {
            return dal.GetAuditions(date);
        }

        /// <summary>
        /// 拿到所有已经审核的课程表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<Model.Entity.curricula_table> GetCurriculaTableByMonth(DateTime beginDate, DateTime endDate)
        {
            // The test on t1.is_director_verify in the WHERE clause drops rows with no matching
            // arrangement, so the left join returns only entries whose arrangement exists and has
            // the flag set to 1. Only the date parts of the arguments are used: an endDate at noon
            // still includes that whole day, up to 23:59:59.
            string sql = "select t.* from curricula_table t left join curricula_arrange t1 on t.arrange_id = t1.id " +
                " where t1.is_director_verify = 1 and t.arrangedate between '"
                + beginDate.ToString("yyyy-MM-dd 00:00:00") + "' and '" + endDate.ToString("yyyy-MM-dd 23:59:59") + "'";
            // Only users who are not system users and have a non-blank organ_id are limited to
            // their own organisation; system users and users without an organisation see all of
            // them.
            if (!Model.Bean.LoginInfo.loginUser.Is_system
                && Model.Bean.LoginInfo.loginUser.organ_id != null
                && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                sql += " and t1.organ_id = '" + Model.Bean.LoginInfo.loginUser.organ_id + "'";
            }
            return DataTableToList(dal.GetSqlList(sql));
        }

        /// <summary>
        /// 获取某一天的课程表数据
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public List<Model.Entity.curricula_table> GetCurriculaTableByDay(DateTime day)
        {
            // Compares arrangedate with exactly midnight of the given day, so only rows stored
            // with a 00:00:00 time part match; the verify flag and organisation rules are the same
            // as in GetCurriculaTableByMonth.
            string sql = "select t.* from curricula_table t left join curricula_arrange t1 on t.arrange_id = t1.id " +
                " where t1.is_director_verify = 1 and t.arrangedate = '"
                + day.ToString("yyyy-MM-dd 00:00:00") + "'";
            if (!Model.Bean.LoginInfo.loginUser.Is_system
                && Model.Bean.LoginInfo.loginUser.organ_id != null
                && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                sql += " and t1.organ_id = '" + Model.Bean.LoginInfo.loginUser.organ_id + "'";
            }
            return DataTableToList(dal.GetSqlList(sql));
        }

        /// <summary>
        /// 获取课时时间段
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string[] GetCurriculaTime(string value)
        {
            // The dictionary name is expected to hold a start and an end joined by '-'; a name
            // like "08:30-10:00" gives ["08:30", "10:00"]. If no item matches, reading .name
            // throws NullReferenceException.
            string name = dal_item.GetModelByCodeValue("CurriculaTime", value).name.ToString();
            return name.Split('-');
        }

        /// <summary>
        /// 检测当前时间
        /// </summary>
        /// <param name="date"></param>
        /// <param name="time"></param>
        public bool CheckNowTime(DateTime date,string time)
        {
            //检测时间
            bool isDate = true;
            // Uses the server time from SystemTimer, so the result does not depend on the calling
            // machine's clock.
            DateTime nowDate = SystemTimer.GetServerDateTimer();
            // Joins the date's short date string with the second part of the slot name, which is
            // the slot's end time; a name without '-' throws IndexOutOfRangeException. Re-parsing
            // the short date string depends on the current culture reading back its own format.
            DateTime canDate = DateTime.Parse(date.ToShortDateString() + " " + GetCurriculaTime(time)[1]);
            // CompareTo returns -1, 0 or 1, so "< 1" is true while now is at or before the slot
            // end. With a slot ending at 10:00, 09:45 and exactly 10:00 both give false, and 10:01
            // gives true.
            if (nowDate.CompareTo(canDate) < 1)
            {
                isDate = false;
            }
            return isDate;
        }

        /// <summary>
        /// 检测该课程表上课
        /// </summary>
        /// <param name="arrangeId"></param>
        /// <returns></returns>
        public bool CheckCurriculaTableByArrange(string arrangeId, string arrangeDate)
        {
            // arrangeDate is glued in front of " 00:00:00", so it must be a plain date text such
            // as "yyyy-MM-dd" to match rows stored at midnight.
            string where = "arrange_id = '" + arrangeId + "' and arrangedate = '" + arrangeDate + " 00:00:00'";
            // Loads and fully maps every matching row just to test whether at least one exists.
            if (GetModelList(where).Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除详细数据根据安档
        /// </summary>
        /// <param name="arrangeId"></param>
        /// <returns></returns>
        public bool DeleteByArrange(string arrangeId)
        {
            return dal.DeleteByArrange(arrangeId);
        }

        /// <summary>
        /// 获取时间段内的课程表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public List<Model.Entity.curricula_table> GetListByDate(DateTime beginDate, DateTime endDate)
        {
            // The data layer's result is read by the full mapper, so it must contain every column
            // that DataTableToList reads.
            return DataTableToList(dal.GetListByDate(beginDate, endDate));
        }

        /// <summary>
        /// 获取详细数据根据安档
        /// </summary>
        /// <param name="arrangeId"></param>
        /// <returns></returns>
        public List<Model.Entity.curricula_table> GetCurriculaTableByArrange(string arrangeId)
        {
            string where = " arrange_id = '" + arrangeId + "'";
            return GetModelList(where);
        }

        /// <summary>
        /// 获取宝贝剩余课时数量
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public int GetAnticipateCurriculaTableByBaby(string babyId)
        {
            // Remaining hours are the arrangement totals minus the hours already logged. For
            // example, two arrangements of 10 and 12 give 22, and 5 hour_log rows leave 17. The
            // result goes negative if more logs exist than were arranged.
            int result = 0;
            //总的安排上课
            string sql = "select sum(curricula_number) numer_total from baby_arrange where baby_id = '" + EscapeSql(babyId) + "'";
            // SUM over a baby with no arrangements yields NULL, which comes back as DBNull with an
            // empty string form, so numberTotal stays 0.
            object total = dal.QuerySql(sql).Tables[0].Rows[0]["numer_total"];
            int numberTotal = 0;
            if (total != null && total.ToString().Length > 0)
            {
                numberTotal = int.Parse(total.ToString());
            }
            //已经使用的
            sql = "select count(id) use_number from hour_log where baby_arrange_id in (select id from baby_arrange where baby_id = '" + EscapeSql(babyId) + "')";
            object use = dal.QuerySql(sql).Tables[0].Rows[0]["use_number"];
            int numberUse = 0;
            if (use != null && use.ToString().Length > 0)
            {
                numberUse = int.Parse(use.ToString());
            }
            result = numberTotal - numberUse;
            return result;
        }
        
        /// <summary>
        /// 获取该宝贝的所有课程表  即未上课程表
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> GetAllCurriculaTableByBaby(string babyId, string addStr)
        {
            // addStr is appended after the subquery as raw SQL, so it must begin with its own
            // connector, for example " and arrangedate > ...". The baby-aware mapper then marks
            // each entry as signed or not for this baby.
            string where = "arrange_id in (select arrange_id from baby_arrange where baby_id = '" + EscapeSql(babyId) + "') " + addStr;
            return BabyDataTableToBeanList(GetList(where).Tables[0], babyId);
        }

        /// <summary>
        /// Despite its name, the sql argument is used as a WHERE clause for curricula_table via
        /// GetList.
        /// </summary>
        public List<Model.Bean.CurriculaTableBean> GetAllCurriculaTableByID(string sql)
        {
            return BabyDataTableToList(GetList(sql));
        }


        /// <summary>
        /// 查看宝贝已上课程表
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> BabyDataTableToList(DataSet ds)
        {
            // Fills a subset of the bean: id, arrange_id, curricula with its name, arrangename,
            // date and time slot with its dictionary name. Room, teachers, hours and ages are left
            // unset.
            List<Model.Bean.CurriculaTableBean> modelList = new List<Model.Bean.CurriculaTableBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.CurriculaTableBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.CurriculaTableBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
                        {
                            model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
                        }
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                            // One curricula lookup per row that has a curricula_id, so N rows cost
                            // up to N extra reads here.
                            Model.Entity.curricula curriculaModel = dal_curricula.GetModel(model.curricula_id);
                            if (curriculaModel != null)
                            {
                                model.curricula_name = curriculaModel.name;
                            }
                        }
                        if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                        {
                            model.arrangename = dt.Rows[n]["arrangename"].ToString();
                        }
                        if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                        {
                            model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                        }
                        if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                        {
                            model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                            // The slot code is resolved per row; when no dictionary item matches,
                            // arrangetimeStr stays unset while arrangetime keeps the raw code.
                            Model.Entity.dict_code_item itemModel = dal_item.GetModelByCodeValue("CurriculaTime", model.arrangetime);
                            if (itemModel != null)
                            {
                                model.arrangetimeStr = itemModel.name;
                            }
                        }
                        // isSign holds the string form of whatever CheckHourLogByTableID returns
                        // for the entry id, not the "已签"/"未签" labels used by the baby-specific
                        // overload. A row with an empty id passes null here.
                        model.isSign = bll_hour_log.CheckHourLogByTableID(model.id).ToString();
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查看老师已上课程表_修改
        /// </summary>
        /// <param name="teacherId"></param>
        /// <param name="addStr"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> GetCurriculaTablesByTeacher(string teacherId, string addStr)
        {
            // Matches entries where the teacher is either import_teacher or cooperate_teacher; the
            // role is then labelled per row by TeacherDataTableToBeanList. addStr is appended as
            // raw SQL after the subquery.
            string where = " id in (select id from curricula_table where import_teacher = '" + EscapeSql(teacherId) + "' " +
                "or cooperate_teacher = '" + EscapeSql(teacherId) + "') " + addStr;
            return TeacherDataTableToBeanList(GetList(where).Tables[0], teacherId);
        }

        /// <summary>
        /// DataTable转化为对象_宝贝更新
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> BabyDataTableToBeanList(DataSet ds)
        {
            // The fullest DataSet mapper. Per row it can issue up to four name lookups (room,
            // curricula, two teachers), one dictionary lookup and one hour_log check. Used by
            // GetTodayCurriculaTableByID, where no baby is known, so sign-in is checked per entry
            // rather than per baby.
            List<Model.Bean.CurriculaTableBean> modelList = new List<Model.Bean.CurriculaTableBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.CurriculaTableBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.CurriculaTableBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
                        {
                            model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
                        }
                        if (dt.Rows[n]["room_id"] != null && dt.Rows[n]["room_id"].ToString() != "")
                        {
                            model.room_id = dt.Rows[n]["room_id"].ToString();
                            Model.Entity.classroom roomModel = dal_classroom.GetModel(model.room_id);
                            if (roomModel != null)
                            {
                                model.room_name = roomModel.name;
                            }
                        }
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                            Model.Entity.curricula curriculaModel = dal_curricula.GetModel(model.curricula_id);
                            if (curriculaModel != null)
                            {
                                model.curricula_name = curriculaModel.name;
                            }
                        }
                        if (dt.Rows[n]["import_teacher"] != null && dt.Rows[n]["import_teacher"].ToString() != "")
                        {
                            model.import_teacher = dt.Rows[n]["import_teacher"].ToString();
                            // A missing user leaves import_teacher_name unset while import_teacher
                            // still holds the id.
                            Model.Entity.user userModel = bll_user.GetModel(model.import_teacher);
                            if (userModel != null)
                            {
                                model.import_teacher_name = userModel.name;
                            }
                        }
                        if (dt.Rows[n]["cooperate_teacher"] != null && dt.Rows[n]["cooperate_teacher"].ToString() != "")
                        {
                            model.cooperate_teacher = dt.Rows[n]["cooperate_teacher"].ToString();
                            Model.Entity.user userModel = bll_user.GetModel(model.cooperate_teacher);
                            if (userModel != null)
                            {
                                model.cooperate_teacher_name = userModel.name;
                            }
                        }
                        if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                        {
                            model.arrangename = dt.Rows[n]["arrangename"].ToString();
                        }
                        if (dt.Rows[n]["hour_number"] != null && dt.Rows[n]["hour_number"].ToString() != "")
                        {
                            model.hour_number = int.Parse(dt.Rows[n]["hour_number"].ToString());
                        }
                        if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                        {
                            model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                        }
                        if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                        {
                            model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                            Model.Entity.dict_code_item itemModel = dal_item.GetModelByCodeValue("CurriculaTime", model.arrangetime);
                            if (itemModel != null)
                            {
                                model.arrangetimeStr = itemModel.name;
                            }
                        }
                        // Same entry-level sign-in check as BabyDataTableToList, stored as the
                        // string form of its result.
                        model.isSign = bll_hour_log.CheckHourLogByTableID(model.id).ToString();
                        if (dt.Rows[n]["age_lower"] != null && dt.Rows[n]["age_lower"].ToString() != "")
                        {
                            model.age_lower = int.Parse(dt.Rows[n]["age_lower"].ToString());
                        }
                        if (dt.Rows[n]["age_upper"] != null && dt.Rows[n]["age_upper"].ToString() != "")
                        {
                            model.age_upper = int.Parse(dt.Rows[n]["age_upper"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// DataTable转化为对象_宝贝更新
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> BabyDataTableToBeanList(DataTable dt,string babyId)
        {
            // Takes a DataTable directly, so there is no Tables.Count guard; the caller must
            // supply an existing table, and a null dt throws.
            List<Model.Bean.CurriculaTableBean> modelList = new List<Model.Bean.CurriculaTableBean>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Bean.CurriculaTableBean model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Bean.CurriculaTableBean();
                    if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                    {
                        model.id = dt.Rows[n]["id"].ToString();
                    }
                    if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
                    {
                        model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
                    }
                    if (dt.Rows[n]["room_id"] != null && dt.Rows[n]["room_id"].ToString() != "")
                    {
                        model.room_id = dt.Rows[n]["room_id"].ToString();
                        Model.Entity.classroom roomModel = dal_classroom.GetModel(model.room_id);
                        if (roomModel != null)
                        {
                            model.room_name = roomModel.name;
                        }
                    }
                    if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                    {
                        model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                        Model.Entity.curricula curriculaModel = dal_curricula.GetModel(model.curricula_id);
                        if (curriculaModel != null)
                        {
                            model.curricula_name = curriculaModel.name;
                        }
                    }
                    if (dt.Rows[n]["import_teacher"] != null && dt.Rows[n]["import_teacher"].ToString() != "")
                    {
                        model.import_teacher = dt.Rows[n]["import_teacher"].ToString();
                        Model.Entity.user userModel = bll_user.GetModel(model.import_teacher);
                        if (userModel != null)
                        {
                            model.import_teacher_name = userModel.name;
                        }
                    }
                    if (dt.Rows[n]["cooperate_teacher"] != null && dt.Rows[n]["cooperate_teacher"].ToString() != "")
                    {
                        model.cooperate_teacher = dt.Rows[n]["cooperate_teacher"].ToString();
                        Model.Entity.user userModel = bll_user.GetModel(model.cooperate_teacher);
                        if (userModel != null)
                        {
                            model.cooperate_teacher_name = userModel.name;
                        }
                    }
                    if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                    {
                        model.arrangename = dt.Rows[n]["arrangename"].ToString();
                    }
                    if (dt.Rows[n]["hour_number"] != null && dt.Rows[n]["hour_number"].ToString() != "")
                    {
                        model.hour_number = int.Parse(dt.Rows[n]["hour_number"].ToString());
                    }
                    if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                    {
                        model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                    }
                    if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                    {
                        model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                        Model.Entity.dict_code_item itemModel = dal_item.GetModelByCodeValue("CurriculaTime", model.arrangetime);
                        if (itemModel != null)
                        {
                            model.arrangetimeStr = itemModel.name;
                        }
                    }
                    // Sign-in is judged for this entry and this baby together, so an entry another
                    // baby signed for still shows "未签" here.
                    if (bll_hour_log.CheckHourLogByTableBaby(model.id, babyId))
                    {
                        model.isSign = "已签";
                    }
                    else
                    {
                        model.isSign = "未签";
                    }
                    if (dt.Rows[n]["age_lower"] != null && dt.Rows[n]["age_lower"].ToString() != "")
                    {
                        model.age_lower = int.Parse(dt.Rows[n]["age_lower"].ToString());
                    }
                    if (dt.Rows[n]["age_upper"] != null && dt.Rows[n]["age_upper"].ToString() != "")
                    {
                        model.age_upper = int.Parse(dt.Rows[n]["age_upper"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// DataTable转化为对象_修改
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="teacherId"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> TeacherDataTableToBeanList(DataTable dt, string teacherId)
        {
            // Same lookups as the baby mapper but with no sign-in check; instead isImport records
            // the role teacherId plays in each entry.
            List<Model.Bean.CurriculaTableBean> modelList = new List<Model.Bean.CurriculaTableBean>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Bean.CurriculaTableBean model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Bean.CurriculaTableBean();
                    if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                    {
                        model.id = dt.Rows[n]["id"].ToString();
                    }
                    if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
                    {
                        model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
                    }
                    if (dt.Rows[n]["room_id"] != null && dt.Rows[n]["room_id"].ToString() != "")
                    {
                        model.room_id = dt.Rows[n]["room_id"].ToString();
                        Model.Entity.classroom roomModel = dal_classroom.GetModel(model.room_id);
                        if (roomModel != null)
                        {
                            model.room_name = roomModel.name;
                        }
                    }
                    if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                    {
                        model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                        Model.Entity.curricula curriculaModel = dal_curricula.GetModel(model.curricula_id);
                        if (curriculaModel != null)
                        {
                            model.curricula_name = curriculaModel.name;
                        }
                    }
                    if (dt.Rows[n]["import_teacher"] != null && dt.Rows[n]["import_teacher"].ToString() != "")
                    {
                        model.import_teacher = dt.Rows[n]["import_teacher"].ToString();
                        Model.Entity.user userModel = bll_user.GetModel(model.import_teacher);
                        if (userModel != null)
                        {
                            model.import_teacher_name = userModel.name;
                            // isImport is set only when the user lookup succeeded, so an entry
                            // whose main teacher has no user record keeps an unset role even if
                            // the id equals teacherId. string.Equals is ordinal and
                            // case-sensitive.
                            if (model.import_teacher.Equals(teacherId))
                            {
                                model.isImport = "主课";
                            }
                        }
                    }
                    if (dt.Rows[n]["cooperate_teacher"] != null && dt.Rows[n]["cooperate_teacher"].ToString() != "")
                    {
                        model.cooperate_teacher = dt.Rows[n]["cooperate_teacher"].ToString();
                        Model.Entity.user userModel = bll_user.GetModel(model.cooperate_teacher);
                        if (userModel != null)
                        {
                            model.cooperate_teacher_name = userModel.name;
                            // The cooperate check runs after the import check, so if teacherId is
                            // in both columns the entry ends up labelled "配课".
                            if (model.cooperate_teacher.Equals(teacherId))
                            {
                                model.isImport = "配课";
                            }
                        }
                    }
                    if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                    {
                        model.arrangename = dt.Rows[n]["arrangename"].ToString();
                    }
                    if (dt.Rows[n]["hour_number"] != null && dt.Rows[n]["hour_number"].ToString() != "")
                    {
                        model.hour_number = int.Parse(dt.Rows[n]["hour_number"].ToString());
                    }
                    if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                    {
                        model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                    }
                    if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                    {
                        model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                        Model.Entity.dict_code_item itemModel = dal_item.GetModelByCodeValue("CurriculaTime", model.arrangetime);
                        if (itemModel != null)
                        {
                            model.arrangetimeStr = itemModel.name;
                        }
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取宝贝当天课程表
        /// </summary>
        /// <param name="baby_id"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> GetTodayCurriculaTableByBaby(string baby_id,string today,string typeState)
        {
            // The subquery's parenthesis is left open here; each case below adds its own filters
            // before closing it.
            string sql = "select * from curricula_table where arrange_id in (select arrange_id from baby_arrange where baby_id = '" + EscapeSql(baby_id) + "' ";
            switch (typeState)
            {
                case "1":
                    // Keeps arrangements whose begin_date and end_date span the server's current
                    // date, then only entries dated exactly today. today is compared as text, so
                    // it must match how arrangedate is stored. The server time is read twice, so a
                    // call right at midnight can compare against two different days.
                    sql += "and begin_date <= '" + TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd") + "' and end_date >= '" + TimerClass.SystemTimer.GetServerDateTimer().ToString("yyyy-MM-dd") + "') and arrangedate = '" + EscapeSql(today) + "'";
                    break;
                case "2":
                    // Entries dated before today, grouped by arrange_id so that at most one row
                    // per arrangement comes back.
                    sql += ") and arrangedate < '" + EscapeSql(today) + "' group by  arrange_id";
                    break;
                default:
                    break;
            }
            // Rows go through the baby-aware mapper, so each entry's isSign reflects whether this
            // baby has signed in.
            return BabyDataTableToBeanList(dal.QuerySql(sql).Tables[0],baby_id);
        }
        /// <summary>
        /// 获取宝贝补课数量
        /// </summary>
        /// <param name="baby_id"></param>
        /// <param name="today"></param>
        /// <returns></returns>
        public int GetBukeCount(string baby_id, string today)
        {
            string sql = "select  from curricula_table where arrange_id in (select arrange_id from baby_arrange where baby_id = '" + baby_id + "' ";
            
                sql += ") and arrangedate < '" + today + "' group by  arrange_id";
       
            // The count comes from dal.GetBukeCount with baby_id and today.
            return dal.GetBukeCount(baby_id, today);
        }
        /// <summary>
        /// 获取所有宝贝的课程表
        /// </summary>
        /// <param name="today"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> GetTodayCurriculaTableByID(string today)
        {
            // Selects every entry whose arrangement appears in baby_arrange for any baby, and maps
            // it with the DataSet mapper, so sign-in state is per entry and not per baby.
            string sql = "select * from curricula_table where arrange_id in (select arrange_id from baby_arrange )";
            return BabyDataTableToBeanList(dal.QuerySql(sql));
        }

        /// <summary>
        /// 获取宝贝上课记录
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> GetMySchoolRecords(string uid)
        {
            // The data layer's first table is mapped by GetMyShoolRecordsDataTable, which needs
            // the columns name, import, arrangename, arrangedate and arrangetime.
            DataTable dt = dal.GetMySchoolRecords(uid).Tables[0];
            return GetMyShoolRecordsDataTable(dt);
        }
        /// <summary>
        /// 获取宝贝报表导出记录
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public DataTable GetMySchoolRecordsDataTable(string uid)
        {
            // Returns the same table as GetMySchoolRecords without mapping, so an export sees the
            // raw column names and values.
            DataTable dt = dal.GetMySchoolRecords(uid).Tables[0];
            return dt;
        }

        /// <summary>
        /// 查看宝贝已上课程表_修改
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<Model.Bean.CurriculaTableBean> GetMyShoolRecordsDataTable(DataTable dt)
        {
            // A light mapper with no extra lookups: the query's "name" column goes into room_name
            // and "import" into Import. arrangetime keeps the raw slot code, with no
            // arrangetimeStr.
            List<Model.Bean.CurriculaTableBean> modelList = new List<Model.Bean.CurriculaTableBean>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Bean.CurriculaTableBean model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Bean.CurriculaTableBean();
                    if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                    {
                        model.room_name = dt.Rows[n]["name"].ToString();
                    }
                    if (dt.Rows[n]["import"] != null && dt.Rows[n]["import"].ToString() != "")
                    {
                        model.Import = dt.Rows[n]["import"].ToString();
                    }
                    if (dt.Rows[n]["arrangename"] != null && dt.Rows[n]["arrangename"].ToString() != "")
                    {
                        model.arrangename = dt.Rows[n]["arrangename"].ToString();
                    }
                    if (dt.Rows[n]["arrangedate"] != null && dt.Rows[n]["arrangedate"].ToString() != "")
                    {
                        model.arrangedate = DateTime.Parse(dt.Rows[n]["arrangedate"].ToString());
                    }
                    if (dt.Rows[n]["arrangetime"] != null && dt.Rows[n]["arrangetime"].ToString() != "")
                    {
                        model.arrangetime = dt.Rows[n]["arrangetime"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside a '...' SQL literal, so "a'b"
            // becomes "a''b". Null comes back as null, which string concatenation renders as an
            // empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
