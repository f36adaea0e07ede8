using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that the subclasses of ReportPhoneInterface call by these names.

    public static class NConvert
    {
        /// <summary>
        /// A null gives 0, but DBNull.Value or a non-numeric string throws. Decimals round to the
        /// nearest even number: 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int ToInt32(object value) { return Convert.ToInt32(value); }
    }

    public static class CZFunction
    {
        /// <summary>
        /// The indexer overwrites an existing key. Con.AddDcTip and ToolHelper.CusDictionaryAdds
        /// use Add instead, which throws on a duplicate.
        /// </summary>
        public static void SetValue(Dictionary<string, object> values, string key, object value) { values[key] = value; }
    }

    public static class UtilityClass
    {
        /// <summary>
        /// An ordinal, case-sensitive comparison. Two nulls are equal, but null and "" are not.
        /// </summary>
        public static bool SameString(string a, string b) { return string.Equals(a, b); }
    }

    public static class JsonHelper
    {
        /// <summary>
        /// These three methods make the same call. A change made to one does not carry to the
        /// others.
        /// </summary>
        public static object DeserializeJsonToObject(string json, Type type) { return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type); }
        public static object JsonToModel(string json, Type type) { return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type); }
        public static object DynamicJsonToObject(string json, Type type) { return Newtonsoft.Json.JsonConvert.DeserializeObject(json, type); }
        /// <summary>The parameters as one JSON object.</summary>
        public static string CreateJsonParameters(System.Collections.Generic.Dictionary<string, object> parameters) { return Newtonsoft.Json.JsonConvert.SerializeObject(parameters); }
    }

    public static class SqlCommandExecute
    {
        public static DataTable SelectData(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class CommonDB
    {
        public static string GetDbName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class BasicConvert
    {
        /// <summary>
        /// A null gives "". DBNull.Value also gives "", since its ToString is empty.
        /// </summary>
        public static string toString(object value) { return value == null ? "" : value.ToString(); }
    }

    public static class BasicDbHelper
    {
        public static class DBHelper
        {
            /// <summary>
            /// Takes a database name and resolves the connection on every call.
            /// </summary>
            public static DataTable ExecuteDataTable(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
        }
    }

    public static class ObjGetTable
    {
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetInterfaceDataView(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class SqlFactory
    {
        /// <summary>
        /// Every call builds a new runner, which resolves its connection once in the constructor.
        /// </summary>
        public static PhoneProcRunner CreateSql(string dbName) { return new PhoneProcRunner(dbName); }
    }

    public class PhoneProcRunner
    {
        private readonly string connection;
        public PhoneProcRunner(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// Uses the connection fixed at construction. SelectData below ignores it and resolves its
        /// own dbName on every call.
        /// </summary>
        public DataTable RunProcCmd(string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(connection, procName, DbHelperSQL.ToParameters(parameters), table); }
        public DataTable SelectData(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }

    public static class CMBV_DB
    {
        /// <summary>
        /// This returns a SQLite connection string, not one from DbHelperSQL.
        /// </summary>
        public static string GetCRMDBEx(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
    }

    public static class DBCompressionHelper
    {
        public static class SqliteHelp
        {
            /// <summary>
            /// The query runs through SQLiteHelper, so it needs a SQLite connection such as the one
            /// CMBV_DB gives.
            /// </summary>
            public static DataTable GetDatableDBEx(string conn, string sql, DataTable table) { return SQLiteHelper.Query(conn, sql, table); }
        }
    }

    public static class hdbhelper
    {
        public static string GetDbLink(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class DStruct
    {
        /// <summary>The empty stock-report table; its columns are not part of this source.</summary>
        public static DataTable DTStockReport() { throw new Support.HiddenLiteralException("The columns of DStruct.DTStockReport are not part of this source."); }
    }

    public static class PhoneNullExtensions
    {
        /// <summary>
        /// Only null is replaced. Empty and whitespace strings pass through unchanged.
        /// </summary>
        public static string ToNullDB(this string value) { return value ?? ""; }
        public static string ToNoDBNullString(this string value) { return value ?? ""; }
        /// <summary>
        /// string.Equals is static, so this extension also works on a null receiver without
        /// throwing.
        /// </summary>
        public static bool IsEquals(this string value, string other) { return string.Equals(value, other); }
    }
}

namespace DBUtility.PhoneInterface
{
    public class PhoneSelector
    {
        public DataTable SelectData(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }
}
