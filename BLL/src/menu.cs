/*
 * Manages menu items and their links to posts and users, delegating to a data access object built
 * by DALFactory. Add, Update, Delete(id) and DeleteList clear named Common.DataCache keys, while
 * DeleteMenu clears every cached key after a successful batch delete. Read methods get a DataSet
 * from the data layer, by raw condition, level, parent, user or post. They pass it to
 * DataTableToList, which maps the first table's rows into menu models, including boolean flags and
 * a display label. DeleteMenu, GetMenuListByParent and GetMenuDataSetByParent build condition text
 * here and double single quotes in string ids.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TimerClass;
using System.Text;
using Common;

namespace BLL.Entity
{
    /// <summary>
    /// 业务逻辑类menu 
    /// </summary>
    public class menu
    {        

        /// <summary>
        /// This is assigned once, in the constructor, and every data call goes through it.
        /// </summary>
        private readonly IDAL.Entity.Imenu dal = null;
        public menu()
        {
            // The readonly field is still null at this point, so the factory call runs for each
            // new instance.
            if (dal == null)
                dal = DALFactory.DataAccess.CreateMenu();
        }

      


        #region  BasicMethod
        /// <summary>
        /// 获得数据库中的最大id
        /// </summary>
        public int GetMaxId()
        {
            // This returns whatever maximum the data layer computes; nothing is cached.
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
        public bool Add(Model.Entity.menu model)
        {
            // The keys are cleared before the insert, and the data layer's success flag is
            // returned.
            Common.DataCache.RemoveKeysCache("menuListBean|menuDataSet");
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.menu model)
        {

            if (dal.Update(model))
            {
                // Only a successful update clears the DataSet key and this record's menuModel-
                // key.
                Common.DataCache.RemoveKeysCache("menuDataSet|menuModel-" + model.id);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            if (dal.Delete(id))
            {
                // A successful delete clears the list, DataSet and per-record keys for the id.
                Common.DataCache.RemoveKeysCache("menuListBean|menuDataSet|menuModel-" + id);
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            // A successful batch delete clears the list and DataSet keys; per-record keys are not
            // named here.
            if (dal.DeleteList(idlist))
            {
                Common.DataCache.RemoveKeysCache("menuListBean|menuDataSet");
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 删除菜单项目
        /// </summary>
        /// <param name="postlist">菜单ID集合</param>
        public bool DeleteMenu(List<string> postlist)
        {
            //菜单ID条件
            StringBuilder strpwherestr = new StringBuilder();
            //删除菜单
            StringBuilder strwherestr = new StringBuilder();
            //删除角色权限菜单
            StringBuilder pwherestr = new StringBuilder();
            // Two DELETE statements share one IN list, built in strpwherestr. The post_menu
            // statement comes first in the final string, and the menu statement is appended after
            // it.
            pwherestr.Append("delete from post_menu where menu_id in(");
            strwherestr.Append("delete from menu where id in(");

            foreach (string str in postlist)
            {
                // Each id is quoted, has embedded quotes doubled and is followed by a comma; a
                // null entry becomes ''. A null postlist throws in the foreach.
                strpwherestr.Append("'").Append((str ?? "").Replace("'", "''")).Append("',");
            }
            // The closing '0' item follows the last trailing comma and keeps the list non-empty.
            // For example, ids a and b give delete from post_menu where menu_id
            // in('a','b','0');delete from menu where id in('a','b','0'); and an empty list gives
            // in('0').
            pwherestr.Append(strpwherestr).Append("'0')");
            pwherestr.Append(";");
            strwherestr.Append(strpwherestr).Append("'0')");
            strwherestr.Append(";");
            // Both statements travel as one string in a single dal.DeleteMenu call.
            pwherestr.Append(strwherestr);

            if (dal.DeleteMenu(pwherestr.ToString()))
            {
                // Once the batch succeeds, every cache key is removed, not only the menu keys.
                Common.DataCache.RemoveAllKeys();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.menu GetModel(string id)
        {
            Model.Entity.menu _menu = null ;
            try
            {
                // dal.GetModel(id) runs before GetModelCache because it is an argument. An
                // exception in either call yields a new, empty menu instead of propagating.
                _menu = Common.DataCache.GetModelCache("menuModel-" + id, id, dal.GetModel(id)) as Model.Entity.menu;
            }
            catch (Exception)
            {
                _menu = new Model.Entity.menu();
            }
            return _menu;
        }


        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public Model.Entity.menu GetModelByCache(string id)
        {

            string CacheKey = "menuModel-" + id;
            // A cache hit returns the stored object without querying the data layer.
            object objModel = Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                try
                {
                    objModel = dal.GetModel(id);
                    if (objModel != null)
                    {
                        int ModelCache = Common.PubConstant.ModelCache;
                        // The expiry argument is the server time plus
                        // Common.PubConstant.ModelCache minutes. Only non-null results are stored.
                        Common.DataCache.SetCache(CacheKey, objModel, SystemTimer.GetServerDateTimer().AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch { }
            }
            // A missing record or a swallowed exception leads to a null return.
            return (Model.Entity.menu)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetList(string strWhere)
        {
            DataSet _ds = null;
            try
            {
                _ds = dal.GetList(strWhere);
            }
            catch (Exception)
            {
                // Query errors become a DataSet with no tables, which DataTableToList maps to an
                // empty list.
                _ds = new DataSet { };
            }
            return _ds;
        }

        /// <summary>
        /// 获得指定菜单
        /// </summary>
        /// <param name="pid">职务ID</param>
        /// <param name="fid">父类ID</param>
        public List<Model.Entity.menu> GetMenuByFIDAndPostID(string pid,string fid)
        {
            // This calls the data layer directly, so exceptions are not converted to an empty
            // DataSet as they are in GetList.
            DataSet ds = dal.GetMenuByFIDAndPostID(pid,fid);
            return DataTableToList(ds);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Entity.menu> GetModelList(string strWhere)
        {
            DataSet ds = GetList(strWhere);
            return DataTableToList(ds);
        }
        public List<Model.Entity.menu> DataTableToList(DataSet ds)
        {
            List<Model.Entity.menu> modelList = new List<Model.Entity.menu>();
            // Only the first table is mapped; no tables or no rows give an empty list.
            if (ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.Entity.menu _menu;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        _menu = new Model.Entity.menu();
                        if (dt.Rows[n]["id"] != null && dt.Rows[n]["id"].ToString() != "")
                        {
                            _menu.id=dt.Rows[n]["id"].ToString();
                        }
                        if (dt.Rows[n]["f_id"] != null && dt.Rows[n]["f_id"].ToString() != "")
                        {
                            _menu.f_id = dt.Rows[n]["f_id"].ToString();
                        }
                        if (dt.Rows[n]["code"] != null && dt.Rows[n]["code"].ToString() != "")
                        {
                            _menu.code=dt.Rows[n]["code"].ToString();
                        }
                        if (dt.Rows[n]["title"] != null && dt.Rows[n]["title"].ToString() != "")
                        {
                            _menu.title=dt.Rows[n]["title"].ToString();
                        }
                        if (dt.Rows[n]["taxis"] != null && dt.Rows[n]["taxis"].ToString() != "")
                        {
                            // taxis and level use int.Parse, so non-numeric text throws and stops
                            // the whole list from being built.
                            _menu.taxis = int.Parse(dt.Rows[n]["taxis"].ToString());
                        }
                        if (dt.Rows[n]["level"] != null && dt.Rows[n]["level"].ToString() != "")
                        {
                            _menu.level = int.Parse(dt.Rows[n]["level"].ToString());
                        }
                        if (dt.Rows[n]["link"] != null && dt.Rows[n]["link"].ToString() != "")
                        {
                            _menu.link = dt.Rows[n]["link"].ToString();
                        }
                        if (dt.Rows[n]["remark"] != null && dt.Rows[n]["remark"].ToString() != "")
                        {
                            _menu.remark = dt.Rows[n]["remark"].ToString();
                        }
                        if (dt.Rows[n]["is_system"] != null && dt.Rows[n]["is_system"].ToString() != "")
                        {
                            // "1", or "true" in any letter case, gives true. Any other non-empty
                            // text, such as "0" or "False", gives false, and an empty or DBNull
                            // value leaves the default.
                            if ((dt.Rows[n]["is_system"].ToString() == "1") || (dt.Rows[n]["is_system"].ToString().ToLower() == "true"))
                            {
                                _menu.is_system = true;
                            }
                            else
                            {
                                _menu.is_system = false;
                            }
                        }
                        if (dt.Rows[n]["is_hidden"] != null && dt.Rows[n]["is_hidden"].ToString() != "")
                        {
                            if ((dt.Rows[n]["is_hidden"].ToString() == "1") || (dt.Rows[n]["is_hidden"].ToString().ToLower() == "true"))
                            {
                                // is_hidden also fills the IsShowMenu label: the true branch
                                // stores 显示 and the false branch stores 不显示, and neither is set
                                // when the column is empty.
                                _menu.is_hidden = true;
                                _menu.IsShowMenu = "显示";
                            }
                            else
                            {
                                _menu.is_hidden = false;
                                _menu.IsShowMenu = "不显示";
                            }
                        }
                        if (dt.Rows[n]["is_supe_management"] != null && dt.Rows[n]["is_supe_management"].ToString() != "")
                        {
                            // This uses the same 1/true rule as is_system, stored into
                            // Is_supe_management.
                            if ((dt.Rows[n]["is_supe_management"].ToString() == "1") || (dt.Rows[n]["is_supe_management"].ToString().ToLower() == "true"))
                            {
                                _menu.Is_supe_management = true;
                            }
                            else
                            {
                                _menu.Is_supe_management = false;
                            }
                        }
                        if (dt.Rows[n]["icoName"] != null && dt.Rows[n]["icoName"].ToString() != "")
                        {
                            _menu.icoName = dt.Rows[n]["icoName"].ToString();
                        }

                        modelList.Add(_menu);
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
            // An empty condition goes to GetList, and the data layer decides the selection.
            return GetList("");
        }
        #endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 根据菜单级别获得菜单列表 
        /// </summary>
        public List<Model.Entity.menu> GetMenuListByLevel(int level)
        {
            // The int is concatenated into the condition, followed by an order by clause; for
            // example, level 2 gives level=2 order by taxis asc. dal.GetList is called directly,
            // which bypasses GetList's exception handling.
            DataSet ds = dal.GetList("level=" + level + " order by taxis asc");
            return DataTableToList(ds);
        }

        /// <summary>
        /// 根据父类菜单ID得到该菜单的子菜单列表，按排序列排序
        /// </summary>
        /// <param name="f_id">父类菜单ID</param>
        public List<Model.Entity.menu> GetMenuListByParent(string f_id)
        {
            // A null f_id becomes an empty literal, giving f_id='', and quotes are doubled, so a'b
            // gives f_id='a''b'.
            string strWhere = "f_id='" + (f_id ?? "").Replace("'", "''") + "'";
            // The ordering is appended to the condition text, so the children come back sorted by
            // taxis ascending.
            strWhere += " order by taxis asc";
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 按排序列顺序获得所有菜单
        /// </summary>
        public List<Model.Entity.menu> GetMenuList()
        {
            // The full menu list comes from a dedicated data layer method, which applies its own
            // ordering.
            DataSet ds = dal.GetMeunList();
            return DataTableToList(ds);
        }

        /// <summary>
        /// 根据父类ID获得对应的菜单列
        /// </summary>
        public DataSet GetMenuDataSetByParent(string f_id)
        {
            // This uses the same quoted condition as GetMenuListByParent, without the order by,
            // and returns the raw DataSet.
            return dal.GetList("f_id='" + (f_id ?? "").Replace("'", "''") + "'");
        }

       

        #endregion  ExtensionMethod
        #region  菜单管理

        /// <summary>
        /// 根据用户ID和菜单级别得到相应数据列
        /// </summary>
        public List<Model.Entity.menu> GetManuListByUserLevel(string user_id, int level)
        {
            // user_id and level go straight to the data layer, and the result is mapped with
            // DataTableToList.
            DataSet ds = dal.GetManuListByUserLevel(user_id, level);
            return DataTableToList(ds);
        }

        /// <summary>
        /// get user menu count 
        /// </summary>
        /// <param name="uid">usersId</param>
        public int  GetUserMuenuCount(string uid)
        {
            return dal.GetUserMuenuCount(uid);
        }


        /// <summary>
        /// 根据用户ID对应菜单标识获得菜单项
        /// </summary>
        public bool GetManuListByUserCode(string user_id, string code)
        {
            DataSet ds = dal.GetManuListByUserCode(user_id, code);
            // This returns true when the first result table has any row; a DataSet with no tables
            // throws here.
            return (ds.Tables[0].Rows.Count > 0);
        }


        /// <summary>
        /// 通过职务获得菜单
        /// </summary>
        public List<Model.Entity.menu> GetManuListByUser(string user_id)
        {
            DataSet ds = dal.GetManuListByUser(user_id);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 根据用户ID和父类获得相当应级菜单
        /// </summary>
        public List<Model.Entity.menu> GetManuListByUIDAndFID(string user_id, string f_id)
        {
            DataSet ds = dal.GetManuListByUIDAndFID(user_id, f_id);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 根据用户ID和父类获得相当应级菜单
        /// </summary>
        public int GetManuListCount(string user_id, string f_id)
        {
            // The count is computed by the data layer for the user and parent menu pair.
            return dal.GetManuListCount(user_id, f_id);
        }
        /// <summary>
        /// 通过职务获得菜单
        /// </summary>
        public List<Model.Entity.menu> GetManuListByUID(string user_id)
        {
            DataSet ds = dal.GetManuListByUID(user_id);
            return DataTableToList(ds);
        }

	/// <summary>
        /// 根据用户ID获得关联的菜单
        /// </summary>
        /// <param name="uid">用户ID</param>
        /// <returns>用户对应的菜单</returns>
        public List<Model.Entity.menu> GetAllMenuByUserID(string uid)
        {           
            DataSet ds = dal.GetAllMenuByUserID(uid);
            return DataTableToList(ds);
        }

        /// <summary>
        /// 判断用户菜单是否存在
        /// </summary>
        /// <param name="uid">用户ID</param>
        /// <param name="mid">菜单ID</param>
        public bool Exists(string uid,string mid)
        {
            // This overload takes a user id and a menu id; the single-argument Exists checks only
            // a menu id.
            return dal.Exists(uid, mid);
        }

        /// <summary>
        /// 新增用户菜单
        /// </summary>
        public bool InserUserMenu(Model.Entity.user_role umenu)
        {
            // This takes a user_role model and returns the data layer's result; no cache keys are
            // cleared.
            return dal.InserUserMenu(umenu);
        }

        /// <summary>
        /// 删除用户菜单
        /// </summary>
        /// <param name="uid">用户ID</param>
        /// <param name="mid">菜单ID</param>
        public bool Delete(string uid,string mid)
        {
            // This overload deletes a user–menu link; unlike Delete(id), it leaves the cache
            // untouched.
            return dal.Delete(uid, mid);
        }

        #endregion 

    }
}
