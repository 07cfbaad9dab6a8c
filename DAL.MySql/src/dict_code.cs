/*
 * Looks up a data dictionary code by its code string and returns an entity that carries only the
 * id. It runs a single parameterized query on a fresh helper from DalAction.
 */
using System;
using System.Data;
using System.Text;
using IDAL.Entity;
using DBUtility;
namespace DAL.MySql.Entity
{
    /// <summary>
    /// 数据访问类:dict_code（数据字典）
    /// </summary>
    public class dict_code : Idict_code
    {
        public dict_code()
        { }
        #region  ExtensionMethod
        /// <summary>
        /// 根据字典编码得到一个对象实体
        /// </summary>
        /// <param name="code">字典编码</param>
        public Model.Entity.dict_code GetModelByCode(string code)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select id from dict_code ");
            strSql.Append(" where code=@code ");
            DbBase dbHelperSQL = DalAction.GetHelper();
            dbHelperSQL.AddParameters("@code", code, DbType.String, 50);
            DataSet ds = dbHelperSQL.Query(strSql.ToString());
            // Only the id column is selected, so every other field of the returned entity stays at
            // its default. Null means no row had that code, and only the first row is read when
            // several match.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                Model.Entity.dict_code model = new Model.Entity.dict_code();
                if (ds.Tables[0].Rows[0]["id"] != null && ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = ds.Tables[0].Rows[0]["id"].ToString();
                }
                return model;
            }
            return null;
        }
        #endregion  ExtensionMethod
    }
}
