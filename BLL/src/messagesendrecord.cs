/*
 * Thin business-layer pass-through for message send records. Existence checks, add and delete go
 * straight to a data-access object from DALFactory, with no caching. GetList is the only method
 * with logic of its own: it maps the first table of the data layer's result into entities.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Common;
using IDAL.Entity;

namespace BLL.Entity
{
	/// <summary>
    /// 业务逻辑类messagesendrecord 的摘要说明。
    /// </summary>
    public class messagesendrecord
    {
        /// <summary>
        /// Set once in the constructor, where the null check always passes on a new instance.
        /// </summary>
        readonly Imessagesendrecord dal = null;
        public messagesendrecord()
        {
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateMessagesendrecord();
            }
        }
        #region  成员方法
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int month, string uid, string state)
        {
            // The meaning of month, uid and state is settled by the data layer; the result is
            // returned unchanged.
            return dal.Exists(month,uid,state);
        }
        public bool Exists(string uid)
        {
            return dal.Exists(uid);
        }
        /// <summary>
        /// 根据类型判断是否存在该记录
        /// </summary>
        /// <param name="uid">商户账号</param>
        /// <param name="types">类型 1：校验,2：余额,3：发送</param>
        public bool Exists(string uid, string types)
        {
            return dal.Exists(uid, types);
        }

        /// <summary>
        /// 增加一条信息
        /// </summary>
        /// <param name="model">短信记录类</param>
        public bool Add(Model.Entity.messagesendrecord model)
        {
            // No cache keys exist for this type, so nothing is invalidated on add or delete.
            return dal.Add(model);
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns></returns>
        public bool Delete(Model.Entity.messagesendrecord model)
        {
            return dal.Delete(model);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.messagesendrecord> GetList(string strWhere)
        {
            List<Model.Entity.messagesendrecord> modelList = new List<Model.Entity.messagesendrecord>();
            // Unlike the other BLL classes, this has no try/catch and no table-count check. A
            // data-layer exception, or a DataSet with no tables (through Tables[0]), reaches the
            // caller.
            DataTable dt = dal.GetList(strWhere).Tables[0];
            if (dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    Model.Entity.messagesendrecord model = new Model.Entity.messagesendrecord();
                    // Each listed column must exist. DBNull converts to "" and is skipped. id and
                    // types use int.Parse and sendDate uses DateTime.Parse, so malformed text
                    // throws.
                    if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                    {
                        model.Id = int.Parse(dt.Rows[n]["id"].ToString());
                    }
                    if (dt.Rows[n]["sendDate"] != null && dt.Rows[n]["sendDate"].ToString() != "")
                    {
                        model.SendDate = DateTime.Parse(dt.Rows[n]["sendDate"].ToString());
                    }
                    if (dt.Rows[n]["types"] != null && dt.Rows[n]["types"].ToString() != "")
                    {
                        model.Types = int.Parse(dt.Rows[n]["types"].ToString());
                    }
                    if (dt.Rows[n]["speciesName"] != null && dt.Rows[n]["speciesName"].ToString() != "")
                    {
                        model.SpeciesName = dt.Rows[n]["speciesName"].ToString();
                    }
                    if (dt.Rows[n]["states"] != null && dt.Rows[n]["states"].ToString() != "")
                    {
                        model.States = dt.Rows[n]["states"].ToString();
                    }
                    if (dt.Rows[n]["userid"] != null && dt.Rows[n]["userid"].ToString() != "")
                    {
                        model.Userid = dt.Rows[n]["userid"].ToString();
                    }
                    if (dt.Rows[n]["results"] != null && dt.Rows[n]["results"].ToString() != "")
                    {
                        model.Results = dt.Rows[n]["results"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  成员方法
    }
}
