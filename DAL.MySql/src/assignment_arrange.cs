/*
 * Stores and loads rows of the assignment_arrange table, one row per teacher per year and month,
 * holding target and actual figures, a member count and a remark. Every method gets its own DbBase
 * from DalAction.GetHelper(), builds SQL text, adds named parameters to that helper and then
 * executes on it, so parameter registration must come before the execute call. Inserts, updates
 * and deletes succeed when more than zero rows are affected. GetModel turns a single row into a
 * Model.Entity.assignment_arrange or returns null. GetList passes the caller's condition through
 * after "where", with no organisation filter.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 教师个人课时表数据访问实现类
    /// </summary>
    public class assignment_arrange : IDAL.Entity.Iassignment_arrange
    {
        #region  BasicMethod

        /// <summary>
        /// 取当前表最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            DbBase helper = DalAction.GetHelper();
            // The column and table names are handed to the helper; the maximum is worked out
            // there, not in this class.
            return helper.GetMaxID("id", "assignment_arrange");
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            // The count query is passed to helper.Exists for the bool; the id is bound as the @id
            // parameter of size 50.
            strSql.Append("select count(1) from assignment_arrange");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",id, DbType.String,50);
            return helper.Exists(strSql.ToString());
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.assignment_arrange model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into assignment_arrange(");
            // The eight columns here must line up with the eight placeholders below and with the
            // eight AddParameters calls that follow.
            strSql.Append("id,teacher_id,objective_assignment,fact_assignment,member_number,year,month,remark)");
            strSql.Append(" values (");
            strSql.Append("@id,@teacher_id,@objective_assignment,@fact_assignment,@member_number,@year,@month,@remark)");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",model.id, DbType.String,50);
            helper.AddParameters("@teacher_id",model.teacher_id, DbType.String,50);
            // Both assignment figures are bound as DbType.Double, so fractional values such as
            // 12.5 are stored as given.
            helper.AddParameters("@objective_assignment",model.objective_assignment, DbType.Double);
            helper.AddParameters("@fact_assignment",model.fact_assignment, DbType.Double);
            // member_number, year and month are bound as Int32 with size 11.
            helper.AddParameters("@member_number",model.member_number, DbType.Int32,11);
            helper.AddParameters("@year",model.year, DbType.Int32,11);
            helper.AddParameters("@month",model.month, DbType.Int32,11);
            helper.AddParameters("@remark",model.remark, DbType.String,200);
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
        public bool Update(Model.Entity.assignment_arrange model)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update assignment_arrange set ");
            // All columns except id are rewritten from the model; id only picks the row in the
            // where clause.
            strSql.Append("teacher_id=@teacher_id,");
            strSql.Append("objective_assignment=@objective_assignment,");
            strSql.Append("fact_assignment=@fact_assignment,");
            strSql.Append("member_number=@member_number,");
            strSql.Append("year=@year,");
            strSql.Append("month=@month,");
            strSql.Append("remark=@remark");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@teacher_id",model.teacher_id, DbType.String,50);
            helper.AddParameters("@objective_assignment",model.objective_assignment, DbType.Double);
            helper.AddParameters("@fact_assignment",model.fact_assignment, DbType.Double);
            helper.AddParameters("@member_number",model.member_number, DbType.Int32,11);
            helper.AddParameters("@year",model.year, DbType.Int32,11);
            helper.AddParameters("@month",model.month, DbType.Int32,11);
            helper.AddParameters("@remark",model.remark, DbType.String,200);
            // If no row carries this id, nothing changes and Update returns false.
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
            // Removes the row with this id and returns true only if a row was actually deleted.
            strSql.Append("delete from assignment_arrange ");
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
            // The helper must exist before the SQL is built, because the text from its
            // AddInParameters(idlist) is placed inside the in (...) list.
            DbBase helper = DalAction.GetHelper();
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from assignment_arrange ");
            strSql.Append(" where id in (" + helper.AddInParameters(idlist) + ")  ");
            // Any deleted row makes the result true, even when only some of the listed ids
            // matched.
            int rows=helper.ExecuteSql(strSql.ToString());
            if (rows > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.assignment_arrange GetModel(string id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,teacher_id,objective_assignment,fact_assignment,member_number,year,month,remark from assignment_arrange ");
            strSql.Append(" where id=@id");
            DbBase helper = DalAction.GetHelper();
            helper.AddParameters("@id",id, DbType.String,50);
            Model.Entity.assignment_arrange model=new Model.Entity.assignment_arrange();
            // The query runs on the helper that holds @id, so the parameter must be added before
            // Query is called.
            DataSet ds=helper.Query(strSql.ToString());
            // A missing table or an empty table both give null, and the freshly created model is
            // then dropped.
            if(ds.Tables.Count>0)
            {
                if(ds.Tables[0].Rows.Count>0)
                {
                    // Fields are copied only from non-null cells with non-empty text. A database
                    // NULL comes back as DBNull with empty ToString(), so that field keeps its
                    // default.
                    if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
                    {
                        model.id=ds.Tables[0].Rows[0]["id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["teacher_id"]!=null && ds.Tables[0].Rows[0]["teacher_id"].ToString()!="")
                    {
                        model.teacher_id=ds.Tables[0].Rows[0]["teacher_id"].ToString();
                    }
                    if(ds.Tables[0].Rows[0]["objective_assignment"]!=null && ds.Tables[0].Rows[0]["objective_assignment"].ToString()!="")
                    {
                        // The target figure is parsed from its text; a stored value whose text is
                        // "12.5" becomes 12.5.
                        model.objective_assignment=double.Parse(ds.Tables[0].Rows[0]["objective_assignment"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["fact_assignment"]!=null && ds.Tables[0].Rows[0]["fact_assignment"].ToString()!="")
                    {
                        model.fact_assignment=double.Parse(ds.Tables[0].Rows[0]["fact_assignment"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["member_number"]!=null && ds.Tables[0].Rows[0]["member_number"].ToString()!="")
                    {
                        // The integer columns are parsed with int.Parse, so "2023" would become
                        // 2023; non-numeric text throws FormatException.
                        model.member_number=int.Parse(ds.Tables[0].Rows[0]["member_number"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["year"]!=null && ds.Tables[0].Rows[0]["year"].ToString()!="")
                    {
                        model.year=int.Parse(ds.Tables[0].Rows[0]["year"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["month"]!=null && ds.Tables[0].Rows[0]["month"].ToString()!="")
                    {
                        model.month=int.Parse(ds.Tables[0].Rows[0]["month"].ToString());
                    }
                    if(ds.Tables[0].Rows[0]["remark"]!=null && ds.Tables[0].Rows[0]["remark"].ToString()!="")
                    {
                        model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
                    }
                    // Only the first row of the first table is read.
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
            strSql.Append("select id,teacher_id,objective_assignment,fact_assignment,member_number,year,month,remark ");
            strSql.Append(" FROM assignment_arrange ");
            // A strWhere that is blank after trimming returns every row. Otherwise it follows
            // "where" directly, so it must not begin with "and"; for example "teacher_id='t1' and
            // year=2023" is used as written.
            if(strWhere.Trim()!="")
            {
                strSql.Append(" where "+strWhere);
            }
            return helper.Query(strSql.ToString());
        }

        #endregion  ExtensionMethod
    }
}
