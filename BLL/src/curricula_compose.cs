/*
 * Provides the business-layer operations for course compositions, where each record links a course
 * id to a numbered session with a name, price, remark, creator and creation time. Reads and writes
 * go to a data-access object from DALFactory, writes clear DataCache entries, and several helpers
 * build where-clause text and turn the first result table into entities. The bean converters look
 * up each row's course name and creator name through separate course and user data-access objects,
 * one query per row. Higher-level helpers list a course's session numbers for combo boxes, find
 * one session by course and number, resolve a session's course and format a baby's sessions as
 * text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Bean;

namespace BLL.Entity
{
	/// <summary>
	/// galaxy-curricula_compose
	/// </summary>
	public class curricula_compose
	{
        /// <summary>
        /// Composition data access behind every CRUD and list method.
        /// </summary>
        private readonly IDAL.Entity.Icurricula_compose dal;
        private readonly IDAL.Entity.Icurricula_arrange dal_curricula_arrange;
        /// <summary>
        /// Course data access, used to resolve course names and the course behind a session.
        /// </summary>
        private readonly IDAL.Entity.Icurricula dal_curricula;
        /// <summary>
        /// User data access, used by DataTableToBeanList to fill in the creator's name.
        /// </summary>
        private readonly IDAL.Entity.Iuser dal_user;
        private readonly baby_arrange bll_baby_arrange;
        private readonly baby bll_baby;
        /// <summary>
        /// 构造器
        /// </summary>
        public curricula_compose()
        {
            // Each instance builds its own data-access objects, plus its own baby_arrange and baby
            // business objects, at construction.
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateCurricula_compose();
            }
            if (dal_curricula_arrange==null) { 
                dal_curricula_arrange = DALFactory.DataAccess.CreateCurricula_arrange();
            }
            if (dal_curricula == null)
            {
                dal_curricula = DALFactory.DataAccess.CreateCurricula();
            }
            if (dal_user == null) {
                dal_user = DALFactory.DataAccess.CreateUser();
            }
            if (bll_baby_arrange == null) {
                bll_baby_arrange = new baby_arrange();
            }
            if (bll_baby == null) {
                bll_baby = new baby();
            }
        }
		/// <summary>
		/// 是否已存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.curricula_compose model)
        {
            // The cache is cleared before the insert, so the list and dataset entries are dropped
            // even if the insert fails. Keys are joined by '|'.
            DataCache.RemoveKeysCache("curricula_composeListBean|curricula_composeDataSet");
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.curricula_compose model)
        {
            // Only a successful update clears the dataset entry and this record's model entry.
            if (dal.Update(model))
            {
                DataCache.RemoveKeysCache("curricula_composeDataSet|curricula_composeModel-" + model.id);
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
                // A successful delete clears the list, dataset and per-id model entries. A failure
                // leaves the cache alone.
                DataCache.RemoveKeysCache("curricula_composeListBean|curricula_composeDataSet|curricula_composeModel-" + id);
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
                // The id list is not split, so only the list and dataset entries can be cleared.
                if (dal.DeleteList(idlist))
                {
                    DataCache.RemoveKeysCache("curricula_composeListBean|curricula_composeDataSet");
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
        public Model.Entity.curricula_compose GetModel(string id)
        {
            Model.Entity.curricula_compose model = null;
            try
            {
                // The database query in the argument runs before the cache is consulted, on every
                // call.
                model = DataCache.GetModelCache("curricula_composeModel-" + id, id, dal.GetModel(id)) as Model.Entity.curricula_compose;
            }
            catch (Exception ex)
            {
                // Failures return a blank entity, never null, and callers such as
                // GetCurriculaByCompose then see unset fields.
                model = new Model.Entity.curricula_compose();
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.curricula_compose GetModelByCache(string id)
        {

            string CacheKey = "curricula_composeModel-" + id;
            // Cache-aside read: misses load from the database, and only non-null results are
            // stored.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        // The entry gets an absolute expiry of PubConstant.ModelCache minutes
                        // after server time, and TimeSpan.Zero gives no sliding renewal.
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Returns null when the load throws or the id is unknown.
            return (Model.Entity.curricula_compose)objModel;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet dataSet = null;
            try
            {
                dataSet = dal.GetList(strWhere);
            }
            catch (Exception ex)
            {
                // Errors become an empty DataSet with no tables, which the converters turn into an
                // empty list.
                dataSet = new DataSet();
            }
            return dataSet;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.curricula_compose> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.curricula_compose> DataTableToList(DataSet ds)
        {
            List<Model.Entity.curricula_compose> modelList = new List<Model.Entity.curricula_compose>();
            // Only the first table is converted. No tables or no rows gives an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    Model.Entity.curricula_compose model;
                    for (int i = 0; i < rows; i++)
                    {
                        model = new Model.Entity.curricula_compose();
                        // NULL columns read as empty text through DBNull, so those fields keep
                        // their defaults. Every named column must be present in the table.
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["curricula_id"] != null && dt.Rows[i]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[i]["curricula_id"].ToString();
                        }
                        if (dt.Rows[i]["curricula_number"] != null && dt.Rows[i]["curricula_number"].ToString() != "")
                        {
                            // int.Parse and, for price, double.Parse use the current culture and
                            // throw on unreadable text, which aborts the whole list.
                            model.curricula_number = int.Parse(dt.Rows[i]["curricula_number"].ToString());
                        }
                        if (dt.Rows[i]["create_user"] != null && dt.Rows[i]["create_user"].ToString() != "")
                        {
                            model.create_user = dt.Rows[i]["create_user"].ToString();
                        }
                        if (dt.Rows[i]["createdate"] != null && dt.Rows[i]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[i]["createdate"].ToString());
                        }
                        if (dt.Rows[i]["remark"] != null && dt.Rows[i]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[i]["remark"].ToString();
                        }
                        if (dt.Rows[i]["name"] != null && dt.Rows[i]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[i]["name"].ToString();
                        }
                        if (dt.Rows[i]["price"] != null && dt.Rows[i]["price"].ToString() != "")
                        {
                            model.price = double.Parse(dt.Rows[i]["price"].ToString());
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
        public List<Model.Bean.CurriculaComposeBean> DataTableToBeanList(DataSet ds)
        {
            List<Model.Bean.CurriculaComposeBean> modelList = new List<Model.Bean.CurriculaComposeBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    Model.Bean.CurriculaComposeBean model;
                    for (int i = 0; i < rows; i++)
                    {
                        model = new Model.Bean.CurriculaComposeBean();
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        // For each row with a course id, one course query fills curricula_name. An
                        // unknown course leaves the name unset but keeps the row.
                        if (dt.Rows[i]["curricula_id"] != null && dt.Rows[i]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[i]["curricula_id"].ToString();
                            if (model.curricula_id != null && model.curricula_id.Length > 0)
                            {
                                Model.Entity.curricula curricula = dal_curricula.GetModel(model.curricula_id);
                                if (curricula != null)
                                {
                                    model.curricula_name = curricula.name;
                                }
                            }
                        }
                        if (dt.Rows[i]["curricula_number"] != null && dt.Rows[i]["curricula_number"].ToString() != "")
                        {
                            model.curricula_number = int.Parse(dt.Rows[i]["curricula_number"].ToString());
                        }
                        if (dt.Rows[i]["create_user"] != null && dt.Rows[i]["create_user"].ToString() != "")
                        {
                            model.create_user = dt.Rows[i]["create_user"].ToString();
                            // A second per-row query resolves the creator id to the user's name,
                            // so n rows cost up to 2n extra lookups.
                            if (model.create_user != null && model.create_user.Length>0) { 
                                Model.Entity.user user = dal_user.GetModel(model.create_user);
                                if (user != null) {
                                    model.create_user_name = user.name;
                                }
                            }
                        }
                        if (dt.Rows[i]["createdate"] != null && dt.Rows[i]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[i]["createdate"].ToString());
                        }
                        if (dt.Rows[i]["remark"] != null && dt.Rows[i]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[i]["remark"].ToString();
                        }
                        if (dt.Rows[i]["name"] != null && dt.Rows[i]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[i]["name"].ToString();
                        }
                        if (dt.Rows[i]["price"] != null && dt.Rows[i]["price"].ToString() != "")
                        {
                            model.price = double.Parse(dt.Rows[i]["price"].ToString());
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
        public List<Model.Bean.CurriculaComposeBean> GetModelList2(string strWhere)
        {
            // Unlike GetModelList, this indexes Tables[0] directly, so it needs GetList to return
            // at least one table.
            DataSet ds = GetList(strWhere);
            return DataTableToBeanList2(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Bean.CurriculaComposeBean> DataTableToBeanList2(DataTable dt)
        {
            List<Model.Bean.CurriculaComposeBean> modelList = new List<Model.Bean.CurriculaComposeBean>();
            // Converts only id, curricula_id with its course name, and curricula_number. Name,
            // price, remark and the creator fields stay at their defaults, so the table needs just
            // these three columns.
            int rows = dt.Rows.Count;
            if (rows > 0)
            {
                Model.Bean.CurriculaComposeBean model;
                for (int i = 0; i < rows; i++)
                {
                    model = new Model.Bean.CurriculaComposeBean();
                    if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                    {
                        model.id = dt.Rows[i]["id"].ToString();
                    }
                    if (dt.Rows[i]["curricula_id"] != null && dt.Rows[i]["curricula_id"].ToString() != "")
                    {
                        model.curricula_id = dt.Rows[i]["curricula_id"].ToString();
                        if (model.curricula_id != null && model.curricula_id.Length > 0)
                        {
                            Model.Entity.curricula curricula = dal_curricula.GetModel(model.curricula_id);
                            if (curricula != null)
                            {
                                model.curricula_name = curricula.name;
                            }
                        }
                    }
                    if (dt.Rows[i]["curricula_number"] != null && dt.Rows[i]["curricula_number"].ToString() != "")
                    {
                        model.curricula_number = int.Parse(dt.Rows[i]["curricula_number"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得全部数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 通过课程Id获得所有课次信息
        /// </summary>
        public List<Common.ComboBoxItem.ListItem> GetCurriculaNumbersByCurricula(string curriculaId)
        {
            List<Common.ComboBoxItem.ListItem> numberList = new List<Common.ComboBoxItem.ListItem>();
            // A null or empty course id returns an empty list without querying.
            if (curriculaId != null && curriculaId.Length > 0) {
                List<Model.Entity.curricula_compose> composeList = GetModelList(" curricula_id = '" + curriculaId.Replace("'", "''") + "'");
                foreach (Model.Entity.curricula_compose compose in composeList)
                {
                    // Each item's value is the session number and its text appends 节, so session 3
                    // shows as "3节". Items follow the order of the returned rows.
                    numberList.Add(new Common.ComboBoxItem.ListItem(compose.curricula_number, compose.curricula_number.ToString() + "节"));
                }
            }
            return numberList;
        }

        /// <summary>
        /// 通过课程Id和课次获得该课次信息
        /// </summary>
        public Model.Entity.curricula_compose GetCurriculaNumbersByCurriculaNumber(string curriculaId, int curriculaNumber)
        {
            Model.Entity.curricula_compose compose = null;
            if (curriculaId != null && curriculaId.Length > 0)
            {
                // The course id is quoted with doubled single quotes, while the int is appended as
                // a bare number, so course c1 and number 2 give curricula_id = 'c1' and
                // curricula_number = 2.
                List<Model.Entity.curricula_compose> composeList = GetModelList(" curricula_id = '" + curriculaId.Replace("'", "''") + "' and curricula_number = " + curriculaNumber);
            
                // If several rows match, only the first one returned is used. No match leaves the
                // result null.
                if(composeList.Count>0){
                    compose = composeList[0];
                }
            }
            return compose;
        }

        /// <summary>
        /// 课次是否存在
        /// </summary>
        public bool CheckComposeExist(string curriculaId, int curriculaNumber)
        {
            bool isExist = false;
            // Returns true when the lookup above found a row. A null or empty course id never
            // queries, so it gives false.
            Model.Entity.curricula_compose compose = GetCurriculaNumbersByCurriculaNumber(curriculaId, curriculaNumber);
            if (compose != null)
            {
                isExist = true;
            }

            return isExist;
        }

        /// <summary>
        /// 根据课次Id获得课程、
        /// </summary>
        public Model.Entity.curricula GetCurriculaByCompose(string compose_id)
        {
            Model.Entity.curricula curricula = null;
            if (compose_id != null && compose_id.Length > 0)
            {
                // GetModel returns a blank entity on failure, and the course lookup then runs with
                // a null curricula_id.
                Model.Entity.curricula_compose compose = GetModel(compose_id);
                if (compose != null)
                {
                    curricula = dal_curricula.GetModel(compose.curricula_id);
                }
            }
            return curricula;
        }


        /// <summary>
        /// 获得所有1级课程
        /// </summary>
        public List<Model.Entity.curricula> GetCurriculaByComposeIfno()
        {
            // Delegates to the parameterless course GetModel overload and returns its list as is.
            return dal_curricula.GetModel();
        }

        /// <summary>
        /// 通过宝贝课程安排记录获得课次记录
        /// </summary>
        public List<Model.Entity.curricula_compose> GetComposeListByBabyComposeList(List<Model.Entity.baby_compose> babyComposeList)
        {
            List<Model.Entity.curricula_compose> composeList = new List<Model.Entity.curricula_compose>();
            if (babyComposeList != null && babyComposeList.Count > 0)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Builds a quoted, comma-separated id list, so compose ids x and y give ('x','y').
                // Null entries are skipped, and a null compose_id becomes ''.
                for (int i = 0; i < babyComposeList.Count; i++)
                {
                    Model.Entity.baby_compose bc = babyComposeList[i];
                    if (bc != null) { 
                        sb.Append("'").Append((bc.compose_id ?? "").Replace("'", "''")).Append("'");
                        // The comma depends on the position in the input list, so one is written
                        // after every non-null item except the item at the last index.
                        if (((i + 1) != babyComposeList.Count))
                        {
                            sb.Append(",");
                        }
                    }
                }
                // If nothing was appended, no query runs and the empty list is returned.
                if (sb.Length > 0) {
                    composeList = GetModelList(" id in ("+sb.ToString()+")");
                }
            }
            return composeList;
        }

        /// <summary>
        /// 得到课次字符串
        /// </summary>
        public string GetComposeNameStr(string baby_id) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(baby_id))
            {
                // The subquery selects every compose_id recorded for the baby in baby_compose, and
                // GetModelList2 adds the course names.
                List<Model.Bean.CurriculaComposeBean> composeList = GetModelList2(" id in (select compose_id from baby_compose where baby_id = '" + baby_id.Replace("'", "''") + "')");
                if (composeList != null)
                {
                    foreach (Model.Bean.CurriculaComposeBean compose in composeList)
                    {
                        // Each session becomes name[number] followed by CRLF, so course "Art"
                        // session 2 gives "Art[2]\r\n". The last line also ends with CRLF, and a
                        // null or empty baby id returns "".
                        sb.Append(compose.curricula_name).Append("[").Append(compose.curricula_number).Append("]").Append("\r\n");
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// 取婴儿的课次
        /// </summary>
        public List<Model.Entity.curricula_compose> GetCurriculaComposeList(string baby_id)
        {
            // The baby id goes unchanged to the data layer's join query, and exceptions are not
            // caught here. The rows are then converted with the plain entity mapper.
            DataSet ds = dal.GetListInnerJoin(baby_id);
            return DataTableToList(ds);
        }
	}
}
