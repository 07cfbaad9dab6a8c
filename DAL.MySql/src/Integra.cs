/*
 * Manages point records in the integra table. Each row credits a baby with a number of points from
 * a source, and carries a use tag, a remark, an audit flag and an organisation. Methods obtain a
 * DbBase helper from DalAction.GetHelper, build parameterised SQL and execute it on that helper.
 * GetList and GetListBabyIntegate read the static LoginInfo.loginUser and narrow results to its
 * organisation, except for a system user or one with a blank organ_id. DeleteByBaby removes all of
 * one baby's records. GetModel rebuilds a single entity from its row.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
using Model.Entity;
using Model.Bean;
namespace DAL.MySql.Entity
{

    /// <summary>
    /// 数据访问层 baby_integra
    /// </summary>
    public class integra : Iintegra
    {
        public integra()
        { }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
           DbBase dbHelperSQL = DalAction.GetHelper();
            // Delegates to DbBase.GetMaxID for the id column of the integra table.
            return dbHelperSQL.GetMaxID("id", "integra");
        }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from integra");
            strSql.Append(" where id=@id ");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.integra model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into integra(");
            // The column is named organ_id, but its parameter is @organid, which matches the
            // AddParameters call below. Renaming one requires renaming the other.
            strSql.Append("id,baby_id,source,number,use_tag,remark,createdate,is_auditing,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@baby_id,@source,@number,@use_tag,@remark,@createdate,@is_auditing,@organid)");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@source", model.source, DbType.String, 100);
            dbHelperSQL.AddParameters("@number", model.number, DbType.Int32, 11);
            dbHelperSQL.AddParameters("@use_tag", model.use_tag, DbType.String, 10);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 200);
            dbHelperSQL.AddParameters("@createdate", model.createdate, DbType.DateTime);
            // is_auditing is bound as a Boolean. GetListBabyIntegate later keeps only rows where
            // this column equals 1.
            dbHelperSQL.AddParameters("@is_auditing", model.is_auditing, DbType.Boolean);
            dbHelperSQL.AddParameters("@organid", model.Organid, DbType.String, 50);
            // True when the insert affected a row.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.integra model)
        {
            StringBuilder strSql = new StringBuilder();
            // Every column except id and organ_id is overwritten from the model, so a record keeps
            // the organisation it was inserted with. Fields left at their defaults replace the
            // stored values.
            strSql.Append("update integra set ");
            strSql.Append("baby_id=@baby_id,");
            strSql.Append("source=@source,");
            strSql.Append("number=@number,");
            strSql.Append("use_tag=@use_tag,");
            strSql.Append("remark=@remark,");
            strSql.Append("createdate=@createdate,");
            strSql.Append("is_auditing=@is_auditing");
            strSql.Append(" where id=@id ");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@baby_id", model.baby_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@source", model.source, DbType.String, 100);
            dbHelperSQL.AddParameters("@number", model.number, DbType.Int32, 11);
            dbHelperSQL.AddParameters("@use_tag", model.use_tag, DbType.String, 10);
            dbHelperSQL.AddParameters("@remark", model.remark, DbType.String, 200);
            dbHelperSQL.AddParameters("@createdate", model.createdate, DbType.DateTime);
            dbHelperSQL.AddParameters("@is_auditing", model.is_auditing, DbType.Boolean);
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // False when no row has model.id.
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
            strSql.Append("delete from integra ");
            strSql.Append(" where id=@id ");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // The result reports whether a record with this id existed and was removed.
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
            strSql.Append("delete from integra ");
            // AddInParameters runs on the same helper as the delete, and its returned text fills
            // IN (...).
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
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.integra GetModel(string id)
        {

            StringBuilder strSql = new StringBuilder();
            // organ_id is not selected, so the returned entity never carries the record's
            // organisation.
            strSql.Append("select id,baby_id,source,number,use_tag,remark,createdate,is_auditing from integra ");
            strSql.Append(" where id=@id ");
           DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            Model.Entity.integra model = new Model.Entity.integra();
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // DBNull.ToString is empty, so the empty-string test skips NULL columns and
                    // their properties keep their defaults.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["baby_id"] != null && ds.Tables[0].Rows[0]["baby_id"].ToString() != "")
                    {
                        model.baby_id = ds.Tables[0].Rows[0]["baby_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["source"] != null && ds.Tables[0].Rows[0]["source"].ToString() != "")
                    {
                        model.source = ds.Tables[0].Rows[0]["source"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["number"] != null && ds.Tables[0].Rows[0]["number"].ToString() != "")
                    {
                        // number is parsed from its text form with int.Parse. Text outside the
                        // Int32 range throws OverflowException.
                        model.number = int.Parse(ds.Tables[0].Rows[0]["number"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["use_tag"] != null && ds.Tables[0].Rows[0]["use_tag"].ToString() != "")
                    {
                        model.use_tag = ds.Tables[0].Rows[0]["use_tag"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["remark"] != null && ds.Tables[0].Rows[0]["remark"].ToString() != "")
                    {
                        model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["createdate"] != null && ds.Tables[0].Rows[0]["createdate"].ToString() != "")
                    {
                        model.createdate = DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["is_auditing"] != null && ds.Tables[0].Rows[0]["is_auditing"].ToString() != "")
                    {
                        // bool.Parse accepts only the text true or false, ignoring case and
                        // surrounding white space. It throws FormatException for any other text.
                        model.is_auditing = bool.Parse(ds.Tables[0].Rows[0]["is_auditing"].ToString());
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
            strSql.Append("select id,baby_id,source,number,use_tag,remark,createdate,is_auditing ");
            strSql.Append(" FROM integra where 1=1 ");
            // The same organisation scoping as the other listing queries applies: only for a
            // non-system user whose organ_id is non-blank after trimming.
            if (!LoginInfo.loginUser.Is_system&&LoginInfo.loginUser.organ_id!=null&&LoginInfo.loginUser.organ_id.Trim().Length>0)
            {
                strSql.Append(" and organ_id = @organ_id");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere must be non-null, because Trim is called on it. A blank string adds
            // nothing; other text is appended verbatim after "and".
            if (strWhere.Trim() != "")
            {
                strSql.Append(" and " + strWhere);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 宝贝积分查询
        /// </summary>
        /// <param name="sql">宝贝姓名</param>
        public DataSet GetListBabyIntegate(string sql)
        {
            DbBase dbHelperSQL = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Joins each record to its baby, so each result row carries the baby's id and names
            // plus the record's use_tag. The organisation filter uses the baby's organ_id.
            strSql.Append("select b.id,name,nickname,englishname,use_tag FROM integra as i inner join baby as b on  b.id = i.baby_id  where 1=1 ");
            if (!LoginInfo.loginUser.Is_system && LoginInfo.loginUser.organ_id != null && LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and b.organ_id=@organ_id");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (!string.IsNullOrEmpty(sql))
            {
                // sql is treated as part of a baby name: "Li" becomes the pattern %Li%, passed as
                // a parameter. Any % or _ inside it still acts as a LIKE wildcard.
                strSql.Append(" and name like @name ");
                dbHelperSQL.AddParameters("@name", "%" + sql + "%", DbType.String);
            }
            // This is appended last because "group by" must follow every where condition. Only
            // audited records are kept, and grouping by baby_id returns one row per baby. use_tag
            // is not aggregated, so its value comes from one of that baby's rows.
            strSql.Append(" and is_auditing=1 group by baby_id ");
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 宝贝删除宝贝积分
        /// </summary>
        public bool DeleteByBaby(string babyId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from integra ");
            // Removes every integra record of the baby, and returns false when the baby had none.
            strSql.Append(" where baby_id=@babyId");
           DbBase dbHelperSQL=DalAction.GetHelper();
            dbHelperSQL.AddParameters("@babyId", babyId, DbType.String, 50);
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
    }
}
