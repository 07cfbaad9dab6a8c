/*
 * Links users to permissions. Add and DeletePopedom change assignment rows and clear this class's
 * cache keys. The query methods read a user's permissions through the popedom DAL and business
 * class. CheckUserPopedom first resolves a login name to a user and then scans that user's
 * permission codes.
 */
using System;
using System.Collections.Generic;
using Common;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// 业务逻辑类user_assignment(用户权限) 的摘要说明。
	/// </summary>
	public class user_assignment
	{
		private readonly Iuser_assignment dal;
		private readonly Iuser dal_user;
		public user_assignment()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateUser_assignment();
			}
			if (dal_user == null)
			{
				dal_user = DataAccess.CreateUser();
			}
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.user_assignment model)
		{
			DataCache.RemoveKeysCache("user_assignmentListBean|user_assignmentDataSet");
			dal.Add(model);
		}

		/// <summary>
		/// 删除用户的所有权限
		/// </summary>
		/// <param name="userId">用户ID</param>
		public bool DeletePopedom(string userId)
		{
			if (dal.DeletePopedom(userId))
			{
				DataCache.RemoveKeysCache("user_assignmentListBean|user_assignmentDataSet");
				// The keys are cleared only when the DAL reports success for the delete.
				return true;
			}
			return false;
		}
		#endregion  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 获取用户的权限列表
		/// </summary>
		/// <param name="userId">用户ID</param>
		public List<Model.Entity.popedom> GetPopedomListByUserID(string userId)
		{
			// Creates a new popedom business object and DAL on every call; nothing is cached.
			return new popedom().DataTableToList(DataAccess.CreatePopedom().GetListByUser(userId));
		}

		/// <summary>
		/// 获取用户的权限ID
		/// </summary>
		/// <param name="userId">用户ID</param>
		public List<string> GetAssignmentByUserID(string userId)
		{
			List<string> list = new List<string>();
			foreach (Model.Entity.popedom item in GetPopedomListByUserID(userId))
			{
				list.Add(item.id);
			}
			return list;
		}

		/// <summary>
		/// 检查用户是否有该权限
		/// </summary>
		/// <param name="code">权限编码</param>
		/// <param name="loginName">登录名</param>
		public bool CheckUserPopedom(string code, string loginName)
		{
			Model.Entity.user user = dal_user.GetUserByLoginID(loginName);
			if (user != null)
			{
				foreach (Model.Entity.popedom item in GetPopedomListByUserID(user.id))
				{
					// Stops at the first exact, case-sensitive match. An unknown login returns
					// false, and a null code throws only once the user has at least one
					// permission.
					if (code.Equals(item.code))
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion  ExtensionMethod
	}
}
