/*
 * Persists message_queue rows, each holding an organ_id, an obj_id, a send flag, a send time, a
 * phone, a content text and a creation date. Every method gets a DbBase helper, registers named
 * parameters on it and runs one statement. Add, Update, Delete and DeleteList turn the
 * affected-row count into true or false. GetList limits rows to the logged-in user's organ_id
 * unless that user is a system user or has a blank organ_id.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;

namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:message_queue
	/// </summary>
	public class message_queue:Imessage_queue
	{
		public message_queue()
		{}
		#region  BasicMethod
		/// <summary>
		/// 返回该表最大ID
		/// </summary>
		public int GetMaxId()
		{
			// Passes the column name and table name to the helper's GetMaxID and returns its int
			// result as is.
			DbBase dal=DalAction.GetHelper();
            return dal.GetMaxID("id","message_queue");
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Counts rows with this id, and the helper's Exists gives the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from message_queue");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			return dal.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Model.Entity.message_queue model)
		{
			// Add reports success here: it returns true when the insert affected at least one row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into message_queue(");
			strSql.Append("id,organ_id,obj_id,is_send,send_time,send_phone,send_content,createdate)");
			strSql.Append(" values (");
			strSql.Append("@id,@organ_id,@obj_id,@is_send,@send_time,@send_phone,@send_content,@createdate)");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",model.id,DbType.String,50);
			dal.AddParameters("@organ_id",model.organ_id,DbType.String,50);
			dal.AddParameters("@obj_id",model.obj_id,DbType.String,50);
			// is_send is bound with DbType.Boolean and no size.
			dal.AddParameters("@is_send",model.is_send,DbType.Boolean);
			dal.AddParameters("@send_time",model.send_time,DbType.DateTime);
			// send_phone is bound without a length argument, unlike the other string parameters.
			dal.AddParameters("@send_phone",model.send_phone,DbType.String);
			// send_content carries a length of 100.
			dal.AddParameters("@send_content",model.send_content,DbType.String,100);
			dal.AddParameters("@createdate",model.createdate,DbType.DateTime);
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.message_queue model)
		{
			// Every column but id is overwritten, including organ_id and createdate. The model
			// must therefore carry their current values, or they are replaced.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update message_queue set ");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("obj_id=@obj_id,");
			strSql.Append("is_send=@is_send,");
			strSql.Append("send_time=@send_time,");
			strSql.Append("send_phone=@send_phone,");
			strSql.Append("send_content=@send_content,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",model.id,DbType.String,50);
			dal.AddParameters("@organ_id",model.organ_id,DbType.String,50);
			dal.AddParameters("@obj_id",model.obj_id,DbType.String,50);
			dal.AddParameters("@is_send",model.is_send,DbType.Boolean);
			dal.AddParameters("@send_time",model.send_time,DbType.DateTime);
			dal.AddParameters("@send_phone",model.send_phone,DbType.String);
			dal.AddParameters("@send_content",model.send_content,DbType.String,100);
			dal.AddParameters("@createdate",model.createdate,DbType.DateTime);
			// The result is true when ExecuteSql reports at least one affected row, and false when
			// no row has that id.
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows > 0)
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
			
			// Removes the row with this id; false means no row had it.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from message_queue ");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows > 0)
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from message_queue ");
			// idlist is passed whole to AddInParameters, and the text it returns fills the IN
			// (...) list.
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
			if (rows > 0)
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
		public Model.Entity.message_queue GetModel(string id)
		{
			
			// Reads one row by id into a new model, returning null when there is no table or no
			// row.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,obj_id,is_send,send_time,send_phone,send_content,createdate from message_queue ");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			Model.Entity.message_queue model=new Model.Entity.message_queue();
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A NULL column comes back as DBNull, whose ToString is empty, so it is
					// skipped and the field keeps its default.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
					    model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["organ_id"]!=null && ds.Tables[0].Rows[0]["organ_id"].ToString()!="")
					{
					    model.organ_id=ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["obj_id"]!=null && ds.Tables[0].Rows[0]["obj_id"].ToString()!="")
					{
					    model.obj_id=ds.Tables[0].Rows[0]["obj_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["is_send"]!=null && ds.Tables[0].Rows[0]["is_send"].ToString()!="")
					{
						// is_send is read back by parsing the column's text with int.Parse and is
						// assigned as an int.
						model.is_send=int.Parse(ds.Tables[0].Rows[0]["is_send"].ToString());
					}
					if(ds.Tables[0].Rows[0]["send_time"]!=null && ds.Tables[0].Rows[0]["send_time"].ToString()!="")
					{
						// send_time and createdate are rebuilt from their text form with
						// DateTime.Parse.
						model.send_time=DateTime.Parse(ds.Tables[0].Rows[0]["send_time"].ToString());
					}
					if(ds.Tables[0].Rows[0]["send_phone"]!=null && ds.Tables[0].Rows[0]["send_phone"].ToString()!="")
					{
					    model.send_phone=ds.Tables[0].Rows[0]["send_phone"].ToString();
					}
					if(ds.Tables[0].Rows[0]["send_content"]!=null && ds.Tables[0].Rows[0]["send_content"].ToString()!="")
					{
					    model.send_content=ds.Tables[0].Rows[0]["send_content"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					// Only the first row is read, even if more came back.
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			// where 1=1 ends with no trailing space, so each appended condition must begin with a
			// space, as " and organ_id" and " and " do.
			strSql.Append("select id,organ_id,obj_id,is_send,send_time,send_phone,send_content,createdate from message_queue where 1=1");
            // For example, a non-system user whose organ_id is null or trims to an empty string
            // gets no filter and sees messages from every organ.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dal.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			// strWhere is raw SQL appended after and. A null value throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
			return dal.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
