using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层客户预约试听表
    /// </summary>
    public interface Icustom_audition
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.custom_audition model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.custom_audition model);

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
        Model.Entity.custom_audition GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 获得未来一周试听课数据
        /// </summary>
        DataSet GetLastWeekList(string strWhere);

        /// <summary>
        /// 根据课程获得试听课的数量
        /// </summary>
        /// <param name="curricula_id"></param>
        /// <returns></returns>
        int GetAuditionNumber(string curricula_id);

        /// <summary>
        /// 根据客户删除试听课
        /// </summary>
        bool DeleteByCustom(string id);
    }
}
