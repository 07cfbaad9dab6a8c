/*
 * Reads the SMS send log and reports how many messages an organization has used or has left. It
 * holds three DAL handles: one for the log, one for the purchased-message totals and one for
 * users. DataTableToBeanList maps the first table of a GetList result to MessageLogBean objects
 * and looks up each sender's name. GetOverplusMessageNum subtracts the log count from the
 * purchased total.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using IDAL.Entity;
using DALFactory;
using Model.Bean;

namespace BLL.Entity
{
	/// <summary>
	/// message_log
	/// </summary>
	public class message_log
	{
		private readonly Imessage_log dal;
		private readonly Imessage dal_message;
		private readonly Iuser dal_user;
		public message_log()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateMessage_log();
			}
			if (dal_message == null)
			{
				dal_message = DataAccess.CreateMessage();
			}
			if (dal_user == null)
			{
				dal_user = DataAccess.CreateUser();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 该号码当天是否已发送过此类短信
		/// </summary>
		/// <param name="phones">手机号</param>
		/// <param name="day">日期</param>
		/// <param name="typeName">短信类别(内容包含)</param>
		public bool Exists(string phones, DateTime day, string typeName)
		{
			// Passes the arguments straight to the DAL, which decides how typeName is matched.
			return dal.Exists(phones, day, typeName);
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
				// Any query exception is replaced by an empty DataSet, which maps to an empty
				// list.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<MessageLogBean> DataTableToBeanList(DataSet ds)
		{
			List<MessageLogBean> modelList = new List<MessageLogBean>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					MessageLogBean model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new MessageLogBean();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
						{
							model.organ_id = dt.Rows[n]["organ_id"].ToString();
						}
						if (dt.Rows[n]["phones"] != null && dt.Rows[n]["phones"].ToString() != "")
						{
							model.phones = dt.Rows[n]["phones"].ToString();
						}
						if (dt.Rows[n]["content"] != null && dt.Rows[n]["content"].ToString() != "")
						{
							model.content = dt.Rows[n]["content"].ToString();
						}
						if (dt.Rows[n]["senduser"] != null && dt.Rows[n]["senduser"].ToString() != "")
						{
							model.senduser = dt.Rows[n]["senduser"].ToString();
							// One user query runs for each row that has a sender, so a result of n
							// rows can cost n extra lookups. An unknown sender leaves
							// send_username unset.
							Model.Entity.user u = dal_user.GetModel(model.senduser);
							if (u != null)
							{
								model.send_username = u.name;
							}
						}
						if (dt.Rows[n]["sendstatus"] != null && dt.Rows[n]["sendstatus"].ToString() != "")
						{
							// sendstatus is kept as text, not converted to a number.
							model.sendstatus = dt.Rows[n]["sendstatus"].ToString();
						}
						if (dt.Rows[n]["sendtime"] != null && dt.Rows[n]["sendtime"].ToString() != "")
						{
							model.sendtime = DateTime.Parse(dt.Rows[n]["sendtime"].ToString());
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
		/// 获取机构已使用短信数量
		/// </summary>
		/// <param name="organId">机构编号</param>
		public int GetMessageLogByOrgan(string organId)
		{
			return dal.GetMessageLogByOrgan(organId);
		}

		/// <summary>
		/// 获取机构剩余短信数量(购买总数减已使用数)
		/// </summary>
		/// <param name="organId">机构编号</param>
		public int GetOverplusMessageNum(string organId)
		{
			// This makes two separate queries. With 1000 purchased and 250 logged the result is
			// 750, and if the log count is higher the result is negative.
			return dal_message.GetAllMessageNum(organId) - dal.GetMessageLogByOrgan(organId);
		}
		#endregion  ExtensionMethod
	}
}
