/*
 * Business-layer wrapper for planned events that forwards create, read, update, delete and list
 * calls straight to the affair_plan DAL, with no caching or exception handling, so DAL errors
 * reach callers. GetAffairPlanByMonth builds a complete SELECT for a date window, narrows it by
 * the current login user and maps the rows through DataTableToList. CheckNowTime compares a given
 * time with server time.
 */
namespace BLL.Entity
{
	using System;
	using System.Data;
	using System.Collections.Generic;
	using TimerClass;
	using Model.Bean;
	using Model.Entity;
	using IDAL.Entity;
	using Common;
	using DALFactory;

	/// <summary>
	/// 重要事记计划
	/// </summary>
	public class affair_plan
	{
		/// <summary>
		/// Obtained once per instance from DataAccess in the constructor, since the readonly field
		/// starts as null.
		/// </summary>
		private readonly IDAL.Entity.Iaffair_plan dal = null;
		public affair_plan()
		{
			if (dal == null)
			{
				dal = DataAccess.CreateAffairPlan();
			}
		}
		
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.affair_plan model)
		{
			// Returns nothing, so callers cannot learn from this method whether the insert
			// succeeded.
			dal.Add(model);
		}
		
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.affair_plan model)
		{
			return dal.Update(model);
		}
		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			return dal.Delete(id);
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist)
		{
			return dal.DeleteList(idlist);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.affair_plan GetModel(string id)
		{
			return dal.GetModel(id);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据实体列表
		/// </summary>
		public List<Model.Entity.affair_plan> GetModelList(string strWhere)
		{
			// Calls the DAL directly, so an exception propagates instead of becoming an empty
			// list.
			DataSet ds = dal.GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 将ds解析成实体对象列表
		/// </summary>
		public List<Model.Entity.affair_plan> DataTableToList(DataSet ds)
		{
			List<Model.Entity.affair_plan> modelList = new List<Model.Entity.affair_plan>();
            // Only the first table is read and missing tables or rows give an empty list; the
            // three date columns go through DateTime.Parse, which throws on unreadable text, while
            // empty or NULL columns are skipped.
            if (ds.Tables.Count > 0)
            {
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount>0)
			{
            DataTable dt = ds.Tables[0];
			

				Model.Entity.affair_plan model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Model.Entity.affair_plan();
					if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
					{
					model.id=dt.Rows[n]["id"].ToString();
					}
					if(dt.Rows[n]["organ_id"]!=null && dt.Rows[n]["organ_id"].ToString()!="")
					{
					model.organ_id=dt.Rows[n]["organ_id"].ToString();
					}
					if(dt.Rows[n]["title"]!=null && dt.Rows[n]["title"].ToString()!="")
					{
					model.title=dt.Rows[n]["title"].ToString();
					}
					if(dt.Rows[n]["content"]!=null && dt.Rows[n]["content"].ToString()!="")
					{
					model.content=dt.Rows[n]["content"].ToString();
					}
					if(dt.Rows[n]["begin_time"]!=null && dt.Rows[n]["begin_time"].ToString()!="")
					{
						model.begin_time=DateTime.Parse(dt.Rows[n]["begin_time"].ToString());
					}
					if(dt.Rows[n]["end_time"]!=null && dt.Rows[n]["end_time"].ToString()!="")
					{
						model.end_time=DateTime.Parse(dt.Rows[n]["end_time"].ToString());
					}
					if(dt.Rows[n]["createuser"]!=null && dt.Rows[n]["createuser"].ToString()!="")
					{
					model.createuser=dt.Rows[n]["createuser"].ToString();
					}
					if(dt.Rows[n]["createdate"]!=null && dt.Rows[n]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(dt.Rows[n]["createdate"].ToString());
					}
					modelList.Add(model);
				}
			}
            }
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#region  ExtensionMethod

        /// <summary>
        /// 获得本月所有记录
        /// </summary>
        /// <param name="beginDate">开始时间</param>
        /// <param name="endDate">结束时间</param>
        /// <returns></returns>
        public List<Model.Entity.affair_plan> GetAffairPlanByMonth(DateTime beginDate, DateTime endDate)
        {
            // A plan matches when its begin_time or its end_time falls between the start of
            // beginDate and the end of endDate; a plan that starts before and ends after the
            // window matches neither test.
            string strSql = "select * from affair_plan t where (t.begin_time between '" + beginDate.ToString("yyyy-MM-dd 00:00:00") + "' and '" + endDate.ToString("yyyy-MM-dd 23:59:59") + "'";
            // The closing parenthesis groups the two tests so the user filters added below apply
            // to the whole OR.
            strSql += " or t.end_time between '" + beginDate.ToString("yyyy-MM-dd 00:00:00") + "' and '" + endDate.ToString("yyyy-MM-dd 23:59:59") + "')";
            // System users see every plan; others are limited to their own plans and organisation,
            // each filter added only when the value is non-blank. LoginInfo.loginUser is shared
            // static state and must be set before this runs.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                if (Model.Bean.LoginInfo.loginUser.id != null && Model.Bean.LoginInfo.loginUser.id.Trim().Length > 0)
                {
                    strSql += " and createuser = '" + Model.Bean.LoginInfo.loginUser.id + "'";
                }
                if (Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
                {
                    strSql += " and organ_id = '" + Model.Bean.LoginInfo.loginUser.organ_id + "'";
                }
            }
            // GetSqlList receives the complete statement, not a where clause.
            return DataTableToList(dal.GetSqlList(strSql));
        }

        /// <summary>
        /// 检查时间是否早于现在时间
        /// </summary>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public bool CheckNowTime(DateTime endTime)
        {
            bool falg = true;

            // CompareTo returns a negative, zero or positive value, so "< 1" covers now earlier
            // than or equal to endTime; only a server time strictly later keeps true, e.g. endTime
            // 10:00 with now 10:01 returns true, with now 10:00 returns false.
            if (SystemTimer.GetServerDateTimer().CompareTo(endTime) < 1)
            {
                falg = false;
            }

            return falg;
        }
		#endregion  ExtensionMethod
	}
}
