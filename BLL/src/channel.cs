/*
 * Read-only wrapper for channel records that turns query results into ChannelBean objects.
 * GetModeBeanlList calls GetList, which replaces any query exception with an empty DataSet. It
 * then calls DataTableToBeanList, which reads only the first table and copies each non-empty
 * column into a new bean.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL.Entity;
using DALFactory;
using Model.Bean;

namespace BLL.Entity
{
	/// <summary>
	/// 业务逻辑类channel(栏目) 的摘要说明。
	/// </summary>
	public class channel
	{
		private readonly Ichannel dal;
		public channel()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateChannel();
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
				// An empty DataSet has no tables, so the bean list comes back empty on error.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ChannelBean> GetModeBeanlList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToBeanList(ds);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ChannelBean> DataTableToBeanList(DataSet ds)
		{
			List<ChannelBean> modelList = new List<ChannelBean>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					ChannelBean model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new ChannelBean();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["f_id"] != null && dt.Rows[n]["f_id"].ToString() != "")
						{
							// f_id is copied as text like id, and an empty or NULL value leaves it
							// at the bean's default.
							model.f_id = dt.Rows[n]["f_id"].ToString();
						}
						if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
						{
							model.name = dt.Rows[n]["name"].ToString();
						}
						if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
						{
							model.remark = dt.Rows[n]["remark"].ToString();
						}
						if (dt.Rows[n]["is_system"] != null && dt.Rows[n]["is_system"].ToString() != "")
						{
							// Convert.ToInt32 throws if is_system holds a value that cannot be
							// converted, which ends the whole mapping.
							model.is_system = Convert.ToInt32(dt.Rows[n]["is_system"]);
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
	}
}
