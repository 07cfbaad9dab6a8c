/*
 * Business-layer wrapper for per-organization deployment settings: mail account, message
 * signature, reminder limits and timing, and three on/off switches. It forwards existence checks,
 * insert, update and single-record lookup by organization id to a factory-made data-access object,
 * with no caching. GetModelList passes the data layer's DataSet to DataTableToList, which parses
 * text, integers and flag columns into typed model properties.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace BLL.Entity
{
    /// <summary>
    /// 业务处理类 deploy
    /// </summary>
    public class deploy
    {

        #region 初始化
        private readonly IDAL.Entity.Ideploy dal;
        public deploy()
        {
            // The readonly field is null when the constructor body starts, so the factory is
            // called for each instance.
            if (dal == null)
                dal = DALFactory.DataAccess.CreateDeploy();
        }
        #endregion

        #region 存在

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="organid">机构ID</param>
        /// <returns>是否存在</returns>
        public bool Exists(string organid)
        {
            // Looks a record up by organization id. ExistsByID below checks by the row's own id
            // instead.
            return dal.Exists(organid);
        }

        /// <summary>  
        /// 根据ID判断是否存在在该表
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>是否存在</returns>
        public bool ExistsByID(string id)
        {
            // Takes the row id, not the organization id, so the two Exists methods cannot be used
            // interchangeably.
            return dal.ExistsByID(id);
        }
        #endregion

        #region 增、改

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">model</param>
        public void Add(Model.Entity.deploy model)
        {
            // Returns nothing, so callers get no success signal from an insert. Failures surface
            // only as exceptions from the data layer.
            dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">model</param>
        /// <returns>是否修改成功</returns>
        public bool Update(Model.Entity.deploy model)
        {
            return dal.Update(model);
        }
        #endregion

        #region 查询
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="organid">机构ID</param>
        /// <returns>model</returns>
        public Model.Entity.deploy GetModel(string organid)
        {
            // Keyed by organization id and passed straight through. Whatever the data layer
            // returns for an unknown organization, including null, reaches the caller unchanged.
            return dal.GetModel(organid);
        }
        #endregion

        #region 为具体类提供的方法
        /// <summary>
        /// 根据条件查询集合
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <returns></returns>
        public List<Model.Entity.deploy> GetModelList(string strWhere)
        {
            // No try/catch here, so a data-layer exception reaches the caller instead of becoming
            // an empty list.
            return DataTableToList(dal.GetList(strWhere));
        }
        /// <summary>
        /// 从DataSet中获得数据实体共用方法
        /// </summary>
        /// <param name="ds">系统部署数据集</param>
        /// <returns>系统部署集合</returns>
        public List<Model.Entity.deploy> DataTableToList(DataSet ds)
        {
            List<Model.Entity.deploy> modelList = new List<Model.Entity.deploy>();
            // Only the first table is read, and an empty DataSet or table gives an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.deploy model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.deploy();
                        // A NULL column reads as DBNull, whose ToString is "", so that property
                        // keeps its default. A column missing from the result set makes the
                        // indexer throw.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                        {
                            model.organ_id = dt.Rows[n]["organ_id"].ToString();
                        }
                        if (dt.Rows[n]["email"] != null && dt.Rows[n]["email"].ToString() != "")
                        {
                            model.email = dt.Rows[n]["email"].ToString();
                        }
                        if (dt.Rows[n]["mail_password"] != null && dt.Rows[n]["mail_password"].ToString() != "")
                        {
                            model.mail_password = dt.Rows[n]["mail_password"].ToString();
                        }
                        if (dt.Rows[n]["mail_user"] != null && dt.Rows[n]["mail_user"].ToString() != "")
                        {
                            model.mail_user = dt.Rows[n]["mail_user"].ToString();
                        }
                        if (dt.Rows[n]["sign_message"] != null && dt.Rows[n]["sign_message"].ToString() != "")
                        {
                            model.sign_message = dt.Rows[n]["sign_message"].ToString();
                        }
                        if (dt.Rows[n]["renewals_recharge"] != null && dt.Rows[n]["renewals_recharge"].ToString() != "")
                        {
                            // Column and property names differ in case here, as with birthday,
                            // remaining_validity, inAdvanceDay and sendHours. The column name must
                            // match the result set, and the property name must match the model.
                            model.Renewals_recharge = dt.Rows[n]["renewals_recharge"].ToString();
                        }
                        if (dt.Rows[n]["defer_send_sign_time"] != null && dt.Rows[n]["defer_send_sign_time"].ToString() != "")
                        {
                            // int.Parse needs whole-number text. For example, "30" parses, while
                            // "30.5" throws FormatException. The same holds for upper_limit,
                            // lower_limit, inAdvanceDay and sendHours.
                            model.defer_send_sign_time = int.Parse(dt.Rows[n]["defer_send_sign_time"].ToString());
                        }
                        if (dt.Rows[n]["upper_limit"] != null && dt.Rows[n]["upper_limit"].ToString() != "")
                        {
                            model.upper_limit = int.Parse(dt.Rows[n]["upper_limit"].ToString());
                        }
                        if (dt.Rows[n]["lower_limit"] != null && dt.Rows[n]["lower_limit"].ToString() != "")
                        {
                            model.lower_limit = int.Parse(dt.Rows[n]["lower_limit"].ToString());
                        }
                        if (dt.Rows[n]["birthday"] != null && dt.Rows[n]["birthday"].ToString() != "")
                        {
                            model.Birthday = dt.Rows[n]["birthday"].ToString();
                        }
                        if (dt.Rows[n]["remaining_validity"] != null && dt.Rows[n]["remaining_validity"].ToString() != "")
                        {
                            model.Remaining_validity = dt.Rows[n]["remaining_validity"].ToString();
                        }
                        if (dt.Rows[n]["inAdvanceDay"] != null && dt.Rows[n]["inAdvanceDay"].ToString() != "")
                        {
                            model.InAdvanceDay = int.Parse(dt.Rows[n]["inAdvanceDay"].ToString());
                        }
                        if (dt.Rows[n]["sendHours"] != null && dt.Rows[n]["sendHours"].ToString() != "")
                        {
                            model.SendHours = int.Parse(dt.Rows[n]["sendHours"].ToString());
                        }
                        if (dt.Rows[n]["open_message"] != null && dt.Rows[n]["open_message"].ToString() != "")
                        {
                            // The flag is decided by the exact text "0". "0" gives false, and any
                            // other non-empty text, such as "1", gives true. A NULL or empty value
                            // skips the block and leaves the default.
                            string openmessage = dt.Rows[n]["open_message"].ToString();
                            if (openmessage.Equals("0"))
                            {
                                model.open_message = false;
                            }
                            else
                            {
                                model.open_message = true;
                            }
                        }
                        if (dt.Rows[n]["open_discount"] != null && dt.Rows[n]["open_discount"].ToString() != "")
                        {
                            string openDiscount = dt.Rows[n]["open_discount"].ToString();
                            // Same rule as open_message: only the text "0" turns the discount
                            // switch off.
                            if (openDiscount.Equals("0"))
                            {
                                model.Open_discount = false;
                            }
                            else
                            {
                                model.Open_discount = true;
                            }
                        }
                        if (dt.Rows[n]["open_MailReminder"] != null && dt.Rows[n]["open_MailReminder"].ToString() != "")
                        {
                            string  openMailReminder = dt.Rows[n]["open_MailReminder"].ToString();
                            // Same rule again: "0" means off and any other non-empty text means
                            // on.
                            if (openMailReminder.Equals("0"))
                            {
                                model.Open_MailReminder = false;
                            }
                            else
                            {
                                model.Open_MailReminder = true;
                            }
                        }
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion
    }
}
