/*
 * Business logic for integra point entries. Each entry holds a baby id, a number, and a use_tag in
 * which "0" adds points and any other value deducts them. Writes go through an Iintegra
 * data-access object with DataCache invalidation under "integra" keys. Reads map the first DataSet
 * table into integra models or display-oriented IntegraBean objects. GetBabyBalance computes
 * balances in memory from the audited entries that GetIntegraByBaby loads, and GetListBabyIntegate
 * calls it once per baby row to fill each baby's total.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL.Entity;
using Model.Entity;
using Common;
using System.Security.Cryptography;
using Model.Bean;

namespace BLL.Entity
{
    public class integra
    {
        /// <summary>
        /// Data-access object for point entries, assigned once in the constructor.
        /// </summary>
        private readonly Iintegra dal;
        /// <summary>
        /// Used only by DataTableToBeanList, to look up the baby name for each entry.
        /// </summary>
        private readonly Ibaby baby_dal;
        private readonly Idict_code_item item_dal;
        public integra()
        {
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateIntegra();
            }
            if (baby_dal == null)
            {
                baby_dal = DALFactory.DataAccess.CreateBaby();
            }
            if (item_dal == null)
            {
                item_dal = DALFactory.DataAccess.CreateDict_code_item();
            }
        }

        /// <summary>
        /// Doubles single quotes so ids can sit inside quoted SQL literals, so b'1 becomes b''1.
        /// Null passes through and then adds nothing to the concatenated filter.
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
        /// Marks the entry as audited before inserting, so it counts toward GetBabyBalance at once.
        /// Caches are cleared before the insert, regardless of its outcome.
        /// </summary>
        public bool Add(Model.Entity.integra model)
        {
            model.is_auditing =true;
            DataCache.RemoveKeysCache("integraListBean|integraDataSet");
            return dal.Add(model);
        }
        /// <summary>
        /// Inserts with the caller's is_auditing value unchanged. An unaudited entry is left out of
        /// GetIntegraByBaby and therefore out of the balance.
        /// </summary>
        public bool Add2(Model.Entity.integra model)
        {
            DataCache.RemoveKeysCache("integraListBean|integraDataSet");
            return dal.Add(model);
        }


        /// <summary>
        /// Clears the DataSet key and this record's model key only when the update succeeds.
        /// </summary>
        public bool Update(Model.Entity.integra model)
        {
            if (dal.Update(model))
            {
                DataCache.RemoveKeysCache("integraDataSet" + "|" + "integraModel-" + model.id);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Clears the list, DataSet and model keys for this id only after a successful delete.
        /// </summary>
        public bool Delete(string id)
        {
            if (dal.Delete(id))
            {
                DataCache.RemoveKeysCache("integraListBean" + "|" + "integraDataSet" + "|" + "integraModel-" + id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only the list and DataSet keys are cleared, since the removed ids' model keys are not
        /// named here.
        /// </summary>
        public bool DeleteList(string idlist)
        {
            if (dal.DeleteList(idlist))
            {
                DataCache.RemoveKeysCache("integraListBean" + "|" + "integraDataSet");
                return true;
            }
            return false;
        }


        public Model.Entity.integra GetModel(string id)
        {
            Model.Entity.integra model = null;
            try
            {
                // dal.GetModel(id) is evaluated before GetModelCache is entered, so the read runs
                // on every call. An exception yields an empty integra rather than null.
                model = DataCache.GetModelCache("integraModel-" + id, id, dal.GetModel(id)) as Model.Entity.integra;
            }
            catch (Exception err)
            {
                model = new Model.Entity.integra();
            }
            return model;
        }
        public Model.Entity.integra GetModelByCache(string id)
        {
            // On a miss the entry is read and cached until server time plus PubConstant.ModelCache
            // minutes. A null result is not cached, and exceptions are swallowed, so null is
            // returned.
            string key = "integraModel-" + id;
            object objModel = DataCache.GetCache(key);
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
            return (Model.Entity.integra)objModel;
        }

        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // A failed query returns an empty DataSet, which the mapping methods turn into
                // empty lists.
                ds = dal.GetList(strWhere);
            }
            catch (Exception err)
            {
                ds = new DataSet();
            }
            return ds;
        }
        //积分统计
        public DataSet GetDataSetBabyIntegate(string sql)
        {
            // Hands the caller's query text straight to the data layer; unlike GetList, failures
            // propagate.
            DataSet ds = dal.GetListBabyIntegate(sql);
            return ds;
        }
        //积分统计List
        public List<Model.Entity.baby> GetListBabyIntegate(DataSet ds)
        {
            // Builds one baby object per row of the first table. Integate is filled from
            // GetBabyBalance, which runs its own list query, so N rows mean N extra queries. Each
            // row must carry id, name, nickname and englishname columns.
            List<Model.Entity.baby> IntList = new List<Model.Entity.baby>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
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
                        if (dt.Rows[n]["nickname"] != null && dt.Rows[n]["nickname"].ToString() != "")
                        {
                            model.nickname = dt.Rows[n]["nickname"].ToString();
                            // A nickname that is only whitespace is shown as "-". An empty or
                            // DBNull nickname never enters this branch and keeps the model
                            // default.
                            if (string.IsNullOrEmpty(model.nickname.Trim()))
                            {
                                model.nickname = "-";
                            }
                        }
                        if (dt.Rows[n]["englishname"] != null && dt.Rows[n]["englishname"].ToString() != "")
                        {
                            model.englishname = dt.Rows[n]["englishname"].ToString();
                            if (string.IsNullOrEmpty(model.englishname.Trim()))
                            {
                                model.englishname = "-";
                            }
                        }
                        try
                        {
                            // Any exception while computing the balance, such as a non-numeric
                            // number column, sets the total to "0". A failed query also ends as
                            // "0", because GetList returns an empty set and the balance of no
                            // entries is 0.
                            model.Integate = GetBabyBalance(model.id).ToString();
                        }
                        catch
                        {
                            model.Integate = "0";
                        }
                        IntList.Add(model);
                    }
                }
            }
            return IntList;
        }
        public List<Model.Entity.integra> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        //返回IntegraBean
        public List<IntegraBean> GetIntegraBeanList(string strWhere)
        {
            // Goes through GetList, so a failed query yields an empty bean list instead of an
            // exception.
            DataSet ds = GetList(strWhere);
            return DataTableToBeanList(ds);
        }

        /// <summary>
        /// Maps the first table into integra models; columns with empty text or DBNull are skipped,
        /// except is_auditing, which is always set.
        /// </summary>
        public List<Model.Entity.integra> DataTableToList(DataSet ds)
        {
            List<Model.Entity.integra> modelList = new List<Model.Entity.integra>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.integra model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.integra();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[n]["baby_id"].ToString();
                        }

                        if (dt.Rows[n]["source"] != null && dt.Rows[n]["source"].ToString() != "")
                        {
                            model.source = dt.Rows[n]["source"].ToString();
                        }
                        if (dt.Rows[n]["number"] != null && dt.Rows[n]["number"].ToString() != "")
                        {
                            // int.Parse is unguarded here, so non-numeric number text throws out
                            // of the whole conversion.
                            model.number = int.Parse(dt.Rows[n]["number"].ToString());
                        }
                        if (dt.Rows[n]["use_tag"] != null && dt.Rows[n]["use_tag"].ToString() != "")
                        {
                            model.use_tag = dt.Rows[n]["use_tag"].ToString();
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[n]["remark"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        // is_auditing is read without a null check. "1", or "true" in any letter
                        // case, counts as audited; anything else, including DBNull, does not.
                        if (dt.Rows[n]["is_auditing"].ToString() == "1" || dt.Rows[n]["is_auditing"].ToString().ToLower() == "true") { model.is_auditing = true; }
                        else { model.is_auditing = false; }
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
        //获取宝贝积分信息
        public decimal GetBabyBalance(string babyId)
        {
            // Sums in an int and returns the total as a decimal. Entries with use_tag "0" add
            // their number, and every other tag, including null, subtracts it. For example,
            // entries ("0", 10), ("1", 3) and ("0", 5) give 10 - 3 + 5 = 12, and a baby with no
            // audited entries gives 0.
            int bal = 0;
            List<Model.Entity.integra> list = GetIntegraByBaby(babyId);
            foreach (Model.Entity.integra model in list)
            {
                if ("0".Equals(model.use_tag))
                {
                    bal += model.number;
                }
                else
                {
                    bal -= model.number;
                }
            }
            return bal;
        }
        public List<Model.Entity.integra> GetIntegraByBaby(string babyId)
        {
            // Loads only audited rows, newest first. The ORDER BY clause rides along inside the
            // filter string passed to GetList.
            return GetModelList("baby_id='" + EscapeSql(babyId) + "' and is_auditing = 1 order by createdate desc");
        }
        /// <summary>
        /// Fills display fields as well as raw values, and each row with a baby_id triggers one
        /// baby_dal lookup for the name, so N rows mean up to N extra reads.
        /// </summary>
        public List<IntegraBean> DataTableToBeanList(DataSet ds)
        {
            List<IntegraBean> modelList = new List<IntegraBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    IntegraBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new IntegraBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            try
                            {
                                model.id = dt.Rows[n]["id"].ToString();
                            }
                            catch (Exception)
                            {
                                model.id = "0";
                            }
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            try
                            {
                                model.baby_id = dt.Rows[n]["baby_id"].ToString();
                            }
                            catch (Exception)
                            {
                                model.baby_id = "0";
                            }
                            try
                            {
                                // Any exception from the lookup, or from reading name off its
                                // result, leaves baby_name empty instead of failing the row.
                                model.baby_name = baby_dal.GetModel(model.baby_id).name;
                            }
                            catch (Exception)
                            {
                                model.baby_name = "";
                            }
                        }
                        //获取来源名称
                        if (dt.Rows[n]["source"] != null && dt.Rows[n]["source"].ToString() != "")
                        {
                            try
                            {
                                model.source = dt.Rows[n]["source"].ToString();
                            }
                            catch (Exception)
                            {
                                model.source = "";
                            }
                            try
                            {
                                // source_str receives the raw source value; no name lookup is made
                                // for it.
                                model.source_str = model.source;
                            }
                            catch (Exception)
                            {
                                model.source_str = "";
                            }
                        }
                        if (dt.Rows[n]["number"] != null && dt.Rows[n]["number"].ToString() != "")
                        {
                            try
                            {
                                // Non-numeric number text becomes 0 here, whereas DataTableToList
                                // throws on the same input.
                                model.number = int.Parse(dt.Rows[n]["number"].ToString());
                            }
                            catch (Exception)
                            {
                                model.number = 0;
                            }
                        }
                        if (dt.Rows[n]["use_tag"] != null && dt.Rows[n]["use_tag"].ToString() != "")
                        {
                            model.use_tag = dt.Rows[n]["use_tag"].ToString();
                            // Tag "0" gets the addition label and every other tag the deduction
                            // label, matching the signs GetBabyBalance applies.
                            if ("0".Equals(model.use_tag))
                            {
                                model.use_tag_str = "增加";
                            }
                            else
                            {
                                model.use_tag_str = "扣除";
                            }
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[n]["remark"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            // createdate parsing is unguarded and culture-dependent, so bad text
                            // throws out of the whole conversion.
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        // Same audited rule as DataTableToList, with the matching audited or
                        // unaudited label stored alongside the flag.
                        if (dt.Rows[n]["is_auditing"].ToString() == "1" || dt.Rows[n]["is_auditing"].ToString().ToLower() == "true")
                        {
                            model.is_auditing = true;
                            model.auditingName = "已审";
                        }
                        else
                        {
                            model.is_auditing = false;
                            model.auditingName = "未审";
                        }


                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        //获取宝贝积分列表
        public List<IntegraBean> GetBeanList(string babyId, string andStr)
        {
            // andStr is appended directly after the closing quote, with no separator, so it must
            // begin with its own connector. For example, babyId b1 and andStr " and use_tag='0'"
            // give baby_id='b1' and use_tag='0' order by createdate desc. A null andStr throws at
            // Length.
            string strWhere = "baby_id='" + EscapeSql(babyId) + "'";
            if (andStr.Length > 0)
            {
                strWhere += andStr;
            }
            // Calls dal.GetList directly, so unlike GetList, failures propagate; unaudited rows
            // are included unless andStr filters them out.
            DataSet ds = dal.GetList(strWhere + " order by createdate desc");
            return DataTableToBeanList(ds);
        }
        #region  ExtensionMethod
        public bool DeleteByBaby(string babyId)
        {
            // Forwards the baby id to the data layer; no cache keys are cleared by this call.
            return dal.DeleteByBaby(babyId);
        }
        #endregion
        #endregion  ExtensionMethod
    }
}
