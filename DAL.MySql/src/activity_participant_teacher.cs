/*
 * MySQL data access for the activity_participant_teacher table, which links an activity
 * arrangement to a teacher and a tache value. Each method builds its SQL in a StringBuilder, takes
 * a fresh helper from DalAction.GetHelper, adds named parameters to it and runs a single statement
 * through it. Besides insert, update, lookup and delete by id, it deletes all rows of one
 * arrangement. It also counts a teacher's participations or sums their hours in a date range by
 * joining activity and activity_arranged.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:activity_participant_teacher
    /// </summary>
    public class activity_participant_teacher : Iactivity_participant_teacher
    {
        public activity_participant_teacher()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from activity_participant_teacher");
            strSql.Append(" where id=@id ");
            // Parameters are added to the helper just obtained, so the helper must be fetched
            // before any parameter is added and the SQL run on that same helper.
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            return dbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string Add(Model.Entity.activity_participant_teacher model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into activity_participant_teacher(");
            // The column list and the values list must stay in the same order; the id comes from
            // the model, not from the database, and is returned unchanged.
            strSql.Append("id,arranged_id,teacher_id,tache)");
            strSql.Append(" values (");
            strSql.Append("@id,@arranged_id,@teacher_id,@tache)");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@arranged_id", model.arranged_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@teacher_id", model.teacher_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@tache", model.tache, DbType.String, 200);
            // The affected-row count is ignored here, so the returned id does not show whether a
            // row was inserted.
            dbHelperSQL.ExecuteSql(strSql.ToString());
            return model.id;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.activity_participant_teacher model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update activity_participant_teacher set ");
            strSql.Append("arranged_id=@arranged_id,");
            strSql.Append("teacher_id=@teacher_id,");
            strSql.Append("tache=@tache");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // Parameters are matched by name, so their order need not follow the SET clause; @id
            // only selects the row and is never changed.
            dbHelperSQL.AddParameters("@arranged_id", model.arranged_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@teacher_id", model.teacher_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@tache", model.tache, DbType.String, 200);
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // false when no row has this id.
            return rows > 0;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from activity_participant_teacher ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 根据活动安排删除参与教师
        /// </summary>
        public bool DeleteByArrgange(string arrgange_id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from activity_participant_teacher ");
            // Removes every teacher row of the arrangement, and returns false when there were
            // none.
            strSql.Append(" where arranged_id=@arranged_id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@arranged_id", arrgange_id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from activity_participant_teacher ");
            strSql.Append(" where id in (");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // Each comma-separated id becomes its own parameter after trimming spaces and
            // surrounding quotes; "'a', 'b'" gives "where id in (@id0,@id1)" with values a and b.
            string[] ids = idlist.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                strSql.Append(i > 0 ? ",@id" + i : "@id" + i);
                dbHelperSQL.AddParameters("@id" + i, ids[i].Trim().Trim('\'', '"'), DbType.String, 50);
            }
            strSql.Append(")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // true if at least one listed row was deleted.
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.activity_participant_teacher GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arranged_id,teacher_id,tache from activity_participant_teacher ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // No table or no row gives null; only the first row is used.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                Model.Entity.activity_participant_teacher model = new Model.Entity.activity_participant_teacher();
                // A null, DBNull or empty column leaves the model field at its default, since
                // DBNull.ToString() is the empty string.
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.id = row["id"].ToString();
                }
                if (row["arranged_id"] != null && row["arranged_id"].ToString() != "")
                {
                    model.arranged_id = row["arranged_id"].ToString();
                }
                if (row["teacher_id"] != null && row["teacher_id"].ToString() != "")
                {
                    model.teacher_id = row["teacher_id"].ToString();
                }
                if (row["tache"] != null && row["tache"].ToString() != "")
                {
                    model.tache = row["tache"].ToString();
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
            strSql.Append("select id,arranged_id,teacher_id,tache ");
            strSql.Append(" FROM activity_participant_teacher ");
            // An empty or whitespace strWhere returns all rows; any other text is appended to the
            // SQL as it is, and null throws NullReferenceException on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.Query(strSql.ToString());
        }
        #endregion  BasicMethod

        #region 教师统计
        /// <summary>
        /// 根据老师获取活动次数（自开始日期至今参与的活动数）
        /// </summary>
        public int GeTeacherManagerActiveNum(string teacherId, DateTime begin)
        {
            // count(1) counts the joined rows, one for each participation record of the teacher
            // whose activity date is in range.
            return GetActiveNum("count(1)", teacherId, begin);
        }

        /// <summary>
        /// 根据老师获取活动课时（自开始日期至今参与的活动课时）
        /// </summary>
        public int GeTeacherActiveNum(string teacherId, DateTime begin)
        {
            // Sums hour_num over the same joined rows, so an activity is counted once per
            // participation record.
            return GetActiveNum("sum(a.hour_num)", teacherId, begin);
        }

        /// <summary>
        /// 统计老师参与的活动
        /// </summary>
        private int GetActiveNum(string total, string teacherId, DateTime begin)
        {
            StringBuilder strSql = new StringBuilder();
            // total is spliced into the select list as SQL text and comes only from the two fixed
            // expressions in the methods above.
            strSql.Append("select " + total + " from activity a");
            strSql.Append(" inner join activity_arranged aa on aa.activity_id = a.id");
            strSql.Append(" inner join activity_participant_teacher apt on apt.arranged_id = aa.id");
            // Both joins are inner, so a participation whose arrangement or activity row is
            // missing is not counted.
            strSql.Append(" where apt.teacher_id = @teacher_id and a.date >= @begin and a.date <= @end");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@teacher_id", teacherId, DbType.String, 50);
            // begin.Date drops the time, so 5 March 14:30 becomes 5 March 00:00 and the whole
            // first day counts.
            dbHelperSQL.AddParameters("@begin", begin.Date, DbType.DateTime);
            // The upper bound is the current time from TimerClass.SystemTimer.GetServerDateTimer,
            // so activities dated later than that are excluded.
            dbHelperSQL.AddParameters("@end", TimerClass.SystemTimer.GetServerDateTimer(), DbType.DateTime);
            object val = dbHelperSQL.GetSingle(strSql.ToString());
            // A null scalar gives 0; any other value goes through Convert.ToInt32, which rounds a
            // fractional sum to the nearest integer, ties to even.
            if (val == null)
            {
                return 0;
            }
            return Convert.ToInt32(val);
        }
        #endregion
    }
}
