/*
 * Stores and reads earnest_money rows: amounts of money per baby, each with a type, a payment way,
 * a status text, a creation time and a usage time, scoped to an organ. As in the other data
 * classes, each method obtains a DbBase helper from DalAction, adds named parameters to it and
 * runs its SQL on that helper. There are two read paths. GetModel by id returns the raw entity.
 * GetModel by baby and status returns a display bean whose name comes from the baby table and
 * whose way is replaced by a dictionary name through the two DAL fields. AccountBalance sums money
 * for one baby and organ, optionally narrowed to one status.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using IDAL.Entity;
using DBUtility;//Please add references
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:earnest_money
	/// </summary>
	public class earnest_money:Iearnest_money
	{
        /// <summary>
        /// Used only by the bean-building GetModel to fetch the baby's name; one instance is
        /// created with each earnest_money object.
        /// </summary>
        private readonly DAL.MySql.Entity.baby baby_dal = new DAL.MySql.Entity.baby();
        /// <summary>
        /// Also used only by the bean-building GetModel, to turn the stored way code into the name
        /// of its patternOfPayment entry.
        /// </summary>
        private readonly DAL.MySql.Entity.dict_code_item code_item_bll = new DAL.MySql.Entity.dict_code_item();
   
        public earnest_money()
		{}
		#region  BasicMethod
        
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from earnest_money");
			strSql.Append(" where id=@id ");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			return dbHelperSQL.Exists(strSql.ToString());
		}
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string babyid,string way)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from earnest_money");
            // Baby, way and the unused status literal must all match, so records with any other
            // status are not counted; the literal is compared with the stored status text exactly.
            strSql.Append(" where baby_id=@baby_id and way=@way and status='未使用'");


            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@baby_id", babyid, System.Data.DbType.String, 50);
            dbHelperSQL.AddParameters("@way", way, System.Data.DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public void Add(Model.Entity.earnest_money model)
		{
            // Unlike the other writes, this method returns nothing and discards the row count from
            // ExecuteSql, so callers get no success signal.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into earnest_money(");
            strSql.Append("id,baby_id,type,money,way,status,createtime,organ_id)");
            strSql.Append(" values (");
            // The organ placeholder is spelled @organid although the column is organ_id, and the
            // parameter below uses the same spelling. usetime is not in the column list, so a new
            // row gets whatever the table supplies for it.
            strSql.Append("@id,@baby_id,@type,@money,@way,@status,@createtime,@organid)");

            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, System.Data.DbType.String, 50);
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, System.Data.DbType.String, 50);
            dbHelperSQL.AddParameters("@type", model.type, System.Data.DbType.String, 20);
            // money is bound as Double here and in Update and is read back with double.Parse,
            // unlike the decimal cashNumber in account.
            dbHelperSQL.AddParameters("@money", model.money, System.Data.DbType.Double);
            dbHelperSQL.AddParameters("@way", model.way, System.Data.DbType.String, 20);
            dbHelperSQL.AddParameters("@status", model.status, System.Data.DbType.String, 20);
            dbHelperSQL.AddParameters("@createtime", model.createtime, System.Data.DbType.DateTime);
            dbHelperSQL.AddParameters("@organid", model.Organ_id, System.Data.DbType.String);
            dbHelperSQL.ExecuteSql(strSql.ToString());
     
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.earnest_money model)
		{
			// Overwrites every column except id and organ_id, usetime included; the whole model is
			// written, so fields the caller isn't changing must still carry their current values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update earnest_money set ");
			strSql.Append("baby_id=@baby_id,");
			strSql.Append("type=@type,");
			strSql.Append("money=@money,");
			strSql.Append("way=@way,");
			strSql.Append("status=@status,");
			strSql.Append("usetime=@usetime,");
			strSql.Append("createtime=@createtime");
			strSql.Append(" where id=@id ");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@baby_id",model.baby_id,System.Data.DbType.String,50);
			dbHelperSQL.AddParameters("@type",model.type,System.Data.DbType.String,20);
			dbHelperSQL.AddParameters("@money",model.money,System.Data.DbType.Double);
			dbHelperSQL.AddParameters("@way",model.way,System.Data.DbType.String,20);
			dbHelperSQL.AddParameters("@status",model.status,System.Data.DbType.String,20);
			dbHelperSQL.AddParameters("@usetime",model.usetime,System.Data.DbType.DateTime);
			dbHelperSQL.AddParameters("@createtime",model.createtime,System.Data.DbType.DateTime);
			dbHelperSQL.AddParameters("@id",model.id,System.Data.DbType.String,50);
			// Returns false when no row has the model's id.
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from earnest_money ");
			strSql.Append(" where id=@id ");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@id",id,System.Data.DbType.String,50);
			// True only when the row with this id was removed.
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
		/// 根据宝宝编号删除一条数据
		/// </summary>
		public bool DeleteByBabyID(string babyid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from earnest_money ");
			// Removes every record of the baby whatever its status; true when at least one row was
			// deleted.
			strSql.Append(" where baby_id=@babyid ");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@babyid",babyid,System.Data.DbType.String,50);
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
            // As in the other DeleteList methods, AddInParameters on this same helper supplies the
            // IN list text, so the helper must be created before the SQL is built and must also
            // run it.
            DbBase dbHelperSQL=DalAction.GetHelper(); 
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from earnest_money ");
			strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
			int rows=dbHelperSQL.ExecuteSql(strSql.ToString());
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
		/// 得到一个对象实体,根据记录状态
		/// </summary>
		public Model.Bean.EarnestMoneyBean GetModel(string babyId, string status)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_id,type,money,way,status,usetime,createtime from earnest_money ");
			// Baby and the exact status text both have to match. If several records match, only
			// the first row is used, and with no ORDER BY which row comes first is not fixed.
			strSql.Append(" where baby_id=@baby_id and status=@status ");
			DbBase dbHelperSQL=DalAction.GetHelper(); 
			dbHelperSQL.AddParameters("@baby_id",babyId,System.Data.DbType.String,50);
            dbHelperSQL.AddParameters("@status", status, System.Data.DbType.String, 50);
            // Builds a display bean rather than the entity: way ends up as a name instead of the
            // stored code, and usetime is text.
            Model.Bean.EarnestMoneyBean model = new Model.Bean.EarnestMoneyBean();
			DataSet ds=dbHelperSQL.Query(strSql.ToString());
			// Null is returned when there is no table or no matching row.
			if(ds.Tables.Count>0)
			{
                if (ds.Tables[0].Rows.Count > 0)
				{
                     // NULL handling matches the other readers: DBNull turns into an empty string
                     // and the field is skipped.
                     if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
                        model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["baby_id"]!=null && ds.Tables[0].Rows[0]["baby_id"].ToString()!="")
					{
						model.baby_id=ds.Tables[0].Rows[0]["baby_id"].ToString();
                        // A second query through the baby DAL fetches the baby's name; it runs
                        // only when baby_id is non-empty.
                        model.Name = baby_dal.GetModel(model.baby_id).name;
					}
                    if(ds.Tables[0].Rows[0]["type"]!=null && ds.Tables[0].Rows[0]["type"].ToString()!="")
					{
						model.type=ds.Tables[0].Rows[0]["type"].ToString();
					}
                    if(ds.Tables[0].Rows[0]["money"]!=null && ds.Tables[0].Rows[0]["money"].ToString()!="")
					{
						model.money=double.Parse(ds.Tables[0].Rows[0]["money"].ToString());
					}
                    if(ds.Tables[0].Rows[0]["way"]!=null && ds.Tables[0].Rows[0]["way"].ToString()!="")
					{
						model.way=ds.Tables[0].Rows[0]["way"].ToString();
                        // The code just read is immediately replaced by the name of its
                        // patternOfPayment entry, so the bean never keeps the stored code.
                        model.way = code_item_bll.GetModelByCodeValue("patternOfPayment", model.way).name;
					}
                    if(ds.Tables[0].Rows[0]["status"]!=null && ds.Tables[0].Rows[0]["status"].ToString()!="")
					{
						model.status=ds.Tables[0].Rows[0]["status"].ToString();
					}
                    // A NULL usetime never reaches this block and leaves the bean's default. The
                    // dash inside covers text that is only whitespace, or an exception while
                    // reading.
                    if (ds.Tables[0].Rows[0]["usetime"] != null && ds.Tables[0].Rows[0]["usetime"].ToString() != "")
                    {
                        try
                        {
                            model.usetime = ds.Tables[0].Rows[0]["usetime"].ToString();
                            if (model.usetime == null || string.IsNullOrWhiteSpace(model.usetime))
                            {
                                model.usetime = "-";
                            }
                        }
                        catch (System.Exception)
                        {
                            model.usetime = "-";
                        }
                    }
					if(ds.Tables[0].Rows[0]["createtime"]!=null && ds.Tables[0].Rows[0]["createtime"].ToString()!="")
					{
						// createtime is parsed from its text form with DateTime.Parse.
						model.createtime=DateTime.Parse(ds.Tables[0].Rows[0]["createtime"].ToString());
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
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.earnest_money GetModel(string id)
        {

            // Returns the raw entity with way as stored and usetime parsed into a DateTime; unlike
            // the bean reader, it makes no lookups in other tables.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,type,money,way,status,usetime,createtime from earnest_money ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();

            dbHelperSQL.AddParameters("@id", id, System.Data.DbType.String, 50);
            Model.Entity.earnest_money model = new Model.Entity.earnest_money();
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // Returns null when the first table has no row; otherwise only Rows[0] is read.
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = ds.Tables[0].Rows[0]["id"].ToString();
                }
                if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
                {
                    model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                }
                if (ds.Tables[0].Rows[0]["type"] != null && ds.Tables[0].Rows[0]["type"].ToString() != "")
                {
                    model.type = ds.Tables[0].Rows[0]["type"].ToString();
                }
                if (ds.Tables[0].Rows[0]["money"] != null && ds.Tables[0].Rows[0]["money"].ToString() != "")
                {
                    model.money = double.Parse(ds.Tables[0].Rows[0]["money"].ToString());
                }
                if (ds.Tables[0].Rows[0]["way"] != null && ds.Tables[0].Rows[0]["way"].ToString() != "")
                {
                    model.way = ds.Tables[0].Rows[0]["way"].ToString();
                }
                if (ds.Tables[0].Rows[0]["status"] != null && ds.Tables[0].Rows[0]["status"].ToString() != "")
                {
                    model.status = ds.Tables[0].Rows[0]["status"].ToString();
                }
                if (ds.Tables[0].Rows[0]["usetime"] != null && ds.Tables[0].Rows[0]["usetime"].ToString() != "")
                {
                    // usetime is parsed from its text; a NULL column leaves the entity's default
                    // value.
                    model.usetime = DateTime.Parse(ds.Tables[0].Rows[0]["usetime"].ToString());
                }
                if (ds.Tables[0].Rows[0]["createtime"] != null && ds.Tables[0].Rows[0]["createtime"].ToString() != "")
                {
                    model.createtime = DateTime.Parse(ds.Tables[0].Rows[0]["createtime"].ToString());
                }

                return model;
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,baby_id,type,money,way,status,usetime,createtime ");
			// The 1=1 term lets the optional organ filter and strWhere both begin with " and ".
			strSql.Append(" FROM earnest_money where 1=1 ");
            DbBase dbHelperSQL = DalAction.GetHelper();

            // The organ filter applies only to non-system users with a non-blank organ_id, as in
            // the account list; LoginInfo.loginUser must be set.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null
             && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, System.Data.DbType.String, 50);
            }
            // strWhere must be non-null; a non-blank value is appended as SQL text.
            if(strWhere.Trim()!="")
            {
				strSql.Append(" and "+strWhere);
            }
            // ORDER BY is appended after strWhere, so strWhere must be a bare condition with no
            // ORDER BY or LIMIT of its own; results come newest createtime first.
            strSql.Append(" order by createtime desc");
            return dbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 获取账户余额
		/// </summary>
		/// <param name="bid">宝宝编号</param>
		/// <param name="typeid">账户状态标记,未使用为0使用为1</param>
		/// <returns></returns>
		public double AccountBalance(string bid,string typeid,string organid)
		{
		    DbBase dbHelperSQL=DalAction.GetHelper(); 
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select sum(money)  ");
			// Baby and organ are both required filters, so records of the same baby under another
			// organ are not summed.
			strSql.Append("FROM earnest_money where baby_id=@baby_id and organ_id=@organ_id");
			dbHelperSQL.AddParameters("@baby_id", bid, System.Data.DbType.String, 50);
			dbHelperSQL.AddParameters("@organ_id", organid, System.Data.DbType.String, 50);
			// typeid "0" adds the unused status filter, "1" adds the used one, and any other value
			// adds nothing, so the sum spans all statuses. For unused rows of 100 and 50 and a
			// used row of 30, "0" gives 150, "1" gives 30 and "2" gives 180.
			switch (typeid)
			{
				case "0":
					strSql.Append(" and status='未使用'");
					break;
				case "1":
					strSql.Append(" and status='使用'");
					break;
					 
			}
			Object obj = dbHelperSQL.GetSingle(strSql.ToString());

			// When GetSingle returns null the balance stays 0; any other object is converted
			// through its text with double.Parse.
			double count = 0;
			if(obj != null)
			{
				count=double.Parse(obj.ToString());
			}

			return count;
		}
		#endregion  BasicMethod
	}
}
