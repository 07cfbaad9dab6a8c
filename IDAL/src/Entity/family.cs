using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层家庭表
    /// </summary>
    public interface Ifamily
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
        /// 是否已经存在该邮箱或手机
        /// </summary>
        /// <param name="isMail">是邮箱还是手机</param>
        bool ExistsInfo(bool isMail, string value);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.family model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.family model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 根据宝宝删除所有家长
        /// </summary>
        bool DeleteFamilyByBaby(string babyId);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.family GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
