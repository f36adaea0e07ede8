using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    // Small data-access classes the editions call under names of their own; each hands on to
    // DbHelperSQL (SQL Server) or SQLiteHelper (SQLite).

    /// <summary>The lower-case spelling of SqlHelper.</summary>
    public class sqlHelper : SqlHelper
    {
        /// <summary>
        /// Adds nothing; the base class resolves the argument.
        /// </summary>
        public sqlHelper(string dbNameOrConnection) : base(dbNameOrConnection) { }
    }

    /// <summary>Helpers reached as Helper.X and Helper.SqlHelper.X.</summary>
    public static class Helper
    {
        public class SqlHelper : DBUtility.SqlHelper
        {
            public SqlHelper(string dbNameOrConnection) : base(dbNameOrConnection) { }
        }

        /// <summary>
        /// Each call builds a new DbHelperSQL for the name.
        /// </summary>
        public static DbHelperSQL GetSqlServerClient(string dbName) { return new DbHelperSQL(dbName); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static int ExecuteSql(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static object FromSqlScaler(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }

    /// <summary>Helpers reached as DbClass.SqlHelper.X.</summary>
    public static class DbClass
    {
        public class SqlHelper : DBUtility.SqlHelper
        {
            public SqlHelper(string dbNameOrConnection) : base(dbNameOrConnection) { }
        }
    }

    /// <summary>Databases the code names; each is read from appSettings (absent: the configured "ConnectionString").</summary>
    public static class DbNames
    {
        /// <summary>
        /// Returns the raw appSettings value, or null when the key is absent.
        /// </summary>
        public static string BelratorManager { get { return System.Configuration.ConfigurationManager.AppSettings["BelratorManager"]; } }
    }

    public static class DbEntry
    {
        public static DbHelperSQL DB(string dbName) { return new DbHelperSQL(dbName); }
    }

    public static class DbComFactory
    {
        /// <summary>The helper of the account set's database (SQL Server).</summary>
        public static DbHelperSQL DetermineSQLOrOracleCom(string dbName) { return new DbHelperSQL(dbName); }
    }

    public static class MELRATRARegisterDB
    {
        public static string GetDBConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static partial class DBSetting
    {
        public static string GetDBConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class SqlTools
    {
        public static string GetConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }

        /// <summary>The connection string of the database; the version does not change it.</summary>
        public static string RetDBConnectionStr(string dbName, string version) { return DbHelperSQL.GetConnectionString(dbName); }

        /// <summary>A hidden SQL text by its number: the same table as Support.StringTable.</summary>
        public static string RetSqlKey(string key) { return Support.StringTable.GetString(int.Parse(key)); }
    }

    public static partial class SQLServerDAL
    {
        public static string CreateDefaultDBConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// A null value is bound as DBNull; the type is inferred from the value.
        /// </summary>
        public static IDataParameter CreateParameters(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataTable Query(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataTable ExecuteSql(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataTable ExecuteProcedure(string conn, string proc, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, proc, parameters, table); }

        /// <summary>Whether the SQL gives at least one row.</summary>
        public static bool ExecuteReader(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql).Rows.Count > 0; }
    }

    public static partial class DBUtilitySQLserver
    {
        public static string replaceDBName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// The connection is not opened here; ExecuteQuery(SqlCommand) disposes it.
        /// </summary>
        public static SqlCommand CreateSelectCommand(string conn, string sql) { return new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(conn))); }

        public static DataSet ExecuteQuery(SqlCommand cmd)
        {
            using (SqlConnection connection = cmd.Connection)
            {
                DataSet ds = new DataSet();
                // The adapter names the result tables "Table", "Table1" and so on.
                new SqlDataAdapter(cmd).Fill(ds);
                return ds;
            }
        }

        public static DataSet ExecuteQuery(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }

        /// <summary>The first row's value of the column, as a number (0 when there is no row or it is null).</summary>
        public static int getcolumn(SqlCommand cmd, int column)
        {
            // Only the first result table is read. A column index past the last column throws.
            DataTable dt = ExecuteQuery(cmd).Tables[0];
            // Convert.ToInt32 rounds to even: 3.6 gives 4 and 2.5 gives 2. Text "12" gives 12.
            return dt.Rows.Count == 0 || dt.Rows[0][column] == DBNull.Value ? 0 : Convert.ToInt32(dt.Rows[0][column]);
        }

        public static int ExecuteSqlNum(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static DataSet GetList(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataSet GetList(string sql) { return DbHelperSQL.Query(sql); }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool RunProcedure(string conn, string proc, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); return true; }

        /// <summary>
        /// Builds a SqlParameter despite the name; a null value becomes DBNull.
        /// </summary>
        public static IDataParameter CreateOracleInParameter(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
        /// <summary>
        /// Every slot starts as null; the caller fills each one.
        /// </summary>
        public static IDataParameter[] CreateOracleParameters(int count) { return new IDataParameter[count]; }

        /// <summary>The text with single quotes doubled, for a SQL string literal.</summary>
        public static string SqlEncode(string value) { return value == null ? "" : value.Replace("'", "''"); }
    }

    public static partial class MsSqlHelper
    {
        public static IDataParameter MakeInParam(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
        public static IDataParameter[] GetParameters(int count) { return new IDataParameter[count]; }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static DataTable RunProcedure(string conn, string proc, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, proc, parameters, table); }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool ExecuteSql(string conn, string proc, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); return true; }
    }

    public class MSSqlServerDbHelper
    {
        public DataSet GetDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    /// <summary>SQLite databases by name.</summary>
    public static class SQLiteDB
    {
        /// <summary>
        /// Uses the SQLite rules for names, files and connection strings.
        /// </summary>
        public static string CommonDB(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        public static DataTable GetDataTable(string dbName, string sql) { return SQLiteHelper.FillTable(dbName, sql); }

        /// <summary>Runs the statement; true when it ran.</summary>
        public static bool ExecuteSQL(string dbName, string sql) { SQLiteHelper.NonQuery(dbName, sql); return true; }
    }

    /// <summary>SQLite databases by name, for SQLHelperOledb.</summary>
    public static class SQLiteLibrary
    {
        public static string Connection(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        public static bool Exists(string conn, string sql) { return DbHelperSQLite.Exists(conn, sql); }
    }

    /// <summary>Queries on the SQLite connections of SQLiteLibrary.</summary>
    public static class SQLHelperOledb
    {
        public static DataSet Query(string conn, string sql) { return SQLiteHelper.Fill(conn, sql); }
        public static int ExecteNonquery(string conn, string sql) { return SQLiteHelper.NonQuery(conn, sql); }
        public static object GetSingle(string conn, string sql) { return SQLiteHelper.Scalar(conn, sql); }
    }

    // Connection arguments under further names.
    public static class SQLString
    {
        public static string GetDB(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string connectionStringList(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static SqlParameter CreateSqlParameter(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
    }
    public static class SqlConnectionHelper { public static string GetQPSConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class StringPlusUtils { public static string GetConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class SQLStringHelper { public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class SessTools { public static string CreateConStrng(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class DbNameHelperSql { public static string GetDbNameHelperSql(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class DBCall { public static string GetDBOpenString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class DaldevexParam { public static string GetDbKey(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class ClearFunc { public static string GetDbConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class public_Database { public static string Localhost(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class DBConnSql { public static string getConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static partial class DBConfig { public static string GetConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class DbConn { public static DbHelperSQL OpenWebConn(string dbName) { return new DbHelperSQL(dbName); } }
    public static class DBHelperProvider { public static DbHelperSQL GetDbHelperSql(string dbName) { return new DbHelperSQL(dbName); } }
    public static partial class DBHelpers { public static DbHelperSQL GetInstance(string dbName) { return new DbHelperSQL(dbName); } }

    public static partial class DBBase
    {
        public static class BaseConfig { public static string GetConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    }

    public static class MainSQL
    {
        /// <summary>The SQL put in the database of the connection, for the one-argument calls.</summary>
        public static string XPlusTop90DB(string conn, string sql) { return DbHelperSQL.SQLStringAddSqlOrders(new SqlConnectionStringBuilder(conn).InitialCatalog, sql); }
    }

    /// <summary>The text with single quotes doubled, for a SQL string literal.</summary>
    public static class SqlProvider { public static string CheckString(string value) { return value == null ? "" : value.Replace("'", "''"); } }

    public static class SqlParam
    {
        public static Dictionary<string, object> GetDicSqlParaEmpty() { return new Dictionary<string, object>(); }
        /// <summary>
        /// The indexer overwrites an existing name instead of throwing on a duplicate.
        /// </summary>
        public static void AddSqlParam(Dictionary<string, object> parameters, string name, object value) { parameters[name] = value; }
    }

    public static class PcHelper
    {
        public static string GetDBName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static bool StrIsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
        /// <summary>
        /// Null gives 0, "abc" throws FormatException and DBNull throws InvalidCastException.
        /// </summary>
        public static int StrToInt(object value) { return Convert.ToInt32(value); }
    }

    // Queries under further names.
    public static class QueryFromA8Top
    {
        public static void ExecBySqlCmd(DbHelperSQL db, string sql) { db.ExecuteSql(sql); }
        public static DataTable Query(DbHelperSQL db, string sql, DataTable table) { return db.QueryDataTable(sql, table); }
        public static DataTable Query(DbHelperSQL db, string sql, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.QueryDT(db, sql, table, parameters); }
    }

    public static class DBCallCommon
    {
        public static string GetDicWLTConfig(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        public static DataSet GetDSUsingSql(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class DBHelperSQLForMaster
    {
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object GetSingle(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class MSSQLHelper
    {
        public static int ExcuteNonquery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class OperDb
    {
        public static DataSet ExecuteDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        /// <summary>
        /// Counts only the first table; a data set with no table throws.
        /// </summary>
        public static int CountData(DataSet ds) { return ds.Tables[0].Rows.Count; }
        public static int GetInt(object value) { return Convert.ToInt32(value); }
    }

    public static class OperationSql
    {
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static DataTable getDataTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
    }

    public static class FreeDB
    {
        public static string RemCon(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable ExecuteSql(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public static int ExecuteSqlCode(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }

    public static class DBAction
    {
        public static string open(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static int ExecuteSql(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static int ExecuteSql(string conn, System.Text.StringBuilder sql) { return DbHelperSQL.ExecuteSql(conn, sql.ToString()); }
        public static int ExecuteSql(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(conn, sql, bytes); }
        public static DataTable GetDatable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public static DataTable GetDatable(string conn, System.Text.StringBuilder sql) { return DbHelperSQL.QueryTable(conn, sql.ToString()); }
        public static object GetScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }

    public static partial class SQLServerHelper
    {
        public static string GetConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static int ExecuteSql(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }

        /// <summary>First cell as text, with a command timeout in seconds (0: the default).</summary>
        public static string GetSingle(string conn, string sql, int timeout) { return new DbHelperSQL(conn).GetSingle(sql, timeout); }
    }

    public static class sqlHelperERP_V3_II
    {
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        public static object ExecuteScalar(string conn, CommandType type, string sql) { return DbHelperSQL.Scalar(conn, type, sql, null); }

        /// <summary>The first row of the result (null when there is none).</summary>
        public static DataRow ExecuteDataRow(string conn, CommandType type, string sql)
        {
            DataTable dt = DbHelperSQL.FillTable(conn, type, sql, null, null);
            // Null when there is no row; otherwise only the first row is returned.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }

    public static class DBUtil
    {
        /// <summary>
        /// Resolves by the SQLite rules, while the procedure calls in this class run on SQL Server.
        /// </summary>
        public static string GetConnectionString(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        public static IDataParameter MakeInParam(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool ExecuteSPBool(string conn, string proc, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); return true; }
    }

    public static class SqlDBUtility
    {
        public static string SqlConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataSet GetSqlDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static object GetSqlObjectValue(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        /// <summary>
        /// The Sqlite members resolve and query through SQLiteHelper; the others use SQL Server.
        /// </summary>
        public static string SqliteConDB(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        public static DataSet SqliteRetDs(string conn, string sql) { return SQLiteHelper.Fill(conn, sql); }
        /// <summary>
        /// int.Parse throws on null, whereas PcHelper.StrToInt gives 0.
        /// </summary>
        public static int StrToInt(string value) { return int.Parse(value); }
    }

    public static partial class DbSqlHelperFactory
    {
        public static DataSet ExecuteDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }

    public static partial class DBHelperFactory
    {
        public static DbHelperSQL CreateDataBase(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL CreateDBHelper(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL Ins(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL GetOldHelperBy(string dbName) { return new DbHelperSQL(dbName); }
    }

    public static class WFPayDB
    {
        /// <summary>Statements on the configured database; the SQL names its own database (see MySqlHelper).</summary>
        public static class DbHelperSQL2
        {
            /// <summary>
            /// Takes no connection argument; DbHelperSQL's one-argument form picks the database.
            /// </summary>
            public static int ExecuteSql(string sql) { return DbHelperSQL.ExecuteSql(sql); }
            public static DataSet Query(string sql) { return DbHelperSQL.Query(sql); }
        }

        /// <summary>The SQL put in the given database.</summary>
        public static class MySqlHelper
        {
            public static string GetFullString(string dbName, string sql) { return DbHelperSQL.SQLStringAddSqlOrders(dbName, sql); }
            public static string GetQueryString(string dbName, string sql) { return DbHelperSQL.SQLStringAddSqlOrders(dbName, sql); }
        }
    }

    public static class _DBHelper
    {
        public static class CommonFun { public static string strWellNetString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }

        public static class WltSqlHelper
        {
            /// <summary>
            /// Only null maps to 0; any other value goes through Convert.ToInt32.
            /// </summary>
            public static int ExecteScalar(string conn, string sql) { object o = DbHelperSQL.GetSingle(conn, sql); return o == null ? 0 : Convert.ToInt32(o); }
            /// <summary>
            /// The command type comes last here, unlike the other overloads.
            /// </summary>
            public static DataTable ExecuteDataTable(string conn, string sql, CommandType type) { return DbHelperSQL.FillTable(conn, type, sql, null, null); }
            public static int ExecuteNonQueryInt(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        }
    }

    public static partial class ConnectionStringFactory
    {
        public static string CreateConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }
}

namespace DBUtility
{
    public static partial class DBHelp { public static string GetConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }

    /// <summary>The lower-case spelling of a SQL Server helper.</summary>
    public static class dbHelper
    {
        public static string getConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static object GetSingle(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }

    public static class DbBase
    {
        public static int ExecuteNonQuerySize(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static object ExecuteScalar(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
        public static DataTable GetDataTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
    }

    public static partial class DbOperation
    {
        public static int ExecSql(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static DataTable GetDataTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public static int GetRecordCount(DataTable table) { return table.Rows.Count; }
    }

    /// <summary>SQLite calls in the SqlHelper form; SQLite runs every command as text.</summary>
    public static class OperationSqliteHelper
    {
        public static string GetConnection(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        /// <summary>
        /// The command type is ignored, so a StoredProcedure request still runs its text as SQL.
        /// </summary>
        public static int ExecuteNonQuery(string conn, CommandType type, string sql) { return SQLiteHelper.NonQuery(conn, sql); }
        public static DataTable ExecuteTable(string conn, CommandType type, string sql) { return SQLiteHelper.FillTable(conn, sql); }
    }
}

namespace DBUtility.DBFactory
{
    /// <summary>
    /// Returns a connection string, not a helper object.
    /// </summary>
    public static class DBFactory { public static string GetDBHelper(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
    public static class ConStr { public static string Get(string dbName) { return DbHelperSQL.GetConnectionString(dbName); } }
}
