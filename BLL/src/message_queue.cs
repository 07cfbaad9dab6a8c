/*
 * Wraps the SMS queue DAL. Add clears the queue's list and DataSet cache keys and then queues a
 * record. GetModelList calls GetList, which returns an empty DataSet on any exception, and then
 * DataTableToList, which reads the first table only and skips NULL or empty columns.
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
	/// 业务逻辑类message_queue(短信队列) 的摘要说明。
	/// </summary>
	public class message_queue
	{
		private readonly Imessage_queue dal;
		public message_queue()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateMessageQueue();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.message_queue model)
		{
			// The keys are cleared before the insert, so they go even when the returned result is
			// false.
			DataCache.RemoveKeysCache("message_queueListBean|message_queueDataSet");
			return dal.Add(model);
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
				// Callers cannot tell a failed query from an empty queue, since both yield no
				// rows.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.message_queue> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.message_queue> DataTableToList(DataSet ds)
		{
			List<Model.Entity.message_queue> modelList = new List<Model.Entity.message_queue>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.message_queue model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new Model.Entity.message_queue();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
						{
							model.organ_id = dt.Rows[n]["organ_id"].ToString();
						}
						if (dt.Rows[n]["obj_id"] != null && dt.Rows[n]["obj_id"].ToString() != "")
						{
							model.obj_id = dt.Rows[n]["obj_id"].ToString();
						}
						if (dt.Rows[n]["is_send"] != null && dt.Rows[n]["is_send"].ToString() != "")
						{
							// A non-numeric is_send throws in Convert.ToInt32 and stops the whole
							// mapping.
							model.is_send = Convert.ToInt32(dt.Rows[n]["is_send"]);
						}
						if (dt.Rows[n]["send_time"] != null && dt.Rows[n]["send_time"].ToString() != "")
						{
							// send_time is set only when the column is non-empty, so a NULL leaves
							// the model's default.
							model.send_time = DateTime.Parse(dt.Rows[n]["send_time"].ToString());
						}
						if (dt.Rows[n]["send_phone"] != null && dt.Rows[n]["send_phone"].ToString() != "")
						{
							// send_phone and send_content are copied as stored, with no format
							// checks.
							model.send_phone = dt.Rows[n]["send_phone"].ToString();
						}
						if (dt.Rows[n]["send_content"] != null && dt.Rows[n]["send_content"].ToString() != "")
						{
							model.send_content = dt.Rows[n]["send_content"].ToString();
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
