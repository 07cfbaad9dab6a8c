/*
 * Business wrapper for baby_arrange records: it adds and deletes rows through the DAL, clears the
 * matching DataCache keys on writes and maps query results to models. GetModelList runs GetList,
 * which turns any query exception into an empty DataSet, and then DataTableToList. The extension
 * methods call the DAL directly, so their errors are not caught. GetCurriculaNumber combines the
 * used count with the stored total to give the remainder.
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
	/// 业务逻辑类baby_arrange 的摘要说明。
	/// </summary>
	public class baby_arrange
	{
		private readonly Ibaby_arrange dal;
		public baby_arrange()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateBaby_arrange();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.baby_arrange model)
		{
			// Keys are cleared before the insert, so they go even if it fails.
			DataCache.RemoveKeysCache("baby_arrangeListBean|baby_arrangeDataSet");
			dal.Add(model);
		}

		/// <summary>
		/// 删除某宝贝所有的排课
		/// </summary>
		public bool DeleteByBaby(string babyId)
		{
			// The cache is cleared only when the DAL call returns true.
			if (dal.DeleteByBaby(babyId))
			{
				DataCache.RemoveKeysCache("baby_arrangeListBean|baby_arrangeDataSet");
				return true;
			}
			return false;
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
				// A failed query comes back as an empty DataSet with no tables, so GetModelList
				// returns an empty list and callers cannot tell an error from no rows.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.baby_arrange> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.baby_arrange> DataTableToList(DataSet ds)
		{
			List<Model.Entity.baby_arrange> modelList = new List<Model.Entity.baby_arrange>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.baby_arrange model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new Model.Entity.baby_arrange();
						// A database NULL comes back as DBNull, not null, so the empty-string test
						// is what skips it and leaves the field at its default. A missing column
						// makes the indexer throw instead.
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["arrange_id"] != null && dt.Rows[n]["arrange_id"].ToString() != "")
						{
							model.arrange_id = dt.Rows[n]["arrange_id"].ToString();
						}
						if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
						{
							model.baby_id = dt.Rows[n]["baby_id"].ToString();
						}
						if (dt.Rows[n]["curricula_number"] != null && dt.Rows[n]["curricula_number"].ToString() != "")
						{
							// int.Parse throws on text that is not an integer, which aborts the
							// whole conversion.
							model.curricula_number = int.Parse(dt.Rows[n]["curricula_number"].ToString());
						}
						if (dt.Rows[n]["begin_date"] != null && dt.Rows[n]["begin_date"].ToString() != "")
						{
							model.begin_date = DateTime.Parse(dt.Rows[n]["begin_date"].ToString());
						}
						if (dt.Rows[n]["end_date"] != null && dt.Rows[n]["end_date"].ToString() != "")
						{
							model.end_date = DateTime.Parse(dt.Rows[n]["end_date"].ToString());
						}
						if (dt.Rows[n]["create_date"] != null && dt.Rows[n]["create_date"].ToString() != "")
						{
							model.create_date = DateTime.Parse(dt.Rows[n]["create_date"].ToString());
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
		/// 获取宝贝的排课
		/// </summary>
		/// <param name="babyId">宝贝ID</param>
		public List<Model.Entity.baby_arrange> GetBabyArrangesByBaby(string babyId)
		{
			// Unlike GetModelList, this path has no catch, so a DAL exception reaches the caller.
			return DataTableToList(dal.GetListByBaby(babyId));
		}

		/// <summary>
		/// 获取排课下的宝贝排课
		/// </summary>
		/// <param name="arrangeId">排课ID</param>
		/// <param name="addStr">附加条件</param>
		public List<Model.Entity.baby_arrange> GetBabyArrangesByArrange(string arrangeId, string addStr)
		{
			return DataTableToList(dal.GetListByArrange(arrangeId, addStr));
		}

		/// <summary>
		/// 排课的总课时
		/// </summary>
		public int GetNumberCurricula(string arrangeId)
		{
			return dal.GetNumberCurricula(arrangeId);
		}

		/// <summary>
		/// 获取宝贝排课的课时：[0]已上课时，[1]剩余课时
		/// </summary>
		/// <param name="id">宝贝排课ID</param>
		/// <param name="arrangeId">排课ID</param>
		/// <param name="date">只计此时间之前的签到，空为全部</param>
		public int[] GetCurriculaNumber(string id, string arrangeId, string date)
		{
			int used = dal.GetUsedCurricula(id, arrangeId, date);
			Model.Entity.baby_arrange model = dal.GetModel(id);
			// Remaining is the stored total minus used: with 20 total and 5 used the result is [5,
			// 15]. If no record matches id, the total counts as 0, so 3 used gives [3, -3].
			return new int[] { used, (model == null ? 0 : model.curricula_number) - used };
		}

		/// <summary>
		/// 根据生日计算月龄
		/// </summary>
		public int GetMonthByBrithday(DateTime birthday)
		{
			// Measures from the birthday to the time returned by
			// TimerClass.SystemTimer.GetServerDateTimer.
			return TimeParser.GetMonthSpan(birthday, TimerClass.SystemTimer.GetServerDateTimer());
		}
		#endregion  ExtensionMethod
	}
}
