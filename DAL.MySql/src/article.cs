/*
 * Reads and writes rows of the article table through a DbBase helper that each method obtains anew
 * from DalAction.GetHelper(). Each method builds its SQL text in a StringBuilder, registers named
 * parameters on that same helper, and then runs the text with ExecuteSql, Exists or Query.
 * Parameters therefore have to be added to that instance before the execute call. Add, Update and
 * the deletes report success as more than zero affected rows. GetModel maps one row into a
 * Model.Entity.article or returns null. GetList limits rows to the logged-in user's organisation
 * unless that user is a system user or has a blank organisation.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 文章表数据访问实现类
    /// </summary>
    public class article : IDAL.Entity.Iarticle
    {
        #region  BasicMethod

        /// <summary>
        /// 取当前表最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            // No SQL is built here; the key column name and the table name are passed to the
            // helper's GetMaxID.
            DbBase helper = DalAction.GetHelper();
            return helper.GetMaxID("id", "article");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            // The count query is handed to helper.Exists, which supplies the bool result; the id
            // is bound as a parameter and not pasted into the text.
            strSql.Append("select count(1) from article");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",id, DbType.String,50);
            return helper.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.article model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into article(");
            // This column list and the placeholder list below must match in count and order, and
            // each placeholder needs an AddParameters call with the same name. Adding a column
            // means changing all three.
            strSql.Append("id,channel_id,title,source,author,remark,content,is_top,is_recommend,is_publication,hits,createdate,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@channel_id,@title,@source,@author,@remark,@content,@is_top,@is_recommend,@is_publication,@hits,@createdate,@organ_id)");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",model.id, DbType.String,50);
            helper.AddParameters("@channel_id",model.channel_id, DbType.String,50);
            helper.AddParameters("@title",model.title, DbType.String,100);
            helper.AddParameters("@source",model.source, DbType.String,10);
            helper.AddParameters("@author",model.author, DbType.String,50);
            helper.AddParameters("@remark",model.remark, DbType.String,200);
            helper.AddParameters("@content",model.content, DbType.String);
            // The three flags are bound as DbType.Boolean with size 1, while GetModel reads them
            // back from their text through Convert.ToInt32.
            helper.AddParameters("@is_top",model.is_top, DbType.Boolean,1);
            helper.AddParameters("@is_recommend",model.is_recommend, DbType.Boolean,1);
            helper.AddParameters("@is_publication",model.is_publication, DbType.Boolean,1);
            helper.AddParameters("@hits",model.hits, DbType.Int32,11);
            helper.AddParameters("@createdate",model.createdate, DbType.DateTime);
            // The model property is Organ_id with a capital O. The column it fills is the one
            // GetList filters on for users who are not system users.
            helper.AddParameters("@organ_id",model.Organ_id, DbType.String,50);
            // A one-row insert reports 1 affected row, giving true; a result of 0 gives false.
            int rows=helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.article model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update article set ");
            // Every column except id and organ_id is overwritten from the model, so an update
            // keeps the row's stored organ_id. The id only selects the row through the where
            // clause.
            strSql.Append("channel_id=@channel_id,");
            strSql.Append("title=@title,");
            strSql.Append("source=@source,");
            strSql.Append("author=@author,");
            strSql.Append("remark=@remark,");
            strSql.Append("content=@content,");
            strSql.Append("is_top=@is_top,");
            strSql.Append("is_recommend=@is_recommend,");
            strSql.Append("is_publication=@is_publication,");
            strSql.Append("hits=@hits,");
            strSql.Append("createdate=@createdate");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@channel_id",model.channel_id, DbType.String,50);
            helper.AddParameters("@title",model.title, DbType.String,100);
            helper.AddParameters("@source",model.source, DbType.String,10);
            helper.AddParameters("@author",model.author, DbType.String,50);
            helper.AddParameters("@remark",model.remark, DbType.String,200);
            helper.AddParameters("@content",model.content, DbType.String);
            helper.AddParameters("@is_top",model.is_top, DbType.Boolean,1);
            helper.AddParameters("@is_recommend",model.is_recommend, DbType.Boolean,1);
            helper.AddParameters("@is_publication",model.is_publication, DbType.Boolean,1);
            helper.AddParameters("@hits",model.hits, DbType.Int32,11);
            helper.AddParameters("@createdate",model.createdate, DbType.DateTime);
            // If no row has this id, 0 rows are affected and Update returns false instead of
            // inserting.
            helper.AddParameters("@id",model.id, DbType.String,50);
            int rows=helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql=new StringBuilder();
            // Removes the rows whose id equals the argument; an id that is already gone affects 0
            // rows and returns false.
            strSql.Append("delete from article ");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",id, DbType.String,50);
            int rows=helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist )
        {
            // The helper is fetched before the SQL is built because the text returned by its
            // AddInParameters(idlist) goes between the parentheses of the in list.
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from article ");
            strSql.Append(" where id in (" + helper.AddInParameters(idlist) + ")  ");
            int rows=helper.ExecuteSql(strSql.ToString());
            // The result is true as soon as any listed id was deleted. For example, three ids of
            // which only one exists delete 1 row and still return true.
            if (rows > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.article GetModel(string id)
        {
            StringBuilder strSql=new StringBuilder();
            // organ_id is not selected, so the returned model's Organ_id is never set by this
            // method.
            strSql.Append("select id,channel_id,title,source,author,remark,content,is_top,is_recommend,is_publication,hits,createdate from article ");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",id, DbType.String,50);
            Model.Entity.article model=new Model.Entity.article();
            DataSet ds=helper.Query(strSql.ToString());
            // Null is returned both when the query yields no table and when the table has no rows,
            // so callers cannot tell these cases apart.
            if(ds.Tables.Count>0)
            {
                if(ds.Tables[0].Rows.Count>0)
                {
                    // A cell is copied only when it is non-null and its text is not empty. A
                    // database NULL arrives as DBNull, whose ToString() is empty, so the model
                    // keeps its default for that field.
                    if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
                    {
                        model.id=ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["channel_id"]!=null && ds.Tables[0].Rows[0]["channel_id"].ToString()!="")
                    {
                        model.channel_id=ds.Tables[0].Rows[0]["channel_id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["title"]!=null && ds.Tables[0].Rows[0]["title"].ToString()!="")
                    {
                        model.title=ds.Tables[0].Rows[0]["title"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["source"]!=null && ds.Tables[0].Rows[0]["source"].ToString()!="")
                    {
                        model.source=ds.Tables[0].Rows[0]["source"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["author"]!=null && ds.Tables[0].Rows[0]["author"].ToString()!="")
                    {
                        model.author=ds.Tables[0].Rows[0]["author"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["remark"]!=null && ds.Tables[0].Rows[0]["remark"].ToString()!="")
                    {
                        model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["content"]!=null && ds.Tables[0].Rows[0]["content"].ToString()!="")
                    {
                        model.content=ds.Tables[0].Rows[0]["content"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["is_top"]!=null && ds.Tables[0].Rows[0]["is_top"].ToString()!="")
                    {
                        // Each flag is parsed from its text as an integer; a stored 1 gives is_top
                        // = 1.
                        model.is_top=Convert.ToInt32(ds.Tables[0].Rows[0]["is_top"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["is_recommend"]!=null && ds.Tables[0].Rows[0]["is_recommend"].ToString()!="")
                    {
                        model.is_recommend=Convert.ToInt32(ds.Tables[0].Rows[0]["is_recommend"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["is_publication"]!=null && ds.Tables[0].Rows[0]["is_publication"].ToString()!="")
                    {
                        model.is_publication=Convert.ToInt32(ds.Tables[0].Rows[0]["is_publication"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["hits"]!=null && ds.Tables[0].Rows[0]["hits"].ToString()!="")
                    {
                        // The text of hits, such as "42", parses to 42; text that is not a number
                        // makes int.Parse throw FormatException.
                        model.hits=int.Parse(ds.Tables[0].Rows[0]["hits"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
                    {
                        // DateTime.Parse reads the date back from its string form using the
                        // current culture's formats.
                        model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    // Only the first row of the first table is mapped.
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
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,channel_id,title,source,author,remark,content,is_top,is_recommend,is_publication,hits,createdate ");
            // The "where 1=1" lets each optional condition below begin with " and " whether or not
            // an earlier condition was added.
            strSql.Append(" FROM article where 1=1 ");
            // The organisation filter applies only to a user who is not a system user and has a
            // non-blank organ_id. A system user, or a user whose organ_id is null or only spaces,
            // sees articles from every organisation.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                helper.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // A strWhere that is blank after trimming adds nothing. Otherwise it is joined with
            // "and", so "is_publication=1" yields "... where 1=1 and organ_id = @organ_id and
            // is_publication=1" for a filtered user.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            // Pinned articles come first, and within each is_top group the newest createdate comes
            // first.
            strSql.Append(" order by is_top desc,createdate desc");
            return helper.Query(strSql.ToString());
        }

        #endregion  ExtensionMethod
    }
}
