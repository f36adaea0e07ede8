using System.Data;

namespace Maticsoft.DBUtility
{
    /// <summary>
    /// DBUtility.DbHelperSQL under the namespace some files import, with the server manager's static calls
    /// on connection strings set at run time.
    /// </summary>
    public class DbHelperSQL : global::DBUtility.DbHelperSQL
    {
        /// <summary>The account set's database.</summary>
        public static new string connectionString;
        /// <summary>The server's master database (the "test" calls).</summary>
        public static string connectionStringtext;
        public static string connectionStringtextSqlNew;

        public DbHelperSQL(string dbNameOrConnection) : base(dbNameOrConnection) { }

        public static new int ExecuteSql(string sql) { return ExecuteSql(connectionString, sql); }
        public static new DataSet Query(string sql) { return Query(connectionString, sql); }
        public static int ExecuteSqltest(string sql) { return ExecuteSql(connectionStringtext, sql); }
        public static DataSet Querytest(string sql) { return Query(connectionStringtext, sql); }
    }
}
