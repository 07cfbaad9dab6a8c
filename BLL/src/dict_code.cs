/*
 * Looks up a single dictionary entry by its code through the DAL created in the constructor.
 */
using System;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// 业务逻辑类dict_code(字典) 的摘要说明。
	/// </summary>
	public class dict_code
	{
		private readonly Idict_code dal;
		public dict_code()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateDict_code();
			}
		}

		#region  ExtensionMethod
		/// <summary>
		/// 根据字典编码得到一个对象实体
		/// </summary>
		/// <param name="code">字典编码</param>
		public Model.Entity.dict_code GetModelByCode(string code)
		{
			// The DAL's result is returned as is, with no caching.
			return dal.GetModelByCode(code);
		}
		#endregion  ExtensionMethod
	}
}
