/*
 * Reads and writes rows of the message_log table, where each row holds an organ id, a phones
 * value, content, a sender, a status and a send time. Every method follows the same steps: it
 * builds SQL text with a StringBuilder, gets a DbBase helper from DalAction.GetHelper(), adds
 * named parameters to that helper, and then runs the text through the same helper's Exists,
 * ExecuteSql or Query. Write methods count any affected row as success. Read methods either map
 * the first row to a Model.Entity.message_log or return the raw DataSet. GetList limits rows to
 * the logged-in user's organ unless that user is a system user.
 */
using IDAL.Entity;
using DBUtility;
using Common;
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model.Entity;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类：message_log
	/// </summary>
	public class message_log:Imessage_log
	{
		public message_log()
		{}
        
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from message_log");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
            // The 50 is the size argument for the parameter, and id gets the same size wherever it
            // is bound in this class.
            dal.AddParameters("@id", id, DbType.String, 50);
			return dal.Exists(strSql.ToString());
		}
        /// <summary>
        /// 是否存在该记录

        /// </summary>
        public bool Exists(string phone,DateTime dt,string typeName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from message_log");
            // Finds a log whose phones value equals phone exactly, whose content contains
            // typeName, and whose sendtime falls in a one-day window that starts at dt.
            strSql.Append(" where phones=@phones and content like @typeName and sendtime between @begintime and @endtime");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@phones", phone, DbType.String);
            // Wrapping typeName in percent signs turns LIKE into a substring test, so typeName
            // "Reminder" becomes "%Reminder%" and matches any content that has that word anywhere.
            dal.AddParameters("@typeName", "%" + typeName + "%", DbType.String);
            dal.AddParameters("@begintime", dt, DbType.DateTime);
            // BETWEEN includes both ends. If dt is a midnight, the window runs from that midnight
            // up to and including the next one. If dt has a time part, the whole 24-hour window
            // moves with it.
            dal.AddParameters("@endtime", dt.AddDays(1), DbType.DateTime);
            return dal.Exists(strSql.ToString());
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void  Add(Model.Entity.message_log model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into message_log(");
			// The column list and the placeholder list are matched by position and must keep the
			// same order. The caller supplies id through the model, because nothing here generates
			// one.
			strSql.Append("id,organ_id,phones,content,senduser,sendstatus,sendtime)");
			strSql.Append(" values (");
			strSql.Append("@id,@organ_id,@phones,@content,@senduser,@sendstatus,@sendtime)");

            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", model.id, DbType.String, 50);
			dal.AddParameters("@organ_id",model.organ_id,DbType.String,50);
			dal.AddParameters("@phones",model.phones,DbType.String);
			dal.AddParameters("@content",model.content,DbType.String,255);
			dal.AddParameters("@senduser",model.senduser,DbType.String,50);
			dal.AddParameters("@sendstatus",model.sendstatus,DbType.String,20);
			dal.AddParameters("@sendtime",model.sendtime,DbType.DateTime);
            
            // The affected-row count from ExecuteSql is discarded, so Add returns nothing that
            // shows whether a row was inserted.
            dal.ExecuteSql(strSql.ToString());

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.message_log model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every non-key column is set from the model in one statement. To change a single
			// field, a caller must load the full model first, or the other columns take whatever
			// the model holds.
			strSql.Append("update message_log set ");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("phones=@phones,");
			strSql.Append("content=@content,");
			strSql.Append("senduser=@senduser,");
			strSql.Append("sendstatus=@sendstatus,");
			strSql.Append("sendtime=@sendtime");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
			dal.AddParameters("@organ_id",model.organ_id,DbType.String,50);
            dal.AddParameters("@phones", model.phones, DbType.String);
			dal.AddParameters("@content",model.content,DbType.String,255);
			dal.AddParameters("@senduser",model.senduser,DbType.String,50);
			dal.AddParameters("@sendstatus",model.sendstatus,DbType.String,20);
            dal.AddParameters("@sendtime", model.sendtime, DbType.DateTime);
            dal.AddParameters("@id", model.id, DbType.String, 50);
			// A row count above zero means a row with this id existed. A missing id gives false
			// rather than an exception.
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from message_log ");
			strSql.Append(" where id=@id ");
			DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", id, DbType.String, 50);
			// The result is false when no row had this id, which is the same result a failed
			// delete would give.
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
			DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from message_log ");
			// AddInParameters is called on the same helper that later runs the statement, and
			// whatever text it returns is placed inside IN ( ).
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.message_log GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,phones,content,senduser,sendstatus,sendtime from message_log ");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", id, DbType.String, 50);
			// The model is created before the query runs, but it is returned only when a row comes
			// back. In every other case the method returns null, so callers must check for null.
			Model.Entity.message_log model=new Model.Entity.message_log();
            DataSet ds = dal.Query(strSql.ToString());

			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A column is copied only when its string form is non-empty. DBNull converts
					// to an empty string, so a NULL column leaves the property at its default.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id= ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["organ_id"]!=null && ds.Tables[0].Rows[0]["organ_id"].ToString()!="")
					{
						model.organ_id= ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["phones"]!=null && ds.Tables[0].Rows[0]["phones"].ToString()!="")
					{
						model.phones= ds.Tables[0].Rows[0]["phones"].ToString();
					}
					if(ds.Tables[0].Rows[0]["content"]!=null && ds.Tables[0].Rows[0]["content"].ToString()!="")
					{
						model.content= ds.Tables[0].Rows[0]["content"].ToString();
					}
					if(ds.Tables[0].Rows[0]["senduser"]!=null && ds.Tables[0].Rows[0]["senduser"].ToString()!="")
					{
						model.senduser= ds.Tables[0].Rows[0]["senduser"].ToString();
					}
					if(ds.Tables[0].Rows[0]["sendstatus"]!=null && ds.Tables[0].Rows[0]["sendstatus"].ToString()!="")
					{
						model.sendstatus= ds.Tables[0].Rows[0]["sendstatus"].ToString();
					}
					if(ds.Tables[0].Rows[0]["sendtime"]!=null && ds.Tables[0].Rows[0]["sendtime"].ToString()!="")
					{
						// sendtime is converted to text and then read with DateTime.Parse, so the
						// text must parse under the current culture or the method throws.
						model.sendtime=DateTime.Parse(ds.Tables[0].Rows[0]["sendtime"].ToString());
					}

					return model;
				}
				else
				{
					return null;
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			// The "where 1=1" lets each later condition be added with a leading "and", whether or
			// not an earlier condition was added.
			strSql.Append("select id,organ_id,phones,content,senduser,sendstatus,sendtime FROM message_log where 1=1 ");
            // A non-system user with a non-blank organ_id sees only their own organ's logs. System
            // users, and users with no organ, see rows from every organ.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                dal.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			// strWhere is appended after "and" as raw SQL, so it must be a complete boolean
			// expression. It must not be null, because Trim is called on it.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
			return dal.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList2(string strWhere)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Unlike GetList, this adds no organ filter and no "and", and it appends strWhere even
            // when blank. The caller must therefore start strWhere with its own " and ..." or an
            // ORDER BY clause.
            strSql.Append("select id,organ_id,phones,content,senduser,sendstatus,sendtime FROM message_log where 1=1 ").Append(strWhere);
            return dal.Query(strSql.ToString());
        }
		#endregion  BasicMethod
        /// <summary>
        /// 获取机构短信数量

        /// </summary>
        public int GetMessageLogByOrgan(string organId)
        {
            int count = 0;
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) as total from message_log where organ_id = @organ_id");
            dal.AddParameters("@organ_id", organId, DbType.String, 50);
            DataSet ds =  dal.Query(strSql.ToString());
            // A count(*) query always returns one row, so Rows[0] is read without checking the row
            // count. The total is parsed from its string form, and the result stays 0 if no table
            // comes back.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows[0]["total"] != null && ds.Tables[0].Rows[0]["total"].ToString() != "")
            {
                count = int.Parse(ds.Tables[0].Rows[0]["total"].ToString());
            }
            return count;
        }
	}
}
