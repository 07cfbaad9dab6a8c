/*
 * Reads and writes rows of the activity_circs table as Model.Entity.activity_circs objects,
 * through the Iactivity_circs interface. Every method gets its own helper from
 * DalAction.GetHelper(), adds named parameters to it with AddParameters, then builds the SQL text
 * and passes it to one of that helper's execute or query calls, so the parameters and the
 * statement share one helper. The <=> comparisons in Add are MySQL's null-safe equality. No state
 * is kept between calls, so each method works on its own.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using Model.Entity;
using IDAL.Entity;
using DBUtility;

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:activity_circs
    /// </summary>
    public class activity_circs:Iactivity_circs
    {
        public activity_circs()
        { }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
             // Counts the rows whose id equals the parameter, and the helper's Exists call turns
             // that query into the boolean result.
             StringBuilder strSql=new StringBuilder();
             strSql.Append("select count(1) from activity_circs");
             strSql.Append(" where id=@id");
             DbBase db = DalAction.GetHelper();
            db.AddParameters("@id",id,DbType.String,50);
			return db.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.Entity.activity_circs model)
        {
            StringBuilder strSql=new StringBuilder();

            StringBuilder strSql1=new StringBuilder();
            DbBase db = DalAction.GetHelper();
			// The nine parameters are added once and serve both the insert and the select that
			// follows it. The id, activity_id and integer columns are given sizes, while the text
			// columns have none.
			db.AddParameters("@id",model.id,DbType.String,50);
            db.AddParameters("@activity_id",model.activity_id,DbType.String,50);
            db.AddParameters("@precast_number",model.precast_number,DbType.Int32,11);
            db.AddParameters("@fact_number",model.fact_number,DbType.Int32,11);
            db.AddParameters("@availability_number",model.availability_number,DbType.Int32,11);
            db.AddParameters("@cause",model.cause,DbType.String);
            db.AddParameters("@result",model.result,DbType.String);
            db.AddParameters("@deficiency",model.deficiency,DbType.String);
            db.AddParameters("@summarize",model.summarize,DbType.String);
          
			strSql.Append("insert into activity_circs(");
			strSql.Append("id,activity_id,precast_number,fact_number,availability_number,cause,result,deficiency,summarize)");
			strSql.Append(" values (");
			strSql.Append("@id,@activity_id,@precast_number,@fact_number,@availability_number,@cause,@result,@deficiency,@summarize)");


            // Finds the new row again by matching every column with <=>, which treats two NULLs as
            // equal. A null cause or result on the model therefore still matches the NULL stored
            // for it, where plain = would make the lookup find nothing.
            strSql1.Append("select id from activity_circs ");
            strSql1.Append("where id<=>@id and activity_id<=>@activity_id and precast_number<=>@precast_number and fact_number<=>@fact_number and availability_number<=>@availability_number and cause<=>@cause and result<=>@result and deficiency<=>@deficiency and summarize<=>@summarize ");
            // The insert must run before the select, because the select reads back the row the
            // insert creates. GetSingle's value is turned into the returned id string.
            db.ExecuteSql(strSql.ToString());
            return db.GetSingle(strSql1.ToString()).ToString();
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.activity_circs model)
        {
            StringBuilder strSql=new StringBuilder();

            strSql.Append("update activity_circs set ");
			strSql.Append("activity_id=@activity_id,");
			strSql.Append("precast_number=@precast_number,");
			strSql.Append("fact_number=@fact_number,");
			strSql.Append("availability_number=@availability_number,");
			strSql.Append("cause=@cause,");
			strSql.Append("result=@result,");
			strSql.Append("deficiency=@deficiency,");
			strSql.Append("summarize=@summarize");
			strSql.Append(" where id=@id");

			DbBase db = DalAction.GetHelper();
            db.AddParameters("@activity_id",model.activity_id,DbType.String,50);
            db.AddParameters("@precast_number",model.precast_number,DbType.Int32,11);
            db.AddParameters("@fact_number",model.fact_number,DbType.Int32,11);
            db.AddParameters("@availability_number",model.availability_number,DbType.Int32,11);
            db.AddParameters("@cause",model.cause,DbType.String);
            db.AddParameters("@result",model.result,DbType.String);
            db.AddParameters("@deficiency",model.deficiency,DbType.String);
            db.AddParameters("@summarize",model.summarize,DbType.String);
            // @id is used only in the where clause to choose the row, while the other eight
            // parameters supply the new values.
            db.AddParameters("@id",model.id,DbType.String,50);

            int rows=db.ExecuteSql(strSql.ToString());
			// Returns true only when ExecuteSql reports one or more rows; a count of zero gives
			// false.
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
            strSql.Append("delete from activity_circs ");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@id",id,DbType.String,50);

			// Any positive row count means a row with that id was removed; zero gives false.
			int rows=db.ExecuteSql(strSql.ToString());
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
            DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
            // A null list is treated as empty. Each comma-separated item is trimmed of whitespace
            // and then of single quotes, and gets its own parameter named by how many items were
            // kept so far. For "'a', b ,,'c'" the blank item is skipped, and a, b and c become
            // @id0, @id1 and @id2. Whitespace inside the quotes is kept, so "' a '" yields " a ".
            string[] ids = (idlist ?? "").Split(',');
            List<string> names = new List<string>();
            for (int i = 0; i < ids.Length; i++)
            {
                string value = ids[i].Trim().Trim('\'');
                if (value == "")
                {
                    continue;
                }
                string name = "@id" + names.Count;
                db.AddParameters(name, value, DbType.String, 50);
                names.Add(name);
            }
            // When no usable id is left, the method returns false without running any statement,
            // so it never builds an empty in () list.
            if (names.Count == 0)
            {
                return false;
            }
            strSql.Append("delete from activity_circs ");
			// Only the generated parameter names are joined into the SQL text; the id values
			// themselves are passed as parameters.
			strSql.Append(" where id in (" + string.Join(",", names.ToArray()) + ")  ");
            int rows = db.ExecuteSql(strSql.ToString());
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
        public Model.Entity.activity_circs GetModel(string id)
        {
            
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,activity_id,precast_number,fact_number,availability_number,cause,result,deficiency,summarize from activity_circs ");
			strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
			db.AddParameters("@id",id,DbType.String,50);

		    // The model is filled from the first returned row only.
		    Model.Entity.activity_circs model=new Model.Entity.activity_circs();
            DataSet ds = db.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    // Each column is copied only when its text is not empty. DBNull.ToString()
                    // returns an empty string, so NULL columns leave the model's default in place.
                    // The integer columns are read by parsing their text with int.Parse.
                    if (dr["id"] != null && dr["id"].ToString() != "")
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["activity_id"] != null && dr["activity_id"].ToString() != "")
                    {
                        model.activity_id = dr["activity_id"].ToString();
                    }
                    if (dr["precast_number"] != null && dr["precast_number"].ToString() != "")
                    {
                        model.precast_number = int.Parse(dr["precast_number"].ToString());
                    }
                    if (dr["fact_number"] != null && dr["fact_number"].ToString() != "")
                    {
                        model.fact_number = int.Parse(dr["fact_number"].ToString());
                    }
                    if (dr["availability_number"] != null && dr["availability_number"].ToString() != "")
                    {
                        model.availability_number = int.Parse(dr["availability_number"].ToString());
                    }
                    if (dr["cause"] != null && dr["cause"].ToString() != "")
                    {
                        model.cause = dr["cause"].ToString();
                    }
                    if (dr["result"] != null && dr["result"].ToString() != "")
                    {
                        model.result = dr["result"].ToString();
                    }
                    if (dr["deficiency"] != null && dr["deficiency"].ToString() != "")
                    {
                        model.deficiency = dr["deficiency"].ToString();
                    }
                    if (dr["summarize"] != null && dr["summarize"].ToString() != "")
                    {
                        model.summarize = dr["summarize"].ToString();
                    }
                    return model;
                }
                else
                {
                    // When there is no matching row, or no table at all, the method returns null
                    // rather than an empty model.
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
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,activity_id,precast_number,fact_number,availability_number,cause,result,deficiency,summarize ");
            strSql.Append(" FROM activity_circs ");
            // strWhere is appended as raw SQL text after where, without parameters, so it must be
            // a complete condition. A null strWhere throws on Trim, while an empty or blank one
            // returns every row.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return db.Query(strSql.ToString());
        }
    }
}
