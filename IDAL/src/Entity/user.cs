using System;
using System.Collections.Generic;
using System.Data;
using Model;
namespace IDAL.Entity
{
    /// <summary>
    /// 接口层用户表
    /// </summary>
    public interface Iuser
    {
        /// <summary>
        /// 得到最大ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string id);

        bool Exists(string uid,string pid);

        /// <summary>
        /// 是否超级管理员
        /// </summary>
        bool CheckUserSuperAdmin(string userid);

        /// <summary>
        /// 是否存在相同用户名和相同邮件
        /// </summary>
        bool ExistsUserNameOrEmail(string model,int selectType);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Add(Model.Entity.user model);

        /// <summary>
        /// 修改一条数据
        /// </summary>
        bool Update(Model.Entity.user model);

        /// <summary>
        /// 修改新手引导状态
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <param name="isGuide">新手引导状态</param>
        bool Update(string userid, bool isGuide);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string id);

        /// <summary>
        /// 批量删除数据
        /// </summary>
        bool DeleteList(string idlist);

        /// <summary>
        /// 删除组人员
        /// </summary>
        bool DeleteUser(string sqls);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Model.Entity.user GetModel(string id);

        /// <summary>
        /// 得到新手引导状态
        /// </summary>
        bool GetUserGuide(string uid);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetListAll(string strWhere);

        DataSet GetList(string strWhere);

        /// <summary>
        /// 验证人员是否属于某个机构
        /// </summary>
        bool CheckIsPost(string userid,string types);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetListByPost(string strWhere);

        /// <summary>
        /// 验证用户登录
        /// </summary>
        bool CheckUserLogin(string loginName,string loginPassword,string OrganCodeID);

        /// <summary>
        /// 验证用户登录并返回model
        /// </summary>
        Model.Entity.user CheckUserLoginReturnModel(string loginName, string loginPassword, string OrganCodeID);

        /// <summary>
        /// 验证用户无密码登录
        /// </summary>
        bool CheckUserLock(string loginName, bool isLock, string OrganCodeID);

        /// <summary>
        ///根据用户名和手机号登录
        /// </summary>
        Model.Entity.user GetUserByLoginID(string loginID);

        /// <summary>
        /// 将DataSet转换成model
        /// </summary>
        Model.Entity.user UserDataSet(DataSet ds);

        /// <summary>
        /// 通过用户id获取用户岗位信息
        /// </summary>
        DataSet GetUserPostByUser(string userId);

        /// <summary>
        /// 获取课程咨询
        /// </summary>
        DataSet GetCourseAdvisory();

        /// <summary>
        /// 通过用户id获取用户岗位信息
        /// </summary>
        DataSet GetUserPostByUserID(string userId);

        /// <summary>
        /// 删除用户岗位信息
        /// </summary>
        bool DeleteUserPostByUser(string userId);

        /// <summary>
        /// 增加用户岗位信息
        /// </summary>
        bool AddUserPost(string userId,string postId);
    }
}
