using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>
    /// SQL Server access of the editions that spell it SQLHelper, handed on to DbHelperSQL
    /// (file named apart from SqlHelper.cs, as the two names differ only in case).
    /// </summary>
    public partial class SQLHelper
    {
        /// <summary>
        /// Resolved once in the constructor; the instance methods GetDataTable, ExecuteSql and
        /// GetCount run on it.
        /// </summary>
        private readonly string connectionString;

        public SQLHelper() : this(null) { }

        public SQLHelper(string dbNameOrConnection)
        {
            connectionString = DbHelperSQL.GetConnectionString(dbNameOrConnection);
        }

        /// <summary>
        /// Every alias down to GetSqlCon returns exactly what DbHelperSQL.GetConnectionString gives
        /// for the same argument.
        /// </summary>
        public static string Conn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string CreateSqlConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetCon(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConnDB(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string LocalSqlServer(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string loginERPStringV3(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string OpenString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string LoadDBConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetSqlCon(string conn) { return DbHelperSQL.GetConnectionString(conn); }

        /// <summary>The connection string with its database changed to the given one.</summary>
        public static string ModifySqlConnDbName(string conn, string dbName)
        {
            // Only Initial Catalog changes; server, credentials and the other keys of the resolved
            // string stay as they are.
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(DbHelperSQL.GetConnectionString(conn));
            b.InitialCatalog = dbName;
            return b.ConnectionString;
        }

        /// <summary>Command types by the names the editions use.</summary>
        public static class myCommandType
        {
            /// <summary>
            /// SqlStr is plain command text.
            /// </summary>
            public const CommandType SqlStr = CommandType.Text;
        }

        /// <summary>A command of the SQL on the connection, run by ReaderToTable.</summary>
        public static SqlCommand ExecuteReader(string conn, string sql) { return DBHelper.ExecuteSql(conn, sql); }

        /// <summary>Runs the command with the given CommandBehavior (its connection closed after) and loads the rows.</summary>
        public static DataTable ReaderToTable(SqlCommand cmd, int behavior) { return DBHelper.QueryDataTable(cmd, (CommandBehavior)behavior | CommandBehavior.CloseConnection); }

        /// <summary>The SQL text unchanged, for the calls that pass it through.</summary>
        public static string ChangeSql(string sql) { return sql; }
        /// <summary>
        /// string.Concat treats null elements as empty. A null array throws ArgumentNullException.
        /// </summary>
        public static string GetStrCombin(string[] parts) { return string.Concat(parts); }

        /// <summary>A command of the SQL on the connection, for GetDataTable(SqlCommand).</summary>
        public static SqlCommand Sqlstr(string conn, string sql) { return new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(conn))); }

        public static DataTable GetDataTable(SqlCommand cmd)
        {
            // The using block disposes the command's connection after the fill. The adapter opens
            // and closes it itself.
            using (SqlConnection connection = cmd.Connection)
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet Query(string sql) { return DbHelperSQL.Fill(null, CommandType.Text, sql, null); }
        public static DataSet myQuery(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet ExecuteDataSet(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet ExecuteDataset(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
        public static DataSet ExecuteDataset(string conn, CommandType type, string sql) { return DbHelperSQL.Fill(conn, type, sql, null); }
        public static DataSet ExecuteDataset(string conn, string sql, Dictionary<string, object> parameters) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, DbHelperSQL.ToParameters(parameters)); }
        public static DataSet GetDataSet(string conn, string sql) { return DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }

        public static DataTable GetDataTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable GetDataTable(string conn, CommandType type, string sql) { return DbHelperSQL.FillTable(conn, type, sql, null, null); }
        public static DataTable GetTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable QueryTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable OpenSql(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable ExecuteSearch(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable ExecuteDataTable(string conn, string sql) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null); }
        /// <summary>
        /// The parameters go to FillTable as given; an empty params list binds none.
        /// </summary>
        public static DataTable ExecuteDataTable(string conn, CommandType type, string sql, params SqlParameter[] parameters) { return DbHelperSQL.FillTable(conn, type, sql, parameters, null); }
        /// <summary>
        /// Runs as a stored procedure. The dictionary becomes parameters through
        /// DbHelperSQL.ToParameters, and the rows land in the given table.
        /// </summary>
        public static DataTable ExecuteDataTable(string conn, string proc, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, proc, DbHelperSQL.ToParameters(parameters), table); }
        public static DataTable RunProcedureToLocalUsingParamArray(string conn, string proc, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, proc, DbHelperSQL.ToParameters(parameters), table); }
        public static DataTable ExecuteSql(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable ExecuteInsertSQL(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable RunToDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable p_RunProcedure(string conn, string proc, SqlParameter[] parameters, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, proc, parameters, table); }

        public static int ExecuteSql(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecuteSql(string conn, CommandType type, string sql) { return DbHelperSQL.NonQuery(conn, type, sql, null); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecuteNonQuery(string conn, CommandType type, string sql) { return DbHelperSQL.NonQuery(conn, type, sql, null); }
        public static int ExecuteNonquery(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecteNonQuery(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int Execute(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// Runs the SQL as a non-query and returns NonQuery's result, not a first cell.
        /// </summary>
        public static int executeScale(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        public static int Update(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// The bytes go to DbHelperSQL.ExecuteSqlStr along with the SQL.
        /// </summary>
        public static int Update(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(conn, sql, bytes); }

        /// <summary>Whether the statement changed at least one row.</summary>
        public static bool Cmd(string conn, string sql) { return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null) > 0; }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool ExecuteNonqueryStored(string conn, string proc, SqlParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); return true; }
        public static bool p_RunProcedure(string conn, string proc, SqlParameter[] parameters) { return ExecuteNonqueryStored(conn, proc, parameters); }
        public static void RunProc(string conn, string proc, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); }

        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        public static object ExecuteScalar(string conn, CommandType type, string sql) { return DbHelperSQL.Scalar(conn, type, sql, null); }
        public static object ExecScalar(string conn, CommandType type, string sql) { return DbHelperSQL.Scalar(conn, type, sql, null); }
        public static object GetSingle(string conn, string sql, params SqlParameter[] parameters) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, parameters); }
        public static object Scale(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        public static object SelectCount(string conn, string sql) { return DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// Convert.ToString gives "" for null and for DBNull, so an empty result reads as empty
        /// text.
        /// </summary>
        public static string sqlScale(string conn, string sql) { return Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null)); }

        /// <summary>First cell as text, with a command timeout in seconds (0: the default).</summary>
        public static string ConfigurationAppSettings(string conn, string sql, int timeout) { return Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout)); }

        /// <summary>First cell of the result as T, or the given default when there is none.</summary>
        public static T QueryValueSQL<T>(string conn, string sql, T defaultValue)
        {
            // Only null takes the default. Any other value goes through Convert.ChangeType, which
            // throws when it cannot convert, for example text "abc" to int.
            object o = DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            return o == null ? defaultValue : (T)Convert.ChangeType(o, typeof(T));
        }

        public DataTable GetDataTable(string sql) { return DbHelperSQL.FillTable(connectionString, CommandType.Text, sql, null, null); }
        public int ExecuteSql(string sql) { return DbHelperSQL.NonQuery(connectionString, CommandType.Text, sql, null); }
        /// <summary>
        /// Convert.ToInt32 gives 0 for a null scalar.
        /// </summary>
        public int GetCount(string sql) { return Convert.ToInt32(DbHelperSQL.Scalar(connectionString, CommandType.Text, sql, null)); }
        /// <summary>
        /// Uses the conn argument, not the connection string this instance holds.
        /// </summary>
        public DataTable ExecuteStoreDataTable(string conn, string proc, SqlParameter[] parameters) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, proc, parameters, null); }
    }
}
