/*
 * Business-layer wrapper for automatic birthday-reminder settings, each holding an age range and a
 * message title and body. It forwards existence checks, inserts, updates and deletes straight to a
 * factory-made data-access object, with no caching. GetList is the only read: it maps the first
 * table of the data layer's DataSet into models and builds a display string for each age range.
 */
using System.Data;
using System.Collections.Generic;
using IDAL.Entity;
using DALFactory;

namespace BLL.Entity
{
	/// <summary>
	/// 自动提醒生日设置
	/// </summary>
	public class automatic_age_remind
	{
        #region 初始化
        private readonly Iautomatic_age_remind dal;
        public automatic_age_remind()
        {
            // The readonly field is null when the constructor body runs, so the factory is always
            // called.
            if (dal == null)
                dal = DataAccess.CreateAutomatic_age_remind();
        }
        #endregion

        #region 存在

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="ageup">年龄最小限制</param>
        /// <param name="agedown">年龄最大限制</param>
        /// <returns>是否存在</returns>
        public bool Exists(string ageup, string agedown)
        {
            // Both bounds are passed as strings, exactly as given, to the data layer's lookup.
            return dal.Exists(ageup, agedown);
        }
        #endregion

        #region 增、改

        /// <summary>
		/// 增加一条数据
		/// </summary>
		/// <param name="model">model</param>
		public bool Add(Model.Entity.automatic_age_remind model)
		{
            return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        /// <param name="model">model</param>
        /// <returns>是否修改成功</returns>
		public bool Update(Model.Entity.automatic_age_remind model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否删除成功</returns>
        public bool Delete(int id)
		{
            // Unlike most other business classes here, this one takes an int id, and the cache is
            // not involved.
            return dal.Delete(id);
		}
        #endregion

        #region 查询
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <returns>年龄集合</returns>
		public List<Model.Entity.automatic_age_remind> GetList(string strWhere)
		{
            List<Model.Entity.automatic_age_remind> automaticAgeRemindList = new List<Model.Entity.automatic_age_remind>();
            // The call is not wrapped in try, so data-layer exceptions reach the caller rather
            // than becoming an empty list.
            DataSet ds = dal.GetList(strWhere);
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                        Model.Entity.automatic_age_remind model = new Model.Entity.automatic_age_remind();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            // Column names differ from property names: ageUp maps to Age_up and
                            // ageDown to Age_down. A NULL or empty value skips the parse, while
                            // non-integer text throws FormatException.
                            model.Id = int.Parse(dt.Rows[n]["id"].ToString());
                        }
                        if (dt.Rows[n]["ageUp"] != null && dt.Rows[n]["ageUp"].ToString() != "")
                        {
                            model.Age_up = int.Parse(dt.Rows[n]["ageUp"].ToString());
                        }
                        if (dt.Rows[n]["ageDown"] != null && dt.Rows[n]["ageDown"].ToString() != "")
                        {
                            model.Age_down = int.Parse(dt.Rows[n]["ageDown"].ToString());
                        }
                        if (dt.Rows[n]["messageContent"] != null && dt.Rows[n]["messageContent"].ToString() != "")
                        {
                            model.Message_content = dt.Rows[n]["messageContent"].ToString();
                        }
                        if (dt.Rows[n]["message_title"] != null && dt.Rows[n]["message_title"].ToString() != "")
                        {
                            model.Message_title = dt.Rows[n]["message_title"].ToString();
                        }
                        // Built after parsing, so it reflects both bounds. For example, Age_up 18
                        // and Age_down 25 give "18 - 25".
                        model.Age_all = model.Age_up + " - " + model.Age_down;
                        automaticAgeRemindList.Add(model);
                    }
                }
            }
            return automaticAgeRemindList;
        }
        #endregion
    }
}
