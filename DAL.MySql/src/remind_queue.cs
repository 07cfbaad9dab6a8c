/*
 * Stores and queries reminder messages queued per user in remind_queue. Each method builds one
 * statement, binds its values on a fresh DbBase from DalAction.GetHelper and runs it on its own
 * connection, so no two calls share a transaction. GetModel maps a row field by field itself,
 * while the list methods return the raw DataSet or, for GetRemindIdList, a list of strings.
 * Deletes can target one id, a comma-separated id list, every row of a remind_id or every row of a
 * reminduser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:remind_queue（提醒消息队列）
    /// </summary>
    public class remind_queue : Iremind_queue
    {
        public remind_queue()
        { }
        #region  BasicMethod
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            // The helper runs select max(id)+1, so a largest id of 41 returns 42. An empty table,
            // where max is NULL, gives 1.
            return dbHelperSQL.GetMaxID("id", "remind_queue");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from remind_queue");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // count(1) arrives through GetSingle and Exists, which treat a count of 0 as false.
            return dbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.remind_queue model)
        {
            // Unlike Update, this discards the affected row count, so callers learn of a failed
            // insert only through the exception ExecuteSql lets through.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into remind_queue(");
            strSql.Append("id,remind_id,theme,content,remark,circumstance,reminduser,usertype,remindtype,remindstatu,remindtime,createtime,isread)");
            strSql.Append(" values (");
            strSql.Append("@id,@remind_id,@theme,@content,@remark,@circumstance,@reminduser,@usertype,@remindtype,@remindstatu,@remindtime,@createtime,@isread)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // Every value is bound by name, and a null string field reaches the database as NULL
            // because AddParameters swaps null for DBNull.
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@remind_id", model.remind_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@theme", model.theme, DbType.String, 100);
            // content is bound without a size, so no parameter length is set for it.
            dbHelperSQL.AddParameters("@content", model.content, DbType.String);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 200);
            // circumstance, usertype, remindtype and remindstatu are short text fields bound with
            // size 10.
            dbHelperSQL.AddParameters("@circumstance", model.circumstance, DbType.String, 10);
            dbHelperSQL.AddParameters("@reminduser", model.reminduser, DbType.String, 50);
            dbHelperSQL.AddParameters("@usertype", model.usertype, DbType.String, 10);
            dbHelperSQL.AddParameters("@remindtype", model.remindtype, DbType.String, 10);
            dbHelperSQL.AddParameters("@remindstatu", model.remindstatu, DbType.String, 10);
            dbHelperSQL.AddParameters("@remindtime", model.remindtime, DbType.DateTime);
            dbHelperSQL.AddParameters("@createtime", model.createtime, DbType.DateTime);
            dbHelperSQL.AddParameters("@isread", model.isread, DbType.Boolean);
            dbHelperSQL.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.remind_queue model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update remind_queue set ");
            strSql.Append("remind_id=@remind_id,");
            strSql.Append("theme=@theme,");
            strSql.Append("content=@content,");
            strSql.Append("remark=@remark,");
            strSql.Append("circumstance=@circumstance,");
            strSql.Append("reminduser=@reminduser,");
            strSql.Append("usertype=@usertype,");
            strSql.Append("remindtype=@remindtype,");
            strSql.Append("remindstatu=@remindstatu,");
            strSql.Append("remindtime=@remindtime,");
            strSql.Append("createtime=@createtime,");
            strSql.Append("isread=@isread");
            // Every column but id is rewritten from the model, including createtime, so the model
            // must carry the original creation time to keep it.
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@remind_id", model.remind_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@theme", model.theme, DbType.String, 100);
            dbHelperSQL.AddParameters("@content", model.content, DbType.String);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 200);
            dbHelperSQL.AddParameters("@circumstance", model.circumstance, DbType.String, 10);
            dbHelperSQL.AddParameters("@reminduser", model.reminduser, DbType.String, 50);
            dbHelperSQL.AddParameters("@usertype", model.usertype, DbType.String, 10);
            dbHelperSQL.AddParameters("@remindtype", model.remindtype, DbType.String, 10);
            dbHelperSQL.AddParameters("@remindstatu", model.remindstatu, DbType.String, 10);
            dbHelperSQL.AddParameters("@remindtime", model.remindtime, DbType.DateTime);
            dbHelperSQL.AddParameters("@createtime", model.createtime, DbType.DateTime);
            dbHelperSQL.AddParameters("@isread", model.isread, DbType.Boolean);
            // @id is appended last, but parameters bind by name, so its place in the list does not
            // matter.
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // False when no row has this id.
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_queue ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // False when the id was not in the queue.
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_queue ");
            // The helper is created first because AddInParameters places @id0, @id1 and so on onto
            // it; x,y,z gives in (@id0,@id1,@id2).
            DbBase dbHelperSQL = DalAction.GetHelper();
            strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // True once any listed id was removed.
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.remind_queue GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            // The select lists all 13 columns that the mapping below reads by name; dropping one
            // would make its row lookup throw.
            strSql.Append("select id,remind_id,theme,content,remark,circumstance,reminduser,usertype,remindtype,remindstatu,remindtime,createtime,isread from remind_queue ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // Only the first row is mapped, and null means the id is not queued.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                Model.Entity.remind_queue model = new Model.Entity.remind_queue();
                // A NULL column reads as DBNull with empty text, so each check keeps the entity
                // default for it.
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.id = row["id"].ToString();
                }
                if (row["remind_id"] != null && row["remind_id"].ToString() != "")
                {
                    model.remind_id = row["remind_id"].ToString();
                }
                if (row["theme"] != null && row["theme"].ToString() != "")
                {
                    model.theme = row["theme"].ToString();
                }
                if (row["content"] != null && row["content"].ToString() != "")
                {
                    model.content = row["content"].ToString();
                }
                if (row["remark"] != null && row["remark"].ToString() != "")
                {
                    model.remark = row["remark"].ToString();
                }
                if (row["circumstance"] != null && row["circumstance"].ToString() != "")
                {
                    model.circumstance = row["circumstance"].ToString();
                }
                if (row["reminduser"] != null && row["reminduser"].ToString() != "")
                {
                    model.reminduser = row["reminduser"].ToString();
                }
                if (row["usertype"] != null && row["usertype"].ToString() != "")
                {
                    model.usertype = row["usertype"].ToString();
                }
                if (row["remindtype"] != null && row["remindtype"].ToString() != "")
                {
                    model.remindtype = row["remindtype"].ToString();
                }
                if (row["remindstatu"] != null && row["remindstatu"].ToString() != "")
                {
                    model.remindstatu = row["remindstatu"].ToString();
                }
                if (row["remindtime"] != null && row["remindtime"].ToString() != "")
                {
                    // The time is turned into current-culture text and back with DateTime.Parse,
                    // so both steps run under the same culture.
                    model.remindtime = DateTime.Parse(row["remindtime"].ToString());
                }
                if (row["createtime"] != null && row["createtime"].ToString() != "")
                {
                    model.createtime = DateTime.Parse(row["createtime"].ToString());
                }
                if (row["isread"] != null && row["isread"].ToString() != "")
                {
                    // Only "1" or "true" in any letter case give true. "2" gives false here,
                    // whereas DataSetToModel in dict_code_item would read "2" as true.
                    model.isread = row["isread"].ToString() == "1" || row["isread"].ToString().ToLower() == "true";
                }
                return model;
            }
            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,remind_id,theme,content,remark,circumstance,reminduser,usertype,remindtype,remindstatu,remindtime,createtime,isread ");
            strSql.Append(" FROM remind_queue ");
            // strWhere is raw SQL placed after where and must not be null; a blank string returns
            // the whole queue.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod

        #region common
        /// <summary>
        /// 获得提醒时间列表
        /// </summary>
        public DataSet GetListDateTime(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Only remindtime is selected, under the same strWhere rules as GetList.
            strSql.Append("select remindtime ");
            strSql.Append(" FROM remind_queue ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 按照提醒人获取提醒Id集合
        /// </summary>
        public List<string> GetRemindIdList(string reminduser)
        {
            List<string> list = new List<string>();
            StringBuilder strSql = new StringBuilder();
            // distinct leaves one entry per remind_id even when the user has several queued rows
            // for it.
            strSql.Append("select distinct remind_id from remind_queue ");
            strSql.Append(" where reminduser=@reminduser ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // The user value is limited to 50 characters, as reminduser is in Add.
            dbHelperSQL.AddParameters("@reminduser", reminduser, DbType.String, 50);
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // No rows give an empty list, never null.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // A NULL remind_id becomes an empty string, since DBNull converts to empty
                    // text.
                    list.Add(row["remind_id"].ToString());
                }
            }
            return list;
        }

        /// <summary>
        /// 按照提醒删除队列
        /// </summary>
        public bool DeleteQueueByRemind(string remindID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_queue ");
            // Clears every queued row for one reminder, whichever user it targets; false when none
            // existed.
            strSql.Append(" where remind_id=@remind_id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@remind_id", remindID, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 按照提醒人删除队列
        /// </summary>
        public bool DeleteByReminduser(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from remind_queue ");
            // The id parameter is matched against reminduser, so all of that user's queued rows
            // are removed at once.
            strSql.Append(" where reminduser=@reminduser ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@reminduser", id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }
        #endregion
    }
}
