using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层自动发送生日提醒
    /// </summary>
    public interface Iautomatic_age_remind
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string ageup,string agedown);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.automatic_age_remind model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.automatic_age_remind model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
