/*
 * Runs parameterized MySQL statements. Callers add parameters to a DbBase, then call ExecuteSql,
 * GetSingle, Exists, GetMaxID or Query. Each of these goes through Run, which opens a new
 * connection from the ConnectionString setting, copies the stored parameters onto a new command
 * and executes it. DalAction hands out a new DbBase per call, so parameters never leak between the
 * data access methods that use it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace DBUtility
{
    /// <summary>
    /// 数据库访问帮助类：收集参数后执行一条语句；执行后参数仍保留，可供同一帮助对象的下一条语句使用
    /// </summary>
    public class DbBase
    {
        private readonly List<MySqlParameter> parameters = new List<MySqlParameter>();

        /// <summary>
        /// 连接字符串（app.config 中的 ConnectionString）
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }

        public void AddParameters(string name, object value, DbType type)
        {
            // A null value is replaced by DBNull.Value so it reaches the database as NULL.
            MySqlParameter p = new MySqlParameter(name, value ?? DBNull.Value);
            p.DbType = type;
            parameters.Add(p);
        }

        public void AddParameters(string name, object value, DbType type, int size)
        {
            MySqlParameter p = new MySqlParameter(name, value ?? DBNull.Value);
            p.DbType = type;
            p.Size = size;
            parameters.Add(p);
        }

        /// <summary>
        /// 把逗号分隔的 id 列表（id 可带单引号或双引号）逐个加为参数，返回 in (...) 中的参数名列表
        /// </summary>
        public string AddInParameters(string idlist)
        {
            // Blanks and surrounding quotes are stripped, so 'a', "b" binds a and b as @id0 and
            // @id1. An empty idlist still yields one parameter holding an empty string.
            string[] names = idlist.Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                AddParameters("@id" + i, names[i].Trim().Trim('\'', '"'), DbType.String);
                names[i] = "@id" + i;
            }
            return string.Join(",", names);
        }

        private T Run<T>(string sql, Func<MySqlCommand, T> action)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                foreach (MySqlParameter p in parameters)
                {
                    // Each command gets clones, which leaves the stored list unchanged for later
                    // statements on the same helper.
                    cmd.Parameters.Add(p.Clone());
                }
                conn.Open();
                return action(cmd);
            }
        }

        /// <summary>
        /// 执行语句，返回影响的行数
        /// </summary>
        public int ExecuteSql(string sql)
        {
            return Run(sql, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>
        /// 查询结果的第一列第一行，无行或为 DBNull 时返回 null
        /// </summary>
        public object GetSingle(string sql)
        {
            return Run(sql, cmd =>
            {
                object obj = cmd.ExecuteScalar();
                return (obj == null || obj == DBNull.Value) ? null : obj;
            });
        }

        /// <summary>
        /// 计数大于 0 时为 true
        /// </summary>
        public bool Exists(string sql)
        {
            object obj = GetSingle(sql);
            return obj != null && Convert.ToInt64(obj) > 0;
        }

        public int GetMaxID(string fieldName, string tableName)
        {
            // max(field)+1 comes back NULL on an empty table; GetSingle turns that into null, and
            // this method turns it into 1.
            object obj = GetSingle("select max(" + fieldName + ")+1 from " + tableName);
            return obj == null ? 1 : Convert.ToInt32(obj);
        }

        public DataSet Query(string sql)
        {
            return Run(sql, cmd =>
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            });
        }
    }

    public static class DalAction
    {
        /// <summary>
        /// 每条命令取一个新的帮助对象
        /// </summary>
        public static DbBase GetHelper()
        {
            return new DbBase();
        }
    }
}
