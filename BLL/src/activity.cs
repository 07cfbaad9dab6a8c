/*
 * Business-layer wrapper for activity records that forwards persistence to a data-access object
 * obtained from DALFactory. Writes also clear entries from the shared DataCache so that later
 * cached reads refetch. Reads come back either as a DataSet or, through DataTableToList, as
 * activity entities built column by column from the first table. Cascading deletes and date-range
 * queries are assembled here as SQL text with single quotes doubled, then handed to the data
 * layer. CheckNowTime and GetActivityNameStr add schedule and display helpers built on the server
 * clock and on GetModelList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Model.Bean;
using IDAL.Entity;
using TimerClass;
using Common;

namespace BLL.Entity
{
	/// <summary>
    /// 业务逻辑类activity 的摘要说明。
    /// </summary>
    public class activity
    {
        /// <summary>
        /// Assigned once in the constructor; most methods delegate to it directly or through
        /// GetList.
        /// </summary>
        readonly Iactivity dal = null;
        /// <summary>
        /// 活动BLL构造函数
        /// </summary>
        public activity()
        {
            // The readonly field is null on every new instance, so this branch always runs; a
            // readonly field may only be set here or in its initializer.
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateaActivity();
            }
        }
        #region  成员方法
        /// <summary>
        /// 是否已经存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            return dal.Exists(id);
        }
        /// <summary>
        /// 增加活动
        /// </summary>
        /// <param name="model">活动实体</param>
        /// <returns></returns>
        public bool Add(Model.Entity.activity model)
        {
            // The cache entries are dropped before the insert runs, so they are cleared even if
            // dal.Add returns false or throws. Both key names travel in one string joined with
            // '|'.
            DataCache.RemoveKeysCache("activityListBean" + "|" + "activityDataSet");//清除缓存中集合LIST
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.activity model)
        {
            if (dal.Update(model))
            {
                // Only the DataSet entry and this activity's model entry, keyed "activityModel-"
                // plus id, are removed, and only after the update reports success.
                DataCache.RemoveKeysCache("activityDataSet" + "|" + "activityModel-" + model.id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 删除活动（级联删除）
        /// </summary>
        /// <param name="Activitylist">活动列表</param>
        /// <returns>布尔</returns>
        public bool DeleteActive(List<Model.Entity.activity> Activitylist)
        {
            // Builds the IN-list body shared by all five statements: each id is quoted, embedded
            // single quotes are doubled, and a comma follows. A null id becomes ''. Example: ids a
            // and b'c give 'a','b''c', with the trailing comma.
            StringBuilder activityeSb = new StringBuilder();
            foreach (Model.Entity.activity ac in Activitylist)
            {
                activityeSb.Append("'").Append((ac.id ?? "").Replace("'", "''")).Append("',");
            }
            StringBuilder topSb = new StringBuilder();
            // This statement reaches teacher participants through activity_arranged, so it has to
            // run before the activity_arranged rows are deleted; its subquery needs the extra
            // closing parenthesis added below.
            topSb.Append("delete from activity_participant_teacher where arranged_id in(select id from activity_arranged where activity_id in (");

            
            StringBuilder thSb = new StringBuilder();
            thSb.Append("delete from activity_arranged where activity_id  in(");

            StringBuilder fiveSb = new StringBuilder();
            fiveSb.Append("delete from activity_circs where activity_id in(");

            StringBuilder sixSb = new StringBuilder();
            sixSb.Append("delete from activity_participant_baby where activity_id  in(");

            StringBuilder secSb = new StringBuilder();
            secSb.Append("delete from activity where id  in(");

            // Every list is closed with the literal '0' after the trailing comma, so an empty
            // Activitylist still gives valid IN ('0') clauses. Each nested Append returns its
            // outer builder, so the text comes out in the order teacher participants, arranged,
            // circs, baby participants, and activity, with child rows before the parent row.
            string strSql = topSb.Append(activityeSb).Append("'0'))").Append(";")
                .Append(thSb.Append(activityeSb).Append("'0')").Append(";")
                .Append(fiveSb.Append(activityeSb).Append("'0')").Append(";")
                .Append(sixSb.Append(activityeSb).Append("'0')").Append(";")
                .Append(secSb.Append(activityeSb).Append("'0')").Append(";"))))).ToString();

            // All statements are sent as one string. On success the whole cache is emptied,
            // because rows in several tables are gone.
            if (dal.DeleteActive(strSql))
            {
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // The idlist string is passed through unchanged; cache keys are cleared only when the
            // data layer reports success.
            if (dal.DeleteList(idlist))
            {
                DataCache.RemoveKeysCache("activityListBean" + "|" + "activityDataSet");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.activity GetModel(string id)
        {
            Model.Entity.activity model = null;
            try
            {
                // C# evaluates dal.GetModel(id) before GetModelCache is entered, so the database
                // is read on every call whatever the cache holds. Any exception yields an empty
                // activity instead of null.
                model = DataCache.GetModelCache("activityModel-" + id, id, dal.GetModel(id)) as Model.Entity.activity;
            }
            catch (Exception)
            {
                model = new Model.Entity.activity();
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体（带缓存）
        /// </summary>
        public Model.Entity.activity GetModelByCache(string id)
        {
            string CacheKey = "activityModel-" + id;
            // A cache hit is returned as is. On a miss the record is loaded and stored with an
            // absolute expiry of server time plus PubConstant.ModelCache minutes and no sliding
            // expiry; a null result is not cached.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Load failures are swallowed and objModel stays null, so callers must handle a
                // null return.
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            return (Model.Entity.activity)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // A data-layer exception becomes an empty DataSet, which DataTableToList turns
                // into an empty list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                ds = new DataSet();
            }
            return ds;
        }
        /// <summary>
        /// 得到活动列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public List<Model.Entity.activity> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 通过表获得activity列表
        /// </summary>
        /// <param name="ds">活动表</param>
        /// <returns></returns>
        public List<Model.Entity.activity> DataTableToList(DataSet ds)
        {
            List<Model.Entity.activity> modelList = new List<Model.Entity.activity>();
            // A DataSet with no tables gives an empty list; only Tables[0] is read.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    for (int n = 0; n < rows; n++)
                    {
                        // Every listed column must exist in the table or the indexer throws.
                        // DBNull converts to "", so null columns are skipped and keep the entity's
                        // defaults. date, confine, charge and hour_num are parsed with the current
                        // culture, and malformed text throws out of the method.
                        Model.Entity.activity model = new Model.Entity.activity();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["theme"] != null && dt.Rows[n]["theme"].ToString() != "")
                        {
                            model.theme = dt.Rows[n]["theme"].ToString();
                        }
                        if (dt.Rows[n]["type"] != null && dt.Rows[n]["type"].ToString() != "")
                        {
                            model.type = dt.Rows[n]["type"].ToString();
                        }
                        if (dt.Rows[n]["date"] != null && dt.Rows[n]["date"].ToString() != "")
                        {
                            model.date = DateTime.Parse(dt.Rows[n]["date"].ToString());
                        }
                        if (dt.Rows[n]["time"] != null && dt.Rows[n]["time"].ToString() != "")
                        {
                            model.time = dt.Rows[n]["time"].ToString();
                        }
                        if (dt.Rows[n]["quality"] != null && dt.Rows[n]["quality"].ToString() != "")
                        {
                            model.quality = dt.Rows[n]["quality"].ToString();
                        }
                        if (dt.Rows[n]["confine"] != null && dt.Rows[n]["confine"].ToString() != "")
                        {
                            model.confine = int.Parse(dt.Rows[n]["confine"].ToString());
                        }
                        if (dt.Rows[n]["charge"] != null && dt.Rows[n]["charge"].ToString() != "")
                        {
                            model.charge = decimal.Parse(dt.Rows[n]["charge"].ToString());
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["hour_num"] != null && dt.Rows[n]["hour_num"].ToString() != "")
                        {
                            model.Hour_num = int.Parse(dt.Rows[n]["hour_num"].ToString());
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
        #endregion  成员方法
        /// <summary>
        /// 保存活动班级学生
        /// </summary>
        /// <param name="baby_id">宝贝ID数组</param>
        /// <param name="activity_id">活动ID</param>
        public void SaveAllBabyList(string[] baby_id, string activity_id)
        {
            // Delegates straight to the data layer; no cache keys are cleared here.
            dal.SaveAllBabyList(baby_id, activity_id);
        }
        /// <summary>
        /// 得到有费用的活动列表
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.activity> GetChargeActivity()
        {
            // Charged activities are the rows whose quality is '1'.
            string strWhere = " quality = '1'";
            return GetModelList(strWhere);
        }
        /// <summary>
        /// 得到根据日期得到的活动列表
        /// </summary>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns></returns>
        public List<Model.Entity.activity> GetActivityTableByMonth(DateTime beginDate, DateTime endDate)
        {
            // A complete SELECT statement, not a WHERE fragment, goes to dal.GetSqlList. The range
            // covers whole days, from beginDate at 00:00:00 through endDate at 23:59:59, whatever
            // time parts the arguments carry.
            string strWhere = "select t.* from activity t where t.date between '"
                + beginDate.ToString("yyyy-MM-dd 00:00:00") + "' and '" + endDate.ToString("yyyy-MM-dd 23:59:59") + "'";
            // System users, and users whose organ_id is null or blank, see every organ; other
            // users are limited to their own organ_id, with its quotes doubled.
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strWhere += " and organ_id = '" + LoginInfo.loginUser.organ_id.Replace("'", "''") + "'";
            }
            return DataTableToList(dal.GetSqlList(strWhere));
        }
        /// <summary>
        /// 判断时间选择
        /// </summary>
        /// <param name="date">日期</param>
        /// <param name="time">时间</param>
        /// <returns></returns>
        public bool CheckNowTime(DateTime date, string time)
        {
            // The result is true when time is empty or the activity's end time has passed. time is
            // split on '-' and the second part is taken as the end, so a non-empty value must
            // contain '-' or the indexing throws.
            bool flag = true;
            string[] stime = null;
            if (!string.IsNullOrEmpty(time))
            {
                stime = time.Split('-');
                if (stime != null)
                {
                    DateTime now = SystemTimer.GetServerDateTimer();
                    // The short-date text is parsed again together with the end time. Example:
                    // date D and time "09:00-10:30" give D 10:30. At D 10:00 CompareTo is negative
                    // and the result is false; at D 11:00 the result is true; an exact match also
                    // gives false.
                    DateTime ocDate = DateTime.Parse(date.ToShortDateString() + " " + stime[1]);
                    if (now.CompareTo(ocDate) < 1)
                    {
                        flag = false;
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// 通过宝贝ID得到活动明细
        /// </summary>
        /// <param name="baby_id">宝贝ID</param>
        /// <returns></returns>
        public string GetActivityNameStr(string baby_id)
        {
            StringBuilder result = new StringBuilder();
            if (!string.IsNullOrEmpty(baby_id))
            {
                // Selects the activities whose id appears as compose_id in this baby's
                // baby_compose rows. A null or empty baby_id returns "" without a query.
                List<Model.Entity.activity> acts = GetModelList(" id in (select compose_id from baby_compose where baby_id = '" + baby_id.Replace("'", "''") + "')");
                if (acts != null)
                {
                    foreach (Model.Entity.activity act in acts)
                    {
                        // Each activity becomes one line: the theme, then the short date and the
                        // time in brackets, ending with CRLF.
                        result.Append(act.theme).Append("[").Append(act.date.ToShortDateString()).Append(" ").Append(act.time).Append("]").Append("\r\n");
                    }
                }
            }
            return result.ToString();
        }
        /// <summary>
        /// 保存宝贝的课程
        /// </summary>
        /// <param name="activityes">课程的集合</param>
        /// <param name="baby_id">宝贝ID</param>
        public void SaveActivtiyBaby(List<Model.Entity.activity> activityes, string baby_id)
        {
            // Delegates straight to the data layer; no cache keys are cleared here.
            dal.SaveActivtiyBaby(activityes,baby_id);
        }
    }
}
