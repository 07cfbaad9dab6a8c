/*
 * Business-layer wrapper for compact records. Existence checks, inserts, updates and deletes go to
 * an Icompact data-access object from the DAL factory, and successful writes drop related entries
 * from the shared DataCache. Reads come back either as a DataSet, where a failure becomes an empty
 * DataSet, or as entity lists built by DataTableToList. DataTableToBeanList builds bean rows and
 * resolves each creator's name through a second, user data-access object. GetModel and the
 * cache-first GetModelByCache both key a single record as "compactModel-" plus its id, and Update
 * and Delete remove that key.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using Model;
using Model.Bean;
namespace BLL.Entity
{
	/// <summary>
	/// 合同管理
	/// </summary>
	public class compact
	{
		/// <summary>
		/// Both data-access objects are created once per instance. dal serves every compact query,
		/// and user_dal is used only to resolve creator names in DataTableToBeanList.
		/// </summary>
		private readonly IDAL.Entity.Icompact dal=DALFactory.DataAccess.CreateCompact();
        private readonly IDAL.Entity.Iuser user_dal = DALFactory.DataAccess.CreateUser();
		public compact()
		{}
		#region  基本方法

		/// <summary>
		/// 获取合同流水号
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}

        /// <summary>
        /// 判断合同编码是否在数据库中已经存储
        /// </summary>
        public bool ExistsCode(string code)
        {
            return dal.ExistsCode(code);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.compact model)
		{
            // The keys are cleared before the insert runs, so they are dropped even when dal.Add
            // returns false. The argument lists the cache keys separated by '|'.
            DataCache.RemoveKeysCache("compactBean|compactDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.compact model)
		{
            if (dal.Update(model))
			{
                // These keys are dropped only after a successful update: the list DataSet and this
                // record's model entry, but not compactBean.
                DataCache.RemoveKeysCache("compactDataSet|compactModel-" + model.id);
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
                // A single delete also drops the record's model entry, which uses the same
                // "compactModel-" prefix that GetModel and GetModelByCache read.
                DataCache.RemoveKeysCache("compactBean|compactDataSet|compactModel-" + id);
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
                // The id list goes to the data layer unchanged, and no per-record model keys are
                // named here.
                DataCache.RemoveKeysCache("compactBean|compactDataSet");
				return true;
			}
			return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.compact GetModel(string id)
		{
            Model.Entity.compact model = null;
            try
            {
                // dal.GetModel(id) is an argument, so the data layer is queried before the cache
                // helper runs, on every call. An exception from either one gives a new, empty
                // compact instead of null or a throw.
                model = DataCache.GetModelCache("compactModel-" + id, id, dal.GetModel(id)) as Model.Entity.compact;
            }
            catch (Exception)
            {
                model = new Model.Entity.compact();
            }
            return model;
		}


		/// <summary>
		/// 得到一个对象实体,缓存。
		/// </summary>
		public Model.Entity.compact GetModelByCache(string id)
		{
			 
            // On a miss, the record is read and stored with an absolute expiry of server time plus
            // PubConstant.ModelCache minutes and no sliding expiry. A null result is not cached.
            // An exception leaves objModel null, so the caller gets null.
            string CacheKey = "compactModel-" + id;
			object objModel = Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					objModel = dal.GetModel(id);
					if (objModel != null)
					{
						int ModelCache=Common.PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (Model.Entity.compact)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            DataSet ds = null;
            try
            {
                // Data-layer errors are swallowed and an empty DataSet with no tables is returned,
                // which DataTableToList turns into an empty list.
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
		public List<Model.Entity.compact> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 将数据集转实体对象
		/// </summary>
		public List<Model.Entity.compact> DataTableToList(DataSet ds)
		{
			List< Model.Entity.compact> modelList = new List<Model.Entity.compact>();
			if (ds.Tables.Count>0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
                    Model.Entity.compact model = null;
					for (int n = 0; n < rowsCount; n++)
					{
                        model = new Model.Entity.compact();
                        // DBNull.ToString() is "", so null columns are skipped and the property
                        // keeps its default. A column missing from the table makes the indexer
                        // throw.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						model.id=dt.Rows[n]["id"].ToString();
                        if (dt.Rows[n]["babyname"] != null && dt.Rows[n]["babyname"].ToString() != "")
						model.babyname=dt.Rows[n]["babyname"].ToString();
                        if (dt.Rows[n]["code"] != null && dt.Rows[n]["code"].ToString() != "")
						model.code=dt.Rows[n]["code"].ToString();
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
						model.remark=dt.Rows[n]["remark"].ToString();
                        if (dt.Rows[n]["createuser"] != null && dt.Rows[n]["createuser"].ToString() != "")
						model.createuser=dt.Rows[n]["createuser"].ToString();
                        if (dt.Rows[n]["createtime"] != null && dt.Rows[n]["createtime"].ToString() != "")
						{
                            // DateTime.Parse uses the current culture. Text it can't read throws a
                            // FormatException, which nothing here catches.
                            model.createtime = DateTime.Parse(dt.Rows[n]["createtime"].ToString());
						}
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
        /// <summary>
        /// 将数据集转实体对象
        /// </summary>
        public List<Model.Bean.CompactBean> DataTableToBeanList(DataSet ds)
        {
            List<Model.Bean.CompactBean> modelList = new List<Model.Bean.CompactBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.CompactBean model = null;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.CompactBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                            model.id = dt.Rows[n]["id"].ToString();
                        if (dt.Rows[n]["babyname"] != null && dt.Rows[n]["babyname"].ToString() != "")
                            model.babyname = dt.Rows[n]["babyname"].ToString();
                        if (dt.Rows[n]["code"] != null && dt.Rows[n]["code"].ToString() != "")
                            model.code = dt.Rows[n]["code"].ToString();
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                            model.remark = dt.Rows[n]["remark"].ToString();
                        if (dt.Rows[n]["createuser"] != null && dt.Rows[n]["createuser"].ToString() != "")
                        {
                            model.createuser = dt.Rows[n]["createuser"].ToString();
                            if (!string.IsNullOrEmpty(model.createuser))
                            {
                                // Each row with a creator costs one extra user lookup. If no user
                                // is found, CreateUsername stays unset.
                                Model.Entity.user user = user_dal.GetModel(model.createuser);
                                if (user != null)
                                {
                                    model.CreateUsername = user.name;
                                }
                            }
                        }
                        if (dt.Rows[n]["createtime"] != null && dt.Rows[n]["createtime"].ToString() != "")
                        {
                            model.createtime = DateTime.Parse(dt.Rows[n]["createtime"].ToString());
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
			// Errors are handled as in GetList, so a failing query gives an empty DataSet.
			return GetList("");
		}

		#endregion  基本方法
	}
}
