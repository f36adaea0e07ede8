using System;
using System.Data;

namespace DBUtility
{
    /// <summary>SQL Server access of the editions that name it DbHelperSQLP: DbHelperSQL with a few calls of its own.</summary>
    public partial class DbHelperSQLP : DbHelperSQL
    {
        public DbHelperSQLP(string dbNameOrConnection) : base(dbNameOrConnection) { }

        public static string ConnectionStringFactory(string dbName) { return GetConnectionString(dbName); }
        public static string ConnectionStringList(string dbName) { return GetConnectionString(dbName); }
        public static string GetDbConnStr(string dbName) { return GetConnectionString(dbName); }
        public static string getconnectionString(string dbName) { return GetConnectionString(dbName); }
        public static DbHelperSQL CreateForLook(string dbName) { return new DbHelperSQL(dbName); }

        public static int ExecuteSql(string conn, string sql, byte[] bytes) { return ExecuteSqlStr(conn, sql, bytes); }
        public static int ExecuteSqlTranZOrZ(string conn, string sql) { return ExecuteSqlTran(conn, sql); }
        public static int getCount(string conn, string sql) { return GetCount(conn, sql); }
        public static object GetDataForSQData(string conn, string sql) { return GetSingle(conn, sql); }

        /// <summary>Number of rows the SQL gives, on the configured database.</summary>
        public static int GetCountList(string sql) { return Query(sql).Tables[0].Rows.Count; }

        /// <summary>The result with its table named as given.</summary>
        public static DataSet GetDataSet(string conn, string sql, string tableName)
        {
            return new DbHelperSQL(conn).Query(sql, tableName);
        }
    }
}
