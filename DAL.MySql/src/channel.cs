/*
 * Reads and writes rows of the channel table and maps them to and from Model.Entity.channel, as
 * the MySql implementation of IDAL.Entity.Ichannel. Each method gets a DbBase helper from
 * DalAction.GetHelper, adds any named parameters to that helper, then runs one statement through
 * it with ExecuteSql, Exists, Query or GetMaxID. Parameters must go onto the same helper instance
 * before the executing call, because the statement text only names them. No state is kept in the
 * class between calls; the write methods report success as "at least one row affected".
 */
using System;
using System.Data;
using System.Text;
using System.Data.Odbc;
using DBUtility;

namespace DAL.MySql.Entity {
    public class channel : IDAL.Entity.Ichannel {
        public channel() { }
        #region  BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public  int GetMaxId()
        {
            // The column and table names are passed as plain strings, so the helper's GetMaxID
            // decides how the maximum of the string id column is computed.
            DbBase db = DalAction.GetHelper();
            return db.GetMaxID("id", "channel");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public  bool Exists(string id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(1) from channel");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            // Ids are bound as strings of up to 50 characters, the same size every method in this
            // class uses for id and f_id.
            db.AddParameters("@id", id,DbType.String,50);
            return db.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public  bool Add(Model.Entity.channel model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into channel(");
            strSql.Append("id,f_id,name,remark,is_system,createdate)");
            strSql.Append(" values (");
            strSql.Append("@id,@f_id,@name,@remark,@is_system,@createdate)");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", model.id,DbType.String,50);
            db.AddParameters("@f_id", model.f_id,DbType.String,50);
            db.AddParameters("@name", model.name,DbType.String,100);
            db.AddParameters("@remark", model.remark,DbType.String,200);
            // is_system is bound as a Boolean with size 1, while GetModel reads the column back
            // through Convert.ToInt32, so the model holds it as a number.
            db.AddParameters("@is_system", model.is_system,DbType.Boolean,1);
            db.AddParameters("@createdate", model.createdate,DbType.DateTime);
            int rows=db.ExecuteSql(strSql.ToString());
            // A false result means the insert affected no rows; failures inside ExecuteSql are
            // left to the helper.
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
        public  bool Update(Model.Entity.channel model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update channel set ");
            strSql.Append("f_id=@f_id,");
            strSql.Append("name=@name,");
            strSql.Append("remark=@remark,");
            strSql.Append("is_system=@is_system,");
            strSql.Append("createdate=@createdate");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@f_id", model.f_id,DbType.String,50);
            db.AddParameters("@name", model.name,DbType.String,100);
            db.AddParameters("@remark", model.remark,DbType.String,200);
            db.AddParameters("@is_system", model.is_system,DbType.Boolean,1);
            db.AddParameters("@createdate", model.createdate,DbType.DateTime);
            // @id is added last, matching its place in the where clause after the set list; new
            // columns are kept in the same placeholder order.
            db.AddParameters("@id", model.id,DbType.String,50);
            int rows=db.ExecuteSql(strSql.ToString());
            // Returns false when no row has model.id, so Update never inserts a missing channel.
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
        public  bool Delete(string id)
        {
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from channel ");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id,DbType.String,50);
            // Deleting an id that does not exist gives 0 rows and so returns false rather than
            // throwing.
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
        public  bool DeleteList(string idlist )
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from channel ");
            // The string returned by AddInParameters becomes the whole content of the IN list;
            // true if any listed id was deleted.
            strSql.Append(" where id in (" + db.AddInParameters(idlist) + ")  ");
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
        /// 得到一个对象实体
        /// </summary>
        public  Model.Entity.channel GetModel(string id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,f_id,name,remark,is_system,createdate from channel ");
            strSql.Append(" where id=@id");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@id", id,DbType.String,50);
            Model.Entity.channel model=new Model.Entity.channel();
            DataSet ds=db.Query(strSql.ToString());
            // Both an empty DataSet and an empty first table give null, so callers test for null
            // instead of catching an exception.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A column whose value is null or prints as an empty string leaves the model
                    // property at its default, so empty text and missing values look the same.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["f_id"] != null && ds.Tables[0].Rows[0]["f_id"].ToString() != "")
                    {
                        model.f_id = ds.Tables[0].Rows[0]["f_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["name"] != null && ds.Tables[0].Rows[0]["name"].ToString() != "")
                    {
                        model.name = ds.Tables[0].Rows[0]["name"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["remark"] != null && ds.Tables[0].Rows[0]["remark"].ToString() != "")
                    {
                        model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["is_system"] != null && ds.Tables[0].Rows[0]["is_system"].ToString() != "")
                    {
                        model.is_system = Convert.ToInt32(ds.Tables[0].Rows[0]["is_system"]);
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        // The date goes through its string form and back through DateTime.Parse,
                        // so parsing follows the current culture's date format.
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    // Only the first row is mapped; id is the lookup key, so at most one row is
                    // expected.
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
        public  DataSet GetList(string strWhere)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,f_id,name,remark,is_system,createdate ");
            strSql.Append(" FROM channel ");
            // A blank or whitespace-only strWhere returns the whole table; a null strWhere throws
            // at Trim. Otherwise the text is pasted after "where" as given.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            // Newest channels come first because rows are sorted by createdate descending.
            strSql.Append(" order by createdate desc");
            return db.Query(strSql.ToString());
        }

        

        #endregion  BasicMethod
    }
}
