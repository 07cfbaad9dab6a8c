/*
 * Business-layer class for SMS top-up records and sending. Besides the usual CRUD with DataCache
 * invalidation, it holds a message_log data-access object and a message_log business object. These
 * are used to work out remaining credit and to record each send. Remaining credit is the sum of
 * msg_number over top-up records, minus what the message log reports as consumed. The SendMessage
 * overloads check the logged-in user's remaining balance, call Common.MessageSender, and write a
 * log row whenever sending is attempted. Both overloads read the static
 * Model.Bean.LoginInfo.loginUser, so a user must be logged in before they are called.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;

namespace BLL.Entity
{
    /// <summary>
    /// message
    /// </summary>
	public class message
	{
        public message()
        {
            // All three fields are still null in the constructor body, so each check passes and
            // every instance creates its own data-access objects and message_log business object.
            if (dal == null)
                dal = DALFactory.DataAccess.CreateMessage();
            if(message_log_dal == null)
                message_log_dal = DALFactory.DataAccess.CreateMessage_log();
            if(message_log_bll == null)
                message_log_bll = new message_log();
        }

        private readonly IDAL.Entity.Imessage dal;
        /// <summary>
        /// Used directly for the consumed-count query in GetTotalNumber and for inserting send-log
        /// rows.
        /// </summary>
        private readonly IDAL.Entity.Imessage_log message_log_dal;
        /// <summary>
        /// Used by both SendMessage overloads to get the organization's remaining message count.
        /// </summary>
        private readonly message_log message_log_bll;

        #region  BasicMethod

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
		public void Add(Model.Entity.message model)
		{
            // Clears the list and data-set keys, given as one '|'-joined string, before inserting.
            // Add returns no result.
            DataCache.RemoveKeysCache("messageListBean|messageDataSet");
            dal.Add(model);
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public bool Update(Model.Entity.message model)
		{
            if (dal.Update(model))
            {
                // Only after a successful update, clears the data-set key and "messageModel-<id>".
                DataCache.RemoveKeysCache("messageDataSet|messageModel-" + model.id);
                return true;
            }
            return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string id)
        {
            if (dal.Delete(id))
            {
                // A successful delete clears the list, data-set and per-record keys for that id.
                DataCache.RemoveKeysCache("messageListBean|messageDataSet|messageModel-" + id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            if (dal.DeleteList(idlist))
            {
                // For a batch, only the list and data-set keys are cleared.
                DataCache.RemoveKeysCache("messageListBean|messageDataSet");
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
		public Model.Entity.message GetModel(string id)
		{
            Model.Entity.message model = null;
            try
            {
                // The data-layer call is an argument, so it runs before the cache lookup every
                // time. A non-message result becomes null through the 'as' cast.
                model = DataCache.GetModelCache("messageModel-" + id, id, dal.GetModel(id)) as Model.Entity.message;
            }
            catch (Exception)
            {
                // Exceptions give an empty message model rather than null.
                model = new Model.Entity.message();
            }
            return model;
        }

        /// <summary>
        /// 得到一个对象实体，缓存
        /// </summary>
        public Model.Entity.message GetModelByCache(string id)
        {
            string CacheKey = "messageModel-" + id;
            object objModel = DataCache.GetCache(CacheKey);
            // A miss loads from the data layer. Null results are not cached, so absent ids are
            // queried again on later calls.
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        // Unlike the other classes here, the cache minutes come from the
                        // "ModelCache" config value via ConfigHelper. For example, 15 at 14:00
                        // gives an expiry of 14:15.
                        int ModelCache = Common.ConfigHelper.GetConfigInt("ModelCache");
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // Returns null when the id is absent or the lookup threw, since the empty catch leaves
            // objModel null.
            return (Model.Entity.message)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
		public DataSet GetList(string strWhere)
		{
            DataSet s = null;
            try
            {
                s = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // Exceptions become a DataSet with no tables.
                s = new DataSet();
            }
            return s;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.message> GetModelList(string strWhere)
        {
            // Calls dal.GetList directly rather than this class's GetList, so data-layer
            // exceptions propagate here instead of becoming an empty list.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 从DataSet中获得数据实体数据列表
        /// </summary>
        public List<Model.Entity.message> DataTableToList(DataSet ds)
        {
            List<Model.Entity.message> modelList = new List<Model.Entity.message>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.message model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.message();
                        // DBNull reads as "", so NULL columns keep the model's defaults. A missing
                        // column throws from the row indexer.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            model.organ_id = dt.Rows[n]["organ_id"].ToString();
                        }
                        if (dt.Rows[n]["msg_number"] != null && dt.Rows[n]["msg_number"].ToString() != "")
                        {
                            // msg_number must be whole-number text, and createdate below is parsed
                            // with the current culture. Malformed text in either throws
                            // FormatException.
                            model.msg_number = int.Parse(dt.Rows[n]["msg_number"].ToString());
                        }
                        if (dt.Rows[n]["createuser"] != null && dt.Rows[n]["createuser"].ToString() != "")
                        {
                            model.createuser = dt.Rows[n]["createuser"].ToString();
                        }
                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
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
            // Uses the caught GetList, unlike GetModelList, so errors give an empty DataSet.
            return GetList("");
        }


        /// <summary>
        /// 根据单位ID删除短信记录
        /// </summary>
        /// <param name="organId">单位ID</param>
        /// <returns>是否成功</returns>
        public bool DeleteByOrgan(string organId)
        {
            // Goes straight to the data layer, and no DataCache keys are cleared.
            return dal.DeleteByOrgan(organId);
        }

        /// <summary>
        /// 获取剩余短信条数
        /// </summary>
        /// <param name="messages">短信充值集合</param>
        /// <param name="organId">单位ID</param>
        /// <returns>剩余短信</returns>
        public int GetTotalNumber(List<Model.Entity.message> messages, string organId)
        {
            int totalNum = 0;
            int msgLog = 0;
            // Adds up the top-up counts, for example 100 + 50 = 150. An empty list gives 0.
            foreach (Model.Entity.message msg in messages)
            {
                totalNum += msg.msg_number;
            }
            //统计已被消费的申请短信条数
            msgLog = message_log_dal.GetMessageLogByOrgan(organId);
            //从总条数中扣除被消费的条数，等于剩余的条数
            if (msgLog > 0 && totalNum >= msgLog)
            {
                totalNum -= msgLog;
            }

            return totalNum;
        }


        /// <summary>
        /// 获取剩余短信条数
        /// </summary>
        /// <param name="messages">短信充值集合</param>
        /// <returns>剩余短信</returns>
        public int GetTotalNumber(List<Model.Entity.message> messages)
        {
            // Sums msg_number over the given records without consulting the message log, so it
            // returns total credit rather than remaining credit.
            int totalNum = 0;
            foreach (Model.Entity.message msg in messages)
            {
                totalNum += msg.msg_number;
            }
            return totalNum;
        }

        
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="smsnumber">手机号</param>
        /// <param name="content">短信内容</param>
        /// <returns>成功：返回次数，失败：错误信息</returns>
        public string SendMessage(string smsnumber, string content)
        {
            var resuluamessage = "";
            var isFlag = false;         //是否真正发送
            var messfalg = false;       //短信是否不足200条
            // Only non-system users are subject to the balance check. A system user always sends
            // and never gets the low-balance warning.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)      //除系统用户外，判断短信余额        
            {
                // The remaining count is looked up by the logged-in user's organization id.
                int num = message_log_bll.GetOverplusMessageNum(Model.Bean.LoginInfo.loginUser.organ_id);
                //大于0，允许发送
                if (num > 0)
                {
                    // Sending is allowed with any positive balance. For example, 150 both sends
                    // and sets the warning, 500 sends without a warning, and 0 is refused.
                    isFlag = true;
                }
                //小于200条，提示用户尽快充值
                if (num < 200)
                {
                    messfalg = true;
                }
            }
            else
            {
                isFlag = true;
            }

            if (isFlag)
            {
                // The sender's return value is treated as success when null or empty. Any other
                // text is returned to the caller as is.
                resuluamessage = new Common.MessageSender().Send(smsnumber, content);
                if (string.IsNullOrEmpty(resuluamessage))
                {
                    if (messfalg)
                    {
                        // A successful send with fewer than 200 messages left replaces the empty
                        // result with this recharge reminder. Otherwise a successful send returns
                        // "".
                        resuluamessage = "短信发送成功，您的短信已不足200条，为了不耽误您的工作，请及时联系客户代表进行充值！";
                    }

                }

            }

            else
            {
                // Refused sends return this insufficient-balance text, and no log row is written
                // because isFlag stays false.
                resuluamessage = "短信发送失败，您的短信余额不足，为了不耽误您的工作，请及时联系客户代表进行充值！";

            }
            //已发送则保存日志
            if (isFlag)
            {
                Model.Entity.message_log messageModel = new Model.Entity.message_log();
                // The "N" format gives 32 hex digits with no hyphens.
                messageModel.id = Guid.NewGuid().ToString("N");
                if (Model.Bean.LoginInfo.loginUser.Is_system)
                {
                    // System users are logged under organization "-1", so their sends are recorded
                    // under that id rather than under any organization's own id.
                    messageModel.organ_id = "-1";
                }
                else
                {
                    messageModel.organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                }
                messageModel.phones = smsnumber;
                messageModel.content = content;
                messageModel.senduser = Model.Bean.LoginInfo.loginUser.id;
                messageModel.sendstatus = "成功";
                messageModel.sendtime = TimerClass.SystemTimer.GetServerDateTimer(); ;
                // The log row is inserted through the data layer only, and no DataCache keys are
                // cleared.
                message_log_dal.Add(messageModel);
            }
            return resuluamessage;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="smsnumber">手机号</param>
        /// <param name="content">短信内容</param>
        /// <returns>成功：返回次数，失败：错误信息</returns>
        public bool SendMessage(string smsnumber, string content, out string result)
        {
            // result starts empty and is only filled with a short status note: low balance after
            // sending, or insufficient balance when refused.
            result = "";
            var resuluamessage = "";
            var isFlag = false;         //是否真正发送
            var messfalg = false;       //短信是否不足200条
            // The balance rules match the string overload: non-system users need a positive
            // balance, and fewer than 200 triggers the low-balance note.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)      //除系统用户外，判断短信余额        
            {
                int num = message_log_bll.GetOverplusMessageNum(Model.Bean.LoginInfo.loginUser.organ_id);
                //大于0，允许发送
                if (num > 0)
                {
                    isFlag = true;
                }
                //小于200条，提示用户尽快充值
                if (num < 200)
                {
                    messfalg = true;
                }
            }
            else
            {
                isFlag = true;
            }

            if (isFlag)
            {
                // Only the emptiness of Send's return is checked here, to decide whether the
                // low-balance note applies. That return text is not copied into result.
                resuluamessage = new Common.MessageSender().Send(smsnumber, content);
                if (string.IsNullOrEmpty(resuluamessage))
                {
                    if (messfalg)
                    {
                        // Set only when Send returned empty and fewer than 200 messages remained,
                        // for example a balance of 120.
                        result = "短信已不足200条";
                    }
                }

            }

            else
            {
                // Set when a non-system user's balance is zero or less. The method then returns
                // false and writes no log row.
                result = "短信余额不足";
                resuluamessage = "短信发送失败，您的短信余额不足，为了不耽误您的工作，请及时联系客户代表进行充值！";
            }
            //已发送则保存日志
            if (isFlag)
            {
                Model.Entity.message_log messageModel = new Model.Entity.message_log();
                messageModel.id = Guid.NewGuid().ToString("N");
                if (Model.Bean.LoginInfo.loginUser.Is_system)
                {
                    messageModel.organ_id = "-1";
                }
                else
                {
                    messageModel.organ_id = Model.Bean.LoginInfo.loginUser.organ_id;
                }
                messageModel.phones = smsnumber;
                messageModel.content = content;
                messageModel.senduser = Model.Bean.LoginInfo.loginUser.id;
                messageModel.sendstatus = "成功";
                messageModel.sendtime = TimerClass.SystemTimer.GetServerDateTimer(); ;
                message_log_dal.Add(messageModel);
            }
            // Returns true whenever sending was attempted, even if Send returned error text. False
            // means only that the balance check refused the send.
            return isFlag;
        }

        /// <summary>
        /// 获得机构短信总条数
        /// </summary>
        /// <param name="organId">机构编号</param>
        /// <returns>短信总条数</returns>
        public int GetAllMessageNum(string organId)
        {
            // Passed straight to the data layer. This is a separate query from the sum that
            // GetTotalNumber computes from a list.
            return dal.GetAllMessageNum(organId);
        }
        #endregion  BasicMethod
    } 
}
