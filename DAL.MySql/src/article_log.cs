/*
 * Reads and writes rows of the article_log table, which pairs an article_id and a user_id with a
 * readtime under a string id. Every method builds its SQL text in a StringBuilder and gets a
 * helper from DalAction.GetHelper(). It then binds each @ placeholder with AddParameters and only
 * after that runs the statement through the helper's Exists, ExecuteSql or Query. GetModel turns
 * the first matching row into a Model.Entity.article_log. GetList returns the raw DataSet instead.
 * CheckExistsByArticleUser answers the read check on the article and user columns rather than on
 * the key.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;//Please add references

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 文章日志
    /// </summary>
    public class article_log:Iarticle_log
    {
	    public article_log()
		{}
        #region BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            // Counts rows whose id equals the argument; turning that count into true or false is
            // left to the helper's Exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from article_log");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            // The name passed here has to match the @id placeholder in the SQL text, or the
            // statement runs with an unbound parameter.
            dbhelper.AddParameters("@id",id,DbType.String,50);
            return dbhelper.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.article_log model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into article_log(");
            // The column list and the values list must keep the same order, because each
            // placeholder fills the column in the same position.
            strSql.Append("id,article_id,user_id,readtime)");
            strSql.Append(" values (");
            strSql.Append("@id,@article_id,@user_id,@readtime)");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id",model.id,DbType.String,50);
            dbhelper.AddParameters("@article_id",model.article_id,DbType.String,50);
            dbhelper.AddParameters("@user_id",model.user_id,DbType.String,50);
            // readtime is bound as DbType.DateTime with no size, unlike the string columns, which
            // are bound with size 50.
            dbhelper.AddParameters("@readtime",model.readtime,DbType.DateTime);
            // The affected-row count is discarded, so callers of Add cannot tell from the return
            // whether a row was inserted.
            dbhelper.ExecuteSql(strSql.ToString());
           
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.article_log model)
        {
            StringBuilder strSql=new StringBuilder();
            // Overwrites every column except id; id only selects the row, so a record's key cannot
            // be changed through this method.
            strSql.Append("update article_log set ");
            strSql.Append("article_id=@article_id,");
            strSql.Append("user_id=@user_id,");
            strSql.Append("readtime=@readtime");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@article_id",model.article_id,DbType.String,50);
            dbhelper.AddParameters("@user_id",model.user_id,DbType.String,50);
            dbhelper.AddParameters("@readtime",model.readtime,DbType.DateTime);
            dbhelper.AddParameters("@id",model.id,DbType.String,50);
            int rows=dbhelper.ExecuteSql(strSql.ToString());
            // Returns true when at least one row was changed; an id with no matching row gives 0
            // rows and false.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from article_log ");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id",id,DbType.String,50);
            // true means at least one row with this id was removed; deleting an id that does not
            // exist returns false instead of throwing.
            int rows=dbhelper.ExecuteSql(strSql.ToString());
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
            // The helper is taken before the loop because every generated @idN parameter is added
            // to it while the IN list is built.
            DbBase dbhelper =DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from article_log ");
            // Example: "a, 'b'" splits into "a" and " 'b'". After trimming spaces and then quotes
            // they bind as @id0 = a and @id1 = b, giving "where id in (@id0,@id1)". An empty
            // string still yields one element, so only rows with an empty id can match.
            string[] ids = idlist.Split(',');
            StringBuilder inList = new StringBuilder();
            for (int i = 0; i < ids.Length; i++)
            {
                if (i > 0)
                {
                    inList.Append(",");
                }
                inList.Append("@id" + i);
                dbhelper.AddParameters("@id" + i, ids[i].Trim().Trim('\'', '"'), DbType.String, 50);
            }
            strSql.Append(" where id in (" + inList.ToString() + ")  ");
            int rows=dbhelper.ExecuteSql(strSql.ToString());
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
        public Model.Entity.article_log GetModel(string id)
        {
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,article_id,user_id,readtime from article_log ");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id",id,DbType.String,50);
            // The model is created before the query but is returned only when a row comes back;
            // otherwise the method returns null.
            Model.Entity.article_log model=new Model.Entity.article_log();
            DataSet ds=dbhelper.Query(strSql.ToString());
            if(ds.Tables.Count>0)
            {
                if(ds.Tables[0].Rows.Count>0)
                {
                    // A NULL column arrives as DBNull, whose ToString() is "", so NULL and empty
                    // columns both leave the model property at its default.
                    if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
                    {
                    model.id=ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["article_id"]!=null && ds.Tables[0].Rows[0]["article_id"].ToString()!="")
                    {
                    model.article_id=ds.Tables[0].Rows[0]["article_id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["user_id"]!=null && ds.Tables[0].Rows[0]["user_id"].ToString()!="")
                    {
                    model.user_id=ds.Tables[0].Rows[0]["user_id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["readtime"]!=null && ds.Tables[0].Rows[0]["readtime"].ToString()!="")
                    {
                        // readtime is rebuilt from its string form with DateTime.Parse, which uses
                        // the current culture and throws FormatException if that text cannot be
                        // parsed.
                        model.readtime=DateTime.Parse(ds.Tables[0].Rows[0]["readtime"].ToString());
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
             
            DbBase dbhelper =DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,article_id,user_id,readtime ");
            strSql.Append(" FROM article_log ");
            // strWhere is inserted into the SQL exactly as given, after " where ", so it must be a
            // complete condition; blank text returns every row, and null throws at Trim.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return dbhelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 判断当前用户是否读过该文章
        /// </summary>
        public bool CheckExistsByArticleUser(string articleId,string userId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from article_log");
            // Matches on both article and user together, so the same article read by another user
            // does not count.
            strSql.Append(" where article_id=@articleId and user_id=@userId");

            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@articleId", articleId, DbType.String, 50);
            dbhelper.AddParameters("@userId", userId, DbType.String, 50);
            return dbhelper.Exists(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
