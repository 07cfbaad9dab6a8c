/*
 * Wraps the refund DAL with cache invalidation, cached reads and conversion of DataSet rows into
 * refund entities or display beans, and works out how many lessons a baby has left on a curricula
 * compose and what they are worth. Writes call the DAL and clear the matching DataCache keys. Bean
 * conversion looks up baby names and resolves curricula_id through a curricula_compose record to a
 * curricula name. The refund helpers share one sequence: count used lessons with
 * hour_log.GetHourlog, load the compose record, then subtract the used count from its
 * curricula_number.
 */
namespace BLL.Entity
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using Model.Entity;
    using Common;
    using TimerClass;
    using IDAL.Entity;
    using DALFactory;
    using Model.Bean;
	/// <summary>
	/// refund
	/// </summary>
	public partial class refund
	{
		/// <summary>
		/// Assigned only in the constructor from the DataAccess factory; dal_baby, dal_curricula
		/// and dal_curricula_compose serve only the name lookups in DataTableToBeanList.
		/// </summary>
		private readonly Irefund dal;
        private readonly Ibaby dal_baby;
        private readonly Icurricula dal_curricula;
        private readonly Icurricula_compose dal_curricula_compose;

        /// <summary>
        /// The readonly fields are null on entry, so every branch runs and each instance gets its
        /// own DAL objects.
        /// </summary>
        public refund()
		{
            if(dal == null)
            {
                dal = DataAccess.CreateRefund();
            }

            if (dal_baby == null)
            {
                dal_baby = DataAccess.CreateBaby();
            }

            if (dal_curricula == null)
            {
                dal_curricula = DataAccess.CreateCurricula();
            }

            if (dal_curricula_compose == null)
            {
                dal_curricula_compose = DataAccess.CreateCurricula_compose();
            }
		}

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
        public bool Add(Model.Entity.refund model)
        {
            // The list and DataSet keys are cleared before the insert, whatever its outcome; the
            // DAL's result is returned unchanged.
            DataCache.RemoveKeysCache("refundListBean" + "|" + "refundDataSet");
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.refund model)
        {
            // Clears the DataSet key and this record's model key only after a successful update.
            if (dal.Update(model))
            {
                DataCache.RemoveKeysCache("refundDataSet" + "|" + "refundModel-" + model.id);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            // On success, clears the list, DataSet and this id's model keys.
            if (dal.Delete(id))
            {
                DataCache.RemoveKeysCache("refundListBean" + "|" + "refundDataSet" + "|" + "refundModel-" + id);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // Only the shared keys are cleared; per-record keys for the deleted ids stay.
            if (dal.DeleteList(idlist))
            {
                DataCache.RemoveKeysCache("refundListBean" + "|" + "refundDataSet");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.refund GetModel(string id)
        {
            Model.Entity.refund model = null;
            try
            {
                // dal.GetModel(id) runs before GetModelCache is called, so every call reaches the
                // database; errors return an empty refund instead of null.
                model = DataCache.GetModelCache("refundModel-" + id, id, dal.GetModel(id)) as Model.Entity.refund;
            }
            catch(Exception ex)
            {
                model = new Model.Entity.refund(); 
            }
            return model;
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.refund GetModelByCache(string id)
        {
            // Reaches the DAL only on a cache miss and caches non-null results until server time
            // plus PubConstant.ModelCache minutes; errors are swallowed and null is returned.
            string CacheKey = "refundModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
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
            return (Model.Entity.refund)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // A DAL failure yields an empty DataSet, which DataTableToList maps to an empty
                // list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception ex)
            {
                ds = new DataSet();
            }
            return ds;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.refund> GetModelList(string strWhere)
        {
            // Because GetList swallows errors, a failing query returns an empty list rather than
            // throwing.
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 从DataSet转换为List
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Entity.refund> DataTableToList(DataSet ds)
        {
            List<Model.Entity.refund> modelList = new List<Model.Entity.refund>();
            // Reads only the first table; DBNull values have empty text and are skipped, so those
            // properties keep their defaults.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.refund model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.refund();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[n]["baby_id"].ToString();
                        }
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                        }

                        if (dt.Rows[n]["amount"] != null && dt.Rows[n]["amount"].ToString() != "")
                        {
                            // amount and approve are converted from the raw column value rather
                            // than its text. A numeric approve converts as nonzero = true, while a
                            // string value must read True or False, or Convert.ToBoolean throws.
                            model.amount = Convert.ToDouble(dt.Rows[n]["amount"]);
                        }
                        if (dt.Rows[n]["causation"] != null && dt.Rows[n]["causation"].ToString() != "")
                        {
                            model.causation = dt.Rows[n]["causation"].ToString();
                        }
                        if (dt.Rows[n]["account"] != null && dt.Rows[n]["account"].ToString() != "")
                        {
                            model.account = dt.Rows[n]["account"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }

                        if (dt.Rows[n]["approve"] != null && dt.Rows[n]["approve"].ToString() != "")
                        {
                            model.approve = Convert.ToBoolean(dt.Rows[n]["approve"]);
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            model.Organ_id = dt.Rows[n]["organ_id"].ToString();
                        }

                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }


        /// <summary>
        /// 从DataSet转换为List
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<Model.Bean.RefundBean> DataTableToBeanList(DataSet ds)
        {
            List<Model.Bean.RefundBean> modelList = new List<Model.Bean.RefundBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Bean.RefundBean model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Bean.RefundBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["baby_id"] != null && dt.Rows[n]["baby_id"].ToString() != "")
                        {
                            model.baby_id = dt.Rows[n]["baby_id"].ToString();
                            // The id '-1' skips the lookup; an unknown baby also leaves baby_name
                            // unset.
                            if (!model.baby_id.Equals("-1"))
                            {
                                Model.Entity.baby b = this.dal_baby.GetModel(model.baby_id);
                                if (b != null)
                                {
                                    model.baby_name = b.name;
                                }
                            }
                        }
                        if (dt.Rows[n]["curricula_id"] != null && dt.Rows[n]["curricula_id"].ToString() != "")
                        {
                            model.curricula_id = dt.Rows[n]["curricula_id"].ToString();
                            // curricula_id holds a curricula_compose id: the compose record is
                            // loaded first, and its own curricula_id gives the curricula whose
                            // name is shown. '-1', or a missing record at either step, leaves
                            // curricula_name unset.
                            if (!model.curricula_id.Equals("-1"))
                            {
                                var cc = this.dal_curricula_compose.GetModel(model.curricula_id);
                                if (cc != null)
                                {
                                    Model.Entity.curricula c = dal_curricula.GetModel(cc.curricula_id);
                                    if (c != null)
                                    {
                                        model.curricula_name = c.name;
                                    }
                                }
                            }
                        }

                        if (dt.Rows[n]["amount"] != null && dt.Rows[n]["amount"].ToString() != "")
                        {
                            model.amount = Convert.ToDouble(dt.Rows[n]["amount"]);
                        }
                        if (dt.Rows[n]["causation"] != null && dt.Rows[n]["causation"].ToString() != "")
                        {
                            model.causation = dt.Rows[n]["causation"].ToString();
                        }
                        if (dt.Rows[n]["account"] != null && dt.Rows[n]["account"].ToString() != "")
                        {
                            model.account = dt.Rows[n]["account"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }

                        if (dt.Rows[n]["approve"] != null && dt.Rows[n]["approve"].ToString() != "")
                        {
                            model.approve = Convert.ToBoolean(dt.Rows[n]["approve"]);
                            // approve_str is the display text '批准' for true and '未批准' for false.
                            if (model.approve)
                            {
                                model.approve_str = "批准";
                            }
                            else
                            {
                                model.approve_str = "未批准";
                            }
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            model.Organ_id = dt.Rows[n]["organ_id"].ToString();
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
        /// <summary>
        /// 根据宝宝Id删除退费记录
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {
            // Passes straight to the DAL; no cache keys are cleared.
            return dal.DeleteByBaby(babyId);
        }
        /// <summary>
        /// 计算退费课时
        /// </summary>
        /// <param name="currid"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public double BackMoney(string currid,string bid)
        {
            // Works out the value of the unused lessons: price per lesson times lessons left,
            // rounded to two decimals by formatting and reparsing, then floored at 0. Example:
            // price 1200 over 24 lessons with 10 used gives 50 × 14 = 700.00; with 30 used the
            // result is negative and becomes 0.
            double moneyBack = 0.00;
            hour_log hb = new hour_log();
            // A negative used count from GetHourlog is treated as an error and throws an Exception
            // with no message.
            int logClsNo = hb.GetHourlog(currid, bid);
            if (logClsNo < 0)
            {
               throw new Exception();
            }
            curricula_compose cc = new curricula_compose();
            Model.Entity.curricula_compose ccModel = cc.GetModel(currid);
            moneyBack = double.Parse(((ccModel.price / ccModel.curricula_number) * (ccModel.curricula_number - logClsNo)).ToString("0.00"));
            moneyBack = moneyBack < 0 ? 0 : moneyBack;
            return moneyBack;
        }

        /// <summary>
        /// 返回课时的提示信息
        /// </summary>
        /// <param name="currid"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public string BackCourseNum(string currid, string bid)
        {
            string Msg = string.Empty;
            hour_log hb = new hour_log();
            int logClsNo = hb.GetHourlog(currid, bid);
            if (logClsNo < 0)
            {
                throw new Exception();
            }
            curricula_compose cc = new curricula_compose();
            Model.Entity.curricula_compose ccModel = cc.GetModel(currid);
            // The text shows the total lessons, total price, lessons used and lessons refundable,
            // the last floored at 0: 24 lessons with 10 used reports 14.
            Msg = "该体系共【" + ccModel.curricula_number + "】节，"
                + "总计【" + ccModel.price + "】元；"
                + "已被使用【" + logClsNo + "】节，"
                + "剩余【" + Math.Max(0, ccModel.curricula_number - logClsNo) + "】节可退费";
            return Msg;
        }

        /// <summary>
        /// 返回剩余课时数
        /// </summary>
        /// <param name="currid"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public int BackCourseNumber(string currid, string bid)
        {
            // Returns the lessons left, floored at 0, or -1 when the used count is negative or
            // loading the compose record throws, so a result of 0 means the compose is used up
            // rather than a failure.
            int Num = 0;
            hour_log hb = new hour_log();
            int logClsNo = hb.GetHourlog(currid, bid);
            if (logClsNo < 0)
            {
                return -1;
            }
            try
            {
                curricula_compose cc = new curricula_compose();
                Model.Entity.curricula_compose ccModel = cc.GetModel(currid);
                // Example: 24 lessons with 30 used gives -6, which the next line raises to 0.
                Num = ccModel.curricula_number - logClsNo;
                Num = Num < 0 ? 0 : Num;
            }
            catch
            {
                Num = -1;
            }
            return Num;
        }

        /// <summary>
        /// 返回剩余课时数
        /// </summary>
        /// <param name="currid"></param>
        /// <param name="bid"></param>
        /// <returns></returns>
        public int BackCourseNumber(string currid, string bid, out string refundInfo)
        {
            // Set first so that every return path, including the early -1 return, leaves a defined
            // value.
            refundInfo = string.Empty;
            int Num = 0;
            hour_log hb = new hour_log();
            int logClsNo = hb.GetHourlog(currid, bid);
            if (logClsNo < 0)
            {
                return -1;
            }
            try
            {
                curricula_compose cc = new curricula_compose();
                Model.Entity.curricula_compose ccModel = cc.GetModel(currid);
                Num = ccModel.curricula_number - logClsNo;
                Num = Num < 0 ? 0 : Num;

                // refundInfo is 'total;price;used', for example '24;1200;10'; it stays empty
                // whenever -1 is returned.
                refundInfo = ccModel.curricula_number + ";" + ccModel.price + ";" + logClsNo;
            }
            catch
            {
                refundInfo = string.Empty;
                Num = -1;
            }
            return Num;
        }       
        #endregion  BasicMethod
	}
}
