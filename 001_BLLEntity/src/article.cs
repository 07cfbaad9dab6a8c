using System;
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
				DataCache.RemoveKeysCache("articleListBean|articleDataSet|articleModel-" + model.id);
				return true;
			}
			return false;
		}
		#endregion  BasicMethod
	}
}
