using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    // Helpers that AlarmSetReader calls under these names. A DB name becomes the connection string of that database
    // as DbHelperSQL resolves it (SQLiteHelper for the SQLite ones), and SQL runs there. Where the name stands for SQL
    // text, a setting or a method whose body is not in this source, the member stops with Support.HiddenLiteralException.
    public partial class AlarmSetReader
    {
        /// <summary>
        /// Callers throw the returned exception. Its message names the member that was reached, so
        /// the failure shows which entry was read.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What AlarmSetReader." + name + " holds is not part of this source.");

        private static string ConnectDBLink(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// True only for null and "". A value of "  " counts as present here, unlike
        /// QFDALUtils.IsNullOrWhiteSpace.
        /// </summary>
        private static bool IsNull(string value) => string.IsNullOrEmpty(value);
        public static string GetConnectionStr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// Returns the connection string that DbHelperSQL resolves, the same as ConnectDBLink and
        /// GetConnectionStr. Nothing is cached in this method.
        /// </summary>
        private static string GetDBNameByCache(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// Each call builds a new EditionDatabase, which resolves the connection string once in its
        /// constructor. GetDataHelp behaves the same.
        /// </summary>
        private static EditionDatabase UseDB(string DBName) => new EditionDatabase(DBName);
        private static EditionDatabase GetDataHelp(string DBName) => new EditionDatabase(DBName);
        /// <summary>The SQL text with its arguments put in (string.Format).</summary>
        private static string GetSql(string format, params object[] args) => string.Format(format, args);
        /// <summary>
        /// Same as GetSql. Arguments go into the text, not in as parameters, so string values must
        /// be quoted first, as Tools.StrToSqlStr does. A literal brace in the SQL must be written
        /// {{ or }}, and a placeholder index beyond the arguments throws FormatException.
        /// </summary>
        private static string FormatSql(string format, params object[] args) => string.Format(format, args);
        /// <summary>The first cell of the query on that connection, as text.</summary>
        private static string GetAgencyTypeId(DbHelperSQL db, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(db.connectionString, CommandType.Text, sql, null, timeout));

        // Checks and SQL of this edition whose tables, views and text are not part of this source.
        private bool ExistsView(string DBName) => throw Hidden("ExistsView");
        /// <summary>
        /// These throw on every call before any argument is looked at. A null DBName or
        /// billnumberId gives the same exception as a real one, and no database is opened.
        /// </summary>
        private bool SaveBill(string DBName) => throw Hidden("SaveBill");
        private string GetNIANDU(string DBName) => throw Hidden("GetNIANDU");
        private bool ifsunday(string date, string DBName) => throw Hidden("ifsunday");
        private bool ifsaturday(string date, string DBName) => throw Hidden("ifsaturday");
        private int GetBillCounts(string billnumberId, string DBName) => throw Hidden("GetBillCounts");
        private bool GetBillMaster_IsZD(string billnumberId, string DBName) => throw Hidden("GetBillMaster_IsZD");
        private bool GetBillMaster_ispromocombine(string billnumberId, string DBName) => throw Hidden("GetBillMaster_ispromocombine");
        private bool GetBillMaster_ispromoprice(string billnumberId, string DBName) => throw Hidden("GetBillMaster_ispromoprice");
        private bool GetBillMaster_ispromoexcellent(string billnumberId, string DBName) => throw Hidden("GetBillMaster_ispromoexcellent");
        private bool AddHttpSupplier(string DBName) => throw Hidden("AddHttpSupplier");
        private DataTable BaseDealerBankTypeData() => throw Hidden("BaseDealerBankTypeData");
        private int UpdateCommoditiesImage3(byte[] imageBytes, string DBName) => throw Hidden("UpdateCommoditiesImage3");
        private int UpdateCommoditiesImage4(byte[] imageBytes, string DBName) => throw Hidden("UpdateCommoditiesImage4");
        private static string GetSystemrights_PersonalInformation(string db, string edition) => throw Hidden("GetSystemrights_PersonalInformation");
        private static string DBCommandSQLText(string DBName, string sql) => throw Hidden("DBCommandSQLText");
        private static object ReturnEditInfo(AlarmSetReader edition, string billnumberId, string DBName) => throw Hidden("ReturnEditInfo");
    }

    /// <summary>One database of an edition: its connection string and the queries and checks run on it.</summary>
    public class EditionDatabase
    {
        /// <summary>
        /// Resolved once, in the constructor. Every query of this instance goes to that same
        /// connection string.
        /// </summary>
        private readonly string conn;
        public EditionDatabase(string DBName) { conn = DbHelperSQL.GetConnectionString(DBName); }
        public string ConnectionString() => conn;
        public object GetSingle(string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        /// <summary>
        /// Same call as GetSingle.
        /// </summary>
        public object ExecuteScalar(string sql) => GetSingle(sql);
        public DataSet DataSetReturn(string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        /// <summary>
        /// Runs the text as one command with no parameters. Values must already be in the text.
        /// </summary>
        public int InsSql1(string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>Runs the statement with the image as its one parameter.</summary>
        public int InsertRom(string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(conn, sql, image);
        public bool tabbleIsExist(string table) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, "SELECT COUNT(1) FROM sysobjects WHERE name = @name AND xtype = 'U'", new[] { new SqlParameter("@name", table) })) > 0;
        /// <summary>
        /// This method takes the column first, but DbHelperSQL.ExistsTableColumn is called with the
        /// table first; keep the swap when changing either side.
        /// </summary>
        public bool IsFieldExists(string column, string table) => DbHelperSQL.ExistsTableColumn(conn, table, column);
        /// <summary>
        /// Throws on every call, whatever table or site is given.
        /// </summary>
        public bool IsTableExist(string table, string site) => throw new Support.HiddenLiteralException("How EditionDatabase.IsTableExist uses the up-link site is not part of this source.");
        /// <summary>
        /// Throws on every call. No connection is opened first.
        /// </summary>
        public string GetBranchno() => throw new Support.HiddenLiteralException("Where EditionDatabase.GetBranchno reads the branch number is not part of this source.");
    }

    /// <summary>SQL text kept under these names; it is not part of this source.</summary>
    public static partial class DataBaseConfig
    {
        /// <summary>
        /// Each property below builds and throws this exception on every read, and none of them
        /// caches a value.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text DataBaseConfig." + name + " is not part of this source.");
        /// <summary>
        /// The nested constant follows the same rule: reading it throws.
        /// </summary>
        public static class StoredProcedureConstant { public static string PubConstant_BugConstant_EightSign => throw Hidden("StoredProcedureConstant.PubConstant_BugConstant_EightSign"); }
        public static string WEBEditName_QFBJII74_SQLTEXT_BtypeModifySave => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_BtypeModifySave");
        public static string WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_ONE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_ONE");
        public static string WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_SIX => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_SIX");
        public static string WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_THREE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_THREE");
        public static string WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_TWO => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_BtypeModifySelect_TWO");
        public static string WEBEditName_QFBJII74_SQLTEXT_CustomerCheckSelect_QFBJID => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_CustomerCheckSelect_QFBJID");
        public static string WEBEditName_QFBJII74_SQLTEXT_DELETE_GetModifyCustomerList => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_DELETE_GetModifyCustomerList");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_FIVE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_FIVE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_FOUR => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_FOUR");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_ONE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_ONE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_SEVEN => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_SEVEN");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_SIX => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_SIX");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_THREE_ONE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_THREE_ONE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_THREE_ZERO => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_THREE_ZERO");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_TWO_ONE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_TWO_ONE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_TWO_ZERO => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ADD_TWO_ZERO");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ELEVEN => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_ELEVEN");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_NINE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_NINE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_TEN => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetModifyCustomerList_TEN");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetTableName_FOUR => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetTableName_FOUR");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetTableName_ONE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetTableName_ONE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetTableName_ORDERBY_ONE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetTableName_ORDERBY_ONE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetTableName_THREE => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetTableName_THREE");
        public static string WEBEditName_QFBJII74_SQLTEXT_GetTableName_TWO => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_GetTableName_TWO");
        public static string WEBEditName_QFBJII74_SQLTEXT_MAO => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_MAO");
        public static string WEBEditName_QFBJII74_SQLTEXT_PricePriority_LB => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_PricePriority_LB");
        public static string WEBEditName_QFBJII74_SQLTEXT_SELECT_CertificateImg => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_SELECT_CertificateImg");
        public static string WEBEditName_QFBJII74_SQLTEXT_SELECT_CertificateImg_customerid => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_SELECT_CertificateImg_customerid");
        public static string WEBEditName_QFBJII74_SQLTEXT_SELECT_CustomerImage_customerid => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_SELECT_CustomerImage_customerid");
        public static string WEBEditName_QFBJII74_SQLTEXT_TIMEORA => throw Hidden("WEBEditName_QFBJII74_SQLTEXT_TIMEORA");
    }

    public static partial class SQLCommand
    {
        /// <summary>
        /// As in DataBaseConfig, each property throws on every read, so a statement built from one
        /// fails before any SQL runs.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text SQLCommand." + name + " is not part of this source.");
        public static string DeleteImg => throw Hidden("DeleteImg");
        public static string GetCloudInfo_Str => throw Hidden("GetCloudInfo_Str");
        public static string GetTypeNameCount => throw Hidden("GetTypeNameCount");
        public static string Query_Img => throw Hidden("Query_Img");
        public static string Updata_ImgNUM => throw Hidden("Updata_ImgNUM");
        public static string UpdateRegisterInfo => throw Hidden("UpdateRegisterInfo");
        public static string GetBWLocalRegisterID_Str => throw Hidden("GetBWLocalRegisterID_Str");
        public static string GetGovInfo => throw Hidden("GetGovInfo");
        public static string GetIfRegister => throw Hidden("GetIfRegister");
        public static string GetLocalRegisterInfo => throw Hidden("GetLocalRegisterInfo");
    }

    public static partial class ColumnDictionaries
    {
        /// <summary>
        /// Each property throws on every read, like those of SQLCommand.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text ColumnDictionaries." + name + " is not part of this source.");
        public static string GetTableSet => throw Hidden("GetTableSet");
        public static string GetTableSetRc => throw Hidden("GetTableSetRc");
        public static string HolidayIsExit => throw Hidden("HolidayIsExit");
        public static string OutExcelCustomerCard => throw Hidden("OutExcelCustomerCard");
        public static string UpdatSetDisPS => throw Hidden("UpdatSetDisPS");
        public static string UpdatSetIsHid => throw Hidden("UpdatSetIsHid");
        public static string detailString => throw Hidden("detailString");
        public static string getholidaySql => throw Hidden("getholidaySql");
        public static string htmlviewtxt => throw Hidden("htmlviewtxt");
        public static string pageCloumnType => throw Hidden("pageCloumnType");
        public static string pageCloumnTypeID => throw Hidden("pageCloumnTypeID");
        public static string pageSpaceStr => throw Hidden("pageSpaceStr");
        public static string pageStringTStr => throw Hidden("pageStringTStr");
        public static string richViewString => throw Hidden("richViewString");
        public static string sheBTypeId => throw Hidden("sheBTypeId");
    }

    public static partial class AlarmSetReader_ViewInfo
    {
        /// <summary>
        /// Each property throws on every read.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text AlarmSetReader_ViewInfo." + name + " is not part of this source.");
        public static string OneFormData => throw Hidden("OneFormData");
        public static string SrptPromoClear1 => throw Hidden("SrptPromoClear1");
        public static string SrptPromoClear2 => throw Hidden("SrptPromoClear2");
        public static string SrptPromoClear3 => throw Hidden("SrptPromoClear3");
        public static string SrptPromoClear4 => throw Hidden("SrptPromoClear4");
        public static string SrptPromoClear5 => throw Hidden("SrptPromoClear5");
        public static string peaking => throw Hidden("peaking");
    }

    public static partial class AlarmSetReader_BillInfo
    {
        /// <summary>
        /// Each property throws on every read.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text AlarmSetReader_BillInfo." + name + " is not part of this source.");
        public static string Promo_Btype => throw Hidden("Promo_Btype");
        public static string Promo_Emploee => throw Hidden("Promo_Emploee");
        public static string Promo_Pricetype => throw Hidden("Promo_Pricetype");
        public static string Promo_ProRule => throw Hidden("Promo_ProRule");
        public static string Promo_ProRule_Default => throw Hidden("Promo_ProRule_Default");
        public static string Promo_Stock => throw Hidden("Promo_Stock");
        public static string insrtPromoPTypeList => throw Hidden("insrtPromoPTypeList");
    }

    /// <summary>Names looked up by key; the table is not part of this source.</summary>
    public sealed class HiddenNames
    {
        private readonly string name;
        public HiddenNames(string name) { this.name = name; }
        /// <summary>
        /// Throws for every key, including null. Building an instance does not throw; only reading
        /// an entry does.
        /// </summary>
        public string this[string key] => throw new Support.HiddenLiteralException("The entry of " + name + " is not part of this source.");
    }
    public static partial class ColumnData { public static HiddenNames Order => new HiddenNames("ColumnData.Order"); }
    public static partial class SQLOBJREPLACE { public static HiddenNames Order => new HiddenNames("SQLOBJREPLACE.Order"); }

    public static partial class Tools
    {
        /// <summary>
        /// True for null, DBNull and any value whose text is empty. "0" and " " count as values.
        /// </summary>
        public static bool StrIsNull(object value) => value == null || value == DBNull.Value || Convert.ToString(value).Length == 0;
        /// <summary>The text as a quoted SQL literal.</summary>
        public static string StrToSqlStr(string value) => "'" + (value ?? "").Replace("'", "''") + "'";
        /// <summary>
        /// string.Concat treats null elements as "", but a null array throws ArgumentNullException.
        /// </summary>
        public static string CombStr(string[] parts) => string.Concat(parts);
        /// <summary>
        /// NewDateStr, strsqlhead and strsqlend throw on every read. Concatenating them into a
        /// statement fails before the statement reaches a database.
        /// </summary>
        public static string NewDateStr => throw new Support.HiddenLiteralException("The date text Tools.NewDateStr is not part of this source.");
        public static string strsqlhead => throw new Support.HiddenLiteralException("The SQL text Tools.strsqlhead is not part of this source.");
        public static string strsqlend => throw new Support.HiddenLiteralException("The SQL text Tools.strsqlend is not part of this source.");
    }

    public static partial class DataConvert { public static int ToInt32(object value) => Convert.ToInt32(value); }
    public static partial class ConvertHelper { public static int ObjectToInt(object value) => Convert.ToInt32(value); }
    public static partial class ComClass { public static int IntTry(object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0; }
    public static partial class CommonDAL { public static int GetIntValue(object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0; }
    public static partial class QFDALUtils { public static bool IsNullOrWhiteSpace(string value) => string.IsNullOrWhiteSpace(value); }
    public static partial class UtilDAL { public static bool IsNul(string value) => string.IsNullOrEmpty(value); }
    public static partial class DBTableAdapter { public static bool isCheckNullDataSet(string value) => string.IsNullOrEmpty(value); }

    public static partial class StringHelper
    {
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// The parameter is a string, so a DBNull value never gets here; this is the same
        /// null-or-"" test as IsNullOrEmpty above.
        /// </summary>
        public static bool IsDBNull(string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// Convert.ToInt32 on a string gives 0 for null, but "" or "1.5" throws FormatException,
        /// and anything past 2147483647 throws OverflowException. Unlike the TryParse helpers, bad
        /// text is never turned into 0.
        /// </summary>
        public static int ToInt(string value) => Convert.ToInt32(value);
    }

    public static partial class DbHelperOleDb
    {
        /// <summary>
        /// Despite the class name, the statement runs through DbHelperSQL with the connection
        /// string as given.
        /// </summary>
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
    }

    /// <summary>SQL run on the database of a connection (string) that the edition names by these helpers.</summary>
    public static partial class DbHelperMySQLP
    {
        /// <summary>
        /// Gives one connection string, resolved by DbHelperSQL.
        /// </summary>
        public static string connectionStringList(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        /// <summary>
        /// The one statement is passed to DbHelperSQL.NonQueryTran as a batch of one element.
        /// </summary>
        public static int ExecuteSqlTran(string conn, string sql) => DbHelperSQL.NonQueryTran(conn, new[] { sql });
    }
    public static partial class ShareClassPgsql { public static string ConnectingPgSqlServer(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DbHelperPgsql
    {
        /// <summary>
        /// Runs through DbHelperSQL with the connection string as given, like the other helpers.
        /// </summary>
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
    }
    public static partial class DBOperator { public static DataTable GetDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0]; }
    public static partial class DBOperatorBase { public static int RecordCount(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0].Rows.Count; }
    public static partial class DcHelper { public static DataTable ExecuteDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0]; }
    public static partial class QueryManager
    {
        /// <summary>
        /// DBName is handed to DbHelperSQL.NonQuery unchanged, in the place where the other helpers
        /// pass a resolved connection string. No GetConnectionString lookup happens here, so the
        /// caller must pass what NonQuery takes as its first argument.
        /// </summary>
        public static int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        /// <summary>The first cell as text.</summary>
        public static string GetSingle(string DBName, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null, timeout));
    }
    public static partial class PageHelper { public static int Count(string conn, string sql) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null)); }
    public static partial class SQLHelperFactory { public static string GetHelper(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DBOperateHelper
    {
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        /// <summary>
        /// ExecuteNonQuery and ExecuteSql make the same call.
        /// </summary>
        public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>The first cell as text.</summary>
        public static string ExecuteCountSql(string conn, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout));
    }
    public static partial class QueryPublicSQL { public static string ReturnPublicSQLStringer(string DBName, string sql) => throw new Support.HiddenLiteralException("How QueryPublicSQL.ReturnPublicSQLStringer places the statement is not part of this source."); }
    /// <summary>The statement as a builder, for the caller to append to.</summary>
    public static partial class Basepage { public static System.Text.StringBuilder CreateSql(string sql) => new System.Text.StringBuilder(sql); }
    /// <summary>
    /// Unsuccessful is 0 and successful is 1. Code that casts or stores the number depends on this
    /// order.
    /// </summary>
    public enum ResultFlag { Unsuccessful, successful }

    public static partial class EditionExtensions
    {
        /// <summary>
        /// string.Format rules apply. A null format throws ArgumentNullException, literal braces
        /// must be doubled, and an index past the arguments throws FormatException.
        /// </summary>
        public static string FormatWith(this string format, params object[] args) => string.Format(format, args);
        /// <summary>
        /// Convert.ToInt32 on an object gives 0 for null and throws InvalidCastException for
        /// DBNull. Text that is not a whole number throws FormatException, and values past the int
        /// range throw OverflowException. Fractions round to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public static int ToInt(this object value) => Convert.ToInt32(value);
        /// <summary>The value as text; "" for null or DBNull.</summary>
        public static string ToString2(this object value) => Convert.ToString(value);
    }

    /// <summary>Connections and SQL of the editions' common helpers.</summary>
    public static partial class Common
    {
        /// <summary>
        /// Resolves the name through DbHelperSQL, the same as AlarmSetReader.GetConnectionStr.
        /// </summary>
        public static string ClientStr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static DataTable ExecuteDataTable(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        /// <summary>
        /// Same conversion rules as EditionExtensions.ToInt: null gives 0, DBNull throws, and 2.5
        /// rounds to 2.
        /// </summary>
        public static int ObjectToInt(object value) => Convert.ToInt32(value);
        /// <summary>
        /// Same conversion rules as ObjectToInt above.
        /// </summary>
        public static class NumControlHelper { public static int ConvertToInt(object value) => Convert.ToInt32(value); }
        public static class Data
        {
            /// <summary>
            /// Same lookup as Common.ClientStr.
            /// </summary>
            public static class ConnectionStringManager { public static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
            public static class DBHelper
            {
                public static class SqlDbHelper
                {
                    /// <summary>
                    /// The command type is passed through. With CommandType.StoredProcedure, the
                    /// sql text is a procedure name.
                    /// </summary>
                    public static DataSet ExecuteDataSet(string conn, CommandType type, string sql) => DbHelperSQL.Fill(conn, type, sql, null);
                    public static int ExecuteNonQuery(string conn, CommandType type, string sql) => DbHelperSQL.NonQuery(conn, type, sql, null);
                    /// <summary>
                    /// Same pass-through of the command type as ExecuteDataSet.
                    /// </summary>
                    public static object ExecuteScalar(string conn, CommandType type, string sql) => DbHelperSQL.Scalar(conn, type, sql, null);
                }
            }
        }
    }

    public static partial class DataChange
    {
        /// <summary>The text as a whole number, else the default.</summary>
        public static int StrToIntDef(string value, int defaultValue) => int.TryParse(value, out int number) ? number : defaultValue;
        /// <summary>
        /// Throws whatever DataSet is given, including null.
        /// </summary>
        public static DataSet DataSetTranstion(DataSet data) => throw new Support.HiddenLiteralException("What DataChange.DataSetTranstion does to the data is not part of this source.");
        public static DataTable DataTableTranstion(DataSet data) => throw new Support.HiddenLiteralException("What DataChange.DataTableTranstion does to the data is not part of this source.");
    }

    // A database chosen by number, checks of business operations, the local configuration, the registry key, the
    // SQLite file extension and the developer-login table and comparison: none of them is part of this source.
    public static partial class DBTableList
    {
        /// <summary>
        /// The message includes the number asked for. Every call throws, whatever the SQL.
        /// </summary>
        public static DataSet OpenddoSqlText(int db, string sql) => throw new Support.HiddenLiteralException("Which database DBTableList numbers " + db + " is not part of this source.");
        public static int ddoSqlText(int db, string sql) => throw new Support.HiddenLiteralException("Which database DBTableList numbers " + db + " is not part of this source.");
        /// <summary>
        /// Throws before the parameters are read, so a null array gives the same exception.
        /// </summary>
        public static bool ddoStoredProc(int db, string procName, IDataParameter[] parameters) => throw new Support.HiddenLiteralException("Which database DBTableList numbers " + db + " is not part of this source.");
    }
    public static partial class DBValidate
    {
        /// <summary>
        /// Each check below throws on every call, before the edition or the bill number is looked
        /// at.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The check DBValidate." + name + " is not part of this source.");
        public static bool IsJudgementOperation(BaseWEBEditionName edition, string DBName) => throw Hidden("IsJudgementOperation");
        public static bool IsFinishOperation(BaseWEBEditionName edition, string DBName) => throw Hidden("IsFinishOperation");
        public static bool IsGoodLinkDelivery(BaseWEBEditionName edition, string DBName) => throw Hidden("IsGoodLinkDelivery");
        public static bool IsLinkTransactOut(BaseWEBEditionName edition, string DBName) => throw Hidden("IsLinkTransactOut");
        public static bool IsLinkTransactIn(BaseWEBEditionName edition, string DBName) => throw Hidden("IsLinkTransactIn");
        public static bool IsCheckDateUnChecked(BaseWEBEditionName edition, string billnumberId, string DBName) => throw Hidden("IsCheckDateUnChecked");
        public static bool IsCheckDateUnCheckedOut(BaseWEBEditionName edition, string billnumberId, string DBName) => throw Hidden("IsCheckDateUnCheckedOut");
        public static bool IsReceiveUnChecked(BaseWEBEditionName edition, string billnumberId, string DBName) => throw Hidden("IsReceiveUnChecked");
    }
    public static partial class DALUtil
    {
        /// <summary>
        /// SQLITECONN is the only member and has the value 0, which is also
        /// default(EnumsDatasource).
        /// </summary>
        public enum EnumsDatasource { SQLITECONN }
        /// <summary>
        /// The message includes the source asked for. Every call throws.
        /// </summary>
        public static string ConnectionName(EnumsDatasource source, string DBName) => throw new Support.HiddenLiteralException("Which connection DALUtil.ConnectionName gives for " + source + " is not part of this source.");
    }
    /// <summary>
    /// UpLinkSite is null until it is set.
    /// </summary>
    public class LocalConfig { public string UpLinkSite { get; set; } }
    public static partial class PublicFile { public static LocalConfig ReadLocalConfig() => throw new Support.HiddenLiteralException("Where PublicFile.ReadLocalConfig reads the local configuration is not part of this source."); }
    public static partial class SystemRegistryKey { public static string GetValue(string DBName, string name, int kind) => throw new Support.HiddenLiteralException("The registry key that SystemRegistryKey.GetValue reads is not part of this source."); }
    public static partial class CommonClass { public static string sqliteExt => throw new Support.HiddenLiteralException("The file extension CommonClass.sqliteExt is not part of this source."); }
    public static partial class SqlText { public static string SqlAdmin => throw new Support.HiddenLiteralException("The SQL text SqlText.SqlAdmin is not part of this source."); }
    public static partial class DbHelper
    {
        /// <summary>
        /// Throws before the builder is read, so a null builder gives the same exception.
        /// </summary>
        public static DataTable returnDataTable(System.Text.StringBuilder sql, string db) => throw new Support.HiddenLiteralException("The database that DbHelper.returnDataTable opens is not part of this source.");
        public static string ReturnParameter(string value) => throw new Support.HiddenLiteralException("What DbHelper.ReturnParameter makes of a value is not part of this source.");
        public static int OperateSqliteDataBase(string DBName, string sql) => throw new Support.HiddenLiteralException("What DbHelper.OperateSqliteDataBase runs on which database is not part of this source.");
        /// <summary>
        /// Both overloads throw on every call, and the image bytes are never read.
        /// </summary>
        public static int OperateSqliteDataBase(string DBName, string sql, byte[] image) => throw new Support.HiddenLiteralException("What DbHelper.OperateSqliteDataBase runs on which database is not part of this source.");
    }
}
