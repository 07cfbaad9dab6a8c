using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层活动参与教师表
    /// </summary>
    public interface Iactivity_participant_teacher
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        string Add(Model.Entity.activity_participant_teacher model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.activity_participant_teacher model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 根据活动安排删除参与教师
        /// </summary>
        bool DeleteByArrgange(string arrgange_id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.activity_participant_teacher GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 根据老师获取活动次数（自开始日期至今参与的活动数）
        /// </summary>
        int GeTeacherManagerActiveNum(string teacherId, DateTime begin);

        /// <summary>
        /// 根据老师获取活动课时（自开始日期至今参与的活动课时）
        /// </summary>
        int GeTeacherActiveNum(string teacherId, DateTime begin);
    }
}
