/*
 * Handles curricula_table, where each row is one scheduled class session tied to an arrangement in
 * curricula_arrange and holding a room, a date, a time label, a main teacher (import_teacher) and
 * a co-teacher (cooperate_teacher). Besides single-row reads and writes, it answers scheduling
 * questions: whether a slot is taken, sessions in a date range or of one arrangement, and past
 * sessions of a teacher or a baby. It also builds per-teacher statistics. GetListClass builds a
 * date fragment and hands it to GetListClassDatase or GetListManagerClassDatase, which loop over
 * users and call GetClassNum or GetTeacherClassNum and GetClassPingke for each one. Several
 * queries narrow to the logged-in user's organ_id, read from the static
 * Model.Bean.LoginInfo.loginUser, unless that user is a system user.
 */
using System;
using System.Data;
using System.Text;
using System.Data.Odbc;
using System.Collections.Generic;
using DBUtility;

namespace DAL.MySql.Entity
{
	/// <summary>
	/// 教案表数据访问类
	/// </summary>
	public class curricula_table : IDAL.Entity.Icurricula_table
	{
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from curricula_table");
			strSql.Append(" where id=@id");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", id,DbType.String,50);
			return db.Exists(strSql.ToString());
		}

        /// <summary>
        /// A slot counts as taken when any session already has the same time label, room and date;
        /// all three must match exactly.
        /// </summary>
        public bool ExistsCurricula(string arrangetime, string room_id, System.DateTime dt)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from curricula_table");
            strSql.Append(" where arrangetime=@arrangetime and room_id=@room_id and arrangedate=@arrangedate");
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@arrangetime", arrangetime, DbType.String, 50);
            db.AddParameters("@room_id", room_id, DbType.String, 50);
            // dt is compared with arrangedate as is, so a value that carries a time of day only
            // matches rows stored with that same time.
            db.AddParameters("@arrangedate", dt, DbType.DateTime);
            return db.Exists(strSql.ToString());
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.curricula_table model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into curricula_table(");
			strSql.Append("id,arrange_id,clazz_id,room_id,curricula_id,import_teacher,cooperate_teacher,arrangename,hour_number,arrangedate,arrangetime,age_lower,age_upper)");
			strSql.Append(" values (");
			strSql.Append("@id,@arrange_id,@clazz_id,@room_id,@curricula_id,@import_teacher,@cooperate_teacher,@arrangename,@hour_number,@arrangedate,@arrangetime,@age_lower,@age_upper)");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", model.id,DbType.String,50);
			db.AddParameters("@arrange_id", model.arrange_id,DbType.String,50);
			db.AddParameters("@clazz_id", model.clazz_id,DbType.String,50);
			db.AddParameters("@room_id", model.room_id,DbType.String,50);
			db.AddParameters("@curricula_id", model.curricula_id,DbType.String,50);
			db.AddParameters("@import_teacher", model.import_teacher,DbType.String,50);
			db.AddParameters("@cooperate_teacher", model.cooperate_teacher,DbType.String,50);
			db.AddParameters("@arrangename", model.arrangename,DbType.String,100);
			db.AddParameters("@hour_number", model.hour_number,DbType.Int32,11);
			db.AddParameters("@arrangedate", model.arrangedate,DbType.DateTime);
			db.AddParameters("@arrangetime", model.arrangetime,DbType.String,50);
			db.AddParameters("@age_lower", model.age_lower,DbType.Int32,11);
			db.AddParameters("@age_upper", model.age_upper,DbType.Int32,11);
			// Unlike Update and Delete, Add returns nothing and the affected-row count is
			// discarded, so a failed insert is not reported here.
			db.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.curricula_table model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update curricula_table set ");
			strSql.Append("arrange_id=@arrange_id,");
			strSql.Append("clazz_id=@clazz_id,");
			strSql.Append("room_id=@room_id,");
			strSql.Append("curricula_id=@curricula_id,");
			strSql.Append("import_teacher=@import_teacher,");
			strSql.Append("cooperate_teacher=@cooperate_teacher,");
			strSql.Append("arrangename=@arrangename,");
			strSql.Append("hour_number=@hour_number,");
			strSql.Append("arrangedate=@arrangedate,");
			strSql.Append("arrangetime=@arrangetime,");
			strSql.Append("age_lower=@age_lower,");
			strSql.Append("age_upper=@age_upper");
			strSql.Append(" where id=@id");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@arrange_id", model.arrange_id,DbType.String,50);
			db.AddParameters("@clazz_id", model.clazz_id,DbType.String,50);
			db.AddParameters("@room_id", model.room_id,DbType.String,50);
			db.AddParameters("@curricula_id", model.curricula_id,DbType.String,50);
			db.AddParameters("@import_teacher", model.import_teacher,DbType.String,50);
			db.AddParameters("@cooperate_teacher", model.cooperate_teacher,DbType.String,50);
			db.AddParameters("@arrangename", model.arrangename,DbType.String,100);
			db.AddParameters("@hour_number", model.hour_number,DbType.Int32,11);
			db.AddParameters("@arrangedate", model.arrangedate,DbType.DateTime);
			db.AddParameters("@arrangetime", model.arrangetime,DbType.String,50);
			db.AddParameters("@age_lower", model.age_lower,DbType.Int32,11);
			db.AddParameters("@age_upper", model.age_upper,DbType.Int32,11);
			// Parameters are added in the order their placeholders appear in the statement, with
			// @id last as in the where clause.
			db.AddParameters("@id", model.id,DbType.String,50);
			// Returns false when no session has model.id; nothing is inserted in that case.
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
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from curricula_table ");
			strSql.Append(" where id=@id");
			db.AddParameters("@id", id,DbType.String,50);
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
			strSql.Append("delete from curricula_table ");
			// The IN list is exactly the text AddInParameters returns for idlist; true if at least
			// one listed session was removed.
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
        /// 根据条件删除数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteBySql(string sql)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from curricula_table ");
            // The caller's fragment follows "1=1 and", so it must be a bare condition with no
            // leading "and". For example, "clazz_id = 'x'" gives "delete from curricula_table
            // where 1=1 and clazz_id = 'x'".
            strSql.Append(" where 1=1 and " + sql);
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
		/// 获取教师报表统计
		/// </summary>
        public List<Model.Entity.TeacherStatistics> GetListClass(DateTime beginTime, DateTime endTime)
		{

			StringBuilder strSql = new StringBuilder();
            DbBase db = DalAction.GetHelper();

            // The fragment starts with " and " because GetClassNum and GetTeacherClassNum append
            // it right after their closing subquery parenthesis, inside an existing where clause.
            // Times are fixed to 00:00:00 and 23:59:59 so that both end days are covered whole.
            strSql.Append(" and arrangedate >= '" + beginTime.ToString("yyyy-MM-dd 00:00:00") + "'");
            strSql.Append(" and arrangedate <='" + endTime.ToString("yyyy-MM-dd 23:59:59") + "' ");
			// beginTime is passed on separately because the activity lookup takes only that start
			// date, not the fragment.
			return GetListClassDatase(strSql.ToString(), beginTime);
		}

        /// <summary>
        /// The string argument only selects this overload, which counts sessions through
        /// GetListManagerClassDatase instead of summing hours.
        /// </summary>
        public List<Model.Entity.TeacherStatistics> GetListClass(DateTime beginTime, DateTime endTime, string t)
        {

            StringBuilder strSql = new StringBuilder();
            DbBase db = DalAction.GetHelper();

            strSql.Append(" and arrangedate >= '" + beginTime.ToString("yyyy-MM-dd 00:00:00") + "'");
            strSql.Append(" and arrangedate <='" + endTime.ToString("yyyy-MM-dd 23:59:59") + "' ");
            return GetListManagerClassDatase(strSql.ToString(), beginTime);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public List<Model.Entity.TeacherStatistics> GetListManagerClassDatase(string strSql, DateTime beginTime)
        {
            List<Model.Entity.TeacherStatistics> teacherList = new List<Model.Entity.TeacherStatistics>();
            Model.Entity.TeacherStatistics teacher = null;
            user userB = new user();
            activity_participant_teacher activity_socre_numBP = new activity_participant_teacher();
            // Every user row is loaded (" 1 = 1" matches all) and filtered in code, so the list is
            // built in memory.
            DataSet Ds = userB.GetList(" 1 = 1");
            if (Ds.Tables.Count > 0 && Ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    teacher = new Model.Entity.TeacherStatistics();
                    string teacher_userid = string.Empty;
                    if (Ds.Tables[0].Rows[i]["id"] != null && Ds.Tables[0].Rows[i]["id"].ToString() != "")
                    {
                        teacher_userid = Ds.Tables[0].Rows[i]["id"].ToString();
                    }
                    // Only users for whom CheckIsPost(id, "1") is true get an entry. A row without
                    // an id is checked with an empty string.
                    if (userB.CheckIsPost(teacher_userid, "1") == true)
                    {
                        // Type 0 filters arrangements by main teacher and type 1 by co-teacher.
                        // Both count sessions inside the date fragment and not after the server's
                        // current time.
                        teacher.MainClassNum = this.GetTeacherClassNum(strSql.ToString(), 0, teacher_userid); //根据老师获取主课本数
                        teacher.SecondaryClassNum = this.GetTeacherClassNum(strSql.ToString(), 1, teacher_userid); //根据老师获取配课本数
                        // Each qualifying user causes three queries here plus the activity lookup.
                        // The appraisal count ignores the date range and the organ filter.
                        teacher.PingkeClassNum = this.GetClassPingke(teacher_userid);                   //根据老师获取评课次数
                        teacher.ActiveClassNum = activity_socre_numBP.GeTeacherManagerActiveNum(teacher_userid,beginTime); //根据老师获取活动次数
                        if (Ds.Tables[0].Rows[i]["name"] != null && Ds.Tables[0].Rows[i]["name"].ToString() != "")
                        {
                            teacher.TeacherName = Ds.Tables[0].Rows[i]["name"].ToString();          //老师的名字
                        }
                        // A new TeacherStatistics is created in each loop pass, so list entries
                        // are never shared between teachers. TeacherName stays unset when the name
                        // is empty.
                        teacherList.Add(teacher);
                    }
                }
            }
            return teacherList;
        }

		/// <summary>
		/// 获取数据
		/// </summary>
        /// <param name="strSql"></param>
		/// <returns></returns>
        public List<Model.Entity.TeacherStatistics> GetListClassDatase(string strSql, DateTime beginTime)
		{
            List<Model.Entity.TeacherStatistics> teacherList = new List<Model.Entity.TeacherStatistics>();
            Model.Entity.TeacherStatistics teacher = null;
            user userB = new user();
            activity_participant_teacher activity_socre_numBP = new activity_participant_teacher();
            DataSet Ds = userB.GetList(" 1 = 1");
            // Unlike the session-count variant, this indexes Tables[0] without first checking
            // Tables.Count, so it relies on the query returning at least one table.
            if (Ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    teacher = new Model.Entity.TeacherStatistics();
                    string teacher_userid = string.Empty;
                    if (Ds.Tables[0].Rows[i]["id"] != null && Ds.Tables[0].Rows[i]["id"].ToString() != "")
                    {
                        teacher_userid = Ds.Tables[0].Rows[i]["id"].ToString();
                    }
                    if (userB.CheckIsPost(teacher_userid, "1") == true)
                    {
                        // Unlike GetTeacherClassNum, these sums add up hour_number. Three sessions
                        // of 2 hours each give 6 here instead of 3.
                        teacher.MainClassNum = this.GetClassNum(strSql.ToString(), 0, teacher_userid); //根据老师获取主课课时
                        teacher.SecondaryClassNum = this.GetClassNum(strSql.ToString(), 1, teacher_userid); //根据老师获取配课课时
                        teacher.PingkeClassNum = this.GetClassPingke(teacher_userid);                   //根据老师获取评课次数
                        teacher.ActiveClassNum = activity_socre_numBP.GeTeacherActiveNum(teacher_userid, beginTime); //根据老师获取活动次数
                        if (Ds.Tables[0].Rows[i]["name"] != null && Ds.Tables[0].Rows[i]["name"].ToString() != "")
                        {
                            teacher.TeacherName = Ds.Tables[0].Rows[i]["name"].ToString();          //老师的名字
                        }
                        teacherList.Add(teacher);
                    }
                }
            }
            return teacherList;
        }

        #region

        /// <summary>
        /// 1.0.3.3
        /// 获取转正时候主讲配课评课的课时
        /// </summary>
        /// <returns></returns>
        public int GetClassNum(string sqlWhere,int selectType, string teacherID)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();

            // The teacher and organ filters apply to curricula_arrange in the subquery, so a
            // session counts for whoever is set on its arrangement, not on the session row. The
            // result is the total hour_number of the matching sessions.
            strSql.Append("select sum(hour_number) from curricula_table  where arrange_id in ( ");
            strSql.Append("select id from curricula_arrange  where 1 = 1 ");
            // Non-system users with a non-blank organ_id only see arrangements of their own organ;
            // system users and users without an organ see all.
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null
                && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }

            // A selectType other than 0 or 1 adds no teacher filter, so every arrangement in scope
            // is summed.
            if (selectType == 0)  //主讲
            {
                strSql.Append(" and import_teacher = @import_teacher");
                db.AddParameters("@import_teacher", teacherID, DbType.String, 50);
            }
            if (selectType == 1)  //配课
            {
                strSql.Append(" and cooperate_teacher = @cooperate_teacher");
                db.AddParameters("@cooperate_teacher", teacherID, DbType.String, 50);
            }
            // sqlWhere is appended after the subquery closes, so its conditions apply to
            // curricula_table, for example the arrangedate bounds from GetListClass.
            strSql.Append(" ) " + sqlWhere);
            // The server time from TimerClass is pasted in as quoted text, which leaves out
            // sessions scheduled later than now even inside the requested range.
            strSql.Append(" and arrangedate <= '"+TimerClass.SystemTimer.GetServerDateTimer()+"'");
            object val = db.GetSingle(strSql.ToString());
            // SUM over no rows is NULL in SQL; a null result from GetSingle is reported as 0.
            if (val == null)
            {
                return 0;
            }
            else
            {
                return Int32.Parse(val.ToString());
            }
        }

        /// <summary>
        /// 1.0.3.4优化
        /// 获取转正时候主讲配课评课的课时
        /// </summary>
        /// <returns></returns>
        public int GetTeacherClassNum(string sqlWhere, int selectType, string teacherID)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();

            // sum(1) counts matching sessions one each, whatever their hour_number. Otherwise the
            // query is built the same way as in GetClassNum.
            strSql.Append("select sum(1) from curricula_table  where arrange_id in ( ");
            strSql.Append("select id from curricula_arrange  where 1 = 1 ");
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null
                && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }

            if (selectType == 0)  //主讲
            {
                strSql.Append(" and import_teacher = @import_teacher");
                db.AddParameters("@import_teacher", teacherID, DbType.String, 50);
            }
            if (selectType == 1)  //配课
            {
                strSql.Append(" and cooperate_teacher = @cooperate_teacher");
                db.AddParameters("@cooperate_teacher", teacherID, DbType.String, 50);
            }
            strSql.Append(" ) " + sqlWhere);
            strSql.Append(" and arrangedate <= '" + TimerClass.SystemTimer.GetServerDateTimer() + "' ");
            object val = db.GetSingle(strSql.ToString());
            if (val == null)
            {
                return 0;
            }
            else
            {
                return Int32.Parse(val.ToString());
            }
        }

        /// <summary>
        /// 1.0.3.3
        /// 获取全部课时
        /// </summary>
        /// <returns></returns>
        public int GetAllCourseHours(string teacherID)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();

            // Despite the name, this counts sessions with sum(1) rather than adding up
            // hour_number.
            strSql.Append("select sum(1) from curricula_table  where arrange_id in ( ");
            strSql.Append("select id from curricula_arrange  where 1 = 1 ");
            if (Model.Bean.LoginInfo.loginUser.Is_system == false && Model.Bean.LoginInfo.loginUser.organ_id != null
                && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }

            // A session counts once when the arrangement names the teacher in either role. No date
            // bound is applied, so past and future sessions are both included.
            strSql.Append(" and (import_teacher = @import_teacher");
            strSql.Append(" or cooperate_teacher = @cooperate_teacher)");
            db.AddParameters("@import_teacher", teacherID, DbType.String, 50);
            db.AddParameters("@cooperate_teacher", teacherID, DbType.String, 50);

            strSql.Append(" )");
            object val = db.GetSingle(strSql.ToString());
            if (val == null)
            {
                return 0;
            }
            else
            {
                return Int32.Parse(val.ToString());
            }
        }


        /// <summary>
        /// 1.0.3.22
        /// 获取教师评课次数
        /// </summary>
        /// <param name="teacherID"></param>
        /// <returns></returns>
        public int GetClassPingke(string teacherID)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Counts clazz_appraise rows whose arrange_id equals the id of a session row where the
            // teacher is the main teacher. Sessions where the teacher is only the co-teacher,
            // dates and organ are not considered.
            strSql.Append("select count(1) from  clazz_appraise where arrange_id in  ( ");
            strSql.Append("select Id from curricula_table Where import_teacher = @import_teacher) ");
            db.AddParameters("@import_teacher", teacherID, DbType.String, 50);

            object val = db.GetSingle(strSql.ToString());
            if (val == null)
            {
                return 0;
            }
            else
            {
                return Int32.Parse(val.ToString());
            }
        }
        #endregion

		/// <summary>
		/// 获取我上过的课程
		/// </summary>
        public DataSet GetMySchoolRecords(string uid)
		{
			DbBase db = DalAction.GetHelper();
			StringBuilder strSql = new StringBuilder();
            // The label column takes its name "import" from the first select; the second select's
            // alias is not used for the column name. Each row is marked 主课 or 配课 by the role the
            // user had.
            strSql.Append("select arrangename,arrangedate,arrangetime,name,import from (select arrangename,arrangedate,arrangetime,room_id, '主课' as import from ");
            // Past here means before the database's now(), not the server time used by
            // GetClassNum.
            strSql.Append(" curricula_table where  import_teacher = @import_teacher and arrangedate< now() union ");
            strSql.Append(" select arrangename,arrangedate,arrangetime,room_id, '配课' as cooperate from curricula_table where cooperate_teacher=@cooperate_teacher  and arrangedate< now() ");
            // The inner join drops any session whose room_id has no classroom row, and it adds the
            // classroom name. Results are sorted oldest first.
            strSql.Append(" ) as ct inner join classroom as c  on ct.room_id = c.id ");
            strSql.Append(" order by arrangedate ");
            db.AddParameters("@import_teacher", uid, DbType.String, 50);
            db.AddParameters("@cooperate_teacher", uid, DbType.String, 50);
            return db.Query(strSql.ToString());
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Model.Entity.curricula_table GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,arrange_id,clazz_id,room_id,curricula_id,import_teacher,cooperate_teacher,arrangename,hour_number,arrangedate,arrangetime,age_lower,age_upper from curricula_table ");
			strSql.Append(" where id=@id");
			DbBase db = DalAction.GetHelper();
			db.AddParameters("@id", id,DbType.String,50);
			Model.Entity.curricula_table model=new Model.Entity.curricula_table();
			DataSet ds=db.Query(strSql.ToString());
			// Unlike channel.GetModel, this reads Tables[0] without checking the table count
			// first. It returns null when no session has that id.
			if(ds.Tables[0].Rows.Count>0)
			{
				if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=ds.Tables[0].Rows[0]["id"].ToString();
				}
				if(ds.Tables[0].Rows[0]["arrange_id"]!=null && ds.Tables[0].Rows[0]["arrange_id"].ToString()!="")
				{
					model.arrange_id=ds.Tables[0].Rows[0]["arrange_id"].ToString();
				}
				if(ds.Tables[0].Rows[0]["clazz_id"]!=null && ds.Tables[0].Rows[0]["clazz_id"].ToString()!="")
				{
					model.clazz_id=ds.Tables[0].Rows[0]["clazz_id"].ToString();
				}
				if(ds.Tables[0].Rows[0]["room_id"]!=null && ds.Tables[0].Rows[0]["room_id"].ToString()!="")
				{
					model.room_id=ds.Tables[0].Rows[0]["room_id"].ToString();
				}
				if(ds.Tables[0].Rows[0]["curricula_id"]!=null && ds.Tables[0].Rows[0]["curricula_id"].ToString()!="")
				{
					model.curricula_id=ds.Tables[0].Rows[0]["curricula_id"].ToString();
				}
				if(ds.Tables[0].Rows[0]["import_teacher"]!=null && ds.Tables[0].Rows[0]["import_teacher"].ToString()!="")
				{
					model.import_teacher=ds.Tables[0].Rows[0]["import_teacher"].ToString();
				}
				if(ds.Tables[0].Rows[0]["cooperate_teacher"]!=null && ds.Tables[0].Rows[0]["cooperate_teacher"].ToString()!="")
				{
					model.cooperate_teacher=ds.Tables[0].Rows[0]["cooperate_teacher"].ToString();
				}
				if(ds.Tables[0].Rows[0]["arrangename"]!=null && ds.Tables[0].Rows[0]["arrangename"].ToString()!="")
				{
					model.arrangename=ds.Tables[0].Rows[0]["arrangename"].ToString();
				}
				if(ds.Tables[0].Rows[0]["hour_number"]!=null && ds.Tables[0].Rows[0]["hour_number"].ToString()!="")
				{
					// Numeric columns go through their string form and int.Parse; empty values
					// leave the model's defaults.
					model.hour_number=int.Parse(ds.Tables[0].Rows[0]["hour_number"].ToString());
				}
				if(ds.Tables[0].Rows[0]["arrangedate"]!=null && ds.Tables[0].Rows[0]["arrangedate"].ToString()!="")
				{
					model.arrangedate=DateTime.Parse(ds.Tables[0].Rows[0]["arrangedate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["arrangetime"]!=null && ds.Tables[0].Rows[0]["arrangetime"].ToString()!="")
				{
					model.arrangetime=ds.Tables[0].Rows[0]["arrangetime"].ToString();
				}
				if(ds.Tables[0].Rows[0]["age_lower"]!=null && ds.Tables[0].Rows[0]["age_lower"].ToString()!="")
				{
					model.age_lower=int.Parse(ds.Tables[0].Rows[0]["age_lower"].ToString());
				}
				if(ds.Tables[0].Rows[0]["age_upper"]!=null && ds.Tables[0].Rows[0]["age_upper"].ToString()!="")
				{
					model.age_upper=int.Parse(ds.Tables[0].Rows[0]["age_upper"].ToString());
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
			DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,arrange_id,clazz_id,room_id,curricula_id,import_teacher,cooperate_teacher,arrangename,hour_number,arrangedate,arrangetime,age_lower,age_upper ");
			strSql.Append(" FROM curricula_table ");
			// A blank strWhere returns every session; otherwise the text is pasted after "where"
			// unchanged. A null strWhere throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Sessions are sorted by arrangedate ascending, oldest first.
			strSql.Append(" order by arrangedate ");
			return db.Query(strSql.ToString());
		}

		/// <summary>
		/// 通过sql获取数据列表
		/// </summary>
		public DataSet GetSqlList(string sql)
		{
			DbBase db = DalAction.GetHelper();
			// The caller supplies the complete statement; no parameters are added, so it runs as
			// given.
			return db.Query(sql.ToString());
		}

		/// <summary>
		/// 获取指定日期的排课（按排课分组）
		/// </summary>
		public DataSet GetAuditions(string date)
		{
			DbBase db = DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			// Grouping by arrange_id returns one row per arrangement on that date. The other
			// columns come from whichever session row MySQL picks for each group.
			strSql.Append("select t.arrange_id,t.* from curricula_table t where t.arrangedate = @arrangedate group by t.arrange_id");
			// The date is bound as a string and compared with arrangedate, so it must be in a
			// format MySQL can compare with that column.
			db.AddParameters("@arrangedate", date, DbType.String, 50);
			return db.Query(strSql.ToString());
		}
        /// <summary>
        /// 根据排课删除数据
        /// </summary>
        public bool DeleteByArrange(string arrangeId)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from curricula_table ");
            // Removes every session of the arrangement at once; false when the arrangement had
            // none.
            strSql.Append(" where arrange_id=@arrange_id");
            db.AddParameters("@arrange_id", arrangeId, DbType.String, 50);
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
        /// 获取时间段内的课程表（非系统用户只取所属机构排课的）
        /// </summary>
        public DataSet GetListByDate(DateTime beginDate, DateTime endDate)
        {
            DbBase db = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,arrange_id,clazz_id,room_id,curricula_id,import_teacher,cooperate_teacher,arrangename,hour_number,arrangedate,arrangetime,age_lower,age_upper ");
            strSql.Append(" FROM curricula_table where arrangedate between @begindate and @enddate");
            db.AddParameters("@begindate", beginDate.Date, DbType.DateTime);
            // Both ends are widened to whole days. A begin value at 15:30 becomes midnight of that
            // day, and an end value at 10:00 becomes 23:59:59 of its day; between includes both
            // bounds.
            db.AddParameters("@enddate", endDate.Date.AddDays(1).AddSeconds(-1), DbType.DateTime);
            // Unlike GetClassNum, the organ filter is applied here through the outer arrange_id,
            // with the same rule for system users.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and arrange_id in (select id from curricula_arrange where organ_id = @organ_id)");
                db.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            strSql.Append(" order by arrangedate ");
            return db.Query(strSql.ToString());
        }

        /// <summary>
        /// 批量查询数据
        /// </summary>
        public DataSet QuerySql(string sql) {
            DbBase db = DalAction.GetHelper();
            // Same as GetSqlList: the caller's SQL runs unchanged, without parameters.
            return db.Query(sql);
        }

        public int GetBukeCount(string baby_id, string today) {
            // Counts sessions of every arrangement the baby is linked to through baby_arrange,
            // whoever teaches them.
            string sql = "select count(*) from curricula_table where arrange_id in (select arrange_id from baby_arrange where baby_id = @baby_id ";
            // today is bound as a string, and only sessions strictly earlier than it are counted.
            // A null result from GetSingle becomes 0.
            sql += ") and arrangedate < @today";
            DbBase db = DalAction.GetHelper();
            db.AddParameters("@baby_id", baby_id, DbType.String, 50);
            db.AddParameters("@today", today, DbType.String, 50);
            object val = db.GetSingle(sql);
            if (val == null)
            {
                return 0;
            }
            else
            {
                return Int32.Parse(val.ToString());
            }
        }
		#endregion  BasicMethod
	}
}
