using System;
using System.Data;

namespace DBUtility
{
    /// <summary>SQLite access of the phone interface, handed on to SQLiteHelper.</summary>
    public partial class DbHelperSQLite
    {
        private readonly string connectionString;

        /// <summary>
        /// The name is resolved to a connection string once here, and every instance method below
        /// reuses it.
        /// </summary>
        public DbHelperSQLite(string dbNameOrConnection)
        {
            connectionString = SQLiteHelper.GetConnectionString(dbNameOrConnection);
        }

        /// <summary>
        /// These three and the constructor make the same call, so for one name they all give the
        /// same connection string.
        /// </summary>
        public static string GetConnection(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        public static string GetConnString(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        public static string BuildSQLiteConnectionString(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }

        public static DataSet Query(string conn, string sql) { return SQLiteHelper.Fill(conn, sql); }
        public static int ExecuteSql(string conn, string sql) { return SQLiteHelper.NonQuery(conn, sql); }
        public static object GetSingle(string conn, string sql) { return SQLiteHelper.Scalar(conn, sql); }
        public static int ExecuteSqlInsertImg(string conn, string sql, byte[] bytes) { return SQLiteHelper.InterImage(conn, sql, bytes); }

        /// <summary>Whether the first cell of the result is a non-zero number.</summary>
        public static bool Exists(string conn, string sql)
        {
            object o = SQLiteHelper.Scalar(conn, sql);
            return o != null && Convert.ToInt64(o) != 0;
        }

        /// <summary>Largest value of the field in the table plus one (1 for an empty table); the connection already names the database.</summary>
        public static int GetMaxID(string conn, string dbName, string field, string table)
        {
            // The field and table names go into the SQL text exactly as given, so they must be
            // real column and table names. dbName plays no part, because the connection already
            // picks the database.
            object o = SQLiteHelper.Scalar(conn, "select max(" + field + ")+1 from " + table);
            // If max(field) is 41 this returns 42. Convert.ToInt32 throws OverflowException if the
            // value is above int.MaxValue.
            return o == null ? 1 : Convert.ToInt32(o);
        }

        public DataSet Query(string sql) { return SQLiteHelper.Fill(connectionString, sql); }
        public int ExecuteSql(string sql) { return SQLiteHelper.NonQuery(connectionString, sql); }
        public object GetSingle(string sql) { return SQLiteHelper.Scalar(connectionString, sql); }
        public bool Exists(string sql) { return Exists(connectionString, sql); }
        public int GetMaxID(string dbName, string field, string table) { return GetMaxID(connectionString, dbName, field, table); }
    }
}
