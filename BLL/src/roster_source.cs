/*
 * Business logic for roster source records, each with a name, a type and an integer taxis. Writes
 * go to the Iroster_source DAL and clear named DataCache entries, and single reads are cached
 * under "roster_sourceModel-"+id. List reads go through GetList, where DAL errors become an empty
 * result, and are then mapped from the first table. Two helpers filter by escaped name and type:
 * one tests whether a name/type pair already exists, and the other returns the first source of a
 * given type.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model.Entity;
using TimerClass;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
    /// <summary>
    /// roster_source
    /// </summary>
    public class roster_source
    {
        private readonly Iroster_source dal;
        public roster_source()
        {
            // The field is null on entry to the constructor, so the check always passes and each
            // instance gets its own DAL.
            if (dal == null)
            {
                dal = DataAccess.CreateRoster_source();
            }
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
        public void Add(Model.Entity.roster_source model)
        {
            // Cache entries are cleared before the insert and nothing is returned, so a failed
            // insert shows up only as an exception from the DAL.
            DataCache.RemoveKeysCache("roster_sourceListBean|roster_sourceDataSet");
            dal.Add(model);
        }

        /// <summary>
        /// 增加来源信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddSource(Model.Entity.roster_source model)
        {
            // Unlike Add, this clears the list and DataSet entries only after the DAL reports
            // success, and returns that result.
            if (dal.AddSource(model))
            {
                DataCache.RemoveKeysCache("roster_sourceListBean|roster_sourceDataSet");
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.roster_source model)
        {
            if (dal.Update(model))
            {
                // On success the DataSet entry and this id's model entry are cleared; the ListBean
                // entry is kept.
                DataCache.RemoveKeysCache("roster_sourceDataSet|roster_sourceModel-" + model.id);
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
                // Clears the list, DataSet and per-id model keys only when the delete succeeded.
                DataCache.RemoveKeysCache("roster_sourceListBean|roster_sourceDataSet|roster_sourceModel-" + id);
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
                // Per-id model entries for the ids in idlist are not cleared.
                DataCache.RemoveKeysCache("roster_sourceListBean|roster_sourceDataSet");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体(缓存)
        /// </summary>
        public Model.Entity.roster_source GetModel(string id)
        {

            Model.Entity.roster_source model = null;
            try
            {
                // dal.GetModel(id) is evaluated before the cache call, so the DAL runs each time.
                // Failures yield an empty roster_source, never null.
                model = DataCache.GetModelCache("roster_sourceModel-" + id, id, dal.GetModel(id)) as Model.Entity.roster_source;
            }
            catch (Exception)
            {
                model = new Model.Entity.roster_source();
            }
            return model;

        }

        /// <summary>
        /// 得到一个对象实体(缓存)
        /// </summary>
        public Model.Entity.roster_source GetModelByCache(string id)
        {

            string CacheKey = "roster_sourceModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    // Only non-null results are stored; a miss or a swallowed DAL error both
                    // return null.
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (Model.Entity.roster_source)objModel;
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
                // Errors turn into an empty DataSet, which DataTableToList maps to an empty list.
                ds = new DataSet();
            }
            return ds;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.roster_source> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.roster_source> DataTableToList(DataSet ds)
        {
            List<Model.Entity.roster_source> modelList = new List<Model.Entity.roster_source>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.roster_source model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.roster_source();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["type"] != null && dt.Rows[n]["type"].ToString() != "")
                        {
                            model.type = dt.Rows[n]["type"].ToString();
                        }
                        if (dt.Rows[n]["taxis"] != null && dt.Rows[n]["taxis"].ToString() != "")
                        {
                            // int.Parse throws on a non-numeric taxis, which aborts the mapping of
                            // the whole list; an empty or NULL taxis keeps the default.
                            model.taxis = int.Parse(dt.Rows[n]["taxis"].ToString());
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            // Doubles single quotes so values stay inside their quoted literals; for example, a'b
            // becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }

        #region 商品数据来源管理

         /// <summary>
        /// 判断来源信息是否已存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool CheckSourceExist(string name, string type)
        {
            bool isExist = false;

            // Both name and type must be non-null and non-empty; otherwise the method answers
            // false without querying.
            if (name != null && name.Length > 0 && type != null && type.Length>0)
            {
                List<Model.Entity.roster_source> list = GetModelList(" name = '" + SafeSql(name) + "' and type = '"+SafeSql(type)+"'");
                // Any matching row counts as existing; for example, name "web" and type "1" match
                // a row with exactly those values. A DAL error gives an empty list and therefore
                // false.
                if (list.Count > 0)
                {
                    isExist = true;
                }
            }

            return isExist;
        }
        #endregion

        #region 首页祝福与心情
        /// <summary>
        /// Returns the first roster_source whose type equals the given value, or null when type is
        /// null or empty, when nothing matches, or when the query fails.
        /// </summary>
        public Model.Entity.roster_source GetRosterSourceByType(string type) {
            Model.Entity.roster_source model = null;

            if (!string.IsNullOrEmpty(type))
            {
                List<Model.Entity.roster_source> list = GetModelList(" type = '" + SafeSql(type) + "'");
                if (list.Count > 0)
                {
                    // Takes the first row in whatever order the DAL returns them; any further
                    // matches are ignored.
                    model  = list[0];
                }
            }
            return model;
        }
        #endregion 
    }
}
