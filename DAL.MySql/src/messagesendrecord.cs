/*
 * Records which messages were sent to which user and checks whether a record already exists for
 * the current server year. Each method gets a fresh DbBase from DalAction.GetHelper(), adds
 * parameters to it and executes on it. The year comes from
 * TimerClass.SystemTimer.GetServerDateTimer() and is written into the SQL text as a number, while
 * user, state, type and species values are bound as parameters. Three Exists overloads narrow the
 * match in different ways. Delete removes matching records of the current server month.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 消息发送记录数据访问实现类
    /// </summary>
    public class messagesendrecord : IDAL.Entity.Imessagesendrecord
    {
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int month ,string uid,string state)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from messagesendrecord");
            // Matches records of the server's current year in the given month, for one user and
            // one state. For example, with server year 2024 and month 3, the text reads
            // "year(sendDate) = 2024 and month(sendDate) = 3".
            strSql.Append(" where year(sendDate) = " + TimerClass.SystemTimer.GetServerDateTimer().Year + " and month(sendDate) = " + month + " and userid =@userid and states=@states");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@userid", uid, DbType.String, 200);
            helper.AddParameters("@states", state, DbType.String, 50);
            return helper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string uid, string types)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from messagesendrecord");
            // Matches any month of the current server year for this user and type.
            strSql.Append(" where year(sendDate) = " + TimerClass.SystemTimer.GetServerDateTimer().Year + " and userid =@userid and types=@types");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@userid", uid, DbType.String, 200);
            helper.AddParameters("@types", types, DbType.String, 50);
            return helper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string uid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from messagesendrecord");
            // The widest check: true if the user has any record dated in the current server year.
            strSql.Append(" where year(sendDate) = " + TimerClass.SystemTimer.GetServerDateTimer().Year  +" and userid =@userid");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@userid", uid, DbType.String, 200);
            return helper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.messagesendrecord model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into messagesendrecord(");
            // No id column is written; the insert names only these six columns.
            strSql.Append("sendDate,types,speciesName,states,userid,results)");
            strSql.Append(" values (");
            strSql.Append("@sendDate,@types,@speciesName,@states,@userid,@results)");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@sendDate", model.SendDate, DbType.DateTime);
            // Types is bound as Int32 here and in Delete, while the two-argument Exists binds its
            // types argument as a string.
            helper.AddParameters("@types", model.Types, DbType.Int32);
            helper.AddParameters("@speciesName", model.SpeciesName, DbType.String, 50);
            helper.AddParameters("@states", model.States, DbType.String, 50);
            helper.AddParameters("@userid", model.Userid, DbType.String, 200);
            helper.AddParameters("@results", model.Results, DbType.String, 200);
            int rows = helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(Model.Entity.messagesendrecord model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from messagesendrecord ");
            // Matching uses the server clock's current year and month. Records of the same user,
            // state, type and species from earlier months are left in place.
            strSql.Append(" where states=@states and types=@types and userid=@userid and year(sendDate) = " + TimerClass.SystemTimer.GetServerDateTimer().Year + " and month(sendDate) = " + TimerClass.SystemTimer.GetServerDateTimer().Month + " and speciesName=@speciesName ");


            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@states", model.States, DbType.String, 50);
            helper.AddParameters("@types", model.Types, DbType.Int32);
            helper.AddParameters("@userid", model.Userid, DbType.String, 50);
            helper.AddParameters("@speciesName", model.SpeciesName, DbType.String, 50);
            // True when at least one record was removed; one call can delete several matching
            // rows.
            int rows = helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // "select *" returns every column of the table.
            strSql.Append("select * FROM messagesendrecord ");
            // A strWhere that is blank after trimming lists all records; otherwise it is placed
            // after "where" as written.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return helper.Query(strSql.ToString());
        }

        #endregion  ExtensionMethod
    }
}
