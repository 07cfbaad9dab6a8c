/*
 * Wraps the appraisal DAL. Add and the two delete methods clear the clazz_appraise list and
 * DataSet cache keys, and the query methods map the first result table to clazz_appraise models.
 * GetModelList goes through GetList, which returns an empty DataSet on any exception.
 * GetListByArrange calls the DAL directly, so its exceptions propagate.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// 业务逻辑类clazz_appraise(评课) 的摘要说明。
	/// </summary>
	public class clazz_appraise
	{
		private readonly Iclazz_appraise dal;
		public clazz_appraise()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateClazz_appraise();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.clazz_appraise model)
		{
			// Keys are dropped before the insert, whether or not it succeeds.
			DataCache.RemoveKeysCache("clazz_appraiseListBean|clazz_appraiseDataSet");
			dal.Add(model);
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
				// Errors become an empty DataSet, so callers see an empty list rather than an
				// exception.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.clazz_appraise> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.clazz_appraise> DataTableToList(DataSet ds)
		{
			List<Model.Entity.clazz_appraise> modelList = new List<Model.Entity.clazz_appraise>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.clazz_appraise model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new Model.Entity.clazz_appraise();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
						{
							model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
						}
						if (dt.Rows[n]["content"] != null && dt.Rows[n]["content"].ToString() != "")
						{
							model.content = dt.Rows[n]["content"].ToString();
						}
						// appraiseuser is kept as the stored value; no user lookup happens here.
						if (dt.Rows[n]["appraiseuser"] != null && dt.Rows[n]["appraiseuser"].ToString() != "")
						{
							model.appraiseuser = dt.Rows[n]["appraiseuser"].ToString();
						}
						if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
						{
							model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
						}
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
		#endregion  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			// Both delete methods clear the cache only when the DAL returns true, and they return
			// that same result.
			if (dal.Delete(id))
			{
				DataCache.RemoveKeysCache("clazz_appraiseListBean|clazz_appraiseDataSet");
				return true;
			}
			return false;
		}

		/// <summary>
		/// 根据课程表删除评课
		/// </summary>
		/// <param name="tableId">课程表ID</param>
		public bool DeleteByCurriculaTable(string tableId)
		{
			// Removes appraisals by timetable id rather than by appraisal id. On false, the cache
			// is left untouched.
			if (dal.DeleteByCurriculaTable(tableId))
			{
				DataCache.RemoveKeysCache("clazz_appraiseListBean|clazz_appraiseDataSet");
				return true;
			}
			return false;
		}

		/// <summary>
		/// 获取课程表的评课
		/// </summary>
		/// <param name="tableId">课程表ID</param>
		public List<Model.Entity.clazz_appraise> GetListByArrange(string tableId)
		{
			// The timetable id is passed to the DAL's GetListByArrange unchanged.
			return DataTableToList(dal.GetListByArrange(tableId));
		}
		#endregion  ExtensionMethod
	}
}
