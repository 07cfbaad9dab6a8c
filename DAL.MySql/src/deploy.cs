/*
 * Stores one configuration row per organization in the deploy table: mail account, sign message,
 * limits, reminder texts, day and hour settings, and on/off switches. Lookups and updates are
 * keyed by organ_id, except ExistsByID, which checks the id column. Add writes all 20 columns.
 * Update overwrites the 18 columns other than id and organ_id, for the row or rows matching
 * organ_id. GetModel reads the row with select * and converts text to int or bool field by field;
 * GetList returns the unconverted DataSet. Each method gets its own helper from
 * DalAction.GetHelper() and binds parameters before executing.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;//Please add references

namespace DAL.MySql.Entity
{
    /// <summary>
    /// Holds no fields; each call builds its own SQL and helper, so one instance can be reused for
    /// any number of organizations.
    /// </summary>
    public class deploy: Ideploy
    {
        public deploy()
        { }
        
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string organid)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from deploy");
            // Answers whether a configuration exists for an organization, not whether a given row
            // id exists; ExistsByID covers that case.
            strSql.Append(" where organ_id=@organ_id ");
            dbhelper.AddParameters("@organ_id", organid, DbType.String, 50);
            return dbhelper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 判断是否存在该记录
        /// </summary>
        public bool ExistsByID(string id)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from deploy");
            strSql.Append(" where id=@id ");
            dbhelper.AddParameters("@id", id, DbType.String, 50);
            return dbhelper.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(Model.Entity.deploy model)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into deploy(");
            // The 20 column names here and the 20 placeholders below must stay in the same order,
            // since each value fills the column in its position.
            strSql.Append("id,organ_id,email,mail_password,mail_user,sign_message,defer_send_sign_time,upper_limit,lower_limit,open_message,renewals_recharge,birthday,remaining_validity,inAdvanceDay,sendHours,surplus_course_num,open_discount,open_MailReminder,emailSendDay,open_birthday)");
            strSql.Append(" values (");
            strSql.Append("@id,@organ_id,@email,@mail_password,@mail_user,@sign_message,@defer_send_sign_time,@upper_limit,@lower_limit,@open_message,@renewals_recharge,@birthday,@remaining_validity,@inAdvanceDay,@sendHours,@surplus_course_num,@open_discount,@open_MailReminder,@emailSendDay,@open_birthday)");
            dbhelper.AddParameters("@id", model.id, DbType.String, 50);
            dbhelper.AddParameters("@organ_id", model.organ_id, DbType.String, 50);
            dbhelper.AddParameters("@email", model.email, DbType.String, 200);
            dbhelper.AddParameters("@mail_password", model.mail_password, DbType.String, 100);
            dbhelper.AddParameters("@mail_user", model.mail_user, DbType.String, 100);
            dbhelper.AddParameters("@sign_message", model.sign_message, DbType.String, 500);
            // Integer settings are bound as DbType.Int32 with a size of 11 passed through to the
            // helper; string settings carry sizes from 50 to 500.
            dbhelper.AddParameters("@defer_send_sign_time", model.defer_send_sign_time, DbType.Int32, 11);
            dbhelper.AddParameters("@upper_limit", model.upper_limit, DbType.Int32, 11);
            dbhelper.AddParameters("@lower_limit", model.lower_limit, DbType.Int32, 11);
            // Switches are bound as DbType.Boolean with no size; GetModel later reads them back by
            // their text form.
            dbhelper.AddParameters("@open_message", model.open_message, DbType.Boolean);
            // Model properties that start with a capital letter feed lowercase or mixed-case
            // columns of the same name; the name in the SQL text is what the table sees.
            dbhelper.AddParameters("@renewals_recharge", model.Renewals_recharge, DbType.String, 500);
            dbhelper.AddParameters("@birthday", model.Birthday, DbType.String, 500);
            dbhelper.AddParameters("@remaining_validity", model.Remaining_validity, DbType.String, 500);
            dbhelper.AddParameters("@inAdvanceDay", model.InAdvanceDay, DbType.Int32, 11);
            dbhelper.AddParameters("@sendHours", model.SendHours, DbType.Int32, 11);
            dbhelper.AddParameters("@surplus_course_num", model.Surplus_course_num, DbType.String, 400);
            dbhelper.AddParameters("@open_discount", model.Open_discount, DbType.Boolean);
            dbhelper.AddParameters("@open_MailReminder", model.Open_MailReminder, DbType.Boolean);
            dbhelper.AddParameters("@emailSendDay", model.EmailSendDay, DbType.Int32, 11);
            dbhelper.AddParameters("@open_birthday", model.Open_birthday, DbType.Boolean);
            // The row count is ignored here, so Add gives no signal about success other than an
            // exception from the helper.
            dbhelper.ExecuteSql(strSql.ToString());
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.deploy model)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // Neither id nor organ_id is in the SET list, so an update cannot move a configuration
            // to another organization or change its key.
            strSql.Append("update deploy set ");
            strSql.Append("email=@email,");
            strSql.Append("mail_password=@mail_password,");
            strSql.Append("mail_user=@mail_user,");
            strSql.Append("sign_message=@sign_message,");
            strSql.Append("defer_send_sign_time=@defer_send_sign_time,");
            strSql.Append("upper_limit=@upper_limit,");
            strSql.Append("lower_limit=@lower_limit,");
            strSql.Append("open_message=@open_message,");
            strSql.Append("renewals_recharge=@renewals_recharge,");
            strSql.Append("birthday=@birthday,");
            strSql.Append("remaining_validity=@remaining_validity,");
            strSql.Append("inAdvanceDay=@inAdvanceDay,");
            strSql.Append("sendHours=@sendHours,");
            strSql.Append("surplus_course_num=@surplus_course_num,");
            strSql.Append("open_discount=@open_discount,");
            strSql.Append("open_MailReminder=@open_MailReminder,");
            strSql.Append("emailSendDay=@emailSendDay,");
            strSql.Append("open_birthday=@open_birthday");
            // Filtering by organ_id means every row with that organ_id is overwritten with the
            // same values; the returned true only says the count was above zero.
            strSql.Append(" where organ_id=@organ_id ");
            dbhelper.AddParameters("@email", model.email, DbType.String, 200);
            dbhelper.AddParameters("@mail_password", model.mail_password, DbType.String, 100);
            dbhelper.AddParameters("@mail_user", model.mail_user, DbType.String, 100);
            dbhelper.AddParameters("@sign_message", model.sign_message, DbType.String, 500);
            dbhelper.AddParameters("@defer_send_sign_time", model.defer_send_sign_time, DbType.Int32, 11);
            dbhelper.AddParameters("@upper_limit", model.upper_limit, DbType.Int32, 11);
            dbhelper.AddParameters("@lower_limit", model.lower_limit, DbType.Int32, 11);
            dbhelper.AddParameters("@open_message", model.open_message, DbType.Boolean);
            dbhelper.AddParameters("@renewals_recharge", model.Renewals_recharge, DbType.String, 500);
            dbhelper.AddParameters("@birthday", model.Birthday, DbType.String, 500);
            dbhelper.AddParameters("@remaining_validity", model.Remaining_validity, DbType.String, 500);
            dbhelper.AddParameters("@inAdvanceDay", model.InAdvanceDay, DbType.Int32, 11);
            dbhelper.AddParameters("@sendHours", model.SendHours, DbType.Int32, 11);
            dbhelper.AddParameters("@surplus_course_num", model.Surplus_course_num, DbType.String, 400);
            dbhelper.AddParameters("@open_discount", model.Open_discount, DbType.Boolean);
            dbhelper.AddParameters("@open_MailReminder", model.Open_MailReminder, DbType.Boolean);
            dbhelper.AddParameters("@emailSendDay", model.EmailSendDay, DbType.Int32);
            dbhelper.AddParameters("@open_birthday", model.Open_birthday, DbType.Boolean);
            dbhelper.AddParameters("@organ_id", model.organ_id, DbType.String, 50);
            // Returns false when no row has this organ_id; callers can then fall back to Add,
            // after checking with Exists.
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

        /// <summary>
        /// 获得单条数据
        /// </summary>
        public Model.Entity.deploy GetModel(string organid)
        {
            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            // select * returns whatever columns the table has; the mapping below looks each column
            // up by name, and the DataRow indexer throws ArgumentException if a named column is
            // missing.
            strSql.Append("select * from deploy ");
            strSql.Append(" where organ_id=@organ_id ");
            dbhelper.AddParameters("@organ_id", organid, DbType.String, 50);
            Model.Entity.deploy model = new Model.Entity.deploy();
            DataSet ds = dbhelper.Query(strSql.ToString());
            // Returns null when the query yields no table or no row, so a caller can tell "no
            // configuration for this organization" apart from a model with default values.
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Text columns are copied only when non-empty; a NULL comes through
                    // DBNull.ToString() as "", so the property keeps whatever default the model
                    // gives it.
                    if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                    {
                        model.id = ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["organ_id"] != null && ds.Tables[0].Rows[0]["organ_id"].ToString() != "")
                    {
                        model.organ_id = ds.Tables[0].Rows[0]["organ_id"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["email"] != null && ds.Tables[0].Rows[0]["email"].ToString() != "")
                    {
                        model.email = ds.Tables[0].Rows[0]["email"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["mail_password"] != null && ds.Tables[0].Rows[0]["mail_password"].ToString() != "")
                    {
                        model.mail_password = ds.Tables[0].Rows[0]["mail_password"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["mail_user"] != null && ds.Tables[0].Rows[0]["mail_user"].ToString() != "")
                    {
                        model.mail_user = ds.Tables[0].Rows[0]["mail_user"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["sign_message"] != null && ds.Tables[0].Rows[0]["sign_message"].ToString() != "")
                    {
                        model.sign_message = ds.Tables[0].Rows[0]["sign_message"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["renewals_recharge"] != null && ds.Tables[0].Rows[0]["renewals_recharge"].ToString() != "")
                    {
                        model.Renewals_recharge = ds.Tables[0].Rows[0]["renewals_recharge"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["surplus_course_num"] != null && ds.Tables[0].Rows[0]["surplus_course_num"].ToString() != "")
                    {
                        model.Surplus_course_num = ds.Tables[0].Rows[0]["surplus_course_num"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["birthday"] != null && ds.Tables[0].Rows[0]["birthday"].ToString() != "")
                    {
                        model.Birthday = ds.Tables[0].Rows[0]["birthday"].ToString();
                    }
                    // Integer settings go through int.Parse on the column's text; an empty or NULL
                    // column is skipped, but text that is not a whole number throws
                    // FormatException.
                    if (ds.Tables[0].Rows[0]["inAdvanceDay"] != null && ds.Tables[0].Rows[0]["inAdvanceDay"].ToString() != "")
                    {
                        model.InAdvanceDay = int.Parse(ds.Tables[0].Rows[0]["inAdvanceDay"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["sendHours"] != null && ds.Tables[0].Rows[0]["sendHours"].ToString() != "")
                    {
                        model.SendHours = int.Parse(ds.Tables[0].Rows[0]["sendHours"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["emailSendDay"] != null && ds.Tables[0].Rows[0]["emailSendDay"].ToString() != "")
                    {
                        model.EmailSendDay = int.Parse(ds.Tables[0].Rows[0]["emailSendDay"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["remaining_validity"] != null && ds.Tables[0].Rows[0]["remaining_validity"].ToString() != "")
                    {
                        model.Remaining_validity = ds.Tables[0].Rows[0]["remaining_validity"].ToString();
                    }
                    if (ds.Tables[0].Rows[0]["defer_send_sign_time"] != null && ds.Tables[0].Rows[0]["defer_send_sign_time"].ToString() != "")
                    {
                        {
                            model.defer_send_sign_time = int.Parse(ds.Tables[0].Rows[0]["defer_send_sign_time"].ToString());
                        }
                    }
                    if (ds.Tables[0].Rows[0]["upper_limit"] != null && ds.Tables[0].Rows[0]["upper_limit"].ToString() != "")
                    {
                        model.upper_limit = int.Parse(ds.Tables[0].Rows[0]["upper_limit"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["lower_limit"] != null && ds.Tables[0].Rows[0]["lower_limit"].ToString() != "")
                    {
                        model.lower_limit = int.Parse(ds.Tables[0].Rows[0]["lower_limit"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["open_message"] != null && ds.Tables[0].Rows[0]["open_message"].ToString() != "")
                    {
                        // A switch is false only when its text is "0" or, ignoring case, "false";
                        // any other non-empty text is true. For example, a tinyint 1 reads as "1"
                        // and gives true, and a bool column reading "False" lowers to "false" and
                        // gives false.
                        if ((ds.Tables[0].Rows[0]["open_message"].ToString() == "0") || (ds.Tables[0].Rows[0]["open_message"].ToString().ToLower() == "false"))
                        {
                            model.open_message = false;
                        }
                        else
                        {
                            model.open_message = true;
                        }
                    }
                    // Same rule as open_message, applied to open_discount: "0" or "false" in any
                    // case means off, and anything else non-empty means on.
                    if (ds.Tables[0].Rows[0]["open_discount"] != null && ds.Tables[0].Rows[0]["open_discount"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[0]["open_discount"].ToString() == "0") || (ds.Tables[0].Rows[0]["open_discount"].ToString().ToLower() == "false"))
                        {
                            model.Open_discount = false;
                        }
                        else
                        {
                            model.Open_discount = true;
                        }
                    }
                    // Same text-to-bool rule for open_MailReminder; a NULL column leaves the
                    // model's default in place.
                    if (ds.Tables[0].Rows[0]["open_MailReminder"] != null && ds.Tables[0].Rows[0]["open_MailReminder"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[0]["open_MailReminder"].ToString() == "0") || (ds.Tables[0].Rows[0]["open_MailReminder"].ToString().ToLower() == "false"))
                        {
                            model.Open_MailReminder = false;
                        }
                        else
                        {
                            model.Open_MailReminder = true;
                        }
                    }
                    // Same text-to-bool rule for open_birthday, which is the last field mapped
                    // before the model is returned.
                    if (ds.Tables[0].Rows[0]["open_birthday"] != null && ds.Tables[0].Rows[0]["open_birthday"].ToString() != "")
                    {
                        if ((ds.Tables[0].Rows[0]["open_birthday"].ToString() == "0") || (ds.Tables[0].Rows[0]["open_birthday"].ToString().ToLower() == "false"))
                        {
                            model.Open_birthday = false;
                        }
                        else
                        {
                            model.Open_birthday = true;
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

            DbBase dbhelper = DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM deploy ");
            // strWhere is appended after " where " exactly as written, so it must be a complete
            // condition; blank text lists every organization's row, and null throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return dbhelper.Query(strSql.ToString());
        }

        #endregion  BasicMethod
    }
}
