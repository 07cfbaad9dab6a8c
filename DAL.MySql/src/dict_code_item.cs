/*
 * Reads and writes data dictionary items in the dict_code_item table. Each method builds one SQL
 * statement, binds its values as parameters on a new DbBase from DalAction.GetHelper, and runs it
 * on its own connection. Writes report success as at least one affected row. All single-entity
 * reads go through DataSetToModel, which maps the first result row, while the list methods return
 * the raw DataSet. Lookups by dictionary code join to dict_code on code_id and compare against its
 * code column.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
using Model.Bean;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:dict_code_item（数据字典项）
    /// </summary>
    public class dict_code_item : Idict_code_item
    {
        public dict_code_item()
        { }
        #region  BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from dict_code_item");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // count(1) comes back through GetSingle, and a count of 0 gives false.
            return dbHelperSQL.Exists(strSql.ToString());
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Entity.dict_code_item model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dict_code_item(");
            strSql.Append("id,code_id,name,value,taxis,organ_id,is_system)");
            strSql.Append(" values (");
            strSql.Append("@id,@code_id,@name,@value,@taxis,@organ_id,@is_system)");
            // Each value is bound by name, and a null model field is sent as DBNull. The sizes set
            // each parameter's length: 100 for name and 50 for the other strings.
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", model.id, DbType.String, 50);
            dbHelperSQL.AddParameters("@code_id", model.code_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@name", model.name, DbType.String, 100);
            dbHelperSQL.AddParameters("@value", model.value, DbType.String, 50);
            dbHelperSQL.AddParameters("@taxis", model.taxis, DbType.Int32);
            dbHelperSQL.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@is_system", model.Is_system, DbType.Boolean);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // True when the insert added a row; a failing insert surfaces as an exception from
            // ExecuteSql rather than as false.
            return rows > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Entity.dict_code_item model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update dict_code_item set ");
            strSql.Append("code_id=@code_id,");
            strSql.Append("name=@name,");
            strSql.Append("value=@value,");
            strSql.Append("taxis=@taxis,");
            strSql.Append("organ_id=@organ_id,");
            strSql.Append("is_system=@is_system");
            // Every column except id is overwritten from the model, so a string left null on the
            // model is written as NULL and an unset taxis as 0.
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@code_id", model.code_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@name", model.name, DbType.String, 100);
            dbHelperSQL.AddParameters("@value", model.value, DbType.String, 50);
            dbHelperSQL.AddParameters("@taxis", model.taxis, DbType.Int32);
            dbHelperSQL.AddParameters("@organ_id", model.Organ_id, DbType.String, 50);
            dbHelperSQL.AddParameters("@is_system", model.Is_system, DbType.Boolean);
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
            strSql.Append("delete from dict_code_item ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // False means nothing was deleted, for instance when the id was already gone.
            return rows > 0;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from dict_code_item ");
            // The helper must exist before the where clause is built, because AddInParameters
            // stores one parameter per id on it. For 'a', 'b' the clause becomes id in (@id0,@id1)
            // with the values a and b.
            DbBase dbHelperSQL = DalAction.GetHelper();
            strSql.Append(" where id in (" + dbHelperSQL.AddInParameters(idlist) + ")  ");
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            // True if at least one listed id was deleted, even when others were not found.
            return rows > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Entity.dict_code_item GetModel(string id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,code_id,name,value,taxis,organ_id,is_system from dict_code_item ");
            strSql.Append(" where id=@id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@id", id, DbType.String, 50);
            // DataSetToModel yields null when the id is unknown.
            return DataSetToModel(dbHelperSQL.Query(strSql.ToString()));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,code_id,name,value,taxis,organ_id,is_system ");
            strSql.Append(" FROM dict_code_item ");
            // strWhere is raw SQL appended after where and must not be null; an empty or blank
            // string lists every item.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DbBase dbHelperSQL = DalAction.GetHelper();
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据当前操作人机构获取字典中心项列表(不包括当前机构的标记为系统的字典中心项)
        /// </summary>
        public DataSet GetListByOrganid(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id,code_id,name,value,taxis,organ_id,is_system ");
            // is_system=0 is always applied, so items marked as system never appear in this list.
            strSql.Append(" FROM dict_code_item where is_system=0 ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            // With a logged-in user only that user's organ_id is kept; with none, the non-system
            // items of every organ come back.
            if (LoginInfo.loginUser != null)
            {
                strSql.Append(" and organ_id=@organ_id ");
                dbHelperSQL.AddParameters("@organ_id", LoginInfo.loginUser.organ_id, DbType.String, 50);
            }
            if (strWhere.Trim() != "")
            {
                // Extra conditions are joined with and, because a where clause already exists.
                strSql.Append(" and " + strWhere);
            }
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据字典编号删除数据项
        /// </summary>
        public bool DeleteCodeItemByCode(string codeId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from dict_code_item ");
            // Removes every item under the given code_id at once; false when the code had no
            // items.
            strSql.Append(" where code_id=@code_id ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@code_id", codeId, DbType.String, 50);
            int rows = dbHelperSQL.ExecuteSql(strSql.ToString());
            return rows > 0;
        }

        /// <summary>
        /// 根据字典名称获取数据字典项
        /// </summary>
        public DataSet GetCodeItemByCode(string codeName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select i.id,i.code_id,i.name,i.value,i.taxis,i.organ_id,i.is_system ");
            strSql.Append(" FROM dict_code_item i inner join dict_code c on i.code_id = c.id ");
            // Rows come back ordered by taxis, and an unknown code gives an empty table rather
            // than null.
            strSql.Append(" where c.code=@code order by i.taxis ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@code", codeName, DbType.String, 50);
            return dbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 根据字典项的值获取中心项
        /// </summary>
        public Model.Entity.dict_code_item GetModelByCodeValue(string code, string value)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select i.id,i.code_id,i.name,i.value,i.taxis,i.organ_id,i.is_system ");
            strSql.Append(" FROM dict_code_item i inner join dict_code c on i.code_id = c.id ");
            // Both the dictionary code and the item value must match. If several items match,
            // DataSetToModel takes whichever row MySQL returns first, since no order is given.
            strSql.Append(" where c.code=@code and i.value=@value ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@code", code, DbType.String, 50);
            dbHelperSQL.AddParameters("@value", value, DbType.String, 50);
            return DataSetToModel(dbHelperSQL.Query(strSql.ToString()));
        }

        /// <summary>
        /// 根据字典项的名称获取中心项
        /// </summary>
        public Model.Entity.dict_code_item GetModelByCodeName(string code, string itemName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select i.id,i.code_id,i.name,i.value,i.taxis,i.organ_id,i.is_system ");
            strSql.Append(" FROM dict_code_item i inner join dict_code c on i.code_id = c.id ");
            // Works like GetModelByCodeValue but matches the item name, whose parameter allows 100
            // characters, as the name parameter does in Add.
            strSql.Append(" where c.code=@code and i.name=@name ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@code", code, DbType.String, 50);
            dbHelperSQL.AddParameters("@name", itemName, DbType.String, 100);
            return DataSetToModel(dbHelperSQL.Query(strSql.ToString()));
        }

        /// <summary>
        /// 取结果第一行为对象实体，无行时为 null
        /// </summary>
        private Model.Entity.dict_code_item DataSetToModel(DataSet ds)
        {
            // A database NULL reads as DBNull, whose ToString is empty, so the != "" checks below
            // leave the entity's defaults for null columns.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                Model.Entity.dict_code_item model = new Model.Entity.dict_code_item();
                if (row["id"] != null && row["id"].ToString() != "")
                {
                    model.id = row["id"].ToString();
                }
                if (row["code_id"] != null && row["code_id"].ToString() != "")
                {
                    model.code_id = row["code_id"].ToString();
                }
                if (row["name"] != null && row["name"].ToString() != "")
                {
                    model.name = row["name"].ToString();
                }
                if (row["value"] != null && row["value"].ToString() != "")
                {
                    model.value = row["value"].ToString();
                }
                if (row["taxis"] != null && row["taxis"].ToString() != "")
                {
                    // taxis is parsed from its text form, so a stored value outside the Int32
                    // range would throw here.
                    model.taxis = int.Parse(row["taxis"].ToString());
                }
                if (row["organ_id"] != null && row["organ_id"].ToString() != "")
                {
                    model.Organ_id = row["organ_id"].ToString();
                }
                if (row["is_system"] != null && row["is_system"].ToString() != "")
                {
                    // Only "0" or "false" in any letter case give false; anything else non-empty,
                    // such as "1" or "True", gives true.
                    model.Is_system = !("0".Equals(row["is_system"].ToString())
                        || "false".Equals(row["is_system"].ToString().ToLower()));
                }
                return model;
            }
            return null;
        }
        #endregion  BasicMethod
    }
}
