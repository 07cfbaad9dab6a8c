/*
 * Reads and writes rows of the automatic_age_remind table. Each method builds one SQL statement in
 * a StringBuilder and gets a DbBase helper from DalAction.GetHelper. It binds its values as named
 * parameters on that same helper and then runs the statement through it. Exists matches rows on
 * the ageUp and ageDown pair, while Update and Delete match on id. The write methods return true
 * when at least one row was affected.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:automatic_age_remind
	/// </summary>
	public class automatic_age_remind:IDAL.Entity.Iautomatic_age_remind
	{
		public automatic_age_remind()
		{}
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string ageup,string agedown)
        {
            // Counts rows whose ageUp and ageDown both equal the given pair, so true means this
            // exact range is already stored, whatever its message. Both string arguments are bound
            // with DbType.Int32.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from automatic_age_remind");
            strSql.Append(" where ageUp=@ageup and ageDown=@agedown");
            // The parameters are added to this helper instance, and the query runs on the same
            // instance, so adding must come before the Exists call.
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@ageup",ageup,System.Data.DbType.Int32);
            dbhelper.AddParameters("@agedown", agedown, System.Data.DbType.Int32);
            return dbhelper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.automatic_age_remind model)
        {
            StringBuilder strSql=new StringBuilder();
            // The id column is left out of the insert column list; only the two age bounds, the
            // content and the title are written.
            strSql.Append("insert into automatic_age_remind(");
            strSql.Append("ageUp,ageDown,messageContent,message_title)");
            strSql.Append(" values (");
            strSql.Append("@ageUp,@ageDown,@messageContent,@message_title)");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@ageUp",model.Age_up,System.Data.DbType.Int32);
            dbhelper.AddParameters("@ageDown",model.Age_down,System.Data.DbType.Int32);
            dbhelper.AddParameters("@messageContent",model.Message_content,System.Data.DbType.String);
            dbhelper.AddParameters("@message_title", model.Message_title, System.Data.DbType.String, 200);
            // ExecuteSql returns the affected row count, and the method turns it into true for one
            // or more rows and false for zero.
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.automatic_age_remind model)
        {
            StringBuilder strSql=new StringBuilder();
            // Overwrites all four content columns from the model in one statement, so a field left
            // unset in the model replaces the stored value.
            strSql.Append("update automatic_age_remind set ");
            strSql.Append("ageUp=@ageUp,");
            strSql.Append("ageDown=@ageDown,");
            strSql.Append("messageContent=@messageContent,");
            strSql.Append("message_title=@message_title");
            strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@ageUp",model.Age_up, System.Data.DbType.Int32);
            dbhelper.AddParameters("@ageDown",model.Age_down, System.Data.DbType.Int32);
            dbhelper.AddParameters("@messageContent",model.Message_content, System.Data.DbType.String);
            dbhelper.AddParameters("@message_title", model.Message_title, System.Data.DbType.String,200);
            // The row is chosen by model.Id alone; if no row has that id, zero rows are affected
            // and the method returns false.
            dbhelper.AddParameters("@id",model.Id, System.Data.DbType.Int32);
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id)
        {
			
            StringBuilder strSql=new StringBuilder();
            // Removes the single row with this id and returns false when no row matched.
            strSql.Append("delete from automatic_age_remind ");
            strSql.Append(" where id=@id");
            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@id", id, System.Data.DbType.Int32);
            int rowsAffected = dbhelper.ExecuteSql(strSql.ToString());
            if (rowsAffected > 0)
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
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            // The select uses *, so the DataSet has whatever columns the table has, not a fixed
            // list.
            strSql.Append("select * FROM automatic_age_remind ");
            // strWhere is appended after " where " exactly as given, so it must be a valid SQL
            // condition. Blank or whitespace input returns every row, and a null strWhere throws
            // at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return dbhelper.Query(strSql.ToString());
        }

		#endregion  BasicMethod
    }
}
