using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of ERPV3IISolrarel call by these names.

    /// <summary>SQL texts kept under hashed names; their values are not part of this source.</summary>
    public static class SqlInterfaceCommon
    {
        /// <summary>
        /// Every getter below throws the exception built here, so reading any of these texts always
        /// throws. Pass the property's own name so the message names the one that was read.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The SQL text SqlInterfaceCommon." + name + " is not part of this source."); }
        public static string BtypeSignEndTimePrefix { get { throw Hidden("BtypeSignEndTimePrefix"); } }
        public static string E962BDAAA3A035145FB48A76AC58DABF { get { throw Hidden("E962BDAAA3A035145FB48A76AC58DABF"); } }
        public static string _2114E0FDFCED26BF62C9D79C328E9F84 { get { throw Hidden("_2114E0FDFCED26BF62C9D79C328E9F84"); } }
        public static string _431F6729B34FBE16E705BA15C4A355A2 { get { throw Hidden("_431F6729B34FBE16E705BA15C4A355A2"); } }
        public static string _6C73FAC05754E98138F700A41750B405 { get { throw Hidden("_6C73FAC05754E98138F700A41750B405"); } }
        public static string _73E5039E038F137E4A0E01F0A2C96125 { get { throw Hidden("_73E5039E038F137E4A0E01F0A2C96125"); } }
        public static string _768070ED55E4E15A9B9A12E35E16F2A8 { get { throw Hidden("_768070ED55E4E15A9B9A12E35E16F2A8"); } }
        public static string _7A7681D7519363A49C03B361A59153C1 { get { throw Hidden("_7A7681D7519363A49C03B361A59153C1"); } }
        public static string _817A6A6EADF3EEBD3E014046D68EF951 { get { throw Hidden("_817A6A6EADF3EEBD3E014046D68EF951"); } }
        public static string _8EA2214F3CB04D6F702B7B6499D30E04 { get { throw Hidden("_8EA2214F3CB04D6F702B7B6499D30E04"); } }
        public static string _A9E8B14F36F2A5E9559BC959307AE3E4 { get { throw Hidden("_A9E8B14F36F2A5E9559BC959307AE3E4"); } }
        public static string _B0F2C554404CA53035477D9FB5AE60A5 { get { throw Hidden("_B0F2C554404CA53035477D9FB5AE60A5"); } }
        public static string _BF23EAF1216CCD58886D0E2E1DA0BCB7 { get { throw Hidden("_BF23EAF1216CCD58886D0E2E1DA0BCB7"); } }
        public static string _C2C51907BA815FEC0F838E9B2821F4E3 { get { throw Hidden("_C2C51907BA815FEC0F838E9B2821F4E3"); } }
        public static string _C5B0001BCCD934DE6D7B03A6EF85F4C6 { get { throw Hidden("_C5B0001BCCD934DE6D7B03A6EF85F4C6"); } }
        public static string _C6D70EE0BF1FAB1920FB005F2D294DEB { get { throw Hidden("_C6D70EE0BF1FAB1920FB005F2D294DEB"); } }
        public static string _C7D312A6623B138D7A32996C2C9F07A7 { get { throw Hidden("_C7D312A6623B138D7A32996C2C9F07A7"); } }
        public static string _D8F84E781C486FF48C8AD3C9E0FEB108 { get { throw Hidden("_D8F84E781C486FF48C8AD3C9E0FEB108"); } }
        public static string _E250F7E6C32764B225378C1AFDF20B41 { get { throw Hidden("_E250F7E6C32764B225378C1AFDF20B41"); } }
        public static string _E6078C5C87CD0821670485F69F51C9AC { get { throw Hidden("_E6078C5C87CD0821670485F69F51C9AC"); } }
        public static string _F292FBFE4605F91DFE4907CF8B2B22E9 { get { throw Hidden("_F292FBFE4605F91DFE4907CF8B2B22E9"); } }
        public static string _F55CDEBC47CB316143C9618A7F95EC54 { get { throw Hidden("_F55CDEBC47CB316143C9618A7F95EC54"); } }
        public static string _F72E08857BDC7680B8102E4805F9B8FC { get { throw Hidden("_F72E08857BDC7680B8102E4805F9B8FC"); } }
        public static string _FB7285DB2F944A23835209D62F0F16F4 { get { throw Hidden("_FB7285DB2F944A23835209D62F0F16F4"); } }
    }

    /// <summary>SQL texts and bill-type numbers looked up by key in a table that is not part of this source.</summary>
    public static class BaseFun
    {
        public static string Loadstring(string key) { throw new Support.HiddenLiteralException("The SQL text BaseFun.Loadstring(\"" + key + "\") is not part of this source."); }
        /// <summary>
        /// Only the key reaches the message; value and id are not used.
        /// </summary>
        public static string Loadstring_split(string key, string value, string id) { throw new Support.HiddenLiteralException("The SQL text BaseFun.Loadstring_split(\"" + key + "\") is not part of this source."); }
        public static string getBillTypeNumber(string name) { throw new Support.HiddenLiteralException("The bill-type number BaseFun.getBillTypeNumber(\"" + name + "\") is not part of this source."); }
    }

    public static class PublicHelper
    {
        /// <summary>The SQL text with the value put between its two parts.</summary>
        public static string GetONRConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// This is plain concatenation with no quoting or escaping of the value, and a null part
        /// adds nothing. Example: ("where id=", "5", "") gives "where id=5", and ("a", null, "b")
        /// gives "ab".
        /// </summary>
        public static string formatSQLFormat(string head, string value, string tail) { return head + value + tail; }
    }

    public static class UtilHelper
    {
        /// <summary>Whether the text differs from the given one (callers pass "" to mean "is given").</summary>
        public static bool IsVeryString(string value, string other) { return !string.Equals(value, other); }
        /// <summary>
        /// Null stays null here, while Utils.Trim turns null into "".
        /// </summary>
        public static string TrimAll(string value) { return value == null ? null : value.Trim(); }
    }

    public static partial class Utils
    {
        /// <summary>
        /// This is an ordinal, case-sensitive comparison. Two nulls are equal; null and "" are not.
        /// </summary>
        public static bool Equal(string a, string b) { return string.Equals(a, b); }
        public static string StrAppend(params string[] parts) { return string.Concat(parts); }
        /// <summary>
        /// DBNull.Value also gives "", since its ToString returns the empty string.
        /// </summary>
        public static string StrToStr(object value) { return value == null ? "" : value.ToString(); }
        /// <summary>
        /// Dictionary.Add throws on a duplicate key and on a null key.
        /// PhoneDictionaryExtensions.Set overwrites instead.
        /// </summary>
        public static void dp(Dictionary<string, object> values, string key, object value) { values.Add(key, value); }
        public static bool isequal(string a, string b) { return string.Equals(a, b); }
        public static string ToStr(object value) { return value == null ? "" : value.ToString(); }
        public static string Trim(string value) { return value == null ? "" : value.Trim(); }
        public static int len(string value) { return value == null ? 0 : value.Length; }
        public static DbHelperSQL DBHelperMySQL(string dbName) { return new DbHelperSQL(dbName); }
        /// <summary>The pinyin of the name; the table of readings is not part of this source.</summary>
        public static string ConvertTopY(string value) { throw new Support.HiddenLiteralException("The pinyin table of Utils.ConvertTopY is not part of this source."); }
        /// <summary>The site's root folder.</summary>
        public static string GetPath() { return System.AppDomain.CurrentDomain.BaseDirectory; }
        /// <summary>
        /// TryParse reads the text in the current culture, so the decimal separator depends on the
        /// thread. Null, empty or unparsable text gives defaultValue.
        /// </summary>
        public static float StrToFloat(string value, float defaultValue) { float f; return float.TryParse(value, out f) ? f : defaultValue; }
    }

    public static class EventHandle
    {
        /// <summary>
        /// Convert.ChangeType uses the current culture and throws on failure.
        /// ConvertTo&lt;int&gt;("12") gives 12, "" or "abc" throws FormatException, and null throws
        /// for a value type.
        /// </summary>
        public static T ConvertTo<T>(string value) { return (T)Convert.ChangeType(value, typeof(T)); }
        /// <summary>What it does to the running balance is not part of this source.</summary>
        public static void ExpConvertInt32(ref decimal value) { throw new Support.HiddenLiteralException("EventHandle.ExpConvertInt32 is not part of this source."); }
    }

    public static class SyncHelper
    {
        public static string GetDBString(string value) { return value ?? ""; }
    }

    public static class StringHelper
    {
        /// <summary>The text as a quoted SQL literal.</summary>
        public static string QuotedStr(string value) { return "'" + (value ?? "").Replace("'", "''") + "'"; }
        /// <summary>An "in (...)" condition on the field; its form is not part of this source.</summary>
        public static string GetInIDStr(string field, string ids, string extra) { throw new Support.HiddenLiteralException("The condition that StringHelper.GetInIDStr builds is not part of this source."); }
        /// <summary>The user's rights text; the query behind it is not part of this source.</summary>
        public static string GetSqlSaftyString(string conn, string userId, int kind) { throw new Support.HiddenLiteralException("The query behind StringHelper.GetSqlSaftyString is not part of this source."); }
    }

    public static class ClsPAndB
    {
        public static string GetDbNameOne(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class BaseDALLocalTodaySearchTao
    {
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class SQLDBUtility
    {
        public static string GetConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// A null or DBNull result comes back as "", never null.
        /// </summary>
        public static string GetSingleValue(string conn, string sql, int timeout) { return Convert.ToString(DbHelperSQL.GetSingle(conn, sql, timeout)); }
    }

    public static class MSSqlHelper
    {
        public static string GetMSSqlConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>The connection string, and the time it was made.</summary>
        public static string GetMSSqlConnStr(string dbName, out DateTime at) { at = DateTime.Now; return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataTable ExecuteDataTable(string conn, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, procName, parameters, table); }
        public static DataTable ExecuteDataSet(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(conn, procName, DbHelperSQL.ToParameters(parameters), table); }
    }

    public static class MSSQLDBHelper
    {
        public static DataTable Query(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class Program
    {
        public static string GetConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class BaseETypeDA
    {
        /// <summary>Whether the login manages the employee; the query behind it is not part of this source.</summary>
        public static bool IsOperatorsByStrID(string etypeId, string loginId) { throw new Support.HiddenLiteralException("The query behind BaseETypeDA.IsOperatorsByStrID is not part of this source."); }
    }

    public static class DALBase
    {
        public static string GetConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetSQLTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class Converter
    {
        public static string ToString(object value) { return Convert.ToString(value); }
        /// <summary>
        /// Null gives 0, DBNull.Value throws InvalidCastException, and text that is not a whole
        /// number throws FormatException.
        /// </summary>
        public static int ToInt32(object value) { return Convert.ToInt32(value); }
    }

    public static class HelpObjectValueHelper
    {
        /// <summary>
        /// Whitespace counts as a value here, so "  " gives true.
        /// Help_Operator_Core.IsNotNullOrBlank gives false for it.
        /// </summary>
        public static bool IsNotNullOrBlank(string value, string blank) { return !string.IsNullOrEmpty(value) && value != blank; }
    }

    public static class Help_Operator_Core
    {
        public static bool IsNotNullOrBlank(string value) { return !string.IsNullOrWhiteSpace(value); }
        /// <summary>Whether the value is missing: null, empty, or the given empty value.</summary>
        public static bool CheckNull(string value, string empty) { return string.IsNullOrEmpty(value) || value == empty; }
    }

    public static class ReturnValue
    {
        /// <summary>The name of the procedure's return parameter; it is not part of this source.</summary>
        public static string returnValue { get { throw new Support.HiddenLiteralException("The value of ReturnValue.returnValue is not part of this source."); } }
    }

    public static class Connections
    {
        public static string GetConnectionstring(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class Tools
    {
        /// <summary>
        /// The time is passed by ref but never changed. The format follows the current culture, and
        /// an invalid format throws FormatException.
        /// </summary>
        public static string DateTimeToString(ref DateTime time, string format) { return time.ToString(format); }
    }

    public static class SqlAccess
    {
        /// <summary>
        /// A null value becomes DBNull.Value because ADO.NET leaves out a parameter whose Value is
        /// null, and the statement would then see it as not supplied.
        /// </summary>
        public static SqlParameter GetParameter(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
    }

    /// <summary>What an edition throws for a feature it lacks.</summary>
    public class BaseAccountsException : Exception { }

    public static class PhoneStringCompare
    {
        /// <summary>
        /// A null receiver counts as "", but a null other does not, so null.EqINN("") is true while
        /// "".EqINN(null) is false. The comparison is ordinal and case-sensitive.
        /// </summary>
        public static bool EqINN(this string value, string other) { return string.Equals(value ?? "", other); }
    }

    public class PhoneSqlRunner
    {
        private readonly string connection;
        /// <summary>
        /// The connection string is looked up once here and reused by every call on this instance.
        /// </summary>
        public PhoneSqlRunner(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
        public DataTable ExecSql(string sql, DataTable table) { return DbHelperSQL.Query(connection, sql, table); }
        public DataTable GetTable(string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(connection, procName, DbHelperSQL.ToParameters(parameters), table); }
    }
}
