using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层菜单表
    /// </summary>
    public interface Imenu
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.menu model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.menu model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteMenu(string sqls);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.menu GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        DataSet GetMeunList();

        DataSet GetMenuByFIDAndPostID(string pid, string fid);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetManuListByUIDAndFID(string user_id,string f_id);

        /// <summary>
        /// 统计列表数量
        /// </summary>
        int GetManuListCount(string user_id, string f_id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetManuListByUID(string user_id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetAllMenuByUserID(string uid);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetManuListByUserLevel(string user_id,int level);

        int GetUserMuenuCount(string uid);

        bool Exists(string uid, string mid);

        /// <summary>
        /// 往用户菜单表插入数据
        /// </summary>
        bool InserUserMenu(Model.Entity.user_role umenu);

        bool Delete(string uid, string mid);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetManuListByUserCode(string user_id,string code);

        DataSet GetManuListByUser(string user_id);
    }
}
