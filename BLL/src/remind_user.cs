/*
 * Business logic for remind_user links, which are identified by remind_id, user_id and user_type
 * together rather than by a single id. Basic calls pass through to the Iremind_user DAL, with
 * cache clearing only on Add and Update. Reads can also be joined with reminder themes and user
 * names into RemindUserBean objects. DeleteByBaby uses two more DALs to remove, for each link
 * found for a baby, the remind record, its queue entries and then the link itself.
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
	/// remind_user
	/// </summary>
	public class remind_user
	{
        /// <summary>
        /// DAL for the link rows themselves.
        /// </summary>
        private readonly Iremind_user dal;
        /// <summary>
        /// Used only by DeleteByBaby, to delete the remind record a link points to.
        /// </summary>
        private readonly Iremind dal_remind;
        /// <summary>
        /// Used only by DeleteByBaby, to delete queue entries belonging to a remind.
        /// </summary>
        private readonly Iremind_queue dal_queue;
		public remind_user()
		{
			// The readonly fields are null at construction, so all three DAL objects are created
			// for every instance.
			if( dal == null )
			{
                dal = DataAccess.CreateRemind_user();
			}
            if (dal_remind == null)
            {
                dal_remind = DataAccess.CreateRemind();
            }
            if (dal_queue == null)
            {
                dal_queue = DataAccess.CreateRemind_queue();
            }
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string remind_id,string user_id,string user_type)
		{
			// Existence is checked on the full three-part key.
			return dal.Exists(remind_id,user_id,user_type);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.remind_user model)
		{   
			DataCache.RemoveKeysCache("remind_userListBean|remind_userDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.remind_user model)
		{
			if(dal.Update(model))
			{
				// Only the DataSet key is cleared; cached models for this link are left in place.
				DataCache.RemoveKeysCache("remind_userDataSet");
				return true;
			} 
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string remind_id,string user_id,string user_type)
		{
			
			// No cache entry is cleared, so a model cached under this key by GetModelByCache is
			// not removed here.
			return dal.Delete(remind_id,user_id,user_type);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.remind_user GetModel(string remind_id,string user_id,string user_type)
		{
			
			// This GetModel reads the DAL directly, with no cache and no exception handling, so
			// DAL errors reach the caller.
			return dal.GetModel(remind_id,user_id,user_type);
		}
        
        /// <summary>
        /// 得到一个对象实体(缓存)
        /// </summary>
        public Model.Entity.remind_user GetModelByCache(string remind_id,string user_id,string user_type)
        {
            
            // The three key parts are concatenated with no separator; for example, r1, u2 and 1
            // give "remind_userModel-r1u21".
            string CacheKey = "remind_userModel-" + remind_id+user_id+user_type;
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(remind_id,user_id,user_type);
                    // A null result is not stored, so a missing link is looked up in the DAL every
                    // time.
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
            return (Model.Entity.remind_user)objModel;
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
			catch(Exception)
			{
				// Any DAL error becomes an empty DataSet and therefore an empty list.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.remind_user> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.remind_user> DataTableToList(DataSet ds)
		{
		    List<Model.Entity.remind_user> modelList = new List<Model.Entity.remind_user>();
			if(ds.Tables.Count>0)
			{
			    DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
				    Model.Entity.remind_user model;
					for (int n = 0; n < rowsCount; n++)
					{
					    model = new Model.Entity.remind_user();
						if (dt.Rows[n]["remind_id"] != null && dt.Rows[n]["remind_id"].ToString() != "")
						{
							model.remind_id = dt.Rows[n]["remind_id"].ToString();
						}
						if (dt.Rows[n]["user_id"] != null && dt.Rows[n]["user_id"].ToString() != "")
						{
							model.user_id = dt.Rows[n]["user_id"].ToString();
						}
						if (dt.Rows[n]["user_type"] != null && dt.Rows[n]["user_type"].ToString() != "")
						{
							model.user_type = dt.Rows[n]["user_type"].ToString();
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
        /// 获得数据列表
        /// </summary>
        public List<Model.Bean.RemindUserBean> DataTableToRemindUserList(DataSet ds)
        {
            // Maps rows carrying remind_theme and user_name besides the key columns into
            // RemindUserBean objects. If any of those five columns is absent from the DataSet, the
            // indexer throws.
            List<Model.Bean.RemindUserBean> modelList = new List<Model.Bean.RemindUserBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.RemindUserBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.RemindUserBean();
                        if (dt.Rows[n]["remind_id"] != null && dt.Rows[n]["remind_id"].ToString() != "")
                        {
                            model.remind_id = dt.Rows[n]["remind_id"].ToString();
                        }
                        if (dt.Rows[n]["remind_theme"] != null && dt.Rows[n]["remind_theme"].ToString() != "")
                        {
                            model.remind_theme = dt.Rows[n]["remind_theme"].ToString();
                        }
                        if (dt.Rows[n]["user_id"] != null && dt.Rows[n]["user_id"].ToString() != "")
                        {
                            model.user_id = dt.Rows[n]["user_id"].ToString();
                        }
                        if (dt.Rows[n]["user_name"] != null && dt.Rows[n]["user_name"].ToString() != "")
                        {
                            model.user_name = dt.Rows[n]["user_name"].ToString();
                        }
                        if (dt.Rows[n]["user_type"] != null && dt.Rows[n]["user_type"].ToString() != "")
                        {
                            model.user_type = dt.Rows[n]["user_type"].ToString();
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SafeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据任务获取已选择的用户列表
        /// </summary>
        /// <param name="remind_id"></param>
        /// <returns></returns>
        public List<Model.Bean.RemindUserBean> GetChooseUserByRemind(string remind_id)
        {
            // The fragment starts with " and " rather than being a standalone condition. It goes
            // to GetRemindUserList, not GetList, so DAL exceptions are not caught here.
            return DataTableToRemindUserList(dal.GetRemindUserList(" and remind_id = '" + SafeSql(remind_id) + "'"));
        }

        #region ExtensionMethod

        /// <summary>
        /// Passes its argument, named userid, to dal.DeleteByRemind as is and returns the DAL's
        /// result; no cache entry is cleared.
        /// </summary>
        public bool DeleteByRemind(string userid)
        {
            return dal.DeleteByRemind(userid);
        }

        /// <summary>
        /// 根据幼儿编号将相应的待办事项删除
        /// </summary>
        /// <param name="babyId"></param>
        /// <returns></returns>
        public bool DeleteByBaby(string babyId)
        {
            // Selects the links whose user_type is the code '2' and whose user_id is this baby id,
            // with the id escaped.
            List<Model.Entity.remind_user> userList = GetModelList(" user_type='2' and user_id='" + SafeSql(babyId) + "'");
            foreach (Model.Entity.remind_user remind_user in userList)
            {
                // For each link the remind record goes first, then its queue entries, then the
                // link row. Each delete is a separate DAL call, and their results are ignored.
                dal_remind.Delete(remind_user.remind_id);
                dal_queue.DeleteQueueByRemind(remind_user.remind_id);
                dal.Delete(remind_user.remind_id, remind_user.user_id, remind_user.user_type);
            }
            // Returns true in every case that does not throw, including when no links matched.
            return true;
        }
        #endregion  ExtensionMethod
    }
}
