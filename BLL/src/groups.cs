/*
 * Manages groups and their membership links. Add, Update and Delete change group rows and clear
 * DataCache keys; Update and Delete clear them only when the DAL reports success. The query
 * methods map the first result table to group models. The extension methods read members through
 * the baby DAL and edit links through this class's DAL, and they do not touch the cache.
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
	/// 业务逻辑类groups 的摘要说明。
	/// </summary>
	public class groups
	{
		private readonly Igroups dal;
		public groups()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateGroups();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.groups model)
		{
			DataCache.RemoveKeysCache("groupsListBean|groupsDataSet");
			dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.groups model)
		{
			if (dal.Update(model))
			{
				// Update clears the DataSet key and this group's model key, e.g. "groupsModel-7"
				// for id 7. The ListBean key is not among them.
				DataCache.RemoveKeysCache("groupsDataSet|groupsModel-" + model.id);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 删除一条数据(连同分组与宝贝关系)
		/// </summary>
		public bool Delete(string id)
		{
			if (dal.Delete(id))
			{
				// Delete clears all three keys, including the model key built from the id
				// argument.
				DataCache.RemoveKeysCache("groupsListBean|groupsDataSet|groupsModel-" + id);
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
				// An error becomes an empty DataSet, which DataTableToList turns into an empty
				// list.
				ds = new DataSet();
			}
			return ds;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.groups> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.groups> DataTableToList(DataSet ds)
		{
			List<Model.Entity.groups> modelList = new List<Model.Entity.groups>();
			if (ds.Tables.Count > 0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount = dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.groups model;
					for (int n = 0; n < rowsCount; n++)
					{
						model = new Model.Entity.groups();
						if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
						{
							model.id = dt.Rows[n]["id"].ToString();
						}
						if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
						{
							model.name = dt.Rows[n]["name"].ToString();
						}
						if (dt.Rows[n]["manageuser"] != null && dt.Rows[n]["manageuser"].ToString() != "")
						{
							model.manageuser = dt.Rows[n]["manageuser"].ToString();
						}
						if (dt.Rows[n]["createuser"] != null && dt.Rows[n]["createuser"].ToString() != "")
						{
							model.createuser = dt.Rows[n]["createuser"].ToString();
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
		/// 获取分组中的宝贝
		/// </summary>
		/// <param name="groupsId">分组ID</param>
		public List<Model.Entity.baby> GetBabysByGroups(string groupsId)
		{
			// Builds a fresh baby business object and baby DAL on each call and maps the rows from
			// the DAL's GetListByGroups.
			return new baby().DataTableToList(DataAccess.CreateBaby().GetListByGroups(groupsId));
		}

		/// <summary>
		/// 获取分组中的宝贝人数
		/// </summary>
		public int GetBabyNumberByGroups(string groupsId)
		{
			// Counts by loading the full member list, so it costs the same query as
			// GetBabysByGroups.
			return GetBabysByGroups(groupsId).Count;
		}

		/// <summary>
		/// 删除分组与宝贝关系
		/// </summary>
		public bool DeleteGroupsBaby(string babyId, string groupsId)
		{
			return dal.DeleteBabyGroups(babyId, groupsId);
		}

		/// <summary>
		/// 添加宝贝到分组(已在分组中的不重复添加)
		/// </summary>
		public void AddBabyGroups2(List<Model.Entity.baby> babys, string groupsId)
		{
			foreach (Model.Entity.baby item in babys)
			{
				// Deleting the link first means a baby already in the group ends up with one link,
				// not two. If the add fails after the delete, the baby is left out of the group. A
				// null list throws at the foreach.
				dal.DeleteBabyGroups(item.id, groupsId);
				dal.AddBabyGroups(item.id, groupsId);
			}
		}
		#endregion  ExtensionMethod
	}
}
