/*
 * Business-layer wrapper for users. Login, lock and role checks, writes and queries go to an Iuser
 * data-access object from the DAL factory. Posts are resolved through an Ipost object, and license
 * status through an effective business object. Inserts and model updates clear specific DataCache
 * keys, while deletes clear the whole cache. DataTableToList turns user rows into entities and
 * derives Lockname and Is_system from raw column values. DeleteUser builds one batch of six DELETE
 * statements from a list of users, and the role methods read the post_id column of a user's post
 * rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Common;
using Model;

namespace BLL.Entity
{
    /// <summary>
    /// 用户管理
    /// </summary>
    public class user
    {
        /// <summary>
        /// The data-access objects are created once per instance. post_dal is used only to turn
        /// post ids into post entities and names.
        /// </summary>
        private readonly IDAL.Entity.Iuser dal = DALFactory.DataAccess.CreateUser();
        private readonly IDAL.Entity.Ipost post_dal = DALFactory.DataAccess.CreatePost();
        private readonly effective effective_bll;
        public user()
        {
            // effective_bll is readonly, so it can only be set here. Each user instance gets its
            // own effective object, and only CheckUserEffective uses it.
            if (effective_bll == null)
            {
                effective_bll = new effective();
            }
        }
        #region  基本方法

        /// <summary>
        /// 获取员工流水
        /// </summary>
        /// <returns></returns>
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

        #region 用户判断
        /// <summary>
        /// 判断是否存在该用户角色
        /// </summary>
        public bool Exists(string uid,string pid)
        {
            return dal.Exists(uid, pid);
        }
        /// <summary>
        /// 用户登录
        /// </summary>
        public Model.Entity.user CheckUserLoginReturnModel(string loginName, string loginPassword,string OrganCodeID)
        {
            return dal.CheckUserLoginReturnModel(loginName, loginPassword, OrganCodeID);
        }
        /// <summary>
        /// 1.判断是否是超级管理员
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool CheckUserSuperAdmin(string userid)
        {
            return dal.CheckUserSuperAdmin(userid);
        }
        /// <summary>
        /// 2.验证用户名或邮箱是否已经存在
        /// </summary>
        /// <param name="model"></param>
        /// <param name="selectType"></param>
        /// <returns></returns>
        public bool ExistsUserNameOrEmail(string model, int selectType)
        {
            return dal.ExistsUserNameOrEmail(model, selectType);
        }
        #endregion

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.user model)
        {
            // The list keys are cleared before the insert, whether or not dal.Add succeeds.
            DataCache.RemoveKeysCache("userListBean|userDataSet");
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.user model)
        {
            if (dal.Update(model))
            {

                // Only after a successful update are the DataSet and this user's model key
                // dropped. userListBean stays.
                DataCache.RemoveKeysCache("userDataSet|userModel-" + model.id);
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新顾问状态
        /// </summary>
        public bool Update(string userid,bool isGuide)
        {
            // This overload writes only the guide flag, and unlike Update(model) it clears no
            // cache keys.
            if (dal.Update(userid,isGuide))
            {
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
                // A successful delete clears every cache key, not only user entries, and
                // DeleteList and DeleteUser do the same.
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
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 批量删除用户(物理删除)
        /// </summary>
        /// <param name="Userlist">用户队列</param>
        /// <returns></returns>
        public bool DeleteUser(List<Model.Entity.user> Userlist)
        {
            StringBuilder idlist = new StringBuilder();
            StringBuilder assignment = new StringBuilder();
            // Six statements are built in this order: user_assignment, user_post, user_menu,
            // login_log, article_log and finally user. Rows that refer to a user are removed
            // before the user row itself.
            assignment.Append("delete from user_assignment where user_id in(");
            StringBuilder role = new StringBuilder();
            role.Append("delete from user_post where user_id in(");
            StringBuilder menu = new StringBuilder();
            menu.Append("delete from user_menu  where user_id in(");
            StringBuilder log = new StringBuilder();
            log.Append("delete from login_log  where user_id in(");
            StringBuilder log1 = new StringBuilder();
            log1.Append("delete from article_log  where user_id in(");
            StringBuilder user = new StringBuilder();
            user.Append("delete from user  where id in(");
            foreach (Model.Entity.user item in Userlist)
            {
                // Each id is escaped, quoted and followed by a comma. For users a and b, idlist
                // becomes 'a','b', with a trailing comma.
                idlist.Append("'").Append(EscapeSqlValue(item.id)).Append("',");
            }
            // The literal '0' closes the list after the last comma, giving user_id
            // in('a','b','0'). With an empty Userlist, every statement becomes in('0').
            assignment.Append(idlist).Append("'0')").Append(";");
            role.Append(idlist).Append("'0')").Append(";");
            menu.Append(idlist).Append("'0')").Append(";");
            log.Append(idlist).Append("'0')").Append(";");
            log1.Append(idlist).Append("'0')").Append(";");
            user.Append(idlist).Append("'0')").Append(";");
            
            // All six statements are sent as one string. The cache is cleared only when the data
            // layer reports success.
            if (dal.DeleteUser(assignment.ToString() + role.ToString() + menu.ToString() + log.ToString()+log1.ToString()+user.ToString()))
            {
                DataCache.RemoveAllKeys();
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.user GetModel(string id)
        {
            Model.Entity.user model = null;
            try
            {
                // The data layer is queried as an argument before the cache helper runs. Any
                // exception gives a new, empty user instead of null.
                model = DataCache.GetModelCache("userModel-" + id, id, dal.GetModel(id)) as Model.Entity.user;
            }
            catch (Exception)
            {
                model = new Model.Entity.user();
            }
            return model;
        }

        /// <summary>
        /// 获得 Is_Lock Is_Consultant 根据User_ID
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public bool GetUserGuide(string uid)
        {
            return dal.GetUserGuide(uid);
        }

        /// <summary>
        /// 得到一个对象实体,缓存。
        /// </summary>
        public Model.Entity.user GetModelByCache(string id)
        {

            // On a miss, the user is read and cached until server time plus PubConstant.ModelCache
            // minutes with no sliding expiry. A null result is not stored, and a swallowed
            // exception returns null.
            string CacheKey = "userModel-" + id;
            object objModel = Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        DataCache.SetCache(CacheKey, objModel, TimerClass.SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            return (Model.Entity.user)objModel;
        }
     
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DataSet ds = null;
            try
            {
                // A failing query gives an empty DataSet, so GetModelList and the counts built on
                // it see no users instead of an exception.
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
        public DataSet GetListAll(string strWhere)
        {
            // Unlike GetList, this does not catch data-layer errors, so they reach the caller.
            DataSet ds = dal.GetListAll(strWhere);
            return ds;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.user> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 获取学管的列表
        /// </summary>
        /// <param name="strWhere">查询条件，可以为空</param>
        /// <returns></returns>
        public List<Model.Entity.user> GetModelLinkeUserList(string strWhere)
        {
            // The filter selects users that hold a user_post row for any post whose Types is '2'.
            strWhere = " id in (select user_id from user_post where post_id in (Select id  from post Where Types ='2')) ";
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 将数据集转实体对象
        /// </summary>
        public List<Model.Entity.user> DataTableToList(DataSet ds)
        {
            List<Model.Entity.user> modelList = new List<Model.Entity.user>();
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.user model = null;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Model.Entity.user();
                        // DBNull converts to "", so null columns are skipped and keep their
                        // defaults. A missing column makes the indexer throw.
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                            model.id = dt.Rows[n]["id"].ToString();
                        if (dt.Rows[n]["name"] != null && dt.Rows[n]["name"].ToString() != "")
                            model.name = dt.Rows[n]["name"].ToString();
                        if (dt.Rows[n]["email"] != null && dt.Rows[n]["email"].ToString() != "")
                            model.email = dt.Rows[n]["email"].ToString();
                        if (dt.Rows[n]["phone"] != null && dt.Rows[n]["phone"].ToString() != "")
                            model.phone = dt.Rows[n]["phone"].ToString();

                        if (dt.Rows[n]["login_name"] != null && dt.Rows[n]["login_name"].ToString() != "")
                            model.login_name = dt.Rows[n]["login_name"].ToString();
                        if (dt.Rows[n]["login_password"] != null && dt.Rows[n]["login_password"].ToString() != "")
                            model.login_password = dt.Rows[n]["login_password"].ToString();

                        if (dt.Rows[n]["is_lock"] != null && dt.Rows[n]["is_lock"].ToString() != "")
                        {
                            // int.Parse throws a FormatException for non-integer text. A value of
                            // 0 gives Lockname 否 (no), and any other number, such as 1 or -1,
                            // gives 是 (yes).
                            int isLock = int.Parse(dt.Rows[n]["is_lock"].ToString());
                            model.is_lock = isLock;
                            if (isLock == 0)
                            {
                                 model.Lockname = "否";
                            }else
                            {
                                 model.Lockname = "是";
                            }
                        }
                          

                        if (dt.Rows[n]["createdate"] != null && dt.Rows[n]["createdate"].ToString() != "")
                        {
                            // DateTime.Parse reads with the current culture, and its
                            // FormatException is not caught here.
                            model.createdate = DateTime.Parse(dt.Rows[n]["createdate"].ToString());
                        }
                        if (dt.Rows[n]["organ_id"] != null && dt.Rows[n]["organ_id"].ToString() != "")
                            model.organ_id = dt.Rows[n]["organ_id"].ToString();
                        if (dt.Rows[n]["headName"] != null && dt.Rows[n]["headName"].ToString() != "")
                            model.HeadName = dt.Rows[n]["headName"].ToString();

                        if (dt.Rows[n]["is_system"] != null && dt.Rows[n]["is_system"].ToString() != "")
                        {
                            // Only "0" or "false" in any letter case map to false. Any other
                            // non-empty text, such as "1" or "True", maps to true, and an empty or
                            // DBNull value leaves Is_system at its default.
                            if ("0".Equals(dt.Rows[n]["is_system"].ToString()) ||
                                "false".Equals(dt.Rows[n]["is_system"].ToString().ToLower()))
                            {
                                model.Is_system = false;
                            }
                            else
                                model.Is_system = true;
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
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllUserList()
        {
            return GetListAll("");
        }

        /// <summary>
        /// 获得顾问列表
        /// </summary>
        public DataSet GetCourseAdvisory()
        {
            return dal.GetCourseAdvisory();
        }

        /// <summary>
        /// 检查当前用户是否存在；用于登录判断。
        /// </summary>
        /// <param name="loginName">登录姓名</param>
        /// <param name="loginPassword">登录密码</param>
        /// <returns></returns>
        public bool CheckUserLogin(string loginName, string loginPassword, string OrganCodeID)
        {
            return dal.CheckUserLogin(loginName, loginPassword,OrganCodeID);
        }

        public bool CheckUserLock(string loginName, bool isLock, string OrganCodeID)
        {
            return dal.CheckUserLock(loginName,isLock,OrganCodeID);
        }

        /// <summary>
        /// 验证用户许可证：
        /// 1.许可证正常 2.用户还有可用时间（15天）3.许可证过期或不存在 4.用户为空
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public string CheckUserEffective(Model.Entity.user user)
        {
            // Status "3" is the starting value. It stays when there is no license record, or when
            // an active one (is_effective "1") doesn't cover today. A null user gives "4", and any
            // is_effective value other than "1" gives "1".
            string EffectiveStatus = "3";
            if (user != null)
            {
                Model.Entity.effective model = effective_bll.GetEffectiveByOrgan(user.organ_id);
                if (model != null)
                {
                    if ("1".Equals(model.is_effective))
                    {
                        DateTime serveDate;
                        DateTime beginDate;
                        DateTime endDate;
                        TimeSpan ts;
                        DateTime serveDateTimer = TimerClass.SystemTimer.GetServerDateTimer();
                        // Formatting with 00:00:00 and parsing back drops the time of day, so the
                        // server, start and end dates compare as whole days.
                        serveDate = DateTime.Parse(serveDateTimer.ToString("yyyy-MM-dd 00:00:00")); //系统当前时间
                        DateTime day = model.begindate;
                        beginDate = DateTime.Parse(day.ToString("yyyy-MM-dd 00:00:00"));//许可证起始时间
                        endDate = DateTime.Parse(model.enddate.ToString("yyyy-MM-dd 00:00:00")); //许可证结束时间

                        // Both bounds are inclusive. A license ending today gives ts.Days 0 and
                        // status "2", one ending in 15 days still gives "2", and one ending in 16
                        // days gives "1".
                        if (endDate >= serveDate && serveDate >= beginDate)
                        {
                            ts = endDate-serveDate;
                            if (ts.Days <= 15) //用户还有可用时间（15天）
                            {
                                EffectiveStatus = "2";
                            }
                            else //许可证正常
                            {
                                EffectiveStatus = "1";
                            }
                        }
                    }
                    else 
                    {
                        EffectiveStatus = "1";  
                    }
                }
            }
            else
            {
                EffectiveStatus = "4";
            }
            return EffectiveStatus;
        }

        /// <summary>
        /// 检验当前登录的用户是不是系统用户，系统用户需要弹出加载授权页面
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool CheckUserIsSystem(string userid)
        {
            // The user id is escaped and combined with is_system = 1. The result is true when at
            // least one row comes back.
            DataSet ds = dal.GetListAll(" is_system = 1 and id='" + EscapeSqlValue(userid) + "' ");
            if (ds.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }


        /// <summary>
        /// 通过LoginName, 获取用户对象。
        /// </summary>
        /// <param name="loginID"></param>
        /// <returns></returns>
        public Model.Entity.user GetUserByLoginID(string loginID, string OrganCodeID)
        {
            return dal.GetUserByLoginID(loginID);
        }

        #region 角色方法

        /// <summary>
        /// 为用户加入角色时，通过选择的角色名称，获取角色ID。
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public List<string> GetUserPostByUser(string userId)
        {
            List<string> userPostList = new List<string>();
            // Post ids follow the order of the data layer's rows, and a DBNull post_id is added as
            // an empty string.
            DataSet ds = dal.GetUserPostByUser(userId);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                userPostList.Add(dr["post_id"].ToString());
            }
            return userPostList;
        }
        /// <summary>
        /// 为用户加入角色时，通过选择的角色名称，获取角色ID。
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public DataSet GetUserPostDataSetByUser(string userId)
        {
            return dal.GetUserPostByUser(userId);
        }
        /// <summary>
        /// 为用户加入角色时，通过选择的角色名称，获取一个角色ID。
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public string GetUserPostIdByUser(string userId)
        {
            string userpostid = "";
            // The loop visits every row, but only the first row's post_id is kept. With no rows,
            // the result is the empty string.
            DataSet ds = dal.GetUserPostByUser(userId);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                if (i == 0)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    userpostid = dr["post_id"].ToString();
                }
            }
            return userpostid;
        }
        public bool GetUserPostIdByUserID(string userId)
        {
            // Returns true when the data layer gives back any row for this user.
            DataSet ds = dal.GetUserPostByUserID(userId);
            if (ds.Tables[0].Rows.Count>0)
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获得用户所属角色的名称（将名称以逗号分隔,返回“角色1,角色2,角色3”样式的字符串。）
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public string GetUserPostNamesByUser(string userId)
        {
            StringBuilder sbret = new StringBuilder();
            // A comma follows each found post name unless its row is the last, so posts A and B
            // give "A,B". Post ids with no matching post add no name.
            DataSet ds = dal.GetUserPostByUser(userId);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                if (dr["post_id"] != null && dr["post_id"].ToString().Length > 0)
                {
                    Model.Entity.post model = post_dal.GetModel(dr["post_id"].ToString());
                    if (model != null)
                    {
                        sbret.Append(model.name);
                        if (i + 1 != ds.Tables[0].Rows.Count)
                        {
                            sbret.Append(",");
                        }
                    }
                }
            }
            return sbret.ToString();
        }
        /// <summary>
        /// 获得用户所属角色的列表
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public List<Model.Entity.post> GetUserPostByUserID(string userId)
        {
            List<Model.Entity.post> postlist = new List<Model.Entity.post>();
            StringBuilder sbret = new StringBuilder();
            // Each non-empty post_id is resolved to a post entity, and ids with no matching post
            // are left out of the list.
            DataSet ds = dal.GetUserPostByUser(userId);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                if (dr["post_id"] != null && dr["post_id"].ToString().Length > 0)
                {
                    Model.Entity.post model = post_dal.GetModel(dr["post_id"].ToString());
                    if (model != null)
                    {
                        sbret.Append(model.name);
                        postlist.Add(model);
                    }
                }
            }
            return postlist;
        }

        /// <summary>
        /// 为用户加入角色(先删除用户的所有角色，再加入)
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="posts"></param>
        public bool AddUserPost(string userId, List<string> posts)
        {
            // All existing posts of the user are removed before the new ones are added, one call
            // each in list order. The method returns true whatever the data-layer calls report,
            // and an empty list leaves the user with no posts.
            dal.DeleteUserPostByUser(userId);
            foreach (string item in posts)
            {
                    dal.AddUserPost(userId, item);
            }
            return true;
        }
        /// <summary>
        /// 为用户加入一个角色
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="posts"></param>
        public bool AddUserPost(string userId, string posts)
        {
            // Adds one post without removing the user's existing posts, and returns true
            // regardless of the data-layer result.
            dal.AddUserPost(userId, posts);
            return true;
        }
        /// <summary>
        /// 删除用户的角色
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool DeleteUserRoleByUser(string userId)
        {
            return dal.DeleteUserPostByUser(userId);
        }

        #endregion

        /// <summary>
        /// 获得人员的列表
        /// </summary>
        /// <param name="organId">机构</param>
        /// <returns></returns>
        public List<Model.Entity.user> GetUsersByOrgan(string organId)
        {            
            // The organ id is escaped and quoted, so o'1 becomes organ_id = 'o''1'.
            return GetModelList(" organ_id = '" + EscapeSqlValue(organId) + "'");
        }

        /// <summary>
        /// 获得用户的数量
        /// </summary>
        /// <param name="organId">机构</param>
        /// <returns></returns>
        public int GetUserNumberByOrgan(string organId)
        {
            int UserNumber = 0;
            // The full entity list is loaded and counted, using the same filter as
            // GetUsersByOrgan. No rows, or a failed query that GetList turns into an empty
            // DataSet, give 0.
            List<Model.Entity.user> users=GetModelList(" organ_id = '" + EscapeSqlValue(organId) + "'");
            if (users != null && users.Count>0)
            {
                UserNumber = users.Count;
            }
            return UserNumber;
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes "" and each single quote is doubled, which is the SQL form for a quote
            // inside a string literal. Callers add the enclosing quotes.
            return (value ?? "").Replace("'", "''");
        }
        #endregion  
    }
}
