/*
 * Business-layer wrapper over the answer store: writes delegate to the data-access object and, on
 * success, evict named cache entries, while reads go through the cache or straight to the store.
 * The shared cache state is the list entry answerListBean, the dataset entry answerDataSet and one
 * answerModel-<id> entry per record. Queries build a WHERE text that GetList passes to the store
 * and DataTableToList turns into models; DeleteByQuestion reuses that query path to learn which
 * record entries to evict.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DALFactory;
using IDAL.Entity;
using Model.Entity;
using TimerClass;
using Common;

namespace BLL.Entity
{
	/// <summary>
	/// 答题控制业务逻辑层
	/// </summary>
	public class answer
	{
		/// <summary>
		/// Every persistence call in this class goes through this one factory-created data-access
		/// object.
		/// </summary>
		private readonly Ianswer dal=DataAccess.CreateAnswer();
		public answer()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获得数据列表最大ID
        /// </summary>
        public int GetMaxId()
        {
        	return dal.GetMaxId(); 
        }

		/// <summary>
		/// 是否存在一个Model
		/// </summary>		
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// 新增一个数据对象
		/// </summary>		
		public bool Add(Model.Entity.answer model)
		{
			// Any id the caller set is replaced by a fresh GUID in the 32-hex-digit, no-hyphen "N"
			// format, so the new key can be read from the model after the call.
			model.id=Guid.NewGuid().ToString("N");
            //清除answer列表，总和缓存
			DataCache.RemoveKeysCache("answerListBean|answerDataSet");
			return dal.Add(model);
		}
		
		/// <summary>
		/// 更新一个Model对象
		/// </summary>
		public bool Update(Model.Entity.answer model)
		{
			if (dal.Update(model))
			{
                // Keys go as one pipe-separated string; only the dataset entry and this record's
                // model entry are evicted, and only after the store reports success.
                DataCache.RemoveKeysCache("answerDataSet|answerModel-" + model.id);
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// 删除指定Model对象
		/// </summary>
		public bool Delete(string id)
		{
			if (dal.Delete(id))
			{
                DataCache.RemoveKeysCache("answerListBean|answerDataSet|answerModel-" + id);
			    return true;
			}
			return false;
		}
        /// <summary>
        /// 根据问题ID删除答题,更新相关缓存
        /// </summary>
        public bool DeleteByQuestion(string questionId)
        {
            // A baby id of "-1" drops the baby filter, so this loads every answer of the question.
            List<Model.Entity.answer> answers = GetAnswerByQuestionAndBaby(questionId, "-1");
            if (dal.DeleteByQuestion(questionId))
            {
                // The answers of the question, read before the delete, are removed under their own ids.
                DataCache.RemoveKeysCache("answerListBean|answerDataSet");
                foreach (Model.Entity.answer item in answers)
                {
                    DataCache.RemoveKeysCache("answerModel-" + item.id);
                }
                return true;
            }
            return false;
        }

		
		/// <summary>
		/// 批量删除 answer列表、answer缓存、answer列表缓存
		/// </summary>
		public bool DeleteList(string idlist)
		{
			if (dal.DeleteList(idlist))
			{
                DataCache.RemoveKeysCache("answerListBean|answerDataSet");
				return true;
			}
			return false;
		}
		/// <summary>
		/// 得到一个answer数据库model对象
		/// </summary>
		public Model.Entity.answer GetModel(string id)
		{
			Model.Entity.answer model=null;
			try
			{
                // The record is read from the store before the cache call, and GetModelCache gets
                // the key, the id and that result; if anything throws, an empty answer object
                // comes back instead of null.
                model = DataCache.GetModelCache("answerModel-" + id, id, dal.GetModel(id)) as Model.Entity.answer;
			}
			catch(Exception)
			{
				model =new Model.Entity.answer();    
			}
			return model;
		}
		
		/// <summary>
		/// 带缓存的得到answer model对象
		/// </summary>
		public Model.Entity.answer GetModelByCache(string id)
		{
			string CacheKey = "answerModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
			// On a miss the record is cached until server time plus PubConstant.ModelCache
			// minutes, with no sliding window; a null result is not cached and exceptions are
			// swallowed, so null is returned when nothing is found or the lookup fails.
			if (objModel == null)
			{
                try
                {
                    objModel = dal.GetModel(id);
					if (objModel != null)
					{
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch{}
            }
			return (Model.Entity.answer)objModel;
		}
        
		/// <summary>
		/// 获得answer列表.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			DataSet ds=null;
            try
            {
                ds=dal.GetList(strWhere);
			}
			catch(Exception)
			{
				// A failing query gives an empty DataSet, which DataTableToList turns into an
				// empty list.
				ds=new DataSet();        
			}
			return ds;		
		}
		/// <summary>
        /// 获得answer列表
		/// </summary>
		public List<Model.Entity.answer> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
		/// <summary>
        /// 转换List
		/// </summary>
		public List<Model.Entity.answer> DataTableToList(DataSet ds)
		{
			List<Model.Entity.answer> modelList=new List<Model.Entity.answer>();
			// Only the first table is read; no tables or no rows give an empty list, and a column
			// whose text is empty, database null included, leaves that property at its default.
			if(ds.Tables.Count>0)
			{
				DataTable dt=ds.Tables[0];
				int rowsCount=dt.Rows.Count;
				if (rowsCount > 0)
				{
					Model.Entity.answer model;
					for(int n=0;n<rowsCount;n++)
					{
						model=new Model.Entity.answer();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["question_id"] != null && dt.Rows[n]["question_id"].ToString() != "")
                        {
                            model.question_id = dt.Rows[n]["question_id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[n]["baby_id"].ToString();
                        }
                        if (dt.Rows[n]["title"] != null && dt.Rows[n]["title"].ToString() != "")
                        {
                            model.title = dt.Rows[n]["title"].ToString();
                        }
                        if (dt.Rows[n]["visitor"] != null && dt.Rows[n]["visitor"].ToString() != "")
                        {
                            model.visitor = dt.Rows[n]["visitor"].ToString();
                        }
                        if (dt.Rows[n]["visitDate"] != null && dt.Rows[n]["visitDate"].ToString() != "")
                        {
                            model.visitDate = DateTime.Parse(dt.Rows[n]["visitDate"].ToString());
                        }

						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
        /// 获得answer全部列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

        /// <summary>
        /// 根据问题ID与宝宝ID获得答题列表
        /// </summary> 
        public List<Model.Entity.answer> GetAnswerByQuestionAndBaby(string questionId, string babyId)
        {
            // An id of "-1" adds no condition: ("q1", "b2") gives " question_id = 'q1' and
            // baby_id = 'b2'", while both "-1" leave the empty filter GetAllList uses. Quotes are
            // doubled, so a'b becomes 'a''b'.
            string whereStr = "";
            if (!questionId.Equals("-1"))
            {
                whereStr += " question_id = '" + questionId.Replace("'", "''") + "'";
            }
            if (!babyId.Equals("-1"))
            {
                if (whereStr.Length > 0)
                {
                    whereStr += " and ";
                }
                whereStr = whereStr + " baby_id = '" + babyId.Replace("'", "''") + "'";
            }
            DataSet ds = this.GetList(whereStr);

            return GetModelList(whereStr);
        }
        /// <summary>
        /// 根据宝宝ID删除答题
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {
            // Goes straight to the store; no cache key is touched.
            return dal.DeleteByBaby(babyId);
        }
	#endregion  成员方法
    }
}
