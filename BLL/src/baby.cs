/*
 * Business-layer wrapper for baby records that forwards persistence to a data-access object from
 * DALFactory and keeps a family BLL instance for parent lookups. Add and update clear a few
 * DataCache keys, while every delete empties the whole cache, since deletions cascade across many
 * tables. Query results from Tables[0] are mapped either to baby entities or to BabyBean objects,
 * which also carry the first parent's name and phone, fetched row by row. Further helpers gather
 * parent e-mail addresses or phone numbers for one or many babies. Two schedule queries pass
 * complete SELECT statements to dal.QuerySql.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using IDAL.Entity;
using TimerClass;
using Common;
namespace BLL.Entity
{
	/// <summary>
    /// 业务逻辑类baby 的摘要说明。
    /// </summary>
    public class baby
    {
        /// <summary>
        /// Both fields are set once in the constructor. family_bll is used only by the
        /// parent-contact helpers and the bean mapping.
        /// </summary>
        readonly Ibaby dal=null;
        readonly family family_bll = null;
        #region  BLL Member

        /// <summary>
        /// 宝贝BLL构造函数
        /// </summary>
        public baby()
        {
            // Both null checks always pass on a new instance, because the readonly fields start
            // out null.
            if (dal == null)
            {
                dal = DALFactory.DataAccess.CreateBaby();
            }
            if (family_bll == null)
            {
                family_bll = new family();
            }
        }

        /// <summary>
        /// 获取宝贝最大编号
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // The value comes from the data layer unchanged; no cache is involved.
            return dal.GetMaxId();
        }
        /// <summary>
        /// 通过ID获取宝贝姓名
        /// </summary>
        /// <param name="id">宝贝ID</param>
        /// <returns></returns>
        public string GetName(string id)
        {
            return dal.GetName(id);
        }

        /// <summary>
        /// 是否已经存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            return dal.Exists(id);
        }
        /// <summary>
        /// 判断该宝贝是否已经存在
        /// </summary>
        /// <param name="model">宝贝实体类</param>
        /// <returns></returns>
        public bool ExistsIfno(Model.Entity.baby model)
        {
            // The matching rules for an existing baby live in the data layer.
            return dal.ExistsIfno(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.baby model)
        {
            // A clashing id is not rejected. It is replaced with a fresh GUID in "N" form (32 hex
            // digits, no hyphens), and the caller's model object is changed in place.
            if (Exists(model.id))
            {
                model.id = System.Guid.NewGuid().ToString("N");
            }
            // Cleared before the insert, so the keys are dropped even if the insert fails.
            DataCache.RemoveKeysCache("babyListBean"+"|"+"babyDataSet"); //缓存中集合LIST
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.baby model)
        {
            if (dal.Update(model))
            {
                // Only the DataSet key and this baby's model key are removed, and only after a
                // successful update.
                DataCache.RemoveKeysCache("babyDataSet" + "|" + "babyModel-" + model.id);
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
                // A successful delete empties the entire cache, not just the baby keys.
                DataCache.RemoveAllKeys();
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
                // Same as Delete: any successful batch delete clears every cache entry.
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 删除多个KID
        /// </summary>
        /// <param name="babylist"></param>
        /// <returns></returns>
        public bool DeleteBabys(List<Model.Entity.baby> babylist)
        {
            // Each id is quoted, with embedded quotes doubled, and followed by a comma; a null id
            // becomes ''. The same text is appended into all eighteen statements below.
            StringBuilder babySb = new StringBuilder();

            foreach (Model.Entity.baby babys in babylist)
            {
                babySb.Append("'").Append((babys.id ?? "").Replace("'", "''")).Append("',");
            }
            StringBuilder customSb = new StringBuilder();
            // This first statement matches custom rows whose id equals a baby id; a later
            // statement removes custom rows by baby_id.
            customSb.Append("delete from custom where id in(");

            StringBuilder familySb = new StringBuilder();
            familySb.Append("delete from family where baby_id  in(");

            StringBuilder bingingcardSb = new StringBuilder();
            bingingcardSb.Append("delete from bindingcard where baby_id in(");

            StringBuilder refundSb = new StringBuilder();
            refundSb.Append("delete from refund where baby_id  in(");

            StringBuilder hourSb = new StringBuilder();
            // hour_log is reached through baby_arrange, so this statement must run before the
            // baby_arrange rows go; it closes with two parentheses for the subquery.
            hourSb.Append("delete from hour_log where baby_arrange_id in(select id from baby_arrange where baby_id in(");

            StringBuilder arrangeSb = new StringBuilder();
            arrangeSb.Append("delete from baby_arrange where baby_id  in(");

            StringBuilder accountSb = new StringBuilder();
            accountSb.Append("delete from account where baby_id in(");

            StringBuilder integraSb = new StringBuilder();
            integraSb.Append("delete from integra where baby_id  in(");

            StringBuilder answerSb = new StringBuilder();
            answerSb.Append("delete from answer where baby_id  in(");

            StringBuilder custom2Sb = new StringBuilder();
            custom2Sb.Append("delete from custom where baby_id  in(");

            StringBuilder babycompose = new StringBuilder();
            babycompose.Append("delete from baby_compose where baby_id  in(");

            StringBuilder interviewSb = new StringBuilder();
            interviewSb.Append("delete from answer where baby_id  in(");

            StringBuilder emoneySb = new StringBuilder();
            emoneySb.Append("delete from earnest_money where baby_id  in(");

            StringBuilder contactSb = new StringBuilder();
            contactSb.Append("delete from baby_groups where baby_id  in(");

            StringBuilder participantSb = new StringBuilder();
            participantSb.Append("delete from activity_participant_baby where baby_id  in(");

            StringBuilder rqueueSb = new StringBuilder();
            // remind_queue and remind_user rows are matched by comparing reminduser and user_id
            // against the baby ids.
            rqueueSb.Append("delete from remind_queue where reminduser  in(");

            StringBuilder usemsgSb = new StringBuilder();
            usemsgSb.Append("delete from remind_user where user_id in(");

            StringBuilder babySb2 = new StringBuilder();
            babySb2.Append("delete from  baby where id  in(");

            // Each list is closed with '0' after the trailing comma, so an empty babylist still
            // forms valid IN ('0') clauses. Because each inner Append returns its outer builder,
            // the statements appear in declaration order, with the baby table last, after its
            // dependent rows.
            string strSql =customSb.Append(babySb).Append("'0')").Append(";")
                .Append(familySb.Append(babySb).Append("'0')").Append(";")
                .Append(bingingcardSb.Append(babySb).Append("'0')").Append(";")
                .Append(refundSb.Append(babySb).Append("'0')").Append(";")
                .Append(hourSb.Append(babySb).Append("'0'))").Append(";")
                .Append(arrangeSb.Append(babySb).Append("'0')").Append(";")
                .Append(accountSb.Append(babySb).Append("'0')").Append(";")
                .Append(integraSb.Append(babySb).Append("'0')").Append(";")
                .Append(answerSb.Append(babySb).Append("'0')").Append(";")
                .Append(custom2Sb.Append(babySb).Append("'0')").Append(";")
                .Append(babycompose.Append(babySb).Append("'0')").Append(";")
                .Append(interviewSb.Append(babySb).Append("'0')").Append(";")
                .Append(emoneySb.Append(babySb).Append("'0')").Append(";")
                .Append(contactSb.Append(babySb).Append("'0')").Append(";")
                .Append(participantSb.Append(babySb).Append("'0')").Append(";")
                .Append(rqueueSb.Append(babySb).Append("'0')").Append(";")
                .Append(usemsgSb.Append(babySb).Append("'0')").Append(";")
                .Append(babySb2.Append(babySb).Append("'0')").Append(";")))))))))))))))))).ToString();

            // The whole batch is sent as one string; the entire cache is cleared on success.
            if (dal.DeleteBabys(strSql))
            {
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.baby GetModel(string id)
        {
            Model.Entity.baby model = null;
            try
            {
                // dal.GetModel(id) is evaluated as an argument before GetModelCache runs, so the
                // database is queried on every call. Any exception returns an empty baby instead
                // of null.
                model = DataCache.GetModelCache("babyModel-" + id, id, dal.GetModel(id)) as Model.Entity.baby;
            }
            catch (Exception)
            {
                model = new Model.Entity.baby();
            }
            return model;
        }
        /// <summary>
        /// 得到一个对象实体（带缓存）
        /// </summary>
        public Model.Entity.baby GetModelByCache(string id)
        {
            string CacheKey = "babyModel-" + id;
            // A hit returns the cached object. A miss loads the record and caches a non-null
            // result until server time plus PubConstant.ModelCache minutes, with no sliding
            // expiry.
            object objModel = DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Exceptions are swallowed, leaving objModel null, so a failed load returns null.
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch
                { }
            }
            return (Model.Entity.baby)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // A data-layer exception becomes an empty DataSet, which maps to an empty list.
                ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                ds = new DataSet();
            }
            return ds;
        }
        /// <summary>
        /// 获取宝贝集合对象
        /// </summary>
        /// <param name="strWhere">区分条件</param>
        /// <returns>宝贝集合</returns>
        public List<Model.Entity.baby> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 数据表转换为宝贝列表
        /// </summary>
        /// <param name="ds">宝贝集合</param>
        /// <returns>转换后的宝贝集合</returns>
        public List<Model.Entity.baby> DataTableToList(DataSet ds)
        {
            List<Model.Entity.baby> modelList = new List<Model.Entity.baby>();
            // A DataSet with no tables yields an empty list; only the first table is read.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    for (int n = 0; n < rows; n++)
                    {
                        Model.Entity.baby model = new Model.Entity.baby();
                        // All listed columns must be present or the row indexer throws. DBNull
                        // converts to "", so null columns are skipped and keep the entity's
                        // defaults.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["nickname"] != null && dt.Rows[n]["nickname"].ToString() != "")
                        {
                            model.nickname = dt.Rows[n]["nickname"].ToString();
                        }
                        if (dt.Rows[n]["englishname"] != null && dt.Rows[n]["englishname"].ToString() != "")
                        {
                            model.englishname = dt.Rows[n]["englishname"].ToString();
                        }
                        if (dt.Rows[n]["sex"] != null && dt.Rows[n]["sex"].ToString() != "")
                        {
                            model.sex = dt.Rows[n]["sex"].ToString();
                            // The stored code is replaced by display text: "0" becomes 男 and any
                            // other non-empty value becomes 女, so the entity never holds the raw
                            // code.
                            if (model.sex.Equals("0"))
                            {
                                model.sex = "男";
                            }
                            else
                            {
                                model.sex = "女";
                            }
                        }
                        // birthday and createdate go through DateTime.Parse with the current
                        // culture; text it cannot parse throws out of the method.
                        if (dt.Rows[n]["birthday"] != null && dt.Rows[n]["birthday"].ToString() != "")
                        {
                            model.birthday = DateTime.Parse(dt.Rows[n]["birthday"].ToString());
                        }
                        if (dt.Rows[n]["address"] != null && dt.Rows[n]["address"].ToString() != "")
                        {
                            model.address = dt.Rows[n]["address"].ToString();
                        }
                        if (dt.Rows[n]["headName"] != null && dt.Rows[n]["headName"].ToString() != "")
                        {
                            model.HeadName = dt.Rows[n]["headName"].ToString();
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
        /// 根据实体得到宝贝实体集合
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public List<Model.Bean.BabyBean> GetBeanModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToBeanList(ds);
        }
        /// <summary>
        /// table转成宝贝实体集合
        /// </summary>
        /// <param name="ds">置设宝贝实体集合</param>
        /// <returns></returns>
        public List<Model.Bean.BabyBean> DataTableToBeanList(DataSet ds)
        {
            // Uses the same column mapping as DataTableToList and adds parent contact fields; each
            // row with an id triggers its own family query.
            List<Model.Bean.BabyBean> modelList = new List<Model.Bean.BabyBean>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rows = dt.Rows.Count;
                if (rows > 0)
                {
                    for (int n = 0; n < rows; n++)
                    {
                        Model.Bean.BabyBean model = new Model.Bean.BabyBean();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            model.id = dt.Rows[n]["id"].ToString();
                            if (!string.IsNullOrEmpty(model.id))
                            {
                                // GetFamilyMailMessageByBabys3 always returns a two-element array,
                                // so the check passes. The fields receive the first parent's name
                                // and phone, the placeholder text, or empty strings.
                                string[] parentinfoes = GetFamilyMailMessageByBabys3(model.id);
                                if (parentinfoes != null && parentinfoes.Length == 2)
                                {
                                    model.parentname = parentinfoes[0];
                                    model.linkphone = parentinfoes[1];
                                }
                            }
                        }
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                        {
                            model.name = dt.Rows[n]["name"].ToString();
                        }
                        if (dt.Rows[n]["nickname"] != null && dt.Rows[n]["nickname"].ToString() != "")
                        {
                            model.nickname = dt.Rows[n]["nickname"].ToString();
                        }
                        if (dt.Rows[n]["englishname"] != null && dt.Rows[n]["englishname"].ToString() != "")
                        {
                            model.englishname = dt.Rows[n]["englishname"].ToString();
                        }
                        if (dt.Rows[n]["sex"] != null && dt.Rows[n]["sex"].ToString() != "")
                        {
                            model.sex = dt.Rows[n]["sex"].ToString();
                            // Same code-to-text mapping as DataTableToList: "0" gives 男, anything
                            // else 女.
                            if (model.sex.Equals("0"))
                            {
                                model.sex = "男";
                            }
                            else
                            {
                                model.sex = "女";
                            }
                        }
                        if (dt.Rows[n]["birthday"] != null && dt.Rows[n]["birthday"].ToString() != "")
                        {
                            model.birthday = DateTime.Parse(dt.Rows[n]["birthday"].ToString());
                        }
                        if (dt.Rows[n]["address"] != null && dt.Rows[n]["address"].ToString() != "")
                        {
                            model.address = dt.Rows[n]["address"].ToString();
                        }
                        if (dt.Rows[n]["headName"] != null && dt.Rows[n]["headName"].ToString() != "")
                        {
                            model.HeadName = dt.Rows[n]["headName"].ToString();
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
            return GetList("");
        }
        #endregion  BLL Member
        /// <summary>
        /// 根据活动明细表得到参与活动宝贝的集合
        /// </summary>
        /// <param name="activity_id">活动明细表Id</param>
        /// <returns>报名宝贝集合</returns>
        public List<Model.Entity.baby> GetModelListByActivity(string activity_id)
        {
            // Row selection happens in the data layer; the result must carry every column
            // DataTableToList reads.
            DataSet ds = dal.GetListByActivity(activity_id);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 根据活动明细表得到没有参与活动宝贝的集合
        /// </summary>
        /// <param name="activity_id">活动明细表Id</param>
        /// <returns>未报名宝贝集合</returns>
        public List<Model.Entity.baby> GetModelListByNotActivity(string activity_id)
        {
            // Complement of GetModelListByActivity, also chosen by the data layer and mapped the
            // same way.
            DataSet ds = dal.GetListByNotActivity(activity_id);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 通过宝贝ID得到宝贝关联家长信息
        /// </summary>
        /// <param name="baby_id">宝贝ID</param>
        /// <returns></returns>
        public string[] GetFamilyMailMessageByBabys3(string baby_id)
        {
            // Both entries start empty, and callers get that if the family lookup returns null.
            string[] meg = new string[2];
            meg[0]="";
            meg[1] = "";
            List<Model.Entity.family> mains= family_bll.GetModelListByBabyId(baby_id);
            if (mains != null)
            {
                if (mains.Count > 0)
                {
                    // Only the first family record is used. An empty list fills both entries with
                    // the placeholder "[暂无信息]".
                    Model.Entity.family fam = mains[0];
                    meg[0] = fam.name;
                    meg[1] = fam.phone;
                }
                else {
                    meg[0] = "[暂无信息]";
                    meg[1] = "[暂无信息]";
                }

            }
            return meg;
        }
        /// <summary>
        /// 检查宝贝关联家长通过宝贝ID2
        /// </summary>
        /// <param name="isSingleton">是否单选</param>
        /// <param name="isMail">是否邮箱</param>
        /// <param name="baby_id">宝贝ID</param>
        /// <returns>返回发送人</returns>
        public string GetFamilyMailMessageByBabys2(bool isSingleton, bool isMail, string baby_id)
        {
            string familyMessage = "";
            List<Model.Entity.family> mains = family_bll.GetModelListByBabyId(baby_id);
            // Values are appended with no separator, so two parents with phones p1 and p2 give
            // "p1p2". With isSingleton the loop stops after the first record even if that record
            // had no address or phone, and "" is returned.
            for (int i = 0; i < mains.Count; i++)
            {
                Model.Entity.family fam = mains[i];
                if (isMail)
                {
                    if (fam.email != null && !fam.email.Equals(""))
                    {
                        familyMessage += fam.email;
                    }
                }
                else
                {
                    if (fam.phone != null && !fam.phone.Equals(""))
                    {
                        familyMessage += fam.phone;
                    }
                }
                if (isSingleton)
                {
                    break;
                }
            }
            return familyMessage;
        }
        /// <summary>
        /// 检查宝贝关联家长通过宝贝
        /// </summary>
        /// <param name="isSingleton">是否单选</param>
        /// <param name="isMail">是否邮箱</param>
        /// <param name="babyes">宝贝组</param>
        /// <returns>返回发送人</returns>
        public string GetFamilyMailMessageByBabys(bool isSingleton, bool isMail, string babyes)
        {
            string familyMessage = "";
            // babyes is a ';'-separated list of "key:babyId" items. Only items that split on ':'
            // into exactly two parts are used, and the second part is the baby id. Example:
            // "k1:b1;k2:b2" with one e-mail per baby gives "e1;e2;", each value followed by ';'.
            // An empty string returns "" without lookups.
            if (babyes.Length > 0)
            {
                string[] virtuals = babyes.Split(new char[] {';'});
                foreach (string virtualItem in virtuals)
                {
                    string[] allvirtuals = virtualItem.Split(new char[] {':'});
                    if (allvirtuals.Length == 2)
                    {
                        List<Model.Entity.family> mains = family_bll.GetModelListByBabyId(allvirtuals[1]);
                        for (int i = 0; i < mains.Count; i++)
                        {
                            Model.Entity.family fam = mains[i];
                            if (isMail)
                            {
                                if (fam.email != null && !fam.email.Equals(""))
                                {
                                    familyMessage = familyMessage + fam.email + ";";
                                }
                            }
                            else
                            {
                                if (fam.phone != null && !fam.phone.Equals(""))
                                {
                                    familyMessage = familyMessage + fam.phone + ";";
                                }
                            }
                            // isSingleton limits each baby to its first family record, not the
                            // whole result to one value.
                            if (isSingleton)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return familyMessage;
        }
        /// <summary>
        /// 得到排课左侧菜单宝贝列表
        /// </summary>
        /// <param name="arrange_id">编排Id</param>
        /// <returns></returns>
        public List<Model.Entity.baby> GetNoCurriculaBabyByArrange(string arrange_id)
        {
            // Selects the babies that have baby_arrange rows for arrange_id. A null id is treated
            // as an empty string, and quotes are doubled.
            string strWhere = "select * from baby where id in (select baby_id from baby_arrange where arrange_id = '" + (arrange_id ?? "").Replace("'", "''") + "')";
            return DataTableToList(dal.QuerySql(strWhere));
        }
        /// <summary>
        /// 获取排课右侧宝贝列表
        /// </summary>
        /// <param name="table_id">工时Id</param>
        /// <returns></returns>
        public List<Model.Entity.baby> GetYesCurriculaBabyByTable(string table_id)
        {
            // Joins baby, baby_arrange and hour_log on the curricula table id. A baby appears once
            // for each matching hour_log row, so the list can contain repeats.
            string strWhere = "select t1.* from baby t1,hour_log t2,baby_arrange t3 where t2.baby_arrange_id = t3.id and t1.id = t3.baby_id and t2.curricula_table_id = '" + (table_id ?? "").Replace("'", "''") + "'";
            return DataTableToList(dal.QuerySql(strWhere));
        }
    }
}
