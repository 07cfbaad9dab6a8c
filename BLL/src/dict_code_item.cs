/*
 * Business-layer wrapper for dictionary code items. It forwards reads and writes to an
 * Idict_code_item data-access object obtained from DALFactory and keeps DataCache entries in step
 * with them. Writes clear cache keys built from the "dict_code_item" prefix: "ListBean", "DataSet"
 * and "Model-" plus the id. The model key read by GetModel and GetModelByCache must therefore
 * match the one cleared here. List queries go through GetList, which turns any data-access failure
 * into an empty DataSet, and then DataTableToList, which maps the first table's rows into model
 * objects. Lookups by code, name or value either build a where clause with doubled quotes or pass
 * their arguments straight to the data layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using IDAL.Entity;
using Model.Entity;
using Common;
using Model.Bean;

namespace BLL.Entity
{
	public class dict_code_item
	{
		/// <summary>
		/// Data-access object assigned once in the constructor; every method in this class reaches
		/// the database through it.
		/// </summary>
		private readonly Idict_code_item dal;
		public dict_code_item()
		{
		    if (dal == null)
		    {
		        dal = DALFactory.DataAccess.CreateDict_code_item();
		    }
		}

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null stays null, and string concatenation then adds nothing, so
        /// getCodeItemByCode(null) filters on code_id=''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

		#region  BasicMethod

		
		public bool Exists(string id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// Overwrites any caller-supplied id with a new Guid in "N" format (32 hex digits, no
		/// hyphens) before inserting. The list and DataSet keys are cleared before dal.Add runs, so
		/// they are cleared even when the insert returns false.
		/// </summary>
		public bool Add(Model.Entity.dict_code_item model)
		{
		    model.id = Guid.NewGuid().ToString("N");
		    DataCache.RemoveKeysCache("dict_code_itemListBean" + "|" + "dict_code_itemDataSet");
			return dal.Add(model);
		}
        //直接插入ID
        public bool AddModel(Model.Entity.dict_code_item model)
        {
            // Unlike Add, the caller's id is kept as given, so the caller must supply a unique
            // one. Cache clearing again happens before the insert, whatever its outcome.
            DataCache.RemoveKeysCache("dict_code_itemListBean" + "|" + "dict_code_itemDataSet");
            return dal.Add(model);
        }

		/// <summary>
		/// Clears only the DataSet key and this record's model key, and only when the data layer
		/// reports success; the ListBean key is not named in this call.
		/// </summary>
		public bool Update(Model.Entity.dict_code_item model)
		{
			if (dal.Update(model))
			{
				DataCache.RemoveKeysCache("dict_code_itemDataSet"+"|"+"dict_code_itemModel-"+model.id);
				return true;
			}
			return false;
		}
        

		/// <summary>
		/// All three key kinds for this id are cleared, but only after a successful delete.
		/// </summary>
		public bool Delete(string id)
		{
			if (dal.Delete(id))
			{
                DataCache.RemoveKeysCache("dict_code_itemListBean" + "|" + "dict_code_itemDataSet" + "|" + "dict_code_itemModel-" + id);
				return true;
			}
			return false;
		}
		/// <summary>
		/// The id list goes to the data layer as given. Only the list and DataSet keys are cleared,
		/// because the individual model keys of the removed ids are not named here.
		/// </summary>
		public bool DeleteList(string idlist)
		{
			if (dal.DeleteList(idlist))
			{
                DataCache.RemoveKeysCache("dict_code_itemListBean" + "|" + "dict_code_itemDataSet");
				return true;
			}
			return false;
		}


		public Model.Entity.dict_code_item GetModel(string id)
		{
            Model.Entity.dict_code_item model = null;
            try
            {
                // dal.GetModel(id) is evaluated as an argument before GetModelCache is entered, so
                // the data-access read runs on every call; its result and the key are then handed
                // to DataCache. Any exception gives back an empty model rather than null.
                model = DataCache.GetModelCache("dict_code_itemModel-"+id, id, dal.GetModel(id)) as Model.Entity.dict_code_item;
            }
            catch (Exception err)
            {
                model = new Model.Entity.dict_code_item();
            }
            return model;
        }
        public Model.Entity.dict_code_item GetModelByCache(string id)
        {
            string key = "dict_code_itemModel-" + id;
            object objModel = DataCache.GetCache(key);
            // On a cache miss the record is read and stored with an expiry of server time plus
            // PubConstant.ModelCache minutes, so a setting of 30 gives 30 minutes from the server
            // clock. A null result is not stored, so the next call reads the database again.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        DataCache.SetCache(key, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            // Returns null when the record is missing or when the read threw, because the
            // exception is swallowed above.
            return (Model.Entity.dict_code_item)objModel;
        }

		public DataSet GetList(string strWhere)
		{
            DataSet ds = null;
            // A failing query yields a DataSet with no tables, which DataTableToList turns into an
            // empty list.
            try
            {
                ds = dal.GetList(strWhere);
            }
            catch (Exception err)
            {
                ds = new DataSet();
            }
            return ds;            
		}
		public List<Model.Entity.dict_code_item> GetModelList(string strWhere)
		{
			DataSet ds = GetList(strWhere);
			return DataTableToList(ds);
		}
        /// <summary>
        /// 根据当前操作人机构获取字典中心项列表(不包括当前机构的标记为系统的字典中心项)
        /// </summary>
        public List<Model.Entity.dict_code_item> GetModelListByOrganid(string strWhere)
        {
            // Calls the data layer directly, so unlike GetModelList a failure here propagates to
            // the caller.
            DataSet ds = dal.GetListByOrganid(strWhere);
            return DataTableToList(ds);
        }
		/// <summary>
		/// Reads only the first table. A column is copied only when its text is non-empty, and
		/// DBNull prints as an empty string, so null columns leave the model's defaults. Every
		/// column named below must exist in the table, or the row indexer throws.
		/// </summary>
		public List<Model.Entity.dict_code_item> DataTableToList(DataSet ds)
		{
			List<Model.Entity.dict_code_item> modelList = new List<Model.Entity.dict_code_item>();
			if (ds.Tables.Count>0)
			{
				DataTable dt = ds.Tables[0];
				int rowsCount=dt.Rows.Count;
				if (rowsCount>0)
				{
					Model.Entity.dict_code_item model;
					for (int n = 0; n < rowsCount; n++)
					{
						model=new Model.Entity.dict_code_item();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
						if (dt.Rows[n]["code_id"]!=null && dt.Rows[n]["code_id"].ToString()!="")
						{
							model.code_id=dt.Rows[n]["code_id"].ToString();
						}
						if (dt.Rows[n]["name"]!=null && dt.Rows[n]["name"].ToString()!="")
						{
							model.name=dt.Rows[n]["name"].ToString();
						}
						if (dt.Rows[n]["value"]!=null && dt.Rows[n]["value"].ToString()!="")
						{
							model.value=dt.Rows[n]["value"].ToString();
						}
						if (dt.Rows[n]["taxis"]!=null && dt.Rows[n]["taxis"].ToString()!="")
						{
							// int.Parse throws on non-numeric text and nothing here catches it, so
							// one bad taxis value fails the whole conversion.
							model.taxis=int.Parse(dt.Rows[n]["taxis"].ToString());
						}
                        //机构ID
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            model.Organ_id = dt.Rows[n]["organ_id"].ToString();
                        }
                        //是否系统，0不是，1是
                        if (dt.Rows[n]["is_system"] != null && dt.Rows[n]["is_system"].ToString() != "")
                        {
                            // The text "0", or "false" in any letter case, maps to false. Any
                            // other non-empty text, such as "1", "True" or "2", maps to true.
                            if ("0".Equals(dt.Rows[n]["is_system"].ToString())
                                || "false".Equals(dt.Rows[n]["is_system"].ToString().ToLower()))
                            {
                                model.Is_system = false;
                            }
                            else
                            {
                                model.Is_system = true;
                            }  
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
			// Goes through GetList, so a failed query returns an empty DataSet rather than
			// throwing.
			return GetList("");
		}

        /// <summary>
        /// 根据字典编号获取数据字典项
        /// </summary>
        /// <param name="codeId"></param>
        public List<Model.Entity.dict_code_item> getCodeItemByCode(string codeId)
        {
            // For codeId A01 the filter becomes code_id='A01', and GetList's empty fallback gives
            // an empty list on failure.
            string strWhere = "code_id='" + EscapeSql(codeId) + "'";
            List<Model.Entity.dict_code_item> list = DataTableToList(GetList(strWhere));
            return list;
        }
        //删除数据项
        public bool DeleteCodeItemByCode(string codeId)
        {
            return dal.DeleteCodeItemByCode(codeId);
        }
        /// <summary>
        /// 根据字典名称获取数据字典项
        /// </summary>
        /// <param name="codeName"></param>
        public List<Model.Entity.dict_code_item> GetCodeItemByCodeName(string codeName)
        {           
            // Passes the name to the data layer's GetCodeItemByCode and maps the resulting
            // DataSet. There is no empty fallback, so failures propagate.
            List<Model.Entity.dict_code_item> list = DataTableToList(dal.GetCodeItemByCode(codeName));
            return list;
        }
        /// <summary>
        /// 根据字典项的值获取中心项
        /// </summary>
        /// <param name="code"></param>
        /// <param name="itemValue"></param>
        public Model.Entity.dict_code_item GetModelByCodeValue(string code, string itemValue)
        {
            return dal.GetModelByCodeValue(code, itemValue);
        }
        /// <summary>
        /// 根据字典项的名称获取中心项
        /// </summary>
        /// <param name="code"></param>
        /// <param name="itemName"></param>
        public Model.Entity.dict_code_item GetModelByCodeName(string code, string itemName)
        {
            return dal.GetModelByCodeName(code, itemName);
        }
		#endregion  BasicMethod
	}
}
