/*
 * Read-only wrapper for permission records. GetList asks the DAL for rows matching a where clause
 * and returns an empty DataSet on any exception. DataTableToList maps the first table to popedom
 * models, and user_assignment reuses it for per-user permission lists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// 业务逻辑类popedom 的摘要说明。
	/// </summary>
	public class popedom
	{
		private readonly Ipopedom dal;
		public popedom()
		{
			if (dal == null)
			{
				dal = DataAccess.CreatePopedom();
			}
		}

		#region  BasicMethod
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
				// An empty DataSet has no tables, so GetModelList then returns an empty list.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.popedom> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.popedom> DataTableToList(DataSet ds)
		{
			List<Model.Entity.popedom> modelList = new List<Model.Entity.popedom>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.popedom model;
					for (int n = 0; n < rowsCount; n++)
					{
						// Each row gets a new model, so rows with the same id become separate list
						// entries.
						model = new Model.Entity.popedom();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["code"] != null && dt.Rows[n]["code"].ToString() != "")
						{
							// code is the value that user_assignment.CheckUserPopedom compares a
							// requested code against.
							model.code = dt.Rows[n]["code"].ToString();
						}
						if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
						{
							model.name = dt.Rows[n]["name"].ToString();
						}
						if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
						{
							model.remark = dt.Rows[n]["remark"].ToString();
						}
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}
		#endregion  BasicMethod
	}
}
