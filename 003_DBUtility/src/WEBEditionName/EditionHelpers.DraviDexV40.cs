using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    // Helpers that DraviDexV40 calls under these names. A DB name becomes the connection string of that database as
    // DbHelperSQL resolves it (SQLiteHelper for the SQLite ones), and SQL runs there. Where the name stands for SQL
    // text, a table, a setting or a method whose body is not in this source, the member stops with
    // Support.HiddenLiteralException.
    public partial class DraviDexV40
    {
        /// <summary>
        /// Built, not thrown. Callers write "throw Hidden(...)", and the message names the member
        /// that was reached.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What DraviDexV40." + name + " holds is not part of this source.");

        /// <summary>
        /// Every name-to-connection helper in this class resolves through
        /// DbHelperSQL.GetConnectionString. OpenConnection only returns the string; it opens
        /// nothing.
        /// </summary>
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnNEWQP(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private string GetDBConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string OpenConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// A new DbHelperSQL on each call; nothing is cached between calls.
        /// </summary>
        private static DbHelperSQL GetDBConnection(string DBName) => new DbHelperSQL(DBName);
        private string SqlDB(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// No parameters are sent, so any value must already be written into the SQL text. The same
        /// holds for ExeSqlDataTable below.
        /// </summary>
        private int ExeProc(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        private DataTable ExeSqlDataTable(string conn, string sql) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null);
        private TransactSQLExcute GetTransaSQLexcute() => new TransactSQLExcute();
        /// <summary>The statement made to run in that database (USE [DBName]).</summary>
        private static string select_sql(string DBName, string sql) => "USE [" + DBName.Replace("]", "]]") + "];\n" + sql;
        /// <summary>
        /// A new random GUID on each call, as 36 characters with hyphens; nothing is cached.
        /// </summary>
        private static string GetNewID() => Guid.NewGuid().ToString();
        /// <summary>
        /// Convert.ChangeType reads text in the current culture. It throws InvalidCastException
        /// when null or DBNull.Value is asked for a value type such as int; for a reference type,
        /// null passes through.
        /// </summary>
        private static T ParseHelper<T>(object value) => (T)Convert.ChangeType(value, typeof(T));
        /// <summary>
        /// Only null is mapped; "" and whitespace come back unchanged.
        /// </summary>
        private static string NullToEmpty(string value) => value ?? "";

        /// <summary>Whether the table exists in that database.</summary>
        private static bool isTableExist(string DBName, string tableName) =>
            Convert.ToInt32(DbHelperSQL.Scalar(DBName, CommandType.Text, "select count(*) from sysobjects where name=@name", new[] { new SqlParameter("@name", tableName) })) > 0;

        // The SQLite database of the dealer's client (its connection string is read from the common database).
        private static T ExecuteScalar<T>(string conn, string sql) { object value = SQLiteHelper.Scalar(conn, sql); return value == null ? default(T) : (T)Convert.ChangeType(value, typeof(T)); }
        /// <summary>
        /// These run on SQLite, not through DbHelperSQL, so conn must be a SQLite connection string
        /// such as SqlLite.GetConn returns.
        /// </summary>
        private static int ExecuteNonQuery(string conn, string sql) => SQLiteHelper.NonQuery(conn, sql);
        /// <summary>
        /// True only when at least one row changed. A statement that ran but touched no row also
        /// gives false.
        /// </summary>
        private static bool ExecuteNonQuery(string conn, string sql, IDataParameter[] parameters) => SQLiteHelper.NonQuery(conn, sql, parameters) > 0;
        private static DataTable ExecuteDataTable(string conn, string sql) => SQLiteHelper.FillTable(conn, sql);

        // Statements, checks and names of this edition whose text is not part of this source.
        private static int UpdateSeal1(byte[] image, string DBName) => throw Hidden("UpdateSeal1");
        /// <summary>
        /// Always throws Support.HiddenLiteralException, as do the other members down to
        /// _strTableName. None of them reaches a database.
        /// </summary>
        private static int UpdateSeal2(byte[] image, string DBName) => throw Hidden("UpdateSeal2");
        private bool ToU20(string DBName) => throw Hidden("ToU20");
        private bool BuildTypetable(string btypeid, string billNid, string DBName) => throw Hidden("BuildTypetable");
        private static bool SaveHttpTypeFullName(string DBName) => throw Hidden("SaveHttpTypeFullName");
        private static int GetDay(int year, int first, int second) => throw Hidden("GetDay");
        private static bool ifnf(string date, string DBName) => throw Hidden("ifnf");
        private static bool ifuhalf(string date, string DBName) => throw Hidden("ifuhalf");
        private static bool InitPromoPType(string DBName) => throw Hidden("InitPromoPType");
        private static bool InitPromoEType(string DBName) => throw Hidden("InitPromoEType");
        private static bool GetBtypeid(string btypeid, string billNid, string DBName) => throw Hidden("GetBtypeid");
        private static bool GetBtypeidEtype(string btypeid, string billNid, string DBName) => throw Hidden("GetBtypeidEtype");
        private static bool GetColumnsIsExist(string DBName) => throw Hidden("GetColumnsIsExist");
        private static bool GetColumnsSIsExist(string DBName) => throw Hidden("GetColumnsSIsExist");
        private static bool CreatePromoTemp(string DBName) => throw Hidden("CreatePromoTemp");
        private static bool CreateGiftSpace(string billnumberId, string DBName) => throw Hidden("CreateGiftSpace");
        private static bool CreateGiftKCZ(string billnumberId, string DBName) => throw Hidden("CreateGiftKCZ");
        private static bool CreateGiftEtype(string billnumberId, string DBName) => throw Hidden("CreateGiftEtype");
        private static int GetInSupidByBillNumberid(string billnumberId, string DBName) => throw Hidden("GetInSupidByBillNumberid");
        private static DataTable GetCoursePItemByID(string id, string attr, string DBName) => throw Hidden("GetCoursePItemByID");
        private static int ImportingGivingPointsSettlementInterface1(string source, string DBName) => throw Hidden("ImportingGivingPointsSettlementInterface1");
        private static int ImportingGivingPointsSettlementInterface2(string source, string DBName) => throw Hidden("ImportingGivingPointsSettlementInterface2");
        private static int ImportingGivingPointsSettlementInterface3(string source, string DBName) => throw Hidden("ImportingGivingPointsSettlementInterface3");
        private static int ImportingGivingPointsSettlementInterface4(string source, string DBName) => throw Hidden("ImportingGivingPointsSettlementInterface4");
        private static string _CommonType_VipAccount => throw Hidden("_CommonType_VipAccount");
        private static string _CommonType_VipName => throw Hidden("_CommonType_VipName");
        private static string _strTableName => throw Hidden("_strTableName");

        // The branch and originator lists come from a query service whose form is not part of this source.
        private static string RESTfulFul(string DBName, string query) => throw Hidden("RESTfulFul");
        /// <summary>
        /// Like RESTfulFul, these throw on every call, so a caller never gets a table, count or
        /// text from them.
        /// </summary>
        private static DataTable QueryForTable(string answer, string columns) => throw Hidden("QueryForTable");
        private static object QueryForInt(string answer) => throw Hidden("QueryForInt");
        private static string GetBranchBack1 => throw Hidden("GetBranchBack1");
        private static string GetOriginatorSList1 => throw Hidden("GetOriginatorSList1");
        private static string GetOriginatorSList2 => throw Hidden("GetOriginatorSList2");

        private static readonly SelectCommander _singleInstance = new SelectCommander();
        /// <summary>
        /// Static fields start up in text order, so _singleInstance must stay above this line.
        /// Moved below it, this field would copy null. Both names share one SelectCommander.
        /// </summary>
        private static readonly SelectCommander _ExecuteCommander = _singleInstance;

        private sealed class SelectCommander
        {
            /// <summary>
            /// The SqlConnection is created here but not opened. Whoever runs the command owns it.
            /// </summary>
            public SqlCommand CreateSelectCommander(string DBName, string sql) => new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(DBName)));
            /// <summary>
            /// With CommandBehavior.CloseConnection, closing the reader closes the command's
            /// connection too.
            /// </summary>
            public DataTable GetDataTable(SqlCommand cmd, string tableName) => DBHelper.QueryDataTable(cmd, CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Convert.ToString gives "" for null and for DBNull.Value, so PStr never returns null.
        /// </summary>
        private static class WTools { public static string PStr(object value) => Convert.ToString(value); }
        /// <summary>
        /// Whitespace-only text does not count as null here.
        /// </summary>
        private static class WMsgHelpers { public static bool IsNull(string value) => string.IsNullOrEmpty(value); }
        private static class WConvert
        {
            public static int WSabUpdateToDB(string DBName, string sql) => DbHelperSQL.ExecuteSqlStr(DBName, sql);
            public static int WSabUpdateToDB(string DBName, string sql, byte[] bytes) => DbHelperSQL.ExecuteSqlStr(DBName, sql, bytes);
            public static object WSabCountSQLToDB(string DBName, string sql) => DbHelperSQL.GetSingle(DBName, sql);
        }

        private sealed class SQLExcute
        {
            /// <summary>
            /// The command type comes from the caller, so sql may be a procedure name. No
            /// parameters can be passed.
            /// </summary>
            public int ExecuteNonQuery(string conn, CommandType type, string sql) => DbHelperSQL.NonQuery(conn, type, sql, null);
            public DataSet ExecuteDataSet(string conn, CommandType type, string sql) => DbHelperSQL.Fill(conn, type, sql, null);
            public object ExecuteScalar(string conn, CommandType type, string sql) => DbHelperSQL.Scalar(conn, type, sql, null);
        }

        private sealed class TransactSQLExcute
        {
            /// <summary>
            /// Only the first table is returned. A set with no tables throws
            /// IndexOutOfRangeException; a null set throws NullReferenceException.
            /// </summary>
            public DataTable ConvertDataTable(DataSet ds) => ds.Tables[0];
            /// <summary>
            /// Unlike CleverFunc.CleverInt32, this throws. "" and "x" give FormatException and
            /// "3000000000" gives OverflowException; only null gives 0.
            /// </summary>
            public int ConvertToInt(string value) => Convert.ToInt32(value);
        }

        /// <summary>
        /// Always throws, so no value ever comes back from this path.
        /// </summary>
        private static class DBSever { public static class DESEncrypt { public static string DesDecrypt(string value) => throw Hidden("DBSever.DESEncrypt.DesDecrypt (its key)"); } }

        private static class DbDAO
        {
            /// <summary>
            /// A SqlParameter whose Value is null counts as not supplied, and the statement then
            /// fails for want of it. DBNull.Value sends SQL NULL instead.
            /// </summary>
            public static IDataParameter CreateParameter(string name, object value) => new SqlParameter(name, value ?? DBNull.Value);
            /// <summary>The first cell as text.</summary>
            public static string Select(string DBName, string sql) => Convert.ToString(DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null));
            /// <summary>
            /// The connection is created unopened, as in SelectCommander; ExecuteDataTable below
            /// asks for CloseConnection when it runs the command.
            /// </summary>
            public static SqlCommand ParseSqlString(string DBName, string sql) => new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(DBName)));
            public static DataTable ExecuteDataTable(SqlCommand cmd) => DBHelper.QueryDataTable(cmd, CommandBehavior.CloseConnection);
            /// <summary>
            /// True when at least one row changed; zero rows give false.
            /// </summary>
            public static bool ExecuteNonQuery(string DBName, string sql, IDataParameter[] parameters) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, parameters) > 0;
        }

        private static class QPR
        {
            public static System.Text.StringBuilder CommandGet(string number) => throw Hidden("QPR.CommandGet(" + number + ")");
            public static string CommandSet(string number, string[] values) => throw Hidden("QPR.CommandSet(" + number + ")");
        }

        private static class DataSetHelper
        {
            public static string GetConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            /// <summary>
            /// The index is zero-based. An index past the last table throws
            /// IndexOutOfRangeException.
            /// </summary>
            public static DataTable ds2dt(DataSet ds, int index) => ds.Tables[index];
        }

        private static class CommonBaseData
        {
            /// <summary>
            /// Local machine time, not UTC. Two calls within one method can differ.
            /// </summary>
            public static DateTime GetDateTime() => DateTime.Now;
            public static class ResEnums { public static class UploadWeb { public static int Shoh => throw Hidden("CommonBaseData.ResEnums.UploadWeb.Shoh"); } }
        }

        /// <summary>
        /// Same rules as TransactSQLExcute.ConvertToInt: null gives 0, and anything that is not an
        /// int throws.
        /// </summary>
        private static class BaseModel { public static class BaseClass { public static int ConvertToInt(string value) => Convert.ToInt32(value); } }
        /// <summary>
        /// Same rules again: null gives 0, and "" or "4.2" throws FormatException.
        /// </summary>
        private static class Global { public static int ToInt(string value) => Convert.ToInt32(value); }
        /// <summary>
        /// Never throws. Anything int.TryParse rejects gives 0, so a real 0 and bad input look
        /// alike: " 42" gives 42, while "", null, "4.2" and "3000000000" give 0.
        /// </summary>
        private static class CleverFunc { public static int CleverInt32(string value) => int.TryParse(value, out int number) ? number : 0; }
        private static class DTEnums { public static class ParameTer { public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value); } }

        private static class CommService
        {
            public static string B_DateCode => throw Hidden("CommService.B_DateCode");
            public static string S_Attendance => throw Hidden("CommService.S_Attendance");
            public static string A_EMPLOYEE => throw Hidden("CommService.A_EMPLOYEE");
        }

        private static class DBUtilityConfig { public static string GetMySqlConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class DbHelperMySQL
        {
            public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static DataTable GetDataTable(string conn, string sql) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null);
        }

        private static class DBHelperOra
        {
            public static class DBHelper
            {
                /// <summary>
                /// The namespace is spelled out on purpose: inside this nested class a bare
                /// DBHelper means the class itself, so each of these three calls would call itself
                /// until the stack overflowed.
                /// </summary>
                public static int ExecuteNonQuery(string conn, string sql) => DBUtility.DBHelper.ExecuteNonQuery(conn, sql);
                public static SqlCommand ExecuteSql(string conn, string sql) => DBUtility.DBHelper.ExecuteSql(conn, sql);
                public static DataTable QueryDataTable(SqlCommand cmd, CommandBehavior behavior) => DBUtility.DBHelper.QueryDataTable(cmd, behavior);
            }
        }

        /// <summary>
        /// Always throws, so no CenterTime is ever made through it.
        /// </summary>
        private static class ComFunc { public static CenterTime GetCenterTimes(DateTime time) => throw Hidden("ComFunc.GetCenterTimes"); }
        /// <summary>The time ComFunc.GetCenterTimes gives, which the callers take as a time and as text.</summary>
        private sealed class CenterTime
        {
            private readonly DateTime time;
            public CenterTime(DateTime time) { this.time = time; }
            /// <summary>
            /// A null CenterTime throws NullReferenceException here; it does not become
            /// DateTime.MinValue.
            /// </summary>
            public static implicit operator DateTime(CenterTime value) => value.time;
            /// <summary>
            /// Always throws. Assigning the result of GetCenterTimes to a string fails, while
            /// assigning it to a DateTime works.
            /// </summary>
            public static implicit operator string(CenterTime value) => throw Hidden("the text form of ComFunc.GetCenterTimes");
        }

        private static class GlobalSqlStatement
        {
            public static string ImportWaysOfGivingData1() => throw Hidden("GlobalSqlStatement.ImportWaysOfGivingData1");
            public static string InterfaceGivingPoints1() => throw Hidden("GlobalSqlStatement.InterfaceGivingPoints1");
            public static string InterfaceGivingPoints2() => throw Hidden("GlobalSqlStatement.InterfaceGivingPoints2");
            public static string InterfaceGivingPoints3() => throw Hidden("GlobalSqlStatement.InterfaceGivingPoints3");
            public static string InterfaceGivingPoints4() => throw Hidden("GlobalSqlStatement.InterfaceGivingPoints4");
            public static string GetPromoCycle1() => throw Hidden("GlobalSqlStatement.GetPromoCycle1");
            public static string GetPromoCycle2() => throw Hidden("GlobalSqlStatement.GetPromoCycle2");
            public static string GetPromoCycle3() => throw Hidden("GlobalSqlStatement.GetPromoCycle3");
            public static string GetPromoCycle4() => throw Hidden("GlobalSqlStatement.GetPromoCycle4");
            public static string GetPromoCycle5() => throw Hidden("GlobalSqlStatement.GetPromoCycle5");
            public static string GetPromoCycle6() => throw Hidden("GlobalSqlStatement.GetPromoCycle6");
            public static string GetPromoCycle7() => throw Hidden("GlobalSqlStatement.GetPromoCycle7");
            public static string GiftRecord() => throw Hidden("GlobalSqlStatement.GiftRecord");
            public static string GiftRecord1() => throw Hidden("GlobalSqlStatement.GiftRecord1");
            public static string BasedGiftRecord() => throw Hidden("GlobalSqlStatement.BasedGiftRecord");
        }

        private sealed class TranConn
        {
            /// <summary>
            /// Returns the same instance, not a copy. Changes the caller makes show in the
            /// original.
            /// </summary>
            public DataTable GetTable(DataTable table) => table;
            /// <summary>Runs the statements in one transaction; the rows affected.</summary>
            public int UpdateByTranSql(string DBName, string sql) => DbHelperSQL.NonQueryTran(DBName, new[] { sql });
        }
        /// <summary>
        /// One TranConn per DraviDexV40 instance; it keeps no state of its own.
        /// </summary>
        private readonly TranConn conn = new TranConn();

        private static class names { public static string dqs_item_pid => throw Hidden("names.dqs_item_pid"); }
        private static class DBOper { public static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class dboledb { public static string OleDb(string DBName) => DbHelperSQL.GetConnectionString(DBName); }

        private static class OleDbHelper
        {
            /// <summary>
            /// ExecuteDataSet and Query are identical, as are ExecuteScalar and GetSingle. Each
            /// runs the text with no parameters.
            /// </summary>
            public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static DataSet ExecuteDataSet(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            public static object ExecuteScalar(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            /// <summary>
            /// Making the HiddenText never throws. Only its CommandText and OleDbConnectionNew do.
            /// </summary>
            public static HiddenText OleDb(string DBName) => new HiddenText("OleDbHelper.OleDb");
        }
        /// <summary>SQL kept by number; the text is not part of this source.</summary>
        private sealed class HiddenText
        {
            private readonly string name;
            public HiddenText(string name) { this.name = name; }
            public string CommandText(int number) => throw Hidden(name + "(..).CommandText(" + number + ")");
            /// <summary>
            /// The parameter shadows the field, so this.name is what puts the HiddenText's own name
            /// into the message. Without "this." the argument would go there instead.
            /// </summary>
            public System.Data.Common.DbConnection OleDbConnectionNew(string name) => throw Hidden(this.name + "(..).OleDbConnectionNew");
        }
        private static class OperDB { public static HiddenText OleDb(string DBName) => new HiddenText("OperDB.OleDb"); }

        private static class Helper
        {
            public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static OleDbAccess OleDbType() => new OleDbAccess();
        }
        private sealed class OleDbAccess
        {
            public string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            public DataSet Select(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            public int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public DataTable Adapter(string conn, string sql) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null);
        }

        private static class BaseCommon { public static string GetAccDb(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class common
        {
            public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static DataTable GetDataTableInfo(string conn, string sql) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null);
        }

        private static class DbHelper
        {
            public static string MySqlCommDBName => throw Hidden("DbHelper.MySqlCommDBName");
            public static class PubConstant { public static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        }

        private static class SqlDao { public static string getDataByDate3 => throw Hidden("SqlDao.getDataByDate3"); }
        private static class SqlUtils { public static string TABLE_PHOTO_DATA_BANK => throw Hidden("SqlUtils.TABLE_PHOTO_DATA_BANK"); }
        /// <summary>A DELETE of the table's rows that meet all the conditions (all rows when there are none).</summary>
        private static class SQLStrUtil { public static string Delete(string table, string[] conditions) => "DELETE FROM " + table + (conditions.Length == 0 ? "" : " WHERE " + string.Join(" AND ", conditions)); }
        private static class MyStringUtils
        {
            /// <summary>
            /// string.Concat treats null entries as "", so {"a", null, "b"} gives "ab". A null
            /// array throws ArgumentNullException.
            /// </summary>
            public static string ConcatArray(string[] parts) => string.Concat(parts);
            /// <summary>
            /// Returns a new array one item longer; the input is left as it was. A null items
            /// throws ArgumentNullException.
            /// </summary>
            public static string[] Add(string[] items, string item) => items.Concat(new[] { item }).ToArray();
            /// <summary>
            /// Uses the current culture, so under Turkish "i" becomes "İ". Null stays null.
            /// </summary>
            public static string ToUpper(string value) => value == null ? null : value.ToUpper();
        }
        /// <summary>
        /// DBNull.Value gives "". A column name the row lacks throws ArgumentException.
        /// </summary>
        private static class MyMapUtils { public static string MyDataTableRowGetAsString(DataRow row, string column) => Convert.ToString(row[column]); }
        private static class QPConfig { public static string AddSqlDbWithDbname(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class DBUtils
        {
            public static DataTable ExecuteQueryByDbName(string conn, string sql) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null);
            public static int ExecuteNonQueryDbName(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        }
        private static class DataConn { public static string getConnStr(string DBName) => DbHelperSQL.GetConnectionString(DBName); }

        private static class BaseHelperProxy
        {
            /// <summary>
            /// Uses the helper's own connectionString. A null db throws NullReferenceException; the
            /// same holds for the two methods below.
            /// </summary>
            public static string GetScalarToStr(DbHelperSQL db, string sql, CommandType type) => Convert.ToString(DbHelperSQL.Scalar(db.connectionString, type, sql, null));
            public static DataTable GetDataTable(DbHelperSQL db, string sql) => DbHelperSQL.FillTable(db.connectionString, CommandType.Text, sql, null, null);
            public static int ExecuteSql(DbHelperSQL db, string sql) => DbHelperSQL.NonQuery(db.connectionString, CommandType.Text, sql, null);
        }

        /// <summary>
        /// No separator is added: ("a", "b") gives "ab", and null parts count as "".
        /// </summary>
        private static class StringUtil { public static string StringJoin(params string[] parts) => string.Concat(parts); }

        private static class ServerDBSql
        {
            public static class DraviDex
            {
                /// <summary>
                /// Builds the exception but does not throw it; each property below throws it with
                /// its own name.
                /// </summary>
                private static Exception Text(string name) => Hidden("ServerDBSql.DraviDex." + name);
                public static string StringSplitSemicolon => throw Text("StringSplitSemicolon");
                public static string GetDealerClientDBName => throw Text("GetDealerClientDBName");
                public static string GetDealerBranchSelectorAmenu => throw Text("GetDealerBranchSelectorAmenu");
                public static string GetDealerBranchSelectorAmenuTxt => throw Text("GetDealerBranchSelectorAmenuTxt");
                public static string GetDealerBranchSelectorOfficeID => throw Text("GetDealerBranchSelectorOfficeID");
                public static string GetDealerBranchSelectorOfficeID2 => throw Text("GetDealerBranchSelectorOfficeID2");
                public static string GetDealerBranchSelectorWhereUserName1 => throw Text("GetDealerBranchSelectorWhereUserName1");
                public static string GetDealerBranchSelectorWhereUserName2 => throw Text("GetDealerBranchSelectorWhereUserName2");
                public static string QueryDealerBranchStrSqla => throw Text("QueryDealerBranchStrSqla");
                public static string QueryDealerBranchStrSqlb => throw Text("QueryDealerBranchStrSqlb");
                public static string QueryDealerBranchStrSqlc => throw Text("QueryDealerBranchStrSqlc");
                public static string QueryDealerBranchStrSqld => throw Text("QueryDealerBranchStrSqld");
                public static string QueryDealerBranchStrSqle => throw Text("QueryDealerBranchStrSqle");
                public static string QueryDealerBranchStrSqlf => throw Text("QueryDealerBranchStrSqlf");
                public static string QueryDealerBranchStrSqlg => throw Text("QueryDealerBranchStrSqlg");
                public static string QueryDealerBranchStrSqlh => throw Text("QueryDealerBranchStrSqlh");
                public static string QueryDealerBranchStrSqli => throw Text("QueryDealerBranchStrSqli");
                public static string QueryDealerBranchStrSqlj => throw Text("QueryDealerBranchStrSqlj");
                public static string QueryDealerBranchStrSqlk => throw Text("QueryDealerBranchStrSqlk");
                public static string QueryDealerBranchStrSqll => throw Text("QueryDealerBranchStrSqll");
                public static string QueryDealerBranchStrSqlm => throw Text("QueryDealerBranchStrSqlm");
                public static string QueryDealerBranchStrSqln => throw Text("QueryDealerBranchStrSqln");
                public static string QueryDealerBranchStrSqlo => throw Text("QueryDealerBranchStrSqlo");
                public static string QueryDealerBranchStrSqlp => throw Text("QueryDealerBranchStrSqlp");
                public static string QueryDealerBranchStrSqlq => throw Text("QueryDealerBranchStrSqlq");
                public static string QueryDealerBranchStrSqlr => throw Text("QueryDealerBranchStrSqlr");
                public static string QueryDealerRightsSql => throw Text("QueryDealerRightsSql");
                public static string QueryDealerRightsSql2 => throw Text("QueryDealerRightsSql2");
                public static string AddAtCmdtyTypesByAMenuIDSql => throw Text("AddAtCmdtyTypesByAMenuIDSql");
                public static string UpdateSendedClientPurviewForPIDIDsql => throw Text("UpdateSendedClientPurviewForPIDIDsql");
                public static string DealerBranchRightsSql => throw Text("DealerBranchRightsSql");
                public static string UpdateRightsSql => throw Text("UpdateRightsSql");
                public static string DeleteCopyRightsByLoginSql => throw Text("DeleteCopyRightsByLoginSql");
                public static string DeleteCopyRightsByLoginTxt => throw Text("DeleteCopyRightsByLoginTxt");
                public static string DeleteCopyRightsSql => throw Text("DeleteCopyRightsSql");
                public static string DeleteCopyRightsWherepropertyid => throw Text("DeleteCopyRightsWherepropertyid");
                public static string DeleteCopyRightsTxt => throw Text("DeleteCopyRightsTxt");
            }
        }

        // The checks and statements of WEBEditionName.DraviDexV40.cs: their SQL text and the values compared are not
        // part of this source.
        private static class Common
        {
            private static Exception Text(string name) => Hidden("Common." + name);
            /// <summary>
            /// A static overload taking an object, not an override of object.ToString. Null and
            /// DBNull.Value give "".
            /// </summary>
            public static string ToString(object value) => Convert.ToString(value);
            public static string ExecSql1 => throw Text("ExecSql1");
            public static string TheBarringPermissions => throw Text("TheBarringPermissions");
            public static string DeveloperPassword => throw Text("DeveloperPassword");
            public static string DeveloperSQLLogon => throw Text("DeveloperSQLLogon");
            public static string SingleQuotes => throw Text("SingleQuotes");
            public static string UserName => throw Text("UserName");
            /// <summary>
            /// The two int members throw just as the string ones do.
            /// </summary>
            public static int ClearInformation => throw Text("ClearInformation");
            public static int DealWithInformation => throw Text("DealWithInformation");
            public static string OpenMessageRights2 => throw Text("OpenMessageRights2");
            public static string OpenMessageRights3 => throw Text("OpenMessageRights3");
            public static string IfCommoditiesImagesExists1 => throw Text("IfCommoditiesImagesExists1");
            public static string IfCommoditiesImagesExists2 => throw Text("IfCommoditiesImagesExists2");
            public static string NewSeal1 => throw Text("NewSeal1");
            public static string NewSeal2 => throw Text("NewSeal2");
            public static string NewSeal3 => throw Text("NewSeal3");
            public static string DBCode1879 => throw Text("DBCode1879");
            public static string DBCode1884 => throw Text("DBCode1884");
            public static string DBCode1903 => throw Text("DBCode1903");
            public static string DBCode1922 => throw Text("DBCode1922");
            public static string DBCode1941 => throw Text("DBCode1941");
            public static string DBCode1960 => throw Text("DBCode1960");
            public static string DBCode1979 => throw Text("DBCode1979");
            public static string DBCode1998 => throw Text("DBCode1998");
            public static string DBCode2017 => throw Text("DBCode2017");
            public static string DBCode2036 => throw Text("DBCode2036");
            public static string DBCode2053 => throw Text("DBCode2053");
            public static string DBCode2070 => throw Text("DBCode2070");
            public static string DBCode2087 => throw Text("DBCode2087");
            public static string DBCode2100 => throw Text("DBCode2100");
            public static string DBCode2113 => throw Text("DBCode2113");
            public static string DBCode2130 => throw Text("DBCode2130");
            public static string DBCode2147 => throw Text("DBCode2147");
            public static string DBCode2164 => throw Text("DBCode2164");
            public static string DBCode2181 => throw Text("DBCode2181");
        }

        private static class DALCommon { public static string GetDataBaseName(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class CommonDataQueryDB
        {
            public static SqlCommand GetSqlStringCommand(string conn, string sql) => new SqlCommand(sql, new SqlConnection(conn));
            public static SqlCommand GetSqlStringCommand(string conn, string sql, byte[] bytes)
            {
                SqlCommand cmd = GetSqlStringCommand(conn, sql);
                // One parameter, built by DbHelperSQL.BytesParameter from the SQL and the bytes,
                // is added to the new command.
                cmd.Parameters.Add(DbHelperSQL.BytesParameter(sql, bytes));
                return cmd;
            }
            public static DataTable GetDataTable(SqlCommand cmd) => DBHelper.QueryDataTable(cmd, CommandBehavior.CloseConnection);
            /// <summary>
            /// Counts the rows already in the table; it runs no query.
            /// </summary>
            public static int GetRowCount(DataTable table) => table.Rows.Count;
            public static int ExecuteNonQuery(SqlCommand cmd)
            {
                // A SqlParameter can belong to only one SqlParameterCollection at a time, so the
                // parameters are copied out and the command's collection is cleared before they go
                // on to NonQuery. Afterwards cmd holds no parameters; running it again needs them
                // added anew. Only cmd's connection string is used, and its SqlConnection is never
                // opened here.
                List<SqlParameter> parameters = cmd.Parameters.Cast<SqlParameter>().ToList();
                cmd.Parameters.Clear();
                return DbHelperSQL.NonQuery(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, parameters);
            }
            /// <summary>The first cell (the query may take that many seconds; 0: no limit).</summary>
            public static object GetSingle(string conn, string sql, int timeout) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout);
        }
    }
}

namespace DBUtility
{
    /// <summary>The SQLite database of an account set, by its DB name.</summary>
    public static partial class SqlLite { public static string GetConn(string DBName) => SQLiteHelper.GetConnectionString(DBName); }
}

namespace DBUtility.DesEncrypt.WEBEditionName
{
    /// <summary>SQL run on the database whose connection string is given.</summary>
    public static class DBClass
    {
        /// <summary>
        /// No parameters are sent, so values must be written into the SQL text.
        /// </summary>
        public static int RunSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static DataTable GetDataTable(string conn, string sql) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, null);
    }
}
