using System.Data;
using DBUtility;

namespace EarlyEducationMaster.Tests
{
    /// <summary>Direct SQL against the CI database (db/start.sh), for a test's own rows and checks.</summary>
    internal static class Db
    {
        public static int Exec(string sql, params object[] args)
        {
            return Helper(args).ExecuteSql(sql);
        }

        public static object Scalar(string sql, params object[] args)
        {
            return Helper(args).GetSingle(sql);
        }

        public static DataTable Table(string sql, params object[] args)
        {
            return Helper(args).Query(sql).Tables[0];
        }

        /// <summary>Arguments are bound in order as @p0, @p1, ...</summary>
        private static DbBase Helper(object[] args)
        {
            DbBase help = DalAction.GetHelper();
            for (int i = 0; i < args.Length; i++)
            {
                help.AddParameters("@p" + i, args[i], args[i] is System.DateTime ? DbType.DateTime : DbType.String);
            }
            return help;
        }
    }
}
