/*
 * Business-layer wrapper for course records that forwards persistence to a data-access object from
 * DALFactory and clears DataCache keys after writes. Reads return DataSets or, through
 * DataTableToList, course entities filled column by column from Tables[0], skipping null or empty
 * values. Single-record reads pass through DataCache. Two helpers use nested IN subqueries to find
 * the courses reached from a baby's arrangements or listed in curricula_compose.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL.Entity;
using TimerClass;
using Common;

namespace BLL.Entity
{
	/// <summary>
    /// 业务逻辑类curricula 的摘要说明。
    /// </summary>
    public class curricula
    {
        /// <summary>
        /// Set once in the constructor, where the null check always passes on a new instance.
        /// </summary>
        readonly Icurricula dal = null;
        /// <summary>
        /// 课程BLL构造函数
        /// </summary>
        public curricula()
        {
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateCurricula();
            }
        }
        #region  成员方法

        /// <summary>
        /// 获取课程最大编号
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        /// <summary>
        /// 是否已经存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            return dal.Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.curricula model)
        {
            // The two keys are written as one literal already joined with '|'. They are cleared
            // before the insert, so they go even if it fails.
            DataCache.RemoveKeysCache("curriculaListBean|curriculaDataSet");//清除缓存中集合LIST
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.curricula model)
        {
            if (dal.Update(model))
            {
                // A successful update removes the DataSet key and this course's model key, but
                // leaves the list key.
                DataCache.RemoveKeysCache("curriculaDataSet" + "|" + "curriculaModel-" + model.id);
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
                // Only after dal.Delete succeeds are the list, DataSet and this course's model
                // keys removed.
                DataCache.RemoveKeysCache("curriculaListBean" + "|" + "curriculaDataSet" + "|" + "curriculaModel-" + id);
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
                DataCache.RemoveKeysCache("curriculaListBean" + "|" + "curriculaDataSet");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.curricula GetModel(string id)
        {
            Model.Entity.curricula model = null;
            try
            {
                // dal.GetModel(id) runs as an argument before GetModelCache is called, so each
                // call reads the database. Exceptions yield an empty course instead of null.
                model = DataCache.GetModelCache("curriculaModel-" + id, id, dal.GetModel(id)) as Model.Entity.curricula;
            }
            catch (Exception)
            {
                model = new Model.Entity.curricula();
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体（带缓存）
        /// </summary>
        public Model.Entity.curricula GetModelByCache(string id)
        {
            string CacheKey = "curriculaModel-" + id;
            // A hit returns the cached object. A miss loads the record and caches a non-null
            // result until server time plus PubConstant.ModelCache minutes.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Load errors are swallowed and null is returned.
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
            return (Model.Entity.curricula)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // Exceptions turn into an empty DataSet, which DataTableToList maps to an empty
                // list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                ds = new DataSet();
            }
            return ds;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.curricula> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 数据表转换为课程列表
        /// </summary>
        public List<Model.Entity.curricula> DataTableToList(DataSet ds)
        {
            List<Model.Entity.curricula> modelList = new List<Model.Entity.curricula>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    for (int n = 0; n < rows; n++)
                    {
                        Model.Entity.curricula model = new Model.Entity.curricula();
                        // Every listed column must exist or the indexer throws. DBNull becomes ""
                        // and is skipped. upper_limit and lower_limit use int.Parse, and
                        // createdate and begindate use DateTime.Parse; malformed text throws out
                        // of the method.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["type"] != null && dt.Rows[n]["type"].ToString() != "")
                        {
                            model.type = dt.Rows[n]["type"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["upper_limit"] != null && dt.Rows[n]["upper_limit"].ToString() != "")
                        {
                            model.upper_limit = int.Parse(dt.Rows[n]["upper_limit"].ToString());
                        }
                        if (dt.Rows[n]["lower_limit"] != null && dt.Rows[n]["lower_limit"].ToString() != "")
                        {
                            model.lower_limit = int.Parse(dt.Rows[n]["lower_limit"].ToString());
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            model.remark = dt.Rows[n]["remark"].ToString();
                        }
                        if (dt.Rows[n]["content"] != null && dt.Rows[n]["content"].ToString() != "")
                        {
                            model.content = dt.Rows[n]["content"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["import_teacher"] != null && dt.Rows[n]["import_teacher"].ToString() != "")
                        {
                            model.import_teacher = dt.Rows[n]["import_teacher"].ToString();
                        }
                        if (dt.Rows[n]["begindate"] != null && dt.Rows[n]["begindate"].ToString() != "")
                        {
                            model.begindate =DateTime.Parse(dt.Rows[n]["begindate"].ToString());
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
        /// 获得对应baby的编排课程集合
        /// </summary>
        /// <param name="babyId">宝贝ID</param>
        /// <returns>课程集合</returns>
        public List<Model.Entity.curricula> GetCurriculaByBaby(string babyId)
        {
            // Follows the chain baby_arrange to curricula_arrange by arrange_id, then to clazz by
            // clazz_id, then to curricula by curricula_id. A null babyId matches baby_id ''. Only
            // a WHERE fragment is built here, because the text goes through GetList.
            string strWhere = "id in (select curricula_id from clazz where id in "
                + "(select clazz_id from curricula_arrange where id in "
                + "(select arrange_id from baby_arrange where baby_id = '" + (babyId ?? "").Replace("'", "''") + "')))";
            return DataTableToList(GetList(strWhere));
        }
        /// <summary>
        /// 获得十三课程(课程编排)集合
        /// </summary>
        /// <returns></returns>
        public List<Model.Entity.curricula> GetCurriculaByAllCompose()
        {
            // Courses referenced by any curricula_compose row; no caller input enters the SQL.
            string strWhere = "id in (select curricula_id from curricula_compose )";
            return DataTableToList(GetList(strWhere));
        }
    }
}
