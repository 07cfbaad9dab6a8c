/*
 * Handles data access for the organ table, plus a cascade that removes an organ together with its
 * rows in many dependent tables. Each method builds SQL text, gets a DbBase helper from
 * DalAction.GetHelper(), adds named parameters to that helper, and runs the text with Exists,
 * ExecuteSql or Query. Add and Update write the code column without checking it, so ExistsCode is
 * where a duplicate code can be detected before writing. GetList keeps the row with id '1' out of
 * every listing. DeleteAllByOrganId calls DataCache.RemoveAllKeys only after a batch that reports
 * affected rows.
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
	/// 数据访问类：organ（机构）
	/// </summary>
	public class organ:Iorgan
	{
		public organ()
		{}
        
		#region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from organ");
            strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", id, DbType.String, 50);
            return dal.Exists(strSql.ToString());
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool ExistsCode(string code)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from organ");
            strSql.Append(" where code=@code ");
            DbBase dal = DalAction.GetHelper();
            // This tests code by exact equality, with the parameter sized at 100. Neither Add nor
            // Update checks for an existing code, so a duplicate has to be caught here before a
            // write.
            dal.AddParameters("@code", code, DbType.String, 100);
            return dal.Exists(strSql.ToString());
        }

        /// <summary>
		/// 增加一条数据
		/// </summary>
		public void  Add(Model.Entity.organ model)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into organ(");
            // There are twelve columns and twelve placeholders, matched by position. A new column
            // must go into both lists at the same spot and also needs its own AddParameters call
            // below.
            strSql.Append("id,name,brand,registerName,juridicalPerson,opendate,personnel,address,web,createdate,code,userlimit)");
			strSql.Append(" values (");
            strSql.Append("@id,@name,@brand,@registerName,@juridicalPerson,@opendate,@personnel,@address,@web,@createdate,@code,@userlimit)");

            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", model.id, DbType.String, 50);
            dal.AddParameters("@name", model.name, DbType.String, 200);
            dal.AddParameters("@brand", model.brand, DbType.String, 100);
            dal.AddParameters("@registerName", model.registerName, DbType.String, 200);
            dal.AddParameters("@juridicalPerson", model.juridicalPerson, DbType.String, 100);
            dal.AddParameters("@opendate", model.opendate, DbType.DateTime);
            // personnel and userlimit are sent as Int32. The 11 is passed in the size slot, just
            // as a length is passed for the string parameters.
            dal.AddParameters("@personnel", model.personnel, DbType.Int32, 11);
            dal.AddParameters("@address", model.address, DbType.String, 500);
            dal.AddParameters("@web", model.web, DbType.String, 255);
            dal.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dal.AddParameters("@code", model.code, DbType.String, 100);
            dal.AddParameters("@userlimit", model.userlimit, DbType.Int32, 11);

            // The affected-row count is ignored here, so Add gives no sign of whether the insert
            // took effect.
            dal.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.organ model)
		{
			StringBuilder strSql=new StringBuilder();
			// All eleven non-key columns are rewritten, including createdate and code. A caller
			// that changes only the name must pass the stored values of the other fields back in,
			// or those fields are overwritten.
			strSql.Append("update organ set ");
			strSql.Append("name=@name,");
            strSql.Append("brand=@brand,");
            strSql.Append("registerName=@registerName,");
            strSql.Append("juridicalPerson=@juridicalPerson,");
            strSql.Append("opendate=@opendate,");
			strSql.Append("personnel=@personnel,");
            strSql.Append("address=@address,");
            strSql.Append("web=@web,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("code=@code,");
            strSql.Append("userlimit=@userlimit");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@name", model.name, DbType.String, 200);
            dal.AddParameters("@brand", model.brand, DbType.String, 100);
            dal.AddParameters("@registerName", model.registerName, DbType.String, 200);
            dal.AddParameters("@juridicalPerson", model.juridicalPerson, DbType.String, 100);
            dal.AddParameters("@opendate", model.opendate, DbType.DateTime);
            dal.AddParameters("@personnel", model.personnel, DbType.Int32, 11);
            dal.AddParameters("@address", model.address, DbType.String, 500);
            dal.AddParameters("@web", model.web, DbType.String, 255);
            dal.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dal.AddParameters("@code", model.code, DbType.String, 100);
            dal.AddParameters("@userlimit", model.userlimit, DbType.Int32, 11);
            // @id is added last, but it belongs to the WHERE clause. It selects which organ row
            // the update touches.
            dal.AddParameters("@id", model.id, DbType.String, 50);
			// A row count above zero means an organ with this id existed. An unknown id gives
			// false.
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
			// Only the organ row is removed here. Rows in other tables that carry this organ's id
			// stay in place, whereas DeleteAllByOrganId clears those as well.
			strSql.Append("delete from organ ");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", id, DbType.String, 50);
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
			strSql.Append("delete from organ ");
			// AddInParameters runs on the helper that then executes the delete, and the text it
			// returns becomes the contents of IN ( ).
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
		public Model.Entity.organ GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,name,brand,registerName,juridicalPerson,opendate,personnel,address,web,createdate,code,userlimit from organ ");
			strSql.Append(" where id=@id ");
            DbBase dal = DalAction.GetHelper();
            dal.AddParameters("@id", id, DbType.String, 50);
			// The model is filled only when the first table has at least one row. Otherwise the
			// method returns null, and callers must handle that.
			Model.Entity.organ model=new Model.Entity.organ();
            DataSet ds = dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id= ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["name"]!=null && ds.Tables[0].Rows[0]["name"].ToString()!="")
					{
						model.name= ds.Tables[0].Rows[0]["name"].ToString();
					}
                    if (ds.Tables[0].Rows[0]["brand"] != null && ds.Tables[0].Rows[0]["brand"].ToString() != "")
                    {
                        model.brand = ds.Tables[0].Rows[0]["brand"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["registerName"] != null && ds.Tables[0].Rows[0]["registerName"].ToString() != "")
                    {
                        model.registerName = ds.Tables[0].Rows[0]["registerName"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["juridicalPerson"] != null && ds.Tables[0].Rows[0]["juridicalPerson"].ToString() != "")
                    {
                        model.juridicalPerson = ds.Tables[0].Rows[0]["juridicalPerson"].ToString();
                    }
					// opendate and createdate go through DateTime.Parse, and userlimit and
					// personnel go through int.Parse, each on the column's string form. A stored
					// value whose text does not parse throws instead of being skipped.
					if(ds.Tables[0].Rows[0]["opendate"]!=null && ds.Tables[0].Rows[0]["opendate"].ToString()!="")
					{
						model.opendate=DateTime.Parse(ds.Tables[0].Rows[0]["opendate"].ToString());
					}
                    // The columns are read in a different order from the select list. The order
                    // has no effect, because each value is looked up by column name.
                    if (ds.Tables[0].Rows[0]["userlimit"] != null && ds.Tables[0].Rows[0]["userlimit"].ToString() != "")
                    {
                        model.userlimit = int.Parse(ds.Tables[0].Rows[0]["userlimit"].ToString());
                    }
					if(ds.Tables[0].Rows[0]["personnel"]!=null && ds.Tables[0].Rows[0]["personnel"].ToString()!="")
					{
						model.personnel=int.Parse(ds.Tables[0].Rows[0]["personnel"].ToString());
					}
					if(ds.Tables[0].Rows[0]["address"]!=null && ds.Tables[0].Rows[0]["address"].ToString()!="")
					{
						model.address= ds.Tables[0].Rows[0]["address"].ToString();
					}
					if(ds.Tables[0].Rows[0]["web"]!=null && ds.Tables[0].Rows[0]["web"].ToString()!="")
					{
						model.web= ds.Tables[0].Rows[0]["web"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					if(ds.Tables[0].Rows[0]["code"]!=null && ds.Tables[0].Rows[0]["code"].ToString()!="")
					{
						model.code= ds.Tables[0].Rows[0]["code"].ToString();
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
			strSql.Append("select id,name,brand,registerName,juridicalPerson,opendate,personnel,address,web,createdate,code,userlimit ");
			// The filter id<>'1' hides the organ whose id is '1' from every listing, whatever
			// strWhere adds.
			strSql.Append(" FROM organ where id<>'1' ");
			if(strWhere.Trim()!="")
			{
				// Unlike the list methods in the other classes, this appends strWhere with no
				// leading "and". Callers must begin it with " and " or an ORDER BY clause, and a
				// null strWhere throws on Trim.
				strSql.Append(strWhere);
			}
			return dal.Query(strSql.ToString());
		}

        /// <summary>
        /// 根据机构编号删除所有相关数据
        /// </summary>
        public bool DeleteAllByOrganId(string organid)
        {
            DbBase dal = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // The statements are joined with semicolons into one batch that shares the single
            // @organid parameter. Each table keyed by organ_id is cleared in the order listed
            // here.
            strSql.Append("delete from account where organ_id=@organid;");
            strSql.Append("delete from activity where organ_id=@organid;");
            strSql.Append("delete from article where organ_id=@organid;");
            strSql.Append("delete from baby where organ_id=@organid;");
            strSql.Append("delete from baby_compose where organ_id=@organid;");
            strSql.Append("delete from bindingcard where organ_id=@organid;");
            strSql.Append("delete from capitalasserts where organ_id=@organid;");
            strSql.Append("delete from classroom where organ_id=@organid;");
            strSql.Append("delete from compact where organ_id=@organid;");
            strSql.Append("delete from curricula where organ_id=@organid;");
            strSql.Append("delete from curricula_arrange where organ_id=@organid;");
            strSql.Append("delete from curricula_compose where organ_id=@organid;");
            strSql.Append("delete from custom where organ_id=@organid;");
            strSql.Append("delete from custom_audition where organ_id=@organid;");
            strSql.Append("delete from earnest_money where organ_id=@organid;");
            strSql.Append("delete from effective where organ_id=@organid;");
            strSql.Append("delete from groups where organ_id=@organid;");
            strSql.Append("delete from integra where organ_id=@organid;");
            strSql.Append("delete from message where organ_id=@organid;");
            strSql.Append("delete from message_log where organ_id=@organid;");
            strSql.Append("delete from post where organ_id=@organid;");
            strSql.Append("delete from question where organ_id=@organid;");
            strSql.Append("delete from refund where organ_id=@organid;");
            strSql.Append("delete from remind where organ_id=@organid;");
            strSql.Append("delete from remind_content where organ_id=@organid;");
            strSql.Append("delete from roster_source where organ_id=@organid;");
            strSql.Append("delete from user where organ_id=@organid;");
            // The organ row is deleted last, after every table that stores this organ's id in
            // organ_id.
            strSql.Append("delete from organ where id=@organid;");
            // A single AddParameters call covers every @organid in the batch, because all the
            // statements use the same name.
            dal.AddParameters("@organid", organid, DbType.String, 50);
            // Success is judged by rows > 0 for the batch as a whole. This is not the same as
            // checking that the organ row itself was removed.
            int rows = dal.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                // The cache is cleared only when the batch reports affected rows. When the method
                // returns false, the cache is left untouched.
                DataCache.RemoveAllKeys();
                return true;
            }
            else
            {
                return false;
            }
        }
		#endregion  BasicMethod
	}
}
