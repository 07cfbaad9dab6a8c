/*
 * Wraps the records that link a teacher to an arrangement, passing each call to a data access
 * object that DALFactory builds in the constructor. Add, Update, Delete and DeleteList clear named
 * Common.DataCache keys around their data layer calls. GetModel and GetModelByCache read single
 * records through the cache. GetModelList chains GetList, which turns a data layer exception into
 * an empty DataSet, into DataTableToList, which maps the first table's rows to model objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using TimerClass;
namespace BLL.Entity
{
	/// <summary>
	/// activity_participant_teacher
	/// </summary>
	public class activity_participant_teacher
	{
        /// <summary>
        /// Every method uses this data access object; as a readonly field it can only be assigned
        /// in the constructor.
        /// </summary>
        private readonly IDAL.Entity.Iactivity_participant_teacher dal=null;
        public activity_participant_teacher()
		{
            // The field starts as null, so this test passes during construction and each instance
            // gets its own data access object from the factory.
            if (dal == null)
                dal = DALFactory.DataAccess.CreateActivity_participant_teacher();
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
		/// 增加一条数据
		/// </summary>
		public string Add(Model.Entity.activity_participant_teacher model)
		{
            // The cache keys are cleared before the insert, so they are gone even if dal.Add
            // throws. The argument lists the list and DataSet key names separated by '|', and the
            // returned string is whatever the data layer returns.
            Common.DataCache.RemoveKeysCache("activity_participant_teacherListBean|activity_participant_teacherDataSet");
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.activity_participant_teacher model)
		{
			
			if (dal.Update(model))
			{
				// This runs only after a successful update and clears the DataSet key and the
				// per-record key built from model.id; for example, id 7 gives
				// activity_participant_teacherModel-7.
				Common.DataCache.RemoveKeysCache("activity_participant_teacherDataSet|activity_participant_teacherModel-"+ model.id);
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
				// After a successful delete, the list, DataSet and per-record keys for this id are
				// cleared together.
				Common.DataCache.RemoveKeysCache("activity_participant_teacherListBean|activity_participant_teacherDataSet|activity_participant_teacherModel-" + id);
				return true;
			}
			else
			{
				return false;
			}

		}

        /// <summary>
        /// 根据安排删除731商户配置信息
        /// </summary>
        public bool DeleteByArrgange(string arrgange_id)
        {
            // The data layer's result is returned unchanged, and this method clears no cache keys.
            if (dal.DeleteByArrgange(arrgange_id))
            {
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
		public bool DeleteList(string idlist )
		{
			if (dal.DeleteList(idlist ))
			{
				Common.DataCache.RemoveKeysCache("activity_participant_teacherListBean|activity_participant_teacherDataSet");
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
		public Model.Entity.activity_participant_teacher GetModel(string id)
		{

            Model.Entity.activity_participant_teacher _activity_participant_teacher = null;
            try
            {
                // Because dal.GetModel(id) is an argument, C# evaluates it before GetModelCache is
                // entered. An exception from either call is replaced by a new, empty model object.
                _activity_participant_teacher = Common.DataCache.GetModelCache("activity_participant_teacherModel-" + id, id, dal.GetModel(id)) as Model.Entity.activity_participant_teacher;
            }
            catch (Exception)
            {
                _activity_participant_teacher = new Model.Entity.activity_participant_teacher();
            }
            return _activity_participant_teacher;
		}


        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.activity_participant_teacher GetModelByCache(string id)
        {

            string CacheKey = "activity_participant_teacherModel-" + id;
            // On a cache hit the stored object is returned without a data layer call.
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
                        // Common.PubConstant.ModelCache minutes; with a setting of 30, that is 30
                        // minutes after this load.
                        Common.DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // This returns null when the record is missing or the load threw, because the empty
            // catch leaves objModel null.
            return (Model.Entity.activity_participant_teacher)objModel;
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
                // A failed query yields a DataSet with no tables, which DataTableToList turns into
                // an empty list.
                _ds = new DataSet { };
            }
            return _ds;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<Model.Entity.activity_participant_teacher> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
        /// <summary>
        /// Only the first table is read; a DataSet with no tables or no rows gives an empty list,
        /// not null.
        /// </summary>
        public List<Model.Entity.activity_participant_teacher> DataTableToList(DataSet ds)
		{
            List<Model.Entity.activity_participant_teacher> modelList = new List<Model.Entity.activity_participant_teacher>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
                    Model.Entity.activity_participant_teacher activity_participant_teacher;
					for (int n = 0; n < rowsCount; n++)
					{
						activity_participant_teacher=new Model.Entity.activity_participant_teacher();					
						// DBNull.ToString() returns an empty string, so a null column is skipped
						// and the property keeps its default. A column name missing from the table
						// throws.
						if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
						{
							activity_participant_teacher.id=dt.Rows[n]["id"].ToString();
						}
						if(dt.Rows[n]["arranged_id"]!=null && dt.Rows[n]["arranged_id"].ToString()!="")
						{
							activity_participant_teacher.arranged_id=dt.Rows[n]["arranged_id"].ToString();
						}
						if(dt.Rows[n]["teacher_id"]!=null && dt.Rows[n]["teacher_id"].ToString()!="")
						{
							activity_participant_teacher.teacher_id=dt.Rows[n]["teacher_id"].ToString();
						}
						if(dt.Rows[n]["tache"]!=null && dt.Rows[n]["tache"].ToString()!="")
						{
							activity_participant_teacher.tache=dt.Rows[n]["tache"].ToString();
						}
						modelList.Add(activity_participant_teacher);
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
			// An empty condition is handed to GetList, and the data layer decides which rows that
			// selects.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
