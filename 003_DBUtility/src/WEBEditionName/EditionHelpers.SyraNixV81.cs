using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    // Helpers that SyraNixV81 calls under these names. A DB name becomes the connection string of that database as
    // DbHelperSQL resolves it (SQLiteHelper for the SQLite ones), and SQL runs there. Where the name stands for SQL
    // text, a table name, a setting or a method whose body is not in this source, it stops with
    // Support.HiddenLiteralException.
    public partial class SyraNixV81
    {
        /// <summary>
        /// The exception is returned, not thrown, so each caller writes throw Hidden(...) and gets
        /// a stack trace that starts at the member read.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What SyraNixV81." + name + " holds is not part of this source.");

        /// <summary>
        /// These four differ only in name; each returns DbHelperSQL's connection string for the
        /// name.
        /// </summary>
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string SetServerAddress(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private string GetMasterConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// The result is the row count that DbHelperSQL.NonQuery reports.
        /// </summary>
        private static int Update(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>Whether a table of that name exists in the database.</summary>
        private static bool IsExitTableFiled(string conn, string table) => DbHelperSQL.doesTableExist(conn, table, 0) != "0";
        private readonly BaseDb _baseDBHelper = new BaseDb();
        /// <summary>
        /// Holds no database name, so SQL reaches a database through OpenDB.
        /// </summary>
        private readonly SqlDb _db = new SqlDb(null);

        /// <summary>OpenDB(DBName) gives the database of that name; SQL then runs there.</summary>
        private sealed class SqlDb
        {
            private readonly string dbName;
            public SqlDb(string dbName) { this.dbName = dbName; }
            /// <summary>
            /// Returns a new helper bound to that name and leaves this one unchanged.
            /// </summary>
            public SqlDb OpenDB(string DBName) => new SqlDb(DBName);
            public int Execute(string sql) => DbHelperSQL.NonQuery(dbName, CommandType.Text, sql, null);
            /// <summary>
            /// Only the first result set is kept. If the SQL returns none, Tables[0] throws
            /// IndexOutOfRangeException.
            /// </summary>
            public DataTable GetDataTable(string sql) => DbHelperSQL.Fill(dbName, CommandType.Text, sql, null).Tables[0];
            public object GetOneValue(string sql) => DbHelperSQL.Scalar(dbName, CommandType.Text, sql, null);
        }

        // Tables, statements and settings of this edition whose text is not part of this source.
        private string AttributeClassName => throw Hidden("AttributeClassName");
        private string CommodityAttributesName => throw Hidden("CommodityAttributesName");
        private string ObjectToIconsName => throw Hidden("ObjectToIconsName");
        private string ProducerName => throw Hidden("ProducerName");
        private string SuppliserPhotoName => throw Hidden("SuppliserPhotoName");
        private string TagsName => throw Hidden("TagsName");
        private string GetCurrentEID() => throw Hidden("GetCurrentEID");
        /// <summary>
        /// The index is put into the message so that the failing slot can be told apart.
        /// </summary>
        private static string GetTime(int index) => throw Hidden("GetTime(" + index + ")");
        private int UpdatePreviewImage(byte[] image, string DBName) => throw Hidden("UpdatePreviewImage");
        private int UpdateQRCodeImage(byte[] image, string DBName) => throw Hidden("UpdateQRCodeImage");
        private bool GetWorkdayRecordCount(string date, string DBName) => throw Hidden("GetWorkdayRecordCount");
        private bool GetAssistanceWorkdayRecordCount(string date, string DBName) => throw Hidden("GetAssistanceWorkdayRecordCount");
        private bool CreatePromoET(string DBName) => throw Hidden("CreatePromoET");
        private bool CreatePromoTime(string DBName) => throw Hidden("CreatePromoTime");
        private bool CreatePromoETimeSlot(string DBName) => throw Hidden("CreatePromoETimeSlot");
        private bool CreatePromoMode(string billnumberId, string DBName) => throw Hidden("CreatePromoMode");
        private bool CreatePromoLimit(string billnumberId, string DBName) => throw Hidden("CreatePromoLimit");
        private bool CreatePromoCondition(string billnumberId, string DBName) => throw Hidden("CreatePromoCondition");
        private int GetPromoMaxSortNumber(string billnumberId, string DBName) => throw Hidden("GetPromoMaxSortNumber");
        private bool CreateCustomerConsumer_type_List(string DBName) => throw Hidden("CreateCustomerConsumer_type_List");
        private bool CreateCustomer_ConsumerCard_TradeList(string DBName) => throw Hidden("CreateCustomer_ConsumerCard_TradeList");
        private bool CreateRS_concede_type_List(string DBName) => throw Hidden("CreateRS_concede_type_List");
        private bool CreateRS_ConCredit_RangeList(string DBName) => throw Hidden("CreateRS_ConCredit_RangeList");
        private bool CreateRS_concede_channel_List(string DBName) => throw Hidden("CreateRS_concede_channel_List");
        private bool Getpromotion_list(string billnumberId, string DBName) => throw Hidden("Getpromotion_list");
        private bool Getpromotion_family(string billnumberId, string DBName) => throw Hidden("Getpromotion_family");
        private bool Getpromotion_category(string billnumberId, string DBName) => throw Hidden("Getpromotion_category");
        private bool Getpromotion_typelist(string billnumberId, string DBName) => throw Hidden("Getpromotion_typelist");
        private bool getInventory(string DBName) => throw Hidden("getInventory");
        private string getPromoMustOrder(string billnumberId, string DBName) => throw Hidden("getPromoMustOrder");
        private bool DelHttpBillAndSelectMT(string DBName) => throw Hidden("DelHttpBillAndSelectMT");
        private bool 设置初始表(string DBName) => throw Hidden("设置初始表");
        /// <summary>
        /// A new instance on each call; the instance holds no state.
        /// </summary>
        private static TestMenubar TestMenubarDAL() => new TestMenubar();

        /// <summary>
        /// Every member throws, whatever its arguments.
        /// </summary>
        private sealed class TestMenubar
        {
            public string GetExcel(string sql) => throw Hidden("TestMenubarDAL().GetExcel");
            public int CatExist(string DBName, string text) => throw Hidden("TestMenubarDAL().CatExist");
            public string EncryOrDecryData(string DBName, string sql) => throw Hidden("TestMenubarDAL().EncryOrDecryData");
            public string SQLDecrypt(string text) => throw Hidden("TestMenubarDAL().SQLDecrypt");
            public DataTable CatQueryTable(string sql, string table) => throw Hidden("TestMenubarDAL().CatQueryTable");
            public string CatScalarText(string sql) => throw Hidden("TestMenubarDAL().CatScalarText");
            public DataTable TestTable() => throw Hidden("TestMenubarDAL().TestTable");
        }
        /// <summary>
        /// Every member throws when read, so any statement built from one of them fails before it
        /// reaches the database.
        /// </summary>
        private static class D
        {
            public static string SQL_TOP1 => throw Hidden("D.SQL_TOP1");
            public static string SQL_查询性能_获取分部列表 => throw Hidden("D.SQL_查询性能_获取分部列表");
            public static string SQL_查询性能_获取菜品列表 => throw Hidden("D.SQL_查询性能_获取菜品列表");
            public static string SQL_查询性能_获取门店列表 => throw Hidden("D.SQL_查询性能_获取门店列表");
            public static string SQL_查询性能_获取门店详细信息 => throw Hidden("D.SQL_查询性能_获取门店详细信息");
            public static string 排序_From => throw Hidden("D.排序_From");
            public static string 排序_OrderByAZ => throw Hidden("D.排序_OrderByAZ");
            public static string 排序_OrderByCode => throw Hidden("D.排序_OrderByCode");
            public static string 排序_OrderByXuHao => throw Hidden("D.排序_OrderByXuHao");
            public static string 排序_OrderByZH => throw Hidden("D.排序_OrderByZH");
            public static string 操作_AndParID => throw Hidden("D.操作_AndParID");
            public static string 操作_AndZeroNum => throw Hidden("D.操作_AndZeroNum");
            public static string 操作_PTYPE => throw Hidden("D.操作_PTYPE");
            public static string 操作_ParentID => throw Hidden("D.操作_ParentID");
            public static string 操作_Pri => throw Hidden("D.操作_Pri");
            public static string 操作_Table => throw Hidden("D.操作_Table");
            public static string 操作_Where => throw Hidden("D.操作_Where");
        }
        /// <summary>
        /// Each image type throws when read.
        /// </summary>
        private static class LoadMainImageType
        {
            public static int Map => throw Hidden("LoadMainImageType.Map");
            public static int Title => throw Hidden("LoadMainImageType.Title");
            public static int Tip => throw Hidden("LoadMainImageType.Tip");
            public static int Back => throw Hidden("LoadMainImageType.Back");
        }
        /// <summary>
        /// Null when the excel key is absent from appSettings.
        /// </summary>
        private static class WebConfig { public static string excel => System.Configuration.ConfigurationManager.AppSettings["excel"]; }
        private static class OracleSql { public static string NoDeleted() => throw Hidden("OracleSql.NoDeleted"); }
        private static class PresentationNorm { public static string DbName => throw Hidden("PresentationNorm.DbName"); }
        private static class Basesql { public static string REP_AddEditPromoGive => throw Hidden("Basesql.REP_AddEditPromoGive"); }
        /// <summary>
        /// Every member throws when read, so a statement built from one never reaches the database.
        /// </summary>
        private static class NewSql
        {
            public static string DeleteSavePromoGive => throw Hidden("NewSql.DeleteSavePromoGive");
            public static string GetPromoGiveCounts => throw Hidden("NewSql.GetPromoGiveCounts");
            public static string GetPromoGive_enddatecx => throw Hidden("NewSql.GetPromoGive_enddatecx");
            public static string GetPromoGive_enddateld => throw Hidden("NewSql.GetPromoGive_enddateld");
            public static string GetPromoGive_strdatecx => throw Hidden("NewSql.GetPromoGive_strdatecx");
            public static string GetPromoGive_strdateld => throw Hidden("NewSql.GetPromoGive_strdateld");
            public static string GetPromoGive_typeSql => throw Hidden("NewSql.GetPromoGive_typeSql");
            public static string GetPromoGive_v81 => throw Hidden("NewSql.GetPromoGive_v81");
            public static string REP_GetPromoGiveCounts_v81 => throw Hidden("NewSql.REP_GetPromoGiveCounts_v81");
            public static string REP_GetPromoGive_v81 => throw Hidden("NewSql.REP_GetPromoGive_v81");
            public static string SetPromoptype_List => throw Hidden("NewSql.SetPromoptype_List");
            public static string SetPtypeQty => throw Hidden("NewSql.SetPtypeQty");
            public static string SetQty => throw Hidden("NewSql.SetQty");
            public static string W_AddSavePromoGive_v81 => throw Hidden("NewSql.W_AddSavePromoGive_v81");
            public static string W_SavePromoGive_v81 => throw Hidden("NewSql.W_SavePromoGive_v81");
            public static string W_recursion_promoGive => throw Hidden("NewSql.W_recursion_promoGive");
            public static string delPromoPtype_List => throw Hidden("NewSql.delPromoPtype_List");
        }
        /// <summary>Slots of the statement pieces: valueZero..valueSeven and number8 are the indexes they name.</summary>
        private static class state
        {
            /// <summary>
            /// These are constants, so they can serve as switch labels. The other members of state
            /// throw when read.
            /// </summary>
            public const int valueZero = 0, valueOne = 1, valueTwo = 2, valueThree = 3, valueFour = 4, valueFive = 5, valueSix = 6, valueSeven = 7, number8 = 8;
            /// <summary>
            /// Reading this throws, unlike the constant slots above.
            /// </summary>
            public static int number => throw Hidden("state.number");
            public static int commodityParametersAllocation => throw Hidden("state.commodityParametersAllocation");
            public static int typeGoodsSizesAllocation => throw Hidden("state.typeGoodsSizesAllocation");
            public static int groupCommodityBarCode => throw Hidden("state.groupCommodityBarCode");
        }
        // Registration: where and how the serial is submitted is not part of this source, so it stays refused.
        private static class BaseBusinessLogicBase
        {
            public static string NoLog => throw Hidden("BaseBusinessLogicBase.NoLog");
            /// <summary>
            /// Only the first result set is kept, and SQL that returns no rows set throws on
            /// Tables[0].
            /// </summary>
            public static DataTable GetSqlDataTable(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
            public static int GetSqlUpdateRecordCount(string sql, string DBName) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
            public static int InputRegSerial(string DBName, string info) => throw Hidden("BaseBusinessLogicBase.InputRegSerial");
        }
        private static class BaseSysInfo
        {
            public static int MinWriteRecordCount => throw Hidden("BaseSysInfo.MinWriteRecordCount");
            public static string TableName_AutoHead => throw Hidden("BaseSysInfo.TableName_AutoHead");
            public static string TableType_Back8 => throw Hidden("BaseSysInfo.TableType_Back8");
        }
        /// <summary>
        /// The text is whatever Support.StringTable holds at that index.
        /// </summary>
        private static class GetResourceStr { public static string GetInfo(int index) => Support.StringTable.GetString(index); }
        /// <summary>
        /// Null gives empty text.
        /// </summary>
        private static class TypeHelper { public static string ObjectToString(object value) => Convert.ToString(value); }
        private static class Utils
        {
            /// <summary>
            /// Null gives empty text.
            /// </summary>
            public static string ObjToString(object value) => Convert.ToString(value);
            /// <summary>
            /// Null counts as length 0.
            /// </summary>
            public static int StrLength(string value) => (value ?? "").Length;
        }
        private static class StrHelper { public static string Attach(string where, string field, string value, string op) => throw Hidden("StrHelper.Attach"); }
        private static class GeneralMethod { public static string GetDLLString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class BaseCommonName { public static class Common_Parand { public static string SqlInjection(string conn, string sql, int kind) => throw Hidden("BaseCommonName.Common_Parand.SqlInjection"); } }
        private static class Common_CommonPage
        {
            /// <summary>
            /// The rows go into the table that is passed in, and that same table is returned.
            /// </summary>
            public static DataTable QueryTable(string conn, string sql, DataTable table) => DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table);
            public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            public static int ExcuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        }
        private static class Dbbase
        {
            public static string ConnectionStringsName(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            public static string GetDate(ref DateTime date) => throw Hidden("Dbbase.GetDate");
        }

        private static class CollectionDB
        {
            public static int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
            public static DataSet Query(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
            public static object GetSingleObject(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
        }
        private static class Butt
        {
            /// <summary>Writes the image into the column that the select names, in every row it reads; the rows written.</summary>
            public static int Update_ConfigOption(string conn, string selectSql, byte[] image)
            {
                // The command builder must stay alive until Update runs, because it supplies the
                // UPDATE statement from the select. So the select must read one table and include
                // its primary key, or Update throws.
                using (var connection = new SQLiteConnection(conn))
                using (var adapter = new SQLiteDataAdapter(selectSql, connection))
                using (new SQLiteCommandBuilder(adapter))
                {
                    var table = new DataTable();
                    adapter.Fill(table);
                    // Only the first column of each row is overwritten, so the select must list
                    // the image column first, and that column must accept a byte array. When no
                    // rows are read, nothing is written and the result is 0.
                    foreach (DataRow row in table.Rows) row[0] = image;
                    // The count is the rows the database reports as updated, at most the number of
                    // rows the select returned.
                    return adapter.Update(table);
                }
            }
        }
        private static class PubClass
        {
            public static PubDb GetDB(string DBName) => new PubDb(DBName);
            /// <summary>The first cell of the query (a count) as text.</summary>
            public static string isExistTable(PubDb db, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(db.ConnectionString, CommandType.Text, sql, null, timeout));
        }
        private sealed class PubDb
        {
            /// <summary>
            /// The connection string is resolved once, here, and every later call on this object
            /// uses that same text.
            /// </summary>
            public PubDb(string DBName) { ConnectionString = DbHelperSQL.GetConnectionString(DBName); }
            public string ConnectionString { get; }
            public DataSet ExecuteDataSet(string sql) => DbHelperSQL.Fill(ConnectionString, CommandType.Text, sql, null);
            public int ExecuteNonQuery(string sql) => DbHelperSQL.NonQuery(ConnectionString, CommandType.Text, sql, null);
            /// <summary>Runs the stored procedure; true once it has run.</summary>
            public bool RunProcedure(string name, IDataParameter[] parameters) { DbHelperSQL.NonQuery(ConnectionString, CommandType.StoredProcedure, name, parameters); return true; }
        }
        /// <summary>
        /// A null value becomes DBNull.Value so that SqlClient sends SQL NULL. Without this,
        /// SqlClient does not send a parameter whose value is null.
        /// </summary>
        private static class DBOpration { public static IDataParameter GetParamet(string name, object value) => new SqlParameter(name, value ?? DBNull.Value); }
        private static class SyraNixSql
        {
            public static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            public static int RunSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        }
        private static class ConnectionDB { public static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        /// <summary>
        /// Gives the same text as DbHelperSQL.GetConnectionString for the name.
        /// </summary>
        private static class DBEncrypt { public static string Encrypt(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class SysConfig { public static string GetStrConn(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class DataProvider { public static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class DAOFactory { public static class CCFoodDAO { public static string CC_FOODDAO_Init(string DBName) => DbHelperSQL.GetConnectionString(DBName); } }
        private static class DBConnFactory { public static SqlCommand GetDBConnStr(string DBName, string sql) => DBHelper.ExecuteSql(DBName, sql); }
        private static class OleDbHelperReference
        {
            public static DataSet ExecuteDataset(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static object ExecuteData(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public static string GetHvalue(string conn, string sql) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null));
        }
        private static class DBHelperSQLFromR311
        {
            /// <summary>
            /// Only the first result set is kept, and SQL that returns no rows set throws on
            /// Tables[0].
            /// </summary>
            public static DataTable GetStore_Table(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
            public static object GetStore_Dt(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        }
        /// <summary>
        /// The timeout goes to DbHelperSQL with the query. Only the first result set is kept.
        /// </summary>
        private static class CommonDB2 { public static DataTable GetDataTable(string conn, string sql, int timeout) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null, timeout).Tables[0]; }
        private static class SyncDataHelper { public static int ExecSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null); }
        private static class SqlScalarHelper { public static object ExecuteScalar(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null); }
        private static class MicroDbHelper { public static object ExecuteScalar(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null); }
        private static class SpWebEdition
        {
            public static int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
            public static DataSet Query(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
        }
        private static class DbHelperMySQLSyraNix
        {
            public static DataSet Query(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
            public static object GetSingle(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
            public static int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
            /// <summary>Runs the statement with its one ?Name parameter (given as @Name to SqlClient) set to the bytes.</summary>
            public static int executeByAddparameter(string DBName, string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(DbHelperSQL.GetConnectionString(DBName), Regex.Replace(sql, @"\?(\w+)", "@$1"), image);
        }
        /// <summary>SQLite database files, named by their path (under the application's folder).</summary>
        private static class SQLAccessLite
        {
            /// <summary>
            /// A null sql throws NullReferenceException on ToString before any connection is made.
            /// </summary>
            public static DataTable ExecDataTable(string path, object sql) => SQLiteHelper.FillTable(SQLiteHelper.GetConnectionString(path), sql.ToString());
            /// <summary>
            /// A null sql throws NullReferenceException on ToString before any connection is made.
            /// </summary>
            public static int ExecSql(string path, object sql) => SQLiteHelper.NonQuery(SQLiteHelper.GetConnectionString(path), sql.ToString());
        }
        private static class DALFactory { public static class Factory { public static BaseDalHelper CreateBaseDalHelper(string DBName) => new BaseDalHelper(DBName); } }
        private sealed class BaseDalHelper
        {
            private readonly string dbName;
            public BaseDalHelper(string DBName) { dbName = DBName; }
            public int ExecuteCommand(string sql) => DbHelperSQL.NonQuery(dbName, CommandType.Text, sql, null);
            public DataSet ExecuteDataSet(string sql) => DbHelperSQL.Fill(dbName, CommandType.Text, sql, null);
        }
        /// <summary>The server's connection (GetCon); Select runs the query in the database of that name there.</summary>
        private sealed class BaseDb
        {
            /// <summary>
            /// The server's default connection, with no database chosen per call.
            /// </summary>
            public string GetCon() => DbHelperSQL.DefaultConnectionString;
            /// <summary>
            /// Only the catalog changes; the server, credentials and other settings of conn stay.
            /// For example, conn naming database a with DBName "b" runs the query in b. A malformed
            /// conn throws ArgumentException before anything runs.
            /// </summary>
            public DataTable Select(string conn, string DBName, string sql) =>
                DbHelperSQL.Fill(new SqlConnectionStringBuilder(conn) { InitialCatalog = DBName }.ConnectionString, CommandType.Text, sql, null).Tables[0];
        }
        /// <summary>The day of the week of a date, by its Chinese name.</summary>
        private sealed class DateTimeOperation
        {
            /// <summary>
            /// DateTime.Parse reads the text by the current culture and throws FormatException when
            /// it cannot. Any Sunday gives 星期日.
            /// </summary>
            public string GetDateWeekDays(string date) => CultureInfo.GetCultureInfo("zh-CN").DateTimeFormat.GetDayName(DateTime.Parse(date).DayOfWeek);
        }
        private static class ConfigHelper
        {
            public static SqlFactory GetFactory(string DBName) => new SqlFactory();
            /// <summary>
            /// The name is resolved to its connection string once, when the SqlDatabase is made.
            /// </summary>
            public static SqlDatabase GetDataBase(string DBName) => new SqlDatabase(DbHelperSQL.GetConnectionString(DBName));
        }
        private sealed class SqlFactory
        {
            /// <summary>
            /// The command carries no connection; SqlDatabase binds one when it runs it.
            /// </summary>
            public DbCommand CreateCommand(string sql) => new SqlCommand(sql);
            /// <summary>
            /// The command must be a SqlCommand, such as one from CreateCommand, or the cast throws
            /// InvalidCastException.
            /// </summary>
            public DbDataAdapter CreateAdapter(DbCommand command) => new SqlDataAdapter((SqlCommand)command);
        }
        /// <summary>Runs commands on the database of that connection string.</summary>
        private sealed class SqlDatabase
        {
            private readonly string conn;
            public SqlDatabase(string conn) { this.conn = conn; }
            /// <summary>
            /// Each call opens a new connection and disposes it when the action returns. The
            /// command keeps a reference to that closed connection, so use it only inside the
            /// action.
            /// </summary>
            private T Run<T>(DbCommand command, Func<DbCommand, T> action)
            {
                using (var connection = new SqlConnection(conn))
                {
                    command.Connection = connection;
                    connection.Open();
                    return action(command);
                }
            }
            public DataTable SelectData(DbDataAdapter adapter, CommandType type)
            {
                // The type is set on the adapter's own command, so a stored procedure name can be
                // passed as the select text.
                adapter.SelectCommand.CommandType = type;
                // The adapter fills through its SelectCommand, which Run has just bound and
                // opened. Because Fill finds it open, it leaves it open, and Run closes it.
                return Run(adapter.SelectCommand, c => { var table = new DataTable(); adapter.Fill(table); return table; });
            }
            public object GetSingle(DbCommand command) => Run(command, c => c.ExecuteScalar());
            public int SqlExecuteNonQuery(DbCommand command) => Run(command, c => c.ExecuteNonQuery());
        }
    }

    /// <summary>SyraNixV81.LogoStoreAndBranchLists's Convert: values read from the database and text put into SQL.</summary>
    internal static class SyraNixDBConvert
    {
        /// <summary>The value as a whole number; 0 when it is null, DBNull or empty.</summary>
        public static int DBToInt32(object value) => value == null || value == DBNull.Value || Convert.ToString(value).Length == 0 ? 0 : Convert.ToInt32(value);
        /// <summary>The text with its single quotes doubled, for a quoted SQL literal.</summary>
        public static string DBToSql(string value) => (value ?? "").Replace("'", "''");
    }
    internal static class SyraNixStringExtensions
    {
        /// <summary>
        /// The comparison is ordinal. Two nulls are equal, but null and "" are not.
        /// </summary>
        public static bool EqualIgnoreCase(this string value, string other) => string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
    }

    public static partial class StringHelper
    {
        /// <summary>
        /// Empty text counts as null too.
        /// </summary>
        public static bool IsNull(string value) => string.IsNullOrEmpty(value);
    }
    public static partial class Common
    {
        /// <summary>
        /// Always throws, whatever the text.
        /// </summary>
        public static class StringHelper { public static string StringFilter(string value) => throw new Support.HiddenLiteralException("What Common.StringHelper.StringFilter makes of the text is not part of this source."); }
    }
    public static partial class StringPlus
    {
        public static StringBuilder GetStrBuilder() => new StringBuilder();
        /// <summary>The text with its single quotes doubled, for a quoted SQL literal.</summary>
        public static string WEBplus(string value) => (value ?? "").Replace("'", "''");
    }
    public static partial class Tools
    {
        /// <summary>Whether the value is null or empty (text or bytes).</summary>
        public static bool IsNullOrEmpty(object value) => value == null || (value as string)?.Length == 0 || (value as Array)?.Length == 0;
        public static class StrHelp { public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value); }
    }
    public static partial class ConvertHelper { public static int ToInt32(string value) => Convert.ToInt32(value); }
    public static partial class DBAccess { public static DbHelperSQL CreateDBAccess(string conn) => new DbHelperSQL(conn); }
    public static partial class DbHelperMySQL
    {
        public static DataSet Query(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
        public static int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
    }
    public static partial class BaseSystemInfo { public static string UserINFOTableName => throw new Support.HiddenLiteralException("The table name BaseSystemInfo.UserINFOTableName is not part of this source."); }
}

namespace DBUtility
{
    /// <summary>
    /// Convert.ToInt32 turns null into 0, throws InvalidCastException on DBNull and FormatException
    /// on non-numeric text. It rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
    /// </summary>
    public static class GlobalsTools { public static int ToInt(object value) => Convert.ToInt32(value); }
    public static class PasswordHelp { /// <summary>The helper of that database (it stands for its connection string too).</summary>
        /// <summary>
        /// No decryption happens here; the name goes straight to a new DbHelperSQL.
        /// </summary>
        public static DbHelperSQL DecryptDES(string DBName) => new DbHelperSQL(DBName); }
    public static class DbHelperHelperACC
    {
        public static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        /// <summary>Runs the statements in one transaction; the rows affected.</summary>
        public static int ExecuteSqlTran(string conn, string sql) => DbHelperSQL.NonQueryTran(conn, new[] { sql });
    }
}
