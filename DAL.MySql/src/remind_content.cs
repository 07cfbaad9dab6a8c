/*
 * Manages reminder texts in the remind_content table, each row holding a title, content and type
 * under a string id and tied to an organ_id. Add records the organ_id, but Update changes only
 * content, title and type, so a row stays with the organization it was created for. GetList is the
 * only method here that reads shared state: the static Model.Bean.LoginInfo.loginUser. From it,
 * GetList limits non-system users to their own organization before any caller condition is
 * applied. Every method gets a helper from DalAction.GetHelper(), binds named parameters and then
 * executes, as in the other table classes.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;//Please add references

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 提醒内容
    /// </summary>
    public class remind_content:Iremind_content
    {
	    public remind_content()
		{}
        #region BasicMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            DbBase dbhelper =DalAction.GetHelper();
            // Delegates entirely to the helper's GetMaxID for the id column of remind_content; how
            // that value is computed lives in the helper.
            return dbhelper.GetMaxID("id", "remind_content"); 
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from remind_content");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id",id,DbType.String,50);
            return dbhelper.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.remind_content model)
        {
            // Unlike the other tables' Add methods, this one returns a result: true when the
            // insert reports at least one affected row.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into remind_content(");
            strSql.Append("id,title,content,type,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@title,@content,@type,@organ_id)");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id",model.id,DbType.String,50);
            // content is bound with no size, while title is bound with 100 and type with 10.
            dbhelper.AddParameters("@content",model.content,DbType.String);
            dbhelper.AddParameters("@title", model.title, DbType.String, 100);
            dbhelper.AddParameters("@type",model.type,DbType.String,10);
            dbhelper.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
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
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.remind_content model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update remind_content set ");
            strSql.Append("content=@content,");
            strSql.Append("title=@title,");
            // organ_id is not in the SET list, so updating a reminder cannot reassign it to
            // another organization.
            strSql.Append("type=@type");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@content",model.content,DbType.String);
            dbhelper.AddParameters("@title", model.title, DbType.String, 100);
            dbhelper.AddParameters("@type",model.type,DbType.String,10);
            dbhelper.AddParameters("@id",model.id,DbType.String,50);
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_content ");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id",id,DbType.String,50);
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
            DbBase dbhelper =DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from remind_content ");
            // Same parsing as other batch deletes: "x, 'y'" becomes @id0 = x and @id1 = y after
            // trimming spaces and then quotes, all bound as parameters in one IN list.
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
        public Model.Entity.remind_content GetModel(string id)
        {
            
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,title,content,type,organ_id from remind_content ");
            strSql.Append(" where id=@id");
             
            DbBase dbhelper =DalAction.GetHelper();
            dbhelper.AddParameters("@id", id, DbType.String, 50);
            Model.Entity.remind_content model=new Model.Entity.remind_content();
            // A row that is found gives a populated model; no table or no row gives null, and NULL
            // or empty columns keep the model's defaults.
            DataSet ds=dbhelper.Query(strSql.ToString());
            if(ds.Tables.Count>0)
            {
                if(ds.Tables[0].Rows.Count>0)
                {
                    if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
                    {
                    model.id=ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["title"]!=null && ds.Tables[0].Rows[0]["title"].ToString()!="")
                    {
                    model.title=ds.Tables[0].Rows[0]["title"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["content"]!=null && ds.Tables[0].Rows[0]["content"].ToString()!="")
                    {
                    model.content=ds.Tables[0].Rows[0]["content"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["type"]!=null && ds.Tables[0].Rows[0]["type"].ToString()!="")
                    {
                    model.type=ds.Tables[0].Rows[0]["type"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "")
                    {
                        model.Organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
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
            strSql.Append("select id,title,content,type,organ_id ");
            // "where 1=1" lets both the organization filter and the caller's condition be added
            // with " and " whether or not the other is present.
            strSql.Append(" FROM remind_content where 1=1 ");
            // System users see every organization's reminders. Other users get an organ_id filter
            // only when their organ_id is non-blank; if it is null or blank, no filter is added.
            if (!Model.Bean.LoginInfo.loginUser.Is_system)
            {
                if (Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
                {
                    strSql.Append(" and organ_id = @organ_id");
                    dbhelper.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
                }
            }
            if (strWhere.Trim() != "")
            {
                // strWhere is joined with " and " exactly as written, after the organization
                // filter, so it narrows that filter and cannot widen it; blank text adds nothing,
                // and null throws at Trim.
                strSql.Append(" and " + strWhere);
            }
            return dbhelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据标题,删除提醒内容
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public bool DeleteByTile(string title)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_content ");
            // Matches on the title column, so every reminder with exactly this title is deleted,
            // across all organizations.
            strSql.Append(" where title=@title");

            DbBase dbhelper = DalAction.GetHelper();
            dbhelper.AddParameters("@title", title, DbType.String,100);
            // true means at least one row was removed; a title that matches nothing returns false.
            int rows = dbhelper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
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
