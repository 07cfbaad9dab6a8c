/*
 * Reads and writes rows of the baby_compose table, which links a baby to a compose record and a
 * curricula record, with a send count, a sent flag and an organisation. Each method takes a DbBase
 * helper from DalAction.GetHelper, builds its SQL in a StringBuilder, registers named parameters
 * on that same helper and runs the statement through it. The names in the SQL text and in
 * AddParameters must therefore match. The listing and counting queries read the static
 * LoginInfo.loginUser and narrow rows to that user's organisation. GetModel turns one row back
 * into an entity.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
using Model.Entity;
using Model.Bean;
using Model;

namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:宝贝作品
    /// </summary>
    public class baby_compose : Ibaby_compose
    {
        public baby_compose()
        { }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            // The count of rows with this id is passed to DbBase.Exists, which decides the boolean
            // result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from baby_compose");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.baby_compose model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into baby_compose(");
            // The column list and the values list must stay in the same order. organ_id is written
            // only here; Update never sets it, so a row keeps the organisation it was created
            // with.
            strSql.Append("id,baby_id,compose_id,curricula_id,send_number,createdate,is_send,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@baby_id,@compose_id,@curricula_id,@send_number,@createdate,@is_send,@organ_id)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@compose_id", model.compose_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@send_number", model.send_number, DbType.Int32, 11);
            dbHelperSQL.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbHelperSQL.AddParameters("@is_send", model.is_send, DbType.Boolean);
            dbHelperSQL.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            // The affected-row count returned by ExecuteSql is ignored, so unlike Update and
            // Delete this method gives the caller no success flag.
            dbHelperSQL.ExecuteSql(strSql.ToString());
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.baby_compose model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except id and organ_id is overwritten from the model. A caller must
            // pass a fully filled entity, because fields left at their defaults replace the stored
            // values.
            strSql.Append("update baby_compose set ");
            strSql.Append("baby_id=@baby_id,");
            strSql.Append("compose_id=@compose_id,");
            strSql.Append("curricula_id=@curricula_id,");
            strSql.Append("send_number=@send_number,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("is_send=@is_send");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@compose_id", model.compose_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@curricula_id", model.curricula_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@send_number", model.send_number, DbType.Int32, 11);
            dbHelperSQL.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbHelperSQL.AddParameters("@is_send", model.is_send, DbType.Boolean);
            // id only selects the row; this statement never changes it.
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // True when at least one row matched the id; false when no row has that id.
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
            // Removes only the row with this exact id. False means nothing was deleted.
            strSql.Append("delete from baby_compose ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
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
        public bool DeleteList(string idlist)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_compose ");
            // AddInParameters is called on the same helper that later runs the delete, and the
            // text it returns becomes the contents of IN (...).
            strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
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
        /// 根据条件删除
        /// </summary>
        public bool DeleteBySql(string sql)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from baby_compose ");
            // sql is appended verbatim after "where 1=1 and", so it must be a complete, non-empty
            // condition such as baby_id = 'b1'. An empty string leaves the statement ending in a
            // bare "and".
            strSql.Append(" where 1=1 and " + sql);
            DbBase dbHelperSQL = DalAction.GetHelper();
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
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
        public Model.Entity.baby_compose GetModel(string id)
        {

            StringBuilder strSql = new StringBuilder();
            // organ_id is not in the select list, so the returned model never carries the row's
            // organisation.
            strSql.Append("select id,baby_id,compose_id,curricula_id,send_number,createdate,is_send from baby_compose ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // The entity is created before the query runs, but it is returned only when the query
            // yields a table with at least one row. In every other case the method returns null.
            Model.Entity.baby_compose model = new Model.Entity.baby_compose();
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A database NULL arrives as DBNull, and DBNull.ToString returns an empty
                    // string. The empty-string test is therefore what skips NULL columns, which
                    // leaves each such property at its default.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
                    {
                        model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["compose_id"] != null && ds.Tables[0].Rows[0]["compose_id"].ToString() != "")
                    {
                        model.compose_id = ds.Tables[0].Rows[0]["compose_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["curricula_id"] != null && ds.Tables[0].Rows[0]["curricula_id"].ToString() != "")
                    {
                        model.curricula_id = ds.Tables[0].Rows[0]["curricula_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["send_number"] != null && ds.Tables[0].Rows[0]["send_number"].ToString() != "")
                    {
                        // int.Parse and DateTime.Parse below convert the column's text form.
                        // DateTime.Parse uses the current culture, so the date text must be
                        // readable in that culture.
                        model.send_number = int.Parse(ds.Tables[0].Rows[0]["send_number"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["is_send"] != null && ds.Tables[0].Rows[0]["is_send"].ToString() != "")
                    {
                        // The flag is true for the text "1" or for "true" in any case. A tinyint
                        // value read as 1 and a Boolean read as True both give true. Any other
                        // non-empty text, such as "0" or "False", gives false.
                        if ((ds.Tables[0].Rows[0]["is_send"].ToString() == "1") || (ds.Tables[0].Rows[0]["is_send"].ToString().ToLower() == "true"))
                        {
                            model.is_send = true;
                        }
                        else
                        {
                            model.is_send = false;
                        }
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
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,baby_id,compose_id,curricula_id,send_number,createdate,is_send,organ_id ");
            // "where 1=1" lets each optional condition below start with "and", whichever of them
            // is present.
            strSql.Append(" FROM baby_compose  where 1=1 ");
            // Organisation scoping applies only when the logged-in user is not a system user and
            // has an organ_id that is not blank after trimming. For example, an organ_id of "  "
            // leaves the list unfiltered, and so does any system user.
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere must not be null, because Trim is called on it. A blank string adds no
            // condition; any other text is appended as raw SQL after "and".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取宝贝的课程计划作品列表
        /// </summary>
        /// <returns>课程id，课程名称，创建时间</returns>
        public DataSet GetBabyComposeList()
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Returns one row per curricula_compose record joined to its curricula: the compose
            // record id, the curricula name and the curricula creation date. The baby_compose
            // table is not read here.
            strSql.Append(" select cc.id,c.name,c.createdate FROM curricula as c ");
            strSql.Append(" inner join curricula_compose as cc on cc.curricula_id=c.id ");
            strSql.Append(" where 1=1 ");
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and c.organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 课程作品里作品的数量
        /// </summary>
        /// <param name="compose_id">课程作品ID</param>
        public int GetCountBaby(string compose_id)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // The inner query groups by baby_id and compose_id, so each baby counts once per
            // compose record. For the rows (b1,c1), (b1,c1) and (b2,c1) with compose_id c1, the
            // result is 2. The organisation filter tests organ_id on these grouped rows.
            strSql.Append(" select count(1) from (select * from baby_compose where compose_id=@compose_id group by baby_id,compose_id)  as b where 1=1 ");
            dbHelperSQL.AddParameters("@compose_id", compose_id, DbType.String, 50);
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // The scalar is converted through its text form; a null result becomes 0.
            object count = dbHelperSQL.GetSingle(strSql.ToString());
            if (count != null)
            {
                return int.Parse(count.ToString());
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 课程作品内的宝贝名单
        /// </summary>
        public DataSet GetListBaby(string compose_id)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select b.id,name,sex,birthday from baby as b inner join");
            // Grouping the matching baby_compose rows by baby_id yields each baby once, even when
            // several links exist. The join therefore returns one baby row per baby.
            strSql.Append("(select * from baby_compose where compose_id=@compose_id  group by baby_id,compose_id)  as c");
            dbHelperSQL.AddParameters("@compose_id", compose_id, DbType.String, 50);
            strSql.Append(" on b.id=c.baby_id where 1=1 ");
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                // This filter uses the baby table's organ_id, not baby_compose's.
                strSql.Append(" and b.organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }
    }
}
