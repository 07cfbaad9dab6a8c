using System;
using System.Collections.Generic;
using System.Data;
using Model.Entity;
using Model.Bean;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层职务表
    /// </summary>
    public interface Ipost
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
        /// 得到关联的菜单列表
        /// </summary>
        List<Post_menu> GetPostMenuList();

        List<Post_menu> DataTableToList(DataSet ds);

        /// <summary>
        /// 根据岗位获取关联的菜单
        /// </summary>
        DataSet GetRoleMenuByMenu(string roleId);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.post model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.post model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        bool DeletePost(string sqls);

        /// </summary>
        Model.Entity.post GetModelByFID(string fid);

        /// <summary>
        /// 根据ID得到一个对象实体
        /// </summary>
        Model.Entity.post GetModel(string id);

        /// <summary>
        /// 根据结果集得到一个对象实体
        /// </summary>
        Model.Entity.post GetModelByDataSet(DataSet ds);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        DataSet GetListAllByOrganid(string strWhere);

        /// <summary>
        /// 获取所有列表
        /// </summary>
        DataSet GetBeanList(string strAdd);

        bool DeletePostMenuByPost(string postId);

        bool AddPostMenu(string postId, string menuId);
    }
}
