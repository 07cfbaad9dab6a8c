/*
 * Manages the groups table and the baby_groups link table, which pairs a baby_id with a groups_id.
 * Group rows are added, updated, read and listed through a helper from DalAction.GetHelper, with
 * named parameters registered before each statement runs. Links are added or removed one pair at a
 * time by AddBabyGroups and DeleteBabyGroups, or all at once for a group by
 * DeleteBabyGroupsByGroups. Delete removes a group's links and then the group in one command.
 * GetList limits rows to the logged-in user's organ_id unless that user is a system user or has a
 * blank organ_id.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
	/// <summary>
	/// 数据访问类:groups
	/// </summary>
	public class groups:Igroups
	{
		public groups()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string id)
		{
			// Counts rows with this id, and the helper's Exists gives the boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from groups");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			return dal.Exists(strSql.ToString());
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Model.Entity.groups model)
		{
			// Writes organ_id from model.Organ_id along with the other columns. Nothing is
			// returned, so callers cannot tell from here whether a row was inserted.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into groups(");
			strSql.Append("id,name,manageuser,createuser,createdate,organ_id)");
			strSql.Append(" values (");
			strSql.Append("@id,@name,@manageuser,@createuser,@createdate,@organ_id)");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",model.id,DbType.String,50);
			dal.AddParameters("@name",model.name,DbType.String,200);
			dal.AddParameters("@manageuser",model.manageuser,DbType.String,50);
			dal.AddParameters("@createuser",model.createuser,DbType.String,50);
			dal.AddParameters("@createdate",model.createdate,DbType.DateTime);
            dal.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
			dal.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.Entity.groups model)
		{
			// organ_id is not part of the update, so a group keeps the organ it was created under.
			// createuser and createdate are overwritten with whatever the model holds.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update groups set ");
			strSql.Append("name=@name,");
			strSql.Append("manageuser=@manageuser,");
			strSql.Append("createuser=@createuser,");
			strSql.Append("createdate=@createdate");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@name",model.name,DbType.String,200);
			dal.AddParameters("@manageuser",model.manageuser,DbType.String,50);
			dal.AddParameters("@createuser",model.createuser,DbType.String,50);
			dal.AddParameters("@createdate",model.createdate,DbType.DateTime);
			dal.AddParameters("@id",model.id,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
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
			
			// Links in baby_groups are deleted before the group row. Both statements run as one
			// command and share the single @id parameter.
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from baby_groups where groups_id=@id;");
            strSql.Append("delete from groups where id=@id;");
			dal.AddParameters("@id",id,DbType.String,50);
			// rows is whatever ExecuteSql reports for the combined command; any positive count
			// gives true.
			int rows=dal.ExecuteSql(strSql.ToString());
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
		/// 删除班级与宝贝关系
		/// </summary>
		public bool DeleteBabyGroups(string babyId,string groupsId)
		{
			// Both ids must match, so only the pairing of this baby with this group is removed.
			// The result is false when that baby was not in that group.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from baby_groups ");
			strSql.Append(" where groups_id=@groups_id and baby_id=@baby_id");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@groups_id",groupsId,DbType.String,50);
			dal.AddParameters("@baby_id",babyId,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from groups ");
			// Only groups rows are removed here. Unlike Delete, this method leaves their
			// baby_groups links untouched.
			strSql.Append(" where id in (" + dal.AddInParameters(idlist) + ")  ");
			int rows=dal.ExecuteSql(strSql.ToString());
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
		public Model.Entity.groups GetModel(string id)
		{
			
			StringBuilder strSql=new StringBuilder();
			// organ_id is not selected, so the returned model keeps its default Organ_id.
			strSql.Append("select id,name,manageuser,createuser,createdate from groups ");
			strSql.Append(" where id=@id ");
			DbBase dal=DalAction.GetHelper();
			dal.AddParameters("@id",id,DbType.String,50);
			Model.Entity.groups model=new Model.Entity.groups();
			DataSet ds=dal.Query(strSql.ToString());
			if(ds.Tables.Count>0)
			{
				if(ds.Tables[0].Rows.Count>0)
				{
					// A NULL column comes back as DBNull, whose ToString is empty, so it is
					// skipped and the field keeps its default.
					if(ds.Tables[0].Rows[0]["id"]!=null && ds.Tables[0].Rows[0]["id"].ToString()!="")
					{
					    model.id=ds.Tables[0].Rows[0]["id"].ToString();
					}
					if(ds.Tables[0].Rows[0]["name"]!=null && ds.Tables[0].Rows[0]["name"].ToString()!="")
					{
					    model.name=ds.Tables[0].Rows[0]["name"].ToString();
					}
					if(ds.Tables[0].Rows[0]["manageuser"]!=null && ds.Tables[0].Rows[0]["manageuser"].ToString()!="")
					{
					    model.manageuser=ds.Tables[0].Rows[0]["manageuser"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createuser"]!=null && ds.Tables[0].Rows[0]["createuser"].ToString()!="")
					{
					    model.createuser=ds.Tables[0].Rows[0]["createuser"].ToString();
					}
					if(ds.Tables[0].Rows[0]["createdate"]!=null && ds.Tables[0].Rows[0]["createdate"].ToString()!="")
					{
						// createdate is rebuilt from the column's text with DateTime.Parse.
						model.createdate=DateTime.Parse(ds.Tables[0].Rows[0]["createdate"].ToString());
					}
					// Only the first row is read; no table or no row gives null.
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
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,name,manageuser,createuser,createdate ");
			// where 1=1 lets the organ filter and strWhere each begin with and.
			strSql.Append(" FROM groups where 1=1 ");
            // For example, a non-system user whose organ_id trims to an empty string gets no
            // filter and sees groups from every organ.
            if (!Model.Bean.LoginInfo.loginUser.Is_system && Model.Bean.LoginInfo.loginUser.organ_id != null && Model.Bean.LoginInfo.loginUser.organ_id.Trim().Length > 0)
            {
                strSql.Append(" and organ_id = @organ_id ");
                dal.AddParameters("@organ_id", Model.Bean.LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
			// strWhere is raw SQL appended after and. A null value throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" and "+strWhere);
			}
			return dal.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得基于sql的数据列表
        /// </summary>
        public DataSet GetSqlList(string sql)
        {
            // Runs the caller's complete SQL text as given, without the organ filter that GetList
            // adds. ToString on a string returns that same string, and a null sql throws.
            DbBase dal = DalAction.GetHelper();
            return dal.Query(sql.ToString());
        }

		/// <summary>
		/// 添加班级与宝贝关系
		/// </summary>
		public bool AddBabyGroups(string babyId,string groupsId)
		{
			// Inserts one baby-to-group link and returns true when ExecuteSql reports a row.
			// Whether a repeated pair is accepted depends on the table's keys.
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into baby_groups(");
			strSql.Append("baby_id,groups_id)");
			strSql.Append(" values (");
			strSql.Append("@baby_id,@groups_id)");
			dal.AddParameters("@baby_id",babyId,DbType.String,50);
			dal.AddParameters("@groups_id",groupsId,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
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
		/// 根据班级ID删除班级与宝贝关系
		/// </summary>
		public bool DeleteBabyGroupsByGroups(string groupsId)
		{
			// Clears every baby link of a group but leaves the group row itself. The result is
			// false when the group had no links.
			DbBase dal=DalAction.GetHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from baby_groups ");
			strSql.Append(" where groups_id=@groups_id");
			dal.AddParameters("@groups_id",groupsId,DbType.String,50);
			int rows=dal.ExecuteSql(strSql.ToString());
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
