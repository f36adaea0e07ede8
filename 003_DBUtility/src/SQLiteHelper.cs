using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace DBUtility
{
    /// <summary>
    /// SQLite access over System.Data.SQLite. A connection argument is a connection string, the name of a
    /// configured connection string, or a database file (a relative path is taken from the folder that appSettings
    /// "SQLiteFolder" names, its %VARIABLES% expanded, else from the program's folder).
    /// </summary>
    public partial class SQLiteHelper
    {
        private readonly string connectionString;

        public SQLiteHelper(string dbNameOrConnection)
        {
            connectionString = GetConnectionString(dbNameOrConnection);
        }

        /// <summary>
        /// Order matters: any argument with "=" is taken as a connection string, then a configured
        /// name is tried, then a file. A null argument throws NullReferenceException at Contains.
        /// Example: "a.db" with no entry and no SQLiteFolder gives "Data Source=" plus the program
        /// folder joined with a.db.
        /// </summary>
        public static string GetConnectionString(string dbNameOrConnection)
        {
            if (dbNameOrConnection.Contains("=")) return dbNameOrConnection;
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[dbNameOrConnection];
            if (cs != null) return cs.ConnectionString;
            string folder = ConfigurationManager.AppSettings["SQLiteFolder"];
            // Path.Combine returns a rooted second path unchanged, so an absolute file path
            // ignores the folder. Unknown %VARIABLES% stay as written.
            return "Data Source=" + Path.Combine(string.IsNullOrEmpty(folder) ? AppDomain.CurrentDomain.BaseDirectory : Environment.ExpandEnvironmentVariables(folder), dbNameOrConnection);
        }

        /// <summary>
        /// These aliases return a connection string; none of them opens a connection.
        /// </summary>
        public static string GetConnection(string dbName) { return GetConnectionString(dbName); }
        public static string CreateConnection(string dbName) { return GetConnectionString(dbName); }
        public static string OpenConnection(string dbName) { return GetConnectionString(dbName); }
        public static string OpenSQLiteConnection(string dbName) { return GetConnectionString(dbName); }
        public static string ConnectionStringLocalTransaction(string dbName) { return GetConnectionString(dbName); }
        public static string getDbString(string dbName) { return GetConnectionString(dbName); }
        public static string NewdbPath(string dbName) { return GetConnectionString(dbName); }

        /// <summary>Dictionary entries as parameters: the key is the name, "@" put in front when missing.</summary>
        public static SQLiteParameter[] ToParameters(IDictionary<string, object> values)
        {
            // Null gives an empty array, so callers bind nothing.
            if (values == null) return new SQLiteParameter[0];
            // Keys "x" and "@x" are distinct dictionary keys yet both become "@x". A null value is
            // bound as DBNull.
            return values.Select(kv => new SQLiteParameter(kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key, kv.Value ?? DBNull.Value)).ToArray();
        }

        /// <summary>Opens a connection, runs the command with its parameters, and closes it again.</summary>
        public static T Run<T>(string conn, string sql, IEnumerable<IDataParameter> parameters, Func<SQLiteCommand, T> action, int timeout = 0)
        {
            // Each call opens its own connection and disposes it at the end, so no transaction
            // spans two calls.
            using (SQLiteConnection connection = new SQLiteConnection(GetConnectionString(conn)))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
            {
                // A timeout of zero or below keeps the command's default.
                if (timeout > 0) cmd.CommandTimeout = timeout;
                if (parameters != null)
                    foreach (IDataParameter p in parameters)
                        if (p != null) { if (p.Value == null) p.Value = DBNull.Value; cmd.Parameters.Add(p); }
                connection.Open();
                // Clear runs even when the action throws, so the caller's parameter objects are
                // detached before the command is disposed.
                try { return action(cmd); }
                finally { cmd.Parameters.Clear(); }
            }
        }

        public static QueryDataSet Fill(string conn, string sql, IEnumerable<IDataParameter> parameters = null)
        {
            // The first result set becomes table "ds"; the adapter names further ones "ds1", "ds2"
            // and so on.
            return Run(conn, sql, parameters, cmd => { QueryDataSet ds = new QueryDataSet(); new SQLiteDataAdapter(cmd).Fill(ds, "ds"); return ds; });
        }

        /// <summary>Fills the given table (a new one when null) and returns it.</summary>
        public static DataTable FillTable(string conn, string sql, IEnumerable<IDataParameter> parameters = null, DataTable table = null)
        {
            // A given table is filled in place: its existing rows stay, and rows matching a
            // primary key are updated rather than added.
            return Run(conn, sql, parameters, cmd => { DataTable dt = table ?? new DataTable(); new SQLiteDataAdapter(cmd).Fill(dt); return dt; });
        }

        public static int NonQuery(string conn, string sql, IEnumerable<IDataParameter> parameters = null)
        {
            return Run(conn, sql, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>First cell of the result, null when there is none or it is DBNull.</summary>
        public static object Scalar(string conn, string sql, IEnumerable<IDataParameter> parameters = null, int timeout = 0)
        {
            object o = Run(conn, sql, parameters, cmd => cmd.ExecuteScalar(), timeout);
            // Both null and DBNull become null, so a missing row and a NULL cell look the same to
            // the caller.
            return o == null || o == DBNull.Value ? null : o;
        }

        public static QueryDataSet Query(string conn, string sql) { return Fill(conn, sql); }
        public static DataTable Query(string conn, string sql, DataTable table) { return FillTable(conn, sql, null, table); }
        public static DataSet ExecuteDataset(string conn, string sql) { return Fill(conn, sql); }
        public static DataSet ExecuteNonDataSet(string conn, string sql) { return Fill(conn, sql); }
        public static DataTable ExecuteDataTable(string conn, string sql, params SQLiteParameter[] parameters) { return FillTable(conn, sql, parameters); }

        /// <summary>The result, with a command timeout in seconds (0: the default).</summary>
        public static DataTable ExecuteDataTable(string conn, string sql, int timeout) { return Run(conn, sql, null, cmd => { DataTable dt = new DataTable(); new SQLiteDataAdapter(cmd).Fill(dt); return dt; }, timeout); }
        public static DataTable QueryDataTable(string conn, string sql) { return FillTable(conn, sql); }
        public static DataTable SQLiteDataReader(string conn, string sql) { return FillTable(conn, sql); }
        public static DataTable getdatatable(string conn, string sql) { return FillTable(conn, sql); }
        public static DataTable GetDataTable(string conn, string sql, SQLiteParameter[] parameters) { return FillTable(conn, sql, parameters); }
        public static DataTable ExecuteProcToDataTable(string conn, string sql, DataTable table, Dictionary<string, object> parameters) { return FillTable(conn, sql, ToParameters(parameters), table); }
        public static int ExecuteNonQuery(string conn, string sql, params SQLiteParameter[] parameters) { return NonQuery(conn, sql, parameters); }
        public static int ExecuteNonQuery(string conn, string sql, byte[] bytes) { return InterImage(conn, sql, bytes); }
        public static int ExecuteSql(string conn, string sql) { return NonQuery(conn, sql); }
        public static int ExecuteSQL(string conn, string sql) { return NonQuery(conn, sql); }
        public static object ExecuteScalar(string conn, string sql, params SQLiteParameter[] parameters) { return Scalar(conn, sql, parameters); }
        public static object GetSingle(string conn, string sql) { return Scalar(conn, sql); }

        /// <summary>Runs the SQL with the bytes bound to the first @name in it.</summary>
        public static int InterImage(string conn, string sql, byte[] bytes)
        {
            // The lookbehind skips system names: in "@@ROWCOUNT" neither @ starts a match. With no
            // match, the bytes bind to "@img". Null bytes bind as DBNull.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sql, @"(?<!@)@\w+");
            return NonQuery(conn, sql, new[] { new SQLiteParameter(m.Success ? m.Value : "@img", DbType.Binary) { Value = (object)bytes ?? DBNull.Value } });
        }

        /// <summary>Writes the changes of the data set's table back to the table of that name.</summary>
        public static void UpdateDataSet(string conn, DataSet ds, string tableName)
        {
            // The command builder derives insert, update and delete from "select *", which needs a
            // primary key on the table for updates and deletes. The data set must hold a table of
            // that name or Update throws.
            using (SQLiteConnection connection = new SQLiteConnection(GetConnectionString(conn)))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from " + tableName, connection))
            using (new SQLiteCommandBuilder(adapter))
            {
                adapter.Update(ds, tableName);
            }
        }

        public DataTable ExecuteDataTable(string sql, DataTable table) { return FillTable(connectionString, sql, null, table); }
    }
}
