/*
 * Provides the business-layer operations for the family members recorded against a baby, covering
 * contact details, relation, birthday, notification flags and remarks. Calls go to a family
 * data-access object from DALFactory, write methods clear DataCache entries, and result tables are
 * converted to entities. DeleteFamilyByBaby also uses a second data-access object to delete each
 * member's indagate records before the family rows are removed.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Bean;
using Model.Entity;

namespace BLL.Entity
{
    /// <summary>
    /// baby-family
    /// </summary>
    public class family
    {
        /// <summary>
        /// Family data access behind every CRUD and list method.
        /// </summary>
        private readonly IDAL.Entity.Ifamily dal;
        /// <summary>
        /// Used only by DeleteFamilyByBaby to remove each member's indagate records.
        /// </summary>
        private readonly IDAL.Entity.Iindagate dal_indagate;
        /// <summary>
        /// 构造器
        /// </summary>
        public family()
        {
            // Both data-access objects are created once per family instance.
            if (dal == null) {
                dal = DALFactory.DataAccess.CreateFamily();
            }
            if (dal_indagate == null) {
                dal_indagate = DALFactory.DataAccess.CreateIndagate();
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
        /// 是否已存在该手机或邮箱记录
        /// </summary>
        /// <param name="isMail">是邮箱还是手机</param>
        public bool ExistsInfo(bool isMail,string value)
        {
            return dal.ExistsInfo(isMail,value);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.family model)
        {
            // An id that is already taken is replaced with a new GUID in "N" form, which is 32 hex
            // digits with no hyphens. The caller's model is changed in place, so the caller sees
            // the id actually stored.
            if (Exists(model.id)) {
                model.id = Guid.NewGuid().ToString("N");
            }
            //清除家长缓存
            DataCache.RemoveKeysCache("familyListBean|familyDataSet");
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.family model)
        {
            // Only a successful first update clears the dataset entry and the per-id model entry.
            if (dal.Update(model))
            {
                DataCache.RemoveKeysCache("familyDataSet|familyModel-" + model.id);
                return true;
            }
            else
            {
                // After a failed first attempt, the update is issued once more and its result is
                // returned. The cache is not cleared on this path, even if the second attempt
                // succeeds.
                return dal.Update(model);
            }
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            if (dal.Delete(id))
            {
                // A successful delete clears the list, dataset and this record's model entries.
                DataCache.RemoveKeysCache("familyListBean|familyDataSet|familyModel-" + id);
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
                // idlist is passed unsplit, so only the list and dataset entries are cleared.
                DataCache.RemoveKeysCache("familyListBean|familyDataSet");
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
        public Model.Entity.family GetModel(string id)
        {
            Model.Entity.family model = null;
            try
            {
                // dal.GetModel(id) runs as an argument before the cache helper, on every call. Any
                // failure returns a blank family rather than null.
                model = DataCache.GetModelCache("familyModel-" + id, id, dal.GetModel(id)) as Model.Entity.family;
            }
            catch (Exception ex)
            {
                model = new Model.Entity.family();
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.family GetModelByCache(string id)
        {

            string CacheKey = "familyModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            // Misses load from the database. Only non-null results are cached, for
            // PubConstant.ModelCache minutes from server time with no sliding renewal, and
            // failures return null.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (Model.Entity.family)objModel;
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
                // Errors become an empty DataSet, which converts to an empty list.
                dataSet = new DataSet();
            }
            return dataSet;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.family> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.family> DataTableToList(DataSet ds)
        {
            List<Model.Entity.family> modelList = new List<Model.Entity.family>();
            // Only the first table is read. NULL columns read as empty text and keep their
            // defaults, and birthday goes through DateTime.Parse, which throws on unreadable text.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    Model.Entity.family model;
                    for (int i = 0; i < rows; i++)
                    {
                        model = new Model.Entity.family();
                        if (dt.Rows[i]["id"] != null && dt.Rows[i]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[i]["id"].ToString();
                        }
                        if (dt.Rows[i]["baby_id"] != null && dt.Rows[i]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[i]["baby_id"].ToString();
                        }
                        if (dt.Rows[i]["name"] != null && dt.Rows[i]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[i]["name"].ToString();
                        }
                        if (dt.Rows[i]["relation"] != null && dt.Rows[i]["relation"].ToString() != "")
                        {
                            model.relation = dt.Rows[i]["relation"].ToString();
                        }
                        if (dt.Rows[i]["email"] != null && dt.Rows[i]["email"].ToString() != "")
                        {
                            model.email = dt.Rows[i]["email"].ToString();
                        }
                        if (dt.Rows[i]["phone"] != null && dt.Rows[i]["phone"].ToString() != "")
                        {
                            model.phone = dt.Rows[i]["phone"].ToString();
                        }
                        if (dt.Rows[i]["birthday"] != null && dt.Rows[i]["birthday"].ToString() != "")
                        {
                            model.birthday = DateTime.Parse(dt.Rows[i]["birthday"].ToString());
                        }
                        if (dt.Rows[i]["is_message"] != null && dt.Rows[i]["is_message"].ToString() != "")
                        {
                            // Only the exact text "1" sets the flag. Any other non-empty value,
                            // such as "0", clears it, and an empty or NULL value leaves the
                            // default.
                            if ((dt.Rows[i]["is_message"].ToString().Equals("1")))
                            {
                                model.is_message = true;
                            }
                            else
                            {
                                model.is_message = false;
                            }
                        }
                        if (dt.Rows[i]["is_email"] != null && dt.Rows[i]["is_email"].ToString() != "")
                        {
                            if ((dt.Rows[i]["is_email"].ToString().Equals("1")))
                            {
                                model.is_email = true;
                            }
                            else
                            {
                                model.is_email = false;
                            }
                        }
                        if (dt.Rows[i]["remark"] != null && dt.Rows[i]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[i]["remark"].ToString();
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }


        /// <summary>
        /// 得到婴儿的家长列表
        /// </summary>
        public DataSet GetListByBabyId(string babyId)
        {
            // Quotes are doubled to keep the id inside the literal, and a null id searches for an
            // empty baby_id.
            return GetList(" baby_id = '" + (babyId ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// 得到婴儿的家长列表
        /// </summary>
        public List<Model.Entity.family> GetModelListByBabyId(string babyId)
        {
            DataSet ds = GetListByBabyId(babyId);
            return DataTableToList(ds);
        }

        /// <summary>
        /// Returns every family row by passing an empty where clause to GetList.
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }


        /// <summary>
        /// 根据 baby 删除 所有家长 ，所有下单信息
        /// </summary>
        public bool DeleteFamilyByBaby(string babyId)
        {

            // The members are listed before the delete, because their ids are needed both for the
            // indagate deletions and for the per-member cache keys.
            List<Model.Entity.family> familyList = DataTableToList(GetListByBabyId(babyId));
            string cacheKeys = "familyListBean|familyDataSet";
            foreach (Model.Entity.family family in familyList)
            {
                // Each member's indagate rows are deleted first while the key list grows, so
                // members f1 and f2 give
                // familyListBean|familyDataSet|familyModel-f1|familyModel-f2.
                dal_indagate.DeleteIndagateByFamily(family.id);
                cacheKeys += "|familyModel-" + family.id;
            }
            bool deleted = dal.DeleteFamilyByBaby(babyId);
            // The cache is cleared only when the family delete reports success. The indagate
            // deletions above stay done either way.
            if (deleted)
            {
                DataCache.RemoveKeysCache(cacheKeys);
            }
            return deleted;
        }

        /// <summary>
        /// 得到家长姓名
        /// </summary>
        public string GetBabyParentName(string babyId)
        {
            string parentNames = "";
            List<Model.Entity.family> familyList = GetModelListByBabyId(babyId);
            foreach (Model.Entity.family family in familyList)
            {
                // Only the first entry's name is kept, in the order the rows come back. Later
                // names are used only while the kept value is still an empty string, and an empty
                // list returns "".
                if (parentNames.Length == 0)
                {
                    parentNames = family.name;
                }
            }
            return parentNames;
        }
    }
}
