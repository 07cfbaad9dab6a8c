/*
 * Wraps the article data-access object, clears cache entries on writes and turns query results
 * into article models. GetModelList passes the DAL's DataSet to DataTableToList. Unlike GetList in
 * the other wrappers, a failing query here is not caught, so its exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Common;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// 业务逻辑类article(文章) 的摘要说明。
	/// </summary>
	public class article
	{
		private readonly Iarticle dal;
		public article()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateaArticle();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.article model)
		{
			// The cache keys are cleared before the insert runs, so they are dropped even when
			// dal.Add returns false or throws.
			DataCache.RemoveKeysCache("articleListBean|articleDataSet");
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.article model)
		{
			if (dal.Update(model))
			{
				// Only a successful update clears the keys, including this article's model key
				// built from its id, e.g. "articleModel-42".
				DataCache.RemoveKeysCache("articleListBean|articleDataSet|articleModel-" + model.id);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.article> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds);
		}

		/// <summary>
		/// 从DataSet中获得数据实体数据列表
		/// </summary>
		public List<Model.Entity.article> DataTableToList(DataSet ds)
		{
			List<Model.Entity.article> modelList = new List<Model.Entity.article>();
			// A DataSet with no tables yields an empty list, and only the first table is read.
			if (ds.Tables.Count > 0)
			{
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					Model.Entity.article model = new Model.Entity.article();
					model.id = row["id"].ToString();
					model.channel_id = row["channel_id"].ToString();
					model.title = row["title"].ToString();
					model.source = row["source"].ToString();
					model.author = row["author"].ToString();
					model.remark = row["remark"].ToString();
					model.content = row["content"].ToString();
					// A database NULL arrives as DBNull, whose ToString is empty, so the numeric
					// and date fields keep their defaults. The text columns above are copied
					// without this check, so NULL becomes an empty string there.
					if (row["is_top"].ToString() != "")
					{
						model.is_top = Convert.ToInt32(row["is_top"]);
					}
					if (row["is_recommend"].ToString() != "")
					{
						model.is_recommend = Convert.ToInt32(row["is_recommend"]);
					}
					if (row["is_publication"].ToString() != "")
					{
						model.is_publication = Convert.ToInt32(row["is_publication"]);
					}
					if (row["hits"].ToString() != "")
					{
						model.hits = Convert.ToInt32(row["hits"]);
					}
					if (row["createdate"].ToString() != "")
					{
						model.createdate = DateTime.Parse(row["createdate"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}
		#endregion  BasicMethod
	}
}
