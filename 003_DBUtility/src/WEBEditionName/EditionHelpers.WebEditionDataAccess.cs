using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    // Helpers that WebEditionDataAccess calls under these names. A DB name becomes the connection string of that
    // database as DbHelperSQL resolves it (SQLiteHelper for the SQLite ones), and SQL runs there. Where the name stands
    // for SQL text, a setting or a method whose body is not in this source, the member stops with
    // Support.HiddenLiteralException.
    public partial class WebEditionDataAccess
    {
        /// <summary>
        /// This returns the exception rather than throwing it. Each member writes "throw
        /// Hidden(...)" so the compiler sees that the member never returns normally.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What WebEditionDataAccess." + name + " holds is not part of this source.");

        private static string GetUserInfo(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// A new helper is built on every call; nothing is shared between callers.
        /// </summary>
        private static DbHelperSQL GetJXDataBase(string DBName) => new DbHelperSQL(DBName);
        /// <summary>A cell's value as text ("" for DBNull or null).</summary>
        private static string GetResultString(object value) => Convert.ToString(value);
        private static StringBuilder StrBuilder() => new StringBuilder();
        private static DbHelperSQLP GetDbHelperSQLP(string DBName) => new DbHelperSQLP(DBName);
        private static DataSet ExecuteDataSet(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
        private static int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        /// <summary>Runs the statement with the image as its one parameter; the rows affected.</summary>
        private static int ExecuteSQL(string conn, string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(conn, sql, image);
        /// <summary>
        /// Only the first result set is returned; any later SELECT in the same text is dropped. A
        /// statement that returns no result set leaves no Tables[0] to read.
        /// </summary>
        private static DataTable ExecuteDataTable(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        private static int ExecuteNonQueryCount(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>
        /// ToString uses the current culture. The "/" and ":" in a format like "yyyy/MM/dd HH:mm"
        /// become that culture's separators, so the text can differ between servers.
        /// </summary>
        private static string GetFormatDateTime(ref DateTime time, string format) => time.ToString(format);
        /// <summary>The cross table of the data (row, column and value fields); the cast lets this file build without the class's other pieces.</summary>
        private DataTable LoadPageData(DataTable data, string rowField, string columnField, string valueField) => ((BaseWEBEditionName)(object)this).GetCrossTable(data, rowField, columnField, valueField);

        // Fields, checks and statements of this edition whose values, tables and text are not part of this source.
        private static string upDataSqlConn => throw Hidden("upDataSqlConn");
        /// <summary>
        /// Like upDataSqlConn, every member down to JudgePlanIdIsExist throws on each read or call.
        /// None of them caches or yields a value, so even a property read in a log line or watch
        /// window throws.
        /// </summary>
        private static string xj_gh => throw Hidden("xj_gh");
        private static string xj_zy => throw Hidden("xj_zy");
        private static string xj_gh_table => throw Hidden("xj_gh_table");
        private static string tablename_patrol_route => throw Hidden("tablename_patrol_route");
        private static string tablename_point_Group_balance => throw Hidden("tablename_point_Group_balance");
        private static string tablename_point_class => throw Hidden("tablename_point_class");
        private static string tablename_point_excute => throw Hidden("tablename_point_excute");
        private static string tablename_point_group_details => throw Hidden("tablename_point_group_details");
        private string Attach => throw Hidden("Attach");
        private static string SqlExt(string DBName) => throw Hidden("SqlExt");
        private static string Get(string sql) => throw Hidden("Get");
        private static string SQLTimeFormat(ref DateTime time) => throw Hidden("SQLTimeFormat");
        private string GetSubNumber(string field) => throw Hidden("GetSubNumber");
        private string GetSysIDID() => throw Hidden("GetSysIDID");
        private object ExecuteMax(string billnumberId, string DBName) => throw Hidden("ExecuteMax");
        private string GetWeek(string DBName) => throw Hidden("GetWeek");
        private int GetWeekOfYear(string DBName) => throw Hidden("GetWeekOfYear");
        private string GetReturndatatime(object date) => throw Hidden("GetReturndatatime");
        private bool ifhbdata(string date, string DBName) => throw Hidden("ifhbdata");
        private bool ifjbdata(object date, string DBName) => throw Hidden("ifjbdata");
        private bool ifzcdatl(object date, string DBName) => throw Hidden("ifzcdatl");
        private string GetKaoQianInfoStatisticsMonthReal(string monthColumn, string DBName) => throw Hidden("GetKaoQianInfoStatisticsMonthReal");
        private DataTable GetPostInfo(string area, string month, string DBName) => throw Hidden("GetPostInfo");
        private bool IsExistTableNameInSqlBELBERIA(string DBName, string sql) => throw Hidden("IsExistTableNameInSqlBELBERIA");
        private void AddVisitDetail(object item, List<Model.Belrator_UpimageDetaModel> details) => throw Hidden("AddVisitDetail");
        private static int ModifytheStringReturnsnum(string text, string separator) => throw Hidden("ModifytheStringReturnsnum");
        private bool RandomNO(string DBName) => throw Hidden("RandomNO");
        private bool RandomPro(string DBName) => throw Hidden("RandomPro");
        private bool RandomName(string DBName) => throw Hidden("RandomName");
        private bool RandomHarm(string DBName) => throw Hidden("RandomHarm");
        private bool RandomNames(string DBName) => throw Hidden("RandomNames");
        private bool GetEmpolyeeFlag(string DBName) => throw Hidden("GetEmpolyeeFlag");
        private bool GetIsEmployee(string DBName) => throw Hidden("GetIsEmployee");
        private bool GetNonDelKeFuOrNo(string DBName) => throw Hidden("GetNonDelKeFuOrNo");
        private bool IsHadPromoPlan(string DBName) => throw Hidden("IsHadPromoPlan");
        private bool IsNoImediBill(string DBName) => throw Hidden("IsNoImediBill");
        private bool IsSalesAssistant(string billnumberId, string DBName) => throw Hidden("IsSalesAssistant");
        private bool IsRetail(string billnumberId, string DBName) => throw Hidden("IsRetail");
        private bool IsAmmeterAss(string billnumberId, string DBName) => throw Hidden("IsAmmeterAss");
        private object JudgePlanIdIsExist(string billnumberId, string DBName) => throw Hidden("JudgePlanIdIsExist");
    }

    public static partial class SolsaRel
    {
        public static string settingconnectivitystring(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// Null gives 0 and DBNull throws InvalidCastException. Decimals round to even, so 2.5
        /// gives 2 and 3.5 gives 4. Text must parse, so "12" gives 12 and "abc" throws
        /// FormatException.
        /// </summary>
        public static int ConvertToInt(object value) => Convert.ToInt32(value);
        public static string ConvertToString(object value) => Convert.ToString(value);
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>Runs the statement with the image as its one parameter; the rows affected.</summary>
        public static int ExecuteSql(string conn, string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(conn, sql, image);
        public static DataSet ReturnldsSql(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
    }
    public static partial class PublicMethod
    {
        public static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        public static DataTable ExecuteDataTableDB(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        public static object ExecuteScalarDB(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        /// <summary>Whether the value is null or empty text.</summary>
        public static bool CheckObjNull(object value) => value == null || value == DBNull.Value || Convert.ToString(value).Length == 0;
        public static DataTable DES(DataTable table) => throw new Support.HiddenLiteralException("The key of PublicMethod.DES is not part of this source.");
        public static DataTable DBC(DataTable table) => throw new Support.HiddenLiteralException("What PublicMethod.DBC changes in a table is not part of this source.");
    }
    public static partial class MssqlHelper
    {
        public static int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        public static object ExecuteScalar(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
        public static DataTable GetDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
    }
    public static partial class DataOperation
    {
        public static int ExecuteSql(string sql, string DBName) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        public static object GetSingle(string sql, string DBName) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
    }
    public static partial class DBManagement { public static string GetSQLDBOperates(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DBO
    {
        public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static DataSet FillDataTable(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static object ExecuteScalar(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
    }
    public static partial class EncodingConvert { public static string Encoding(StringBuilder sql) => throw new Support.HiddenLiteralException("What EncodingConvert.Encoding does to a statement is not part of this source."); }
    public static partial class encoderSqlUp
    {
        public static DataTable GetDataTable(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>The first cell as text.</summary>
        public static string GetField(string conn, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout));
        /// <summary>
        /// Convert.ToInt32 gives 0 for a null scalar but throws InvalidCastException for DBNull. A
        /// long count above int.MaxValue throws OverflowException.
        /// </summary>
        public static int GetRecordCount(string conn, string sql) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null));
    }
    public static partial class OperateData
    {
        public static DataSet Query(string db, string sql) => DbHelperSQL.Fill(db, CommandType.Text, sql, null);
        public static int ExecuteScalarToInt(string db, string sql) => Convert.ToInt32(DbHelperSQL.Scalar(db, CommandType.Text, sql, null));
        /// <summary>The statement with each @name replaced by its parameter's value as a SQL literal.</summary>
        public static string ParameterConvert(string sql, SqlParameter[] parameters) => System.Text.RegularExpressions.Regex.Replace(sql, @"@\w+", m =>
        {
            // The greedy \w+ takes "@id2" whole, so a parameter named @id never replaces the front
            // of a longer name. Names match without regard to case, the first match wins, and a
            // name with no parameter is left in the text. Matching covers the whole text,
            // including any @word inside quoted strings.
            foreach (SqlParameter p in parameters) if (string.Equals(p.ParameterName, m.Value, StringComparison.OrdinalIgnoreCase)) return Support.SqlValues.Literal(p.Value);
            return m.Value;
        });
    }
    public static partial class ConstString { public static string DB_CMDP => throw new Support.HiddenLiteralException("ConstString.DB_CMDP is not part of this source."); }
    public static partial class ConstUtil
    {
        /// <summary>
        /// A const is copied into calling assemblies at build time, so changing it means rebuilding
        /// those callers. ERROR_INT is a property and is evaluated at run time.
        /// </summary>
        public const bool BOOL_TRUE = true;
        public static int ERROR_INT => throw new Support.HiddenLiteralException("ConstUtil.ERROR_INT is not part of this source.");
    }
    public static partial class SQLite
    {
        public static string OpenSQLiteHepler(string DBName) => SQLiteHelper.GetConnectionString(DBName);
        public static string OpenSQlitHepler_Read(string DBName) => SQLiteHelper.GetConnectionString(DBName);
        public static int ExeSql(string conn, string sql) => SQLiteHelper.NonQuery(conn, sql);
        public static DataTable ExecuteDataTable_Conn(string conn, string sql, CommandType type = CommandType.Text) => SQLiteHelper.FillTable(conn, sql);
        public static object JuegeTableIsExits(string conn, string sqlOrTable) => throw new Support.HiddenLiteralException("What SQLite.JuegeTableIsExits reads is not part of this source.");
        public static bool JudgeTable1IsExist(object value, string none) => throw new Support.HiddenLiteralException("What SQLite.JudgeTable1IsExist compares is not part of this source.");
    }
    /// <summary>
    /// This type exists so that ds&lt;T&gt; can be asked for it. It adds no members to DataSet.
    /// </summary>
    public class SQLiteDataSet : DataSet { }
    public static partial class DataSetFactory
    {
        /// <summary>The query's rows on that SQLite database, in a data set of the given kind.</summary>
        public static T ds<T>(string DBName, string sql) where T : DataSet, new() { T set = new T(); set.Merge((DataSet)SQLiteHelper.Fill(SQLiteHelper.GetConnectionString(DBName), sql)); return set; }
    }
    public sealed class SQLiteDbContext
    {
        /// <summary>
        /// Each call builds a new instance. The class keeps no state, so instances are
        /// interchangeable.
        /// </summary>
        public static SQLiteDbContext GetInstance() => new SQLiteDbContext();
        /// <summary>
        /// The reader walks an in-memory DataTable, so it neither needs nor holds an open
        /// connection.
        /// </summary>
        public IDataReader Query(string DBName, string sql) => SQLiteHelper.FillTable(SQLiteHelper.GetConnectionString(DBName), sql).CreateDataReader();
        /// <summary>
        /// Load reads the reader to its end, so the same reader cannot fill a second table.
        /// </summary>
        public DataTable CreateDataTable(IDataReader reader) { DataTable table = new DataTable(); table.Load(reader); return table; }
        public int ExecuteNonQuery(string DBName, string sql) => SQLiteHelper.NonQuery(SQLiteHelper.GetConnectionString(DBName), sql);
        /// <summary>The first cell as a whole number.</summary>
        public int QueryDataToInt(string DBName, string sql) => Convert.ToInt32(SQLiteHelper.Scalar(SQLiteHelper.GetConnectionString(DBName), sql));
    }
    public class DataAccess
    {
        private readonly string conn;
        /// <summary>
        /// The connection string is resolved once here. A later change to that database's setting
        /// does not reach an existing instance.
        /// </summary>
        public DataAccess(string DBName) { conn = DbHelperSQL.GetConnectionString(DBName); }
        /// <summary>
        /// Same first-result-set rule as ExecuteDataTable: rows from any later SELECT are not
        /// returned.
        /// </summary>
        public DataTable GetTableToSql(string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        public DataTable GetDtToSql(string sql) => GetTableToSql(sql);
        /// <summary>How many rows the query gives.</summary>
        public int GetTableRows(string sql) => GetTableToSql(sql).Rows.Count;
        /// <summary>Runs the statement in a transaction; the rows affected.</summary>
        public int TransactionEcexuteForSql(string sql) => DbHelperSQL.NonQueryTran(conn, new[] { sql });
    }
    public static partial class DBVerify { public static int ToInteger(object value) => Convert.ToInt32(value); }
    public static partial class Tools
    {
        public static class DBHelper
        {
            public static DataSet GetDataSet(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            /// <summary>The first cell as text.</summary>
            public static string GetResultString(string conn, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout));
            /// <summary>Runs the stored procedure; true when it ran.</summary>
            /// <summary>Runs the statements in one transaction; the rows affected.</summary>
            public static int ExecuteSqlTran1(string conn, string sql) => DbHelperSQL.NonQueryTran(conn, new[] { sql });
            /// <summary>
            /// The rows-affected count is dropped, so true is the only value this returns. Any
            /// failure reaches the caller only as whatever NonQuery throws.
            /// </summary>
            public static bool ExcuteByParameters(string conn, string procName, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, procName, parameters); return true; }
        }
        public static class StringHelper { public static string ReturnDBOper(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    }
    public static partial class ToolsClass
    {
        public static string GetConnectionStrToDb(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        public static int GetInt(object value) => Convert.ToInt32(value);
    }
    public static partial class TypeConvert { public static int ToInt(object value) => Convert.ToInt32(value); }
    public static partial class TypeConverter { public static int ObjectToInt(object value) => Convert.ToInt32(value); }
    public static partial class Toolius { public static int CInt(object value) => Convert.ToInt32(value); }
    public static partial class ConvertExte { public static string CStr(object value) => Convert.ToString(value); }
    public static partial class DbHelperOleDb { public static DbHelperSQL Create(string DBName) => new DbHelperSQL(DBName); }
    public static partial class DbHelperMySQL
    {
        /// <summary>
        /// The helper object supplies only its connection string. Each call opens its own work
        /// through the static DbHelperSQL methods.
        /// </summary>
        public static DataSet Query(DbHelperSQL db, string sql) => DbHelperSQL.Fill(db.connectionString, CommandType.Text, sql, null);
        public static int UpOrInsert(DbHelperSQL db, string sql) => DbHelperSQL.NonQuery(db.connectionString, CommandType.Text, sql, null);
    }
    public static partial class DBHelperBase { public static string DBType(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class UHelper { public static int ExecuteNonQuerySQl(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
    public static partial class ExecuteQuerySQL { public static DataSet GetSelectSQL(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
    public static partial class CheckAbnormalHelper { public static object GetRecordCount(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
    public static partial class DBManage { public static string DataOperation(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DbHandler { public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null); }
    public static partial class OmniUtility { public static string GetTypeOfiOmni(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class Common
    {
        public static int CInt(object value) => Convert.ToInt32(value);
        public static DataTable initDataTable() => throw new Support.HiddenLiteralException("The columns of Common.initDataTable are not part of this source.");
        public static class Constant { public static string Sql_ExistsTable => throw new Support.HiddenLiteralException("The SQL text Common.Constant.Sql_ExistsTable is not part of this source."); }
    }
    public static partial class CommonFun { public static string CodeState(string state, ref DateTime time) => throw new Support.HiddenLiteralException("What CommonFun.CodeState gives is not part of this source."); }
    public static partial class StringHelper
    {
        /// <summary>
        /// Text with fewer arguments than placeholders throws FormatException. Literal braces must
        /// be written as {{ and }}.
        /// </summary>
        public static string FormatStr(string format, params object[] args) => string.Format(format, args);
        public static string ToString(object value) => Convert.ToString(value);
    }
    public static partial class StringPlus
    {
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
        /// <summary>The text with its single quotes doubled, for a quoted SQL literal.</summary>
        public static string SqlSafeString(string value) => (value ?? "").Replace("'", "''");
    }
    public static partial class WebManage
    {
        public static string StringConcat(params object[] parts) => string.Concat(parts);
        public static bool StringIsNull(string value) => string.IsNullOrEmpty(value);
    }
    public static partial class Tb
    {
        /// <summary>
        /// These consts are copied into callers at build time, just like BOOL_TRUE.
        /// </summary>
        public const string T_ACCESS_LOG = "T_ACCESS_LOG";
        public const string T_NOTICE = "T_NOTICE";
    }
    public static class type { public static class Tools { public static class ConvertTool { public static string ToString(object value) => Convert.ToString(value); } } }
    /// <summary>A value of the WLTType list; its description text is not part of this source.</summary>
    public sealed class WLTTypeValue
    {
        private readonly string name;
        public WLTTypeValue(string name) { this.name = name; }
        public string GetDescription() => throw new Support.HiddenLiteralException("The description of WLTType." + name + " is not part of this source.");
    }
    public static partial class WLTType
    {
        /// <summary>
        /// Each read builds a new WLTTypeValue, and the class does not override Equals, so two
        /// reads of MSPremiss are never equal by reference.
        /// </summary>
        public static WLTTypeValue MSPremiss => new WLTTypeValue("MSPremiss");
        public static WLTTypeValue PGYH => new WLTTypeValue("PGYH");
        public static WLTTypeValue PremissSection => new WLTTypeValue("PremissSection");
        public static WLTTypeValue PremissSectionUn => new WLTTypeValue("PremissSectionUn");
    }
    public sealed class SqlQuery
    {
        private readonly string sql;
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();
        public SqlQuery(string sql) { this.sql = sql; }
        /// <summary>
        /// Values follow the SqlParameter rule, so null needs DBNull.Value. Adding the same name
        /// twice keeps both parameters.
        /// </summary>
        public SqlQuery Param(string name, object value) { parameters.Add(new SqlParameter(name, value)); return this; }
        /// <summary>
        /// Convert.ChangeType cannot turn a null or DBNull scalar into a value type and throws
        /// InvalidCastException, so ExecuteScalar&lt;int&gt;() on an empty result throws rather
        /// than giving 0. A reference type such as string gets null from a null scalar. A long
        /// scalar of 5 becomes an int 5.
        /// </summary>
        public T ExecuteScalar<T>() => (T)Convert.ChangeType(DbHelperSQL.Scalar(null, CommandType.Text, sql, parameters), typeof(T));
    }
    /// <summary>Queries on the configured database.</summary>
    public static partial class ManageProvider { public static class Provider { public static SqlQuery Sql(string sql) => new SqlQuery(sql); } }
    public static partial class SQLPublicConst { public static string GetDealersID => throw new Support.HiddenLiteralException("The SQL text SQLPublicConst.GetDealersID is not part of this source."); }
    public static partial class MySqlParam { public static string UserSADabName => throw new Support.HiddenLiteralException("MySqlParam.UserSADabName is not part of this source."); }
    public static partial class comm { public static string GetWhere(string where, string field, string value, string op) => throw new Support.HiddenLiteralException("The condition that comm.GetWhere builds is not part of this source."); }
    public static partial class ComFunction { public static string SubBill(string sql) => throw new Support.HiddenLiteralException("What ComFunction.SubBill does to a statement is not part of this source."); }
    public static partial class DbwhereSub { public static string DbwhereSubAnd(string first, string second) => first + " and " + second; }
    public class ExplainStockLibrary { public string GetThreeOrderTypeName(string type) => throw new Support.HiddenLiteralException("The names of ExplainStockLibrary.GetThreeOrderTypeName are not part of this source."); }
    public static partial class GridStyle { public static class StockPublic { public static string SPacking(string value, char separator) => throw new Support.HiddenLiteralException("What GridStyle.StockPublic.SPacking makes of a value is not part of this source."); } }
    public static partial class EditionExtensions
    {
        /// <summary>
        /// Null and DBNull both give "", because Convert.ToString returns empty text for them.
        /// </summary>
        public static string PHPtrim(this object value) => Convert.ToString(value).Trim();
        /// <summary>
        /// This throws ArgumentOutOfRangeException when start + length runs past the end;
        /// "abc".PHPsubstr(1, 5) throws. A negative start is not counted from the end.
        /// </summary>
        public static string PHPsubstr(this string value, int start, int length) => value.Substring(start, length);
        public static bool Cst_IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);
        public static int Cst_ToInteger(this string value) => Convert.ToInt32(value);
        public static bool Cst_Equals(this int value, int other) => value == other;
        /// <summary>The text with its single quotes doubled, for a quoted SQL literal.</summary>
        public static string toSqlStr(this string value) => (value ?? "").Replace("'", "''");
        public static DataTable ChagenTableByColName(this DataTable data) => throw new Support.HiddenLiteralException("What ChagenTableByColName does to the data is not part of this source.");
        public static DataTable AddPK(this DataTable table) => throw new Support.HiddenLiteralException("Which key AddPK sets is not part of this source.");
    }
}

namespace DBUtility
{
    public static partial class aesHepler { public static string enStr(string DBName, string key) => throw new Support.HiddenLiteralException("The key of aesHepler.enStr is not part of this source."); }
    public static partial class ComConst { public static string ALLPostArea => throw new Support.HiddenLiteralException("ComConst.ALLPostArea is not part of this source."); }
}

namespace Maticsoft.Common
{
    /// <summary>SQL kept by number in a configuration file that is not part of this source.</summary>
    public static partial class ReadWEBConfig { public static string GetComSqlXml(int index) => throw new Support.HiddenLiteralException("The SQL text ReadWEBConfig.GetComSqlXml(" + index + ") is not part of this source."); }
}

namespace ES.ESBasic.DBUtility
{
    /// <summary>
    /// A null value is not sent as SQL NULL; the parameter counts as not supplied. Pass
    /// DBNull.Value to send NULL.
    /// </summary>
    public static class DBHelper { public static IDataParameter CreateInDBParameter(string name, object value) => new System.Data.SqlClient.SqlParameter(name, value); }
}
