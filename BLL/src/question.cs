/*
 * Business layer for questions: it wraps an Iquestion data-access object with cache clearing on
 * writes, cached and uncached single-record reads, and DataTable-to-list mapping. Besides the
 * plain entity list, DataTableToBeanList builds QuestionBean objects through two other business
 * objects made in the constructor, counting each question's answers and resolving its type code to
 * a display name. Both list mappings read only the first table of the DataSet, and GetList swaps a
 * data-layer exception for an empty DataSet, so they then return an empty list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DALFactory;
using IDAL.Entity;
using Model.Entity;
namespace BLL.Entity
{
	/// <summary>
	/// question
	/// </summary>
	public class question
	{
        #region 构造
        private readonly Iquestion dal;
        /// <summary>
        /// The answer and dict_code_item business objects are used only by DataTableToBeanList, for
        /// the answer count and the type name.
        /// </summary>
        private readonly Entity.answer answer_bll;
        private readonly Entity.dict_code_item dict_code_item_bll;
        /// <summary>
        /// Fields start null, so each check passes: the two business objects are created with new
        /// and the data-access object comes from the factory.
        /// </summary>
        public question()
		{
            if (dal == null)
            {
                dal = DataAccess.CreateQuestion();
            }
            if (answer_bll == null)
            {
                answer_bll = new Entity.answer();
            }
            if (dict_code_item_bll == null)
            {
                dict_code_item_bll = new Entity.dict_code_item();
            }
        }
        #endregion  BasicMethod
        #region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		return dal.GetMaxId();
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
		public bool Add(Model.Entity.question model)
		{
		    // Clears the list and DataSet keys before inserting, then returns the data layer's
		    // success flag.
		    Common.DataCache.RemoveKeysCache("questionListBean|questionDataSet");
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.question model)
		{
            if (dal.Update(model))
            {
                // The question's 'questionModel-<id>' entry and the DataSet key are cleared only
                // after a successful update.
                Common.DataCache.RemoveKeysCache("questionDataSet|" + "questionModel-" + model.id);
				return true;
			}
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
            if (dal.Delete(id)) {
                // A successful delete clears the list, DataSet and 'questionModel-<id>' keys.
                Common.DataCache.RemoveKeysCache("questionListBean|questionDataSet|questionModel-" + id);
				return true;
			}
            return false;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
            if (dal.DeleteList(idlist)) {
                Common.DataCache.RemoveKeysCache("questionListBean|questionDataSet");
				return true;
			}
            return false;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.question GetModel(string id)
		{
            Model.Entity.question model = null;
            try
            {
                // The data-layer call runs as an argument before GetModelCache, so every call
                // queries the database; an exception yields an empty question, not null.
                model = Common.DataCache.GetModelCache("questionModel-" + id, id, dal.GetModel(id)) as Model.Entity.question;
            }
            catch (Exception)
            {
                model=new Model.Entity.question(); 
            }
			return model;
		}
		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Model.Entity.question GetModelByCache(string id)
		{
			
			string CacheKey = "questionModel-" + id;
			object objModel = Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				try
				{
					// Loads only on a miss and stores non-null results with an expiry of
					// PubConstant.ModelCache minutes after server time; a failed load is swallowed
					// and returns null.
					objModel = dal.GetModel(id);
					if (objModel != null)
					{
						int ModelCache = Common.PubConstant.ModelCache;
						Common.DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (Model.Entity.question)objModel;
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
                ds = new DataSet();                
            }
            return ds;
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.question> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.Entity.question> DataTableToList(DataSet ds)
		{
			List<Model.Entity.question> modelList = new List<Model.Entity.question>();
			if(ds.Tables.Count>0)
			{
			DataTable dt=ds.Tables[0]; 
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Entity.question model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Model.Entity.question();
                // Copies id, type, name and remark only when the column text is non-empty.
                if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
				{
					model.id=dt.Rows[n]["id"].ToString();
				}
				if(dt.Rows[n]["type"]!=null && dt.Rows[n]["type"].ToString()!="")
				{
					model.type=dt.Rows[n]["type"].ToString();
				}
				if(dt.Rows[n]["name"]!=null && dt.Rows[n]["name"].ToString()!="")
				{
					model.name=dt.Rows[n]["name"].ToString();
				}
				if(dt.Rows[n]["remark"]!=null && dt.Rows[n]["remark"].ToString()!="")
				{
					model.remark=dt.Rows[n]["remark"].ToString();
				}
					modelList.Add(model);
                }
                }
			}
			return modelList;
		}
		/// <summary>
		/// 获得数据列表（含答案数量和类型名称）
		/// </summary>
		public List<Model.Bean.QuestionBean> DataTableToBeanList(DataSet ds)
		{
			List<Model.Bean.QuestionBean> beanList = new List<Model.Bean.QuestionBean>();
			if(ds.Tables.Count>0)
			{
			DataTable dt=ds.Tables[0]; 
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.Bean.QuestionBean bean;
                for (int n = 0; n < rowsCount; n++)
                {
                    bean = new Model.Bean.QuestionBean();
                if(dt.Rows[n]["id"]!=null && dt.Rows[n]["id"].ToString()!="")
				{
					bean.id=dt.Rows[n]["id"].ToString();
					// Counts answers with one query per question row, quoting the id with single
					// quotes doubled; a null list leaves answerNum unset.
					List<Model.Entity.answer> answers = answer_bll.GetModelList(" question_id='" + (bean.id ?? "").Replace("'", "''") + "'");
					if (answers != null)
					{
						bean.answerNum = answers.Count;
					}
				}
				if(dt.Rows[n]["type"]!=null && dt.Rows[n]["type"].ToString()!="")
				{
					bean.type=dt.Rows[n]["type"].ToString();
					if (bean.type.Length > 0)
					{
						// Looks the type code up in the 'questiontype' code list; an unknown code
						// leaves typeName unset.
						Model.Entity.dict_code_item item = dict_code_item_bll.GetModelByCodeValue("questiontype", bean.type);
						if (item != null)
						{
							bean.typeName = item.name;
						}
					}
				}
				if(dt.Rows[n]["name"]!=null && dt.Rows[n]["name"].ToString()!="")
				{
					bean.name=dt.Rows[n]["name"].ToString();
				}
				if(dt.Rows[n]["remark"]!=null && dt.Rows[n]["remark"].ToString()!="")
				{
					bean.remark=dt.Rows[n]["remark"].ToString();
				}
					beanList.Add(bean);
                }
                }
			}
			return beanList;
		}

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Empty condition passed to GetList; the data layer decides what it selects.
			return GetList("");
		}

		#endregion  BasicMethod
    }
}
