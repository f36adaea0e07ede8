using System.Data;

namespace DBUtility
{
    /// <summary>
    /// SQL Server access of the editions that spell it DBHelperSQLP: DbHelperSQLP with a few calls of its own
    /// (file named apart from DbHelperSQLP.cs, as the two names differ only in case).
    /// </summary>
    public class DBHelperSQLP : DbHelperSQLP
    {
        public DBHelperSQLP(string dbNameOrConnection) : base(dbNameOrConnection) { }

        public static string ExchangeDBName(string dbName) { return GetConnectionString(dbName); }
        public static new int ExecuteSqlTran(string conn, string sql) { return DbHelperSQL.ExecuteSqlTran(conn, sql); }
        public static DataTable ExecuteDataTable(string conn, string sql, CommandType type) { return FillTable(conn, type, sql, null, null); }
        public static DataTable QueryDataTable(string conn, string sql, DataTable table) { return Query(conn, sql, table); }
        public static DataTable WriteDataEmpty(string conn, string sql, DataTable table) { return Query(conn, sql, table); }

        /// <summary>Number of rows the SQL gives, on the configured database.</summary>
        public static int CountLine(string sql) { return GetCountList(sql); }
    }
}
