using System;
using System.Data;
using System.Text;

namespace DAL.MySql.Entity
{
    /// <summary>
    ///教室表
	/// </summary>
	public class classroom:IDAL.Entity.Iclassroom

    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public classroom()
        {
        }

        #region  成员方法

        /// <summary>
		/// 获取最大ID
		/// </summary>
		public int GetMaxId()
		{
            // Each method gets its own helper from DalAction.GetHelper, adds its parameters to
            // that helper, then runs one statement through the same instance. GetMaxID is asked
            // for the largest value of the id column in the classroom table.
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            return help.GetMaxID("id", "classroom"); 
		}

		/// <summary>
		/// 是否存在
		/// </summary>
		public bool Exists(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from classroom");
			strSql.Append(" where id=@id ");

            // The parameter has to be added to this same helper instance that runs the query
            // below.
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            help.AddParameters("@id", id, DbType.String, 50);
            // The helper's Exists turns the count(1) result into the boolean that is returned.
            return help.Exists(strSql.ToString());
		}


        /// <summary>
        /// 增加一条数据(不加修改日志)
        /// </summary>
        public bool Add(Model.Entity.classroom model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into classroom(");
            strSql.Append("id,name,area,disposal,feature,organ_id)");
            strSql.Append(" values (");
            strSql.Append("@id,@name,@area,@disposal,@feature,@organ_id)");

            // Each parameter name matches a placeholder in the insert text. Strings are bound with
            // sizes 50, 100 or 200, and area is bound as a double.
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            help.AddParameters("@id", model.id, DbType.String, 50);
            help.AddParameters("@name", model.name, DbType.String, 100);
            help.AddParameters("@area", model.area, DbType.Double);
            help.AddParameters("@disposal", model.disposal, DbType.String, 200);
            help.AddParameters("@feature", model.feature, DbType.String, 200);
            help.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            // ExecuteSql returns the number of affected rows, so true means at least one row was
            // inserted.
            int rows = help.ExecuteSql(strSql.ToString());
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
		public bool Update(Model.Entity.classroom model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update classroom set ");
			strSql.Append("name=@name,");
			strSql.Append("area=@area,");
			strSql.Append("disposal=@disposal,");
			strSql.Append("feature=@feature");
			strSql.Append(" where id=@id ");
            // Only name, area, disposal and feature are written. The row is matched by id, and
            // organ_id stays as stored.
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            help.AddParameters("@name", model.name, DbType.String, 100);
            help.AddParameters("@area", model.area, DbType.Double);
            help.AddParameters("@disposal", model.disposal, DbType.String, 200);
            help.AddParameters("@feature", model.feature, DbType.String, 200);
            help.AddParameters("@id", model.id, DbType.String, 50);
            int rows = help.ExecuteSql(strSql.ToString());
            // When no row has the given id, zero rows are affected and the method returns false
            // without throwing.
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
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from classroom ");
			strSql.Append(" where id=@id ");

            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            help.AddParameters("@id", id, DbType.String, 50);
            // A missing id gives zero affected rows and therefore false.
            int rows = help.ExecuteSql(strSql.ToString());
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
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from classroom ");
            strSql.Append(" where id in (");
            // idlist is comma separated, and each entry is bound as its own numbered parameter
            // rather than placed in the SQL text.
            string[] ids = idlist.Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                string item = ids[i].Trim();
                // An entry wrapped in single quotes is unwrapped and its doubled quotes are
                // collapsed, so 'a''b' binds as a'b. For example, " 'r1' , r2" becomes @id0 = r1
                // and @id1 = r2, giving in (@id0,@id1).
                if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                string paramName = "@id" + i;
                // A comma goes before every placeholder except the first, which keeps the in list
                // well formed.
                if (i > 0)
                {
                    strSql.Append(",");
                }
                strSql.Append(paramName);
                help.AddParameters(paramName, item, DbType.String, 50);
            }
            strSql.Append(")  ");
            int rows = help.ExecuteSql(strSql.ToString());
            // The result is true when any listed row was removed, even if some ids matched
            // nothing.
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
		public Model.Entity.classroom GetModel(string id)
		{
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,name,area,disposal,feature from classroom ");
			strSql.Append(" where id=@id ");
            help.AddParameters("@id", id, DbType.String, 50);
			// The model is created before the query runs but is returned only when a row is found.
			Model.Entity.classroom model=new Model.Entity.classroom();
            DataSet ds = help.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A column is copied only when it is non-null and its text is non-empty.
					// Otherwise the field keeps the model's default value. A database NULL
					// (DBNull) converts to an empty string, so NULL columns are skipped as well.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
						model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["name"]!=null && ds.Tables[0].Rows[0]["name"].ToString()!="")
					{
						model.name=ds.Tables[0].Rows[0]["name"].ToString();
					}
					if(ds.Tables[0].Rows[0]["area"]!=null && ds.Tables[0].Rows[0]["area"].ToString()!="")
					{
						// area is read by converting the column to text and parsing it back with
						// double.Parse, which uses the current culture's number format.
						model.area=double.Parse(ds.Tables[0].Rows[0]["area"].ToString());
					}
					if(ds.Tables[0].Rows[0]["disposal"]!=null && ds.Tables[0].Rows[0]["disposal"].ToString()!="")
					{
						model.disposal=ds.Tables[0].Rows[0]["disposal"].ToString();
					}
					if(ds.Tables[0].Rows[0]["feature"]!=null && ds.Tables[0].Rows[0]["feature"].ToString()!="")
					{
						model.feature=ds.Tables[0].Rows[0]["feature"].ToString();
					}
					return model;
				}
				else
				{
					// The query ran but matched no row, so the caller gets null instead of an
					// empty model.
					return null;
				}
			}
			else
			{
				// No result table came back, which is also reported as null.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
            DBUtility.DbBase help = DBUtility.DalAction.GetHelper();
            StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,name,area,disposal,feature ");
			// "where 1=1" lets every optional filter that follows begin with "and".
			strSql.Append(" FROM classroom where 1=1 ");
            // A non-system user with a non-blank organ_id sees only rows of that organ. System
            // users, and users whose organ_id is null or blank, see every row.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id");
                help.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            // strWhere is a SQL condition appended as written. An empty or whitespace-only string
            // adds no condition.
            if (strWhere.Trim() != "")
			{
				 
				strSql.Append(" and " + strWhere);
			}
            return help.Query(strSql.ToString());
		}

        #endregion  成员方法
	}
}
