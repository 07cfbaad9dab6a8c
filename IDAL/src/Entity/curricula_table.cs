using System;
using System.Collections.Generic;
using System.Data;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层课表表
    /// </summary>
    public interface Icurricula_table
    {
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        bool ExistsCurricula(string arrangetime, string room_id, System.DateTime dt);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        void Add(Model.Entity.curricula_table model);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Model.Entity.curricula_table model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 根据条件删除数据
        /// </summary>
        /// <returns></returns>
        bool DeleteBySql(string sql);

        /// <summary>
        /// 获取教师报表统计
        /// </summary>
        List<Model.Entity.TeacherStatistics> GetListClass(DateTime beginTime, DateTime endTime);

        List<Model.Entity.TeacherStatistics> GetListClass(DateTime beginTime, DateTime endTime, string t);

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        List<Model.Entity.TeacherStatistics> GetListManagerClassDatase(string strSql, DateTime beginTime);

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        List<Model.Entity.TeacherStatistics> GetListClassDatase(string strSql, DateTime beginTime);

        /// <summary>
        /// 1.0.3.3
        /// 获取转正时候主讲配课评课的课时
        /// </summary>
        /// <returns></returns>
        int GetClassNum(string sqlWhere,int selectType, string teacherID);

        /// <summary>
        /// 1.0.3.4优化
        /// 获取转正时候主讲配课评课的课时
        /// </summary>
        /// <returns></returns>
        int GetTeacherClassNum(string sqlWhere, int selectType, string teacherID);

        /// <summary>
        /// 1.0.3.3
        /// 获取全部课时
        /// </summary>
        /// <returns></returns>
        int GetAllCourseHours(string teacherID);

        /// <summary>
        /// 1.0.3.22
        /// 获取教师评课次数
        /// </summary>
        /// <param name="teacherID"></param>
        /// <returns></returns>
        int GetClassPingke(string teacherID);

        /// <summary>
        /// 获取我上过的课程
        /// </summary>
        DataSet GetMySchoolRecords(string uid);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.curricula_table GetModel(string id);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// 通过sql获取数据列表
        /// </summary>
        DataSet GetSqlList(string sql);

        /// <summary>
        /// 获取指定日期的排课（按排课分组）
        /// </summary>
        DataSet GetAuditions(string date);

        /// <summary>
        /// 根据排课删除数据
        /// </summary>
        bool DeleteByArrange(string arrangeId);

        /// <summary>
        /// 获取时间段内的课程表
        /// </summary>
        DataSet GetListByDate(DateTime beginDate, DateTime endDate);

        /// <summary>
        /// 批量查询数据
        /// </summary>
        DataSet QuerySql(string sql);

        int GetBukeCount(string baby_id, string today);
    }
}
