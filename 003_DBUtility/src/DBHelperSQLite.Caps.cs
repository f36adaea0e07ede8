using System;
using System.Data;

namespace DBUtility
{
    /// <summary>
    /// SQLite access of the editions that spell it DBHelperSQLite: SQLiteHelper with a few calls of its own
    /// (file named apart from DbHelperSQLite.cs, as the two names differ only in case).
    /// </summary>
    public class DBHelperSQLite : SQLiteHelper
    {
        public DBHelperSQLite(string dbNameOrConnection) : base(dbNameOrConnection) { }

        public static string CreateDbHelperOfDynamicDBName(string dbName) { return GetConnectionString(dbName); }

        public static int ExecuteNonQuery(string conn, CommandType type, string sql) { return NonQuery(conn, sql); }
        public static new object ExecuteScalar(string conn, string sql) { return Scalar(conn, sql); }
        public static object GetScalar(string conn, string sql) { return Scalar(conn, sql); }
        public static int GetSinleValue(string conn, string sql) { object o = Scalar(conn, sql); return o == null ? 0 : Convert.ToInt32(o); }
        /// <summary>First cell as text, with a command timeout in seconds.</summary>
        public static string GetSinleValue(string conn, string sql, int timeout) { return Convert.ToString(Scalar(conn, sql, null, timeout)); }
        public static DataTable ExecuteTable(string conn, string sql) { return FillTable(conn, sql); }
        public static DataTable GetDataTable(string conn, string sql) { return FillTable(conn, sql); }
        public static DataTable selectDataTable(string conn, string sql) { return FillTable(conn, sql); }
        public static int selectExists(string conn, string sql) { object o = Scalar(conn, sql); return o == null ? 0 : Convert.ToInt32(o); }
        public static bool Exists(string conn, string sql) { return DbHelperSQLite.Exists(conn, sql); }

        /// <summary>The text with single quotes doubled, for a SQL string literal.</summary>
        public static string ReplaceSpecialChar(string value) { return value == null ? "" : value.Replace("'", "''"); }

        /// <summary>The same calls under the name SQLiteHelper.</summary>
        public new class SQLiteHelper : DBUtility.SQLiteHelper
        {
            public SQLiteHelper(string dbNameOrConnection) : base(dbNameOrConnection) { }
            public static DataTable GetTableBySql(string conn, string sql) { return FillTable(conn, sql); }
        }
    }
}
