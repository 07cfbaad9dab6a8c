/*
 * Reads and writes rows of the message table, each holding an organisation id, a message count in
 * msg_number, a creator and a creation date. Every method gets a DbBase from DalAction.GetHelper,
 * adds its named parameters and then runs its SQL through that helper. Writes report success as
 * one or more affected rows. GetAllMessageNum adds up msg_number across an organisation's rows,
 * and DeleteByOrgan removes them all.
 */
using System;
using System.Text;
using System.Data;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:message
	/// </summary>
	public class message:IDAL.Entity.Imessage
	{
		public message()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Same existence check as the arrangement class: a count of rows with this id, handed
			// to dal.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from message");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();

            dal.AddParameters("@id", id, DbType.String, 50);
			return dal.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.message model)
		{
			// Inserts all five columns with the id supplied by the caller; msg_number is bound as
			// Int32 with size 11, and the affected row count is not returned.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into message(");
			strSql.Append("id,organ_id,msg_number,createuser,createdate)");
			strSql.Append(" values (");
			strSql.Append("@id,@organ_id,@msg_number,@createuser,@createdate)");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id", model.id,DbType.String,50);
			dal.AddParameters("@organ_id", model.organ_id,DbType.String,50);
			dal.AddParameters("@msg_number", model.msg_number,DbType.Int32,11);
			dal.AddParameters("@createuser", model.createuser,DbType.String,50);
			dal.AddParameters("@createdate", model.createdate,DbType.DateTime);
			dal.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public bool Update(Model.Entity.message model)
		{
			// Rewrites every column but id on the row matching model.id, including createdate, so
			// the model must carry the current values of fields it does not mean to change; false
			// means no row had that id.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update message set ");
			strSql.Append("organ_id=@organ_id,");
			strSql.Append("msg_number=@msg_number,");
			strSql.Append("createuser=@createuser,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@organ_id", model.organ_id,DbType.String,50);
			dal.AddParameters("@msg_number", model.msg_number,DbType.Int32,11);
			dal.AddParameters("@createuser", model.createuser,DbType.String,50);
			dal.AddParameters("@createdate", model.createdate,DbType.DateTime);
			dal.AddParameters("@id", model.id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
			return false;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string id)
		{
			
			// Deletes rows with this id and returns true when at least one was removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from message ");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id", id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            return false;
		}
        /// <summary>
        /// 根据学校编号删除消息
        /// </summary>
        public bool DeleteByOrgan(string organId)
        {
            // Deletes every message row of the organisation in one statement; false means the
            // organisation had none.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from message ");
            strSql.Append(" where organ_id=@organId ");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@organId", organId, DbType.String, 50);
            int rows = dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
            return false;
        }
		/// <summary>
		/// 批量删除数据
		/// </summary>
        public bool DeleteList(string idlist)
		{
            // AddInParameters on the same helper turns idlist into the text placed inside IN
            // (...), so the helper must exist before the SQL is built.
            DbBase dal = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from message ");
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
                return true;
			return false;
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.message GetModel(string id)
		{
			
			// Returns null when there is no table or no row; otherwise maps only the first row,
			// leaving a field at its default where the column reads as empty text, as DBNull does.
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,msg_number,createuser,createdate from message ");
			strSql.Append(" where id=@id ");
			dal.AddParameters("@id", id,DbType.String,50);
			Model.Entity.message model=new Model.Entity.message();
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if (ds.Tables[0].Rows.Count>0)
				{
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["organ_id"]!=null && ds.Tables[0].Rows[0]["organ_id"].ToString()!="")
					{
						model.organ_id=ds.Tables[0].Rows[0]["organ_id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["msg_number"]!=null && ds.Tables[0].Rows[0]["msg_number"].ToString()!="")
					{
						// int.Parse throws when msg_number holds text that is not a whole number.
						model.msg_number=int.Parse(ds.Tables[0].Rows[0]["msg_number"].ToString());
					}
					if(ds.Tables[0].Rows[0]["createuser"]!=null && ds.Tables[0].Rows[0]["createuser"].ToString()!="")
					{
						model.createuser=ds.Tables[0].Rows[0]["createuser"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						// DateTime.Parse uses the current culture to read the text form of
						// createdate.
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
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
			// No organisation filter or ordering is applied here: a non-blank strWhere becomes the
			// whole WHERE clause as raw SQL, and a null strWhere fails at Trim.
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,organ_id,msg_number,createuser,createdate FROM message ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return dal.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得学校的消息总数
		/// </summary>
		public int GetAllMessageNum(string organId)
        {
            // Adds up msg_number over all rows of the organisation; for example, rows holding 3
            // and 4 give 7.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select sum(msg_number) as num from message where organ_id = @organId");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@organId", organId, DbType.String, 50);
            object sum = dal.GetSingle(strSql.ToString());
            // A null result from GetSingle yields 0; otherwise the result's text is parsed with
            // int.Parse, so a value with a fractional part or beyond Int32 range throws.
            if (sum == null)
                return 0;
            else
                return int.Parse(sum.ToString());
        }
		#endregion  BasicMethod
	}
}
