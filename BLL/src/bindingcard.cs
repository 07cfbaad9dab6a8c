/*
 * Provides the business-layer operations for card-binding records, which tie a card serial number
 * to a baby id. Each call goes to a data-access object from DALFactory, and write methods clear
 * named DataCache entries so later cached reads go back to the database. Query helpers build SQL
 * where-clause text, run it through the data layer and turn the first table of the returned
 * DataSet into entity lists. DataTableToBeanList also looks up each row's baby through a second
 * data-access object to fill display fields.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Bean;

namespace BLL.Entity
{

    /// <summary>
    /// galaxy-bindingcard
    /// </summary>
    public class bindingcard
    {
        /// <summary>
        /// Baby data access, used only by DataTableToBeanList to add baby details to each row.
        /// </summary>
        private readonly IDAL.Entity.Ibaby baby_dal;
        /// <summary>
        /// Card-binding data access that every other query and write goes through.
        /// </summary>
        private readonly IDAL.Entity.Ibindingcard dal;
        /// <summary>
        /// 构造器
        /// </summary>
        public bindingcard()
        {
            // Readonly fields start out null, so both are filled from the factory when the object
            // is built, and each bindingcard instance holds its own pair.
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateBindingcard();
            }
            if (baby_dal == null)
            {
                baby_dal = DALFactory.DataAccess.CreateBaby();
            }
        }


        /// <summary>
        /// 获取字段最大值
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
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
        public void Add(Model.Entity.bindingcard model)
        {
            // The cache is cleared before the insert, so the list and dataset entries are gone
            // even if dal.Add throws. The string packs several cache keys separated by '|'.
            DataCache.RemoveKeysCache("bindingcardListBean|bindingcardDataSet");
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.bindingcard model)
        {
            // Cache entries are dropped only after the update succeeds. Here the dataset entry and
            // this record's model entry, keyed as bindingcardModel- followed by the id, are named.
            if (dal.Update(model))
            {
                DataCache.RemoveKeysCache("bindingcardDataSet|bindingcardModel-" + model.id);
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
                // A successful delete clears the list, dataset and per-id model entries. A failed
                // one leaves the cache untouched and returns false.
                DataCache.RemoveKeysCache("bindingcardListBean|bindingcardDataSet|bindingcardModel-" + id);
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
            if (dal.DeleteList(idlist))
            {
                // idlist reaches the data layer unparsed, so no per-record model keys can be named
                // here. Only the list and dataset entries are cleared.
                DataCache.RemoveKeysCache("bindingcardListBean|bindingcardDataSet");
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
        public Model.Entity.bindingcard GetModel(string id)
        {
            Model.Entity.bindingcard model = null;
            try
            {
                // dal.GetModel(id) is a call argument, so C# evaluates it, and so queries the
                // database, before GetModelCache runs, on every call.
                model = DataCache.GetModelCache("bindingcardModel-" + id, id, dal.GetModel(id)) as Model.Entity.bindingcard;
            }
            catch (Exception ex)
            {
                // Any failure yields a blank entity rather than null, so callers get an object
                // whose fields are unset.
                model = new Model.Entity.bindingcard();
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.bindingcard GetModelByCache(string id)
        {

            string CacheKey = "bindingcardModel-" + id;
            // Cache-aside read: a hit returns the stored object without touching the database.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    // A null result is not cached, so an unknown id is queried again on every
                    // call.
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        // The entry expires PubConstant.ModelCache minutes after server time. With
                        // a value of 30 and a server time of 10:00 it lives until 10:30, and
                        // TimeSpan.Zero adds no sliding renewal.
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // A swallowed exception leaves objModel null, so this returns null on failure, unlike
            // GetModel.
            return (Model.Entity.bindingcard)objModel;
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
                // An empty DataSet has no tables, and DataTableToList turns it into an empty list.
                dataSet = new DataSet();
            }
            return dataSet;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.bindingcard> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.bindingcard> DataTableToList(DataSet ds)
        {
            List<Model.Entity.bindingcard> modelList = new List<Model.Entity.bindingcard>();
            // Only the first table is read. A DataSet with no tables or no rows yields an empty
            // list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    Model.Entity.bindingcard model;
                    for (int i = 0; i < rows; i++)
                    {
                        model = new Model.Entity.bindingcard();
                        // A NULL column comes back as DBNull, whose ToString is empty, so such
                        // fields keep their default value. Each named column must exist in the
                        // table or the indexer throws.
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["baby_id"] != null && dt.Rows[i]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[i]["baby_id"].ToString();
                        }
                        if (dt.Rows[i]["card_sn"] != null && dt.Rows[i]["card_sn"].ToString() != "")
                        {
                            model.card_sn = dt.Rows[i]["card_sn"].ToString();
                        }
                        if (dt.Rows[i]["createdate"] != null && dt.Rows[i]["createdate"].ToString() != "")
                        {
                            // DateTime.Parse uses the current culture and throws on text it cannot
                            // read, which aborts the whole conversion.
                            model.createdate = DateTime.Parse(dt.Rows[i]["createdate"].ToString());
                        }
                        modelList.Add(model);
                    }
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
        /// 通过卡号查找绑定记录
        /// </summary>
        public List<Model.Entity.bindingcard> GetBindingCardsBySn(string cardSn)
        {
            // Single quotes are doubled so the value stays inside the SQL literal, so a'b becomes
            // card_sn = 'a''b'. A null card number is searched as an empty string. This calls
            // dal.GetList directly, so exceptions are not caught as they are in GetList.
            string sql = " card_sn = '" + (cardSn ?? "").Replace("'", "''") + "'";
            return DataTableToList(dal.GetList(sql));
        }

        /// <summary>
        /// 卡号是否已经存在
        /// </summary>
        public bool CheckCardExist(string cardSn)
        {
            bool isExist = false;
            string sql = " card_sn = '" + (cardSn ?? "").Replace("'", "''") + "'";

            // Whole rows are loaded and converted only to be counted. Any match makes the card
            // count as taken.
            if (DataTableToList(dal.GetList(sql)).Count > 0)
            {
                isExist = true;
            }

            return isExist;
        }

        /// <summary>
        /// 宝贝是否已绑定过卡
        /// </summary>
        public bool CheckBabyExist(string babyId)
        {
            bool isExist = false;
            // Uses the same quoting as the card lookups. Returns true when the baby has any
            // binding row.
            string sql = " baby_id = '" + (babyId ?? "").Replace("'", "''") + "'";
            if (DataTableToList(dal.GetList(sql)).Count > 0)
            {
                isExist = true;
            }

            return isExist;
        }

        /// <summary>
        /// 宝贝是否已绑定过此卡
        /// </summary>
        public bool CheckBabyCardExist(string babyId, string cardSn)
        {
            bool isExist = false;
            // Both conditions must match the same row, so this is true only when this exact baby
            // and card pair is stored.
            string sql = " card_sn = '" + (cardSn ?? "").Replace("'", "''") + "' and baby_id = '" + (babyId ?? "").Replace("'", "''") + "'" ;
            if (DataTableToList(dal.GetList(sql)).Count > 0)
            {
                isExist = true;
            }

            return isExist;
        }

        /// <summary>
        /// 根据宝贝删除绑定记录
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {

            // Passes straight to the data layer, and no cache keys are cleared here.
            return dal.DeleteByBaby(babyId);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Bean.BindingCardBean> DataTableToBeanList(DataSet ds)
        {
            List<Model.Bean.BindingCardBean> modelList = new List<Model.Bean.BindingCardBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    Model.Bean.BindingCardBean model;
                    for (int i = 0; i < rows; i++)
                    {
                        model = new Model.Bean.BindingCardBean();
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["baby_id"] != null && dt.Rows[i]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[i]["baby_id"].ToString();
                            // This runs one baby query per row, so a table of n bindings costs n
                            // extra lookups.
                            if (!string.IsNullOrEmpty(model.baby_id)) {
                                Model.Entity.baby baby = baby_dal.GetModel(model.baby_id);
                                // If the baby is not found, the display fields stay unset but the
                                // row is still added.
                                if (baby != null) {
                                    model.BabyName = baby.name;
                                    model.BabyNiceName = baby.nickname;
                                    model.Birthday = baby.birthday;  
                                    // Only a sex value of exactly "0" maps to 男. Any other value,
                                    // such as "1" or "2", maps to 女.
                                    model.Sex = baby.sex.Equals("0")?"男":"女";;
                                }
                            }
                        }
                        if (dt.Rows[i]["card_sn"] != null && dt.Rows[i]["card_sn"].ToString() != "")
                        {
                            model.card_sn = dt.Rows[i]["card_sn"].ToString();
                        }
                        if (dt.Rows[i]["createdate"] != null && dt.Rows[i]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[i]["createdate"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
