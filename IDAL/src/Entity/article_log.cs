using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层文章日志表
    /// </summary>
    public interface Iarticle_log
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.article_log model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.article_log model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.article_log GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 判断当前用户是否读过该文章
        /// </summary>
        bool CheckExistsByArticleUser(string articleId,string userId);
    }
}
