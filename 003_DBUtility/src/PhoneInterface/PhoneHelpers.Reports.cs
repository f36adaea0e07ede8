using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that the report classes (PhoneReportService2, PhoneReportService3, VipCardInserter, ...) call by these names.

    public static class CommonFun
    {
        /// <summary>The MD5 digest of the text as upper-case hex: 32 digits, or the middle 16 when length is 16.</summary>
        public static string MD5(string value, int length)
        {
            // Hashes the UTF-8 bytes, so non-ASCII text hashes differently than under another
            // encoding. A null value is hashed like an empty string.
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(value ?? ""));
            // BitConverter gives upper-case pairs joined by dashes. Removing the dashes leaves 32
            // hex digits for the 16 bytes.
            string hex = BitConverter.ToString(hash).Replace("-", "");
            // Substring(8, 16) keeps hex digits 9 to 24, which are hash bytes 4 to 11. Any length
            // other than 16 returns all 32 digits.
            return length == 16 ? hex.Substring(8, 16) : hex;
        }
        public static bool StrEquals2(string a, string b) { return string.Equals(a, b); }
    }

    public static class Con
    {
        /// <summary>
        /// Add throws ArgumentException on a name already present and ArgumentNullException on a
        /// null name.
        /// </summary>
        public static void AddDcTip(Dictionary<string, object> parameters, string name, object value) { parameters.Add(name, value); }
    }

    public static class dc
    {
        /// <summary>
        /// The parameters run as a stored procedure on the connection resolved from dbName.
        /// ExecuteProc2 is the same call.
        /// </summary>
        public static DataTable ExecuteProc(string dbName, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(dbName), CommandType.StoredProcedure, procName, DbHelperSQL.ToParameters(parameters), table); }
        public static DataTable ExecuteProc2(string dbName, string procName, DataTable table, Dictionary<string, object> parameters) { return ExecuteProc(dbName, procName, table, parameters); }
        public static DataTable FillData(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
        /// <summary>
        /// object.Equals boxes value types. Two nulls compare equal, and a null compared with a
        /// value is false.
        /// </summary>
        public static bool Eq<T>(T a, T b) { return Equals(a, b); }
    }

    public static class DataConvert
    {
        public static string ChangeString(object value) { return value == null ? "" : value.ToString(); }
        public static string ToString(object value) { return value == null ? "" : value.ToString(); }
        /// <summary>
        /// Behaves like NConvert.ToInt32: null gives 0 and DBNull throws.
        /// </summary>
        public static int ToInt(object value) { return Convert.ToInt32(value); }
    }

    public static class DAccess
    {
        public static string GetConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class m_EJA
    {
        public static DataTable RunProcReturn(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class PA
    {
        public static string GetDbLink(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataTable GetData(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, procName, DbHelperSQL.ToParameters(parameters), table); }
    }

    public static class SqlHelperPub
    {
        /// <summary>
        /// The query runs on the given DbHelperSQL instance's own connection, not on a name.
        /// </summary>
        public static DataTable Getdata4Sql(DbHelperSQL db, string sql, DataTable table, Dictionary<string, object> parameters) { return db.GetDataTable(sql, table, parameters); }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>A stored procedure with its parameters, to be run by T_GetDatatableList.</summary>
    public class PhoneProcCall
    {
        public string Connection, ProcName; public DataTable Table; public Dictionary<string, object> Parameters;
    }

    public static class DBUtils
    {
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetDataTableSql(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>
        /// Runs procName as a stored procedure. The dictionary entries become the parameters
        /// through DbHelperSQL.ToParameters.
        /// </summary>
        public static DataTable GetDataTableProc(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, procName, DbHelperSQL.ToParameters(parameters), table); }
    }

    public static class AppConfig
    {
        /// <summary>Today's date in the short form of the configuration; the form is not part of this source.</summary>
        public static string ShortDate { get { throw new Support.HiddenLiteralException("The form of AppConfig.ShortDate is not part of this source."); } }
        /// <summary>
        /// Despite its name, this returns the connection string for dbName, not a configuration
        /// value.
        /// </summary>
        public static string GetConfigString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class BX_IIV
    {
        /// <summary>
        /// Reads through SQLiteHelper, so conn must be a SQLite connection such as the one
        /// GB_String gives.
        /// </summary>
        public static DataTable CreateDataTable(string conn, string sql, DataTable table) { return SQLiteHelper.Query(conn, sql, table); }
    }

    public static class GB_String
    {
        public static string GetConnectionSQLite(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
    }

    public class PhoneTableReader
    {
        public DataTable ExecuteDataTable(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }

}

namespace DBUtility.PhoneInterface
{
    public static class DbConnSQL
    {
        public static string GetConnOLE(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }
}
