/*
 * Provides access to organisation records, delegating to a data access object built by DALFactory
 * and also creating a user business object in the constructor. Add, Update, Delete and DeleteList
 * clear named Common.DataCache keys around their data layer calls, and GetModel and
 * GetModelByCache read single organisations through the cache. DataTableToList maps the first
 * table of a DataSet into organ entities and DataTableToBeanList into OrganBean objects, using the
 * same columns and parsing rules. DeleteAllByOrganId hands an organisation id straight to a data
 * layer bulk delete.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TimerClass;

namespace BLL.Entity
{
    /// <summary>
    /// organ
    /// </summary>
    public class organ
    {
        /// <summary>
        /// This is the data access object for all organ calls, assigned once in the constructor.
        /// </summary>
        private readonly IDAL.Entity.Iorgan dal = null;
        /// <summary>
        /// This user business object is created alongside the data access object for each organ
        /// instance.
        /// </summary>
        private readonly BLL.Entity.user user_bll = null;
        public organ()
        {
            // Both readonly fields are still null here, so each check passes and the objects are
            // created once per instance.
            if (dal == null)
                dal = DALFactory.DataAccess.CreateOrgan();
            if (user_bll == null)
                user_bll = new BLL.Entity.user();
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
        /// 是否存在账户
        /// </summary>
        /// <param name="code">账户</param>
        public bool ExistsCode(string code)
        {
            // The data layer decides whether an organisation with this code exists.
            return dal.ExistsCode(code);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.organ model)
        {
            // The keys are cleared before the insert, and any exception from dal.Add reaches the
            // caller, since there is no return value.
            Common.DataCache.RemoveKeysCache("organListBean|organDataSet");
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.organ model)
        {

            if (dal.Update(model))
            {
                // Only a successful update clears the DataSet key and the per-record key; for
                // example, id 5 gives organModel-5.
                Common.DataCache.RemoveKeysCache("organDataSet|organModel-" + model.id);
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
                // After a successful delete, the list, DataSet and per-record keys are cleared
                // together.
                Common.DataCache.RemoveKeysCache("organListBean|organDataSet|organModel-" + id);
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
                // A successful batch delete clears the list and DataSet keys only.
                Common.DataCache.RemoveKeysCache("organListBean|organDataSet");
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
        public Model.Entity.organ GetModel(string id)
        {
            Model.Entity.organ _organ = null;
            try
            {
                // dal.GetModel(id) is evaluated before GetModelCache, as an argument. Any
                // exception from either call yields a new, empty organ.
                _organ = Common.DataCache.GetModelCache("organModel-" + id, id, dal.GetModel(id)) as Model.Entity.organ;
            }
            catch (Exception)
            {
                _organ = new Model.Entity.organ();
            }
            return _organ;
        }


        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.organ GetModelByCache(string id)
        {
            string CacheKey = "organModel-" + id;
            // A cache hit returns the stored organ with no data layer call.
            object objModel = Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // The expiry argument is the server time plus
                        // Common.PubConstant.ModelCache minutes; null results are never stored.
                        Common.DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // A missing record or a swallowed load exception makes this return null.
            return (Model.Entity.organ)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet _ds = null;
            try
            {
                _ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // A failing query returns a DataSet with no tables, which both mapping methods
                // turn into an empty list.
                _ds = new DataSet {  };
            }
            return _ds;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.organ> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        public List<Model.Entity.organ> DataTableToList(DataSet ds)
        {
            List<Model.Entity.organ> modelList = new List<Model.Entity.organ>();
            // Only the first table is read, and no tables or rows give an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.organ _organ;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        _organ = new Model.Entity.organ();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            _organ.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            _organ.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["brand"] != null && dt.Rows[n]["brand"].ToString() != "")
                        {
                            _organ.brand = dt.Rows[n]["brand"].ToString();
                        }
                        if (dt.Rows[n]["registerName"] != null && dt.Rows[n]["registerName"].ToString() != "")
                        {
                            _organ.registerName = dt.Rows[n]["registerName"].ToString();
                        }
                        if (dt.Rows[n]["juridicalPerson"] != null && dt.Rows[n]["juridicalPerson"].ToString() != "")
                        {
                            _organ.juridicalPerson = dt.Rows[n]["juridicalPerson"].ToString();
                        }
                        if (dt.Rows[n]["opendate"] != null && dt.Rows[n]["opendate"].ToString() != "")
                        {
                            // DateTime.Parse reads the column's string form in the current
                            // culture, and unparseable text throws out of the method.
                            _organ.opendate = DateTime.Parse(dt.Rows[n]["opendate"].ToString());
                        }
                        if (dt.Rows[n]["personnel"] != null && dt.Rows[n]["personnel"].ToString() != "")
                        {
                            // int.Parse throws on non-numeric text, such as "12.5", which aborts
                            // the whole conversion.
                            _organ.personnel = int.Parse(dt.Rows[n]["personnel"].ToString());
                        }
                        if (dt.Rows[n]["address"] != null && dt.Rows[n]["address"].ToString() != "")
                        {
                            _organ.address = dt.Rows[n]["address"].ToString();
                        }
                        if (dt.Rows[n]["web"] != null && dt.Rows[n]["web"].ToString() != "")
                        {
                            _organ.web = dt.Rows[n]["web"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            _organ.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["code"] != null && dt.Rows[n]["code"].ToString() != "")
                        {
                            _organ.code = dt.Rows[n]["code"].ToString();
                        }
                        if (dt.Rows[n]["userlimit"] != null && dt.Rows[n]["userlimit"].ToString() != "")
                        {
                            // userlimit follows the same int.Parse rule; an empty or DBNull value
                            // leaves the default.
                            _organ.userlimit =int.Parse( dt.Rows[n]["userlimit"].ToString());
                        }
                        modelList.Add(_organ);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 数据集转换为Bean列表
        /// </summary>
        public List<Model.Bean.OrganBean> DataTableToBeanList(DataSet ds)
        {
            // This mirrors DataTableToList column for column but fills Model.Bean.OrganBean, so a
            // column change must be made in both methods to keep them in step.
            List<Model.Bean.OrganBean> modelList = new List<Model.Bean.OrganBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.OrganBean _organ;

                    for (int n = 0; n < rowsCount; n++)
                    {
                        _organ = new Model.Bean.OrganBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            _organ.id = dt.Rows[n]["id"].ToString();
                        }

                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            _organ.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["brand"] != null && dt.Rows[n]["brand"].ToString() != "")
                        {
                            _organ.brand = dt.Rows[n]["brand"].ToString();
                        }
                        if (dt.Rows[n]["registerName"] != null && dt.Rows[n]["registerName"].ToString() != "")
                        {
                            _organ.registerName = dt.Rows[n]["registerName"].ToString();
                        }
                        if (dt.Rows[n]["juridicalPerson"] != null && dt.Rows[n]["juridicalPerson"].ToString() != "")
                        {
                            _organ.juridicalPerson = dt.Rows[n]["juridicalPerson"].ToString();
                        }
                        if (dt.Rows[n]["opendate"] != null && dt.Rows[n]["opendate"].ToString() != "")
                        {
                            _organ.opendate = DateTime.Parse(dt.Rows[n]["opendate"].ToString());
                        }
                        if (dt.Rows[n]["personnel"] != null && dt.Rows[n]["personnel"].ToString() != "")
                        {
                            _organ.personnel = int.Parse(dt.Rows[n]["personnel"].ToString());
                        }
                        if (dt.Rows[n]["address"] != null && dt.Rows[n]["address"].ToString() != "")
                        {
                            _organ.address = dt.Rows[n]["address"].ToString();
                        }
                        if (dt.Rows[n]["web"] != null && dt.Rows[n]["web"].ToString() != "")
                        {
                            _organ.web = dt.Rows[n]["web"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            _organ.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["code"] != null && dt.Rows[n]["code"].ToString() != "")
                        {
                            _organ.code = dt.Rows[n]["code"].ToString();
                        }
                        if (dt.Rows[n]["userlimit"] != null && dt.Rows[n]["userlimit"].ToString() != "")
                        {
                            // This uses the same parsing as the entity mapping, so non-numeric
                            // text throws here too.
                            _organ.userlimit = int.Parse(dt.Rows[n]["userlimit"].ToString());
                        }
                        modelList.Add(_organ);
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
            // An empty condition goes to GetList, and the data layer decides the rows.
            return GetList("");
        }

        /// <summary>
        /// 根据机构id 删除无用数据 慎重使用
        /// </summary>
        public bool DeleteAllByOrganId(string organid)
        {
            // The id goes directly to the data layer's bulk delete, and this method clears no
            // cache keys.
            return dal.DeleteAllByOrganId(organid);
        }

        #endregion  BasicMethod


    }
}
