using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    // Helpers that ERPA8Solrarel calls under these names. A DB name becomes the connection string of that database as
    // DbHelperSQL resolves it (SQLiteHelper for the SQLite ones), and SQL runs there. Where the name stands for SQL
    // text, a setting or a method whose body is not in this source, the member stops with Support.HiddenLiteralException.
    public partial class ERPA8Solrarel
    {
        /// <summary>
        /// Built, not thrown. Callers write "throw Hidden(...)" so the message names the member
        /// reached.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What ERPA8Solrarel." + name + " holds is not part of this source.");

        private static string GetConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnectionStr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// Unlike the two lines above, this resolves through SQLiteHelper. The result is a SQLite
        /// connection string and must go to SQLiteHelper, not DbHelperSQL.
        /// </summary>
        private static string GetDataBaseConn(string DBName) => SQLiteHelper.GetConnectionString(DBName);
        /// <summary>
        /// Takes the name first, as DbHelperSQL.Fill does. GetBySql below takes (sql, DBName);
        /// because both are strings, swapped arguments compile and fail only when run. A result
        /// with no table throws IndexOutOfRangeException at Tables[0].
        /// </summary>
        private static DataTable GetRowDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        private DataTable GetBySql(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];

        private readonly SqlRunner _helper = new SqlRunner();

        private sealed class SqlRunner
        {
            public DataSet ExecuteDs(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
            /// <summary>
            /// The index is zero-based. A missing table throws IndexOutOfRangeException.
            /// </summary>
            public DataTable GetDataTable(DataSet ds, int index) => ds.Tables[index];
            /// <summary>How many rows the query returns.</summary>
            public int GetRecordByCmd(string DBName, string sql) => ExecuteDs(DBName, sql).Tables[0].Rows.Count;
            /// <summary>
            /// Returns the rows affected as NonQuery reports them. No parameters are sent.
            /// </summary>
            public int ExecuteCmd(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        }

        /// <summary>
        /// Takes the SQL first, like GetBySql and UpdateBySql. The other members here take the name
        /// first.
        /// </summary>
        private static DataTable QueryData(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        /// <summary>Runs the statements in one transaction; the rows affected.</summary>
        private static int ExecSQLTransaction(string DBName, string sql) => DbHelperSQL.NonQueryTran(DBName, new[] { sql });
        private static DataTable FindAll(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        private static object FindOneToScalar(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
        /// <summary>The first cell (the query may take that many seconds).</summary>
        private static object FindOne(string DBName, string sql, int timeout) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null, timeout);
        private int UpdateBySql(string sql, string DBName) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        /// <summary>
        /// A new SQLiteDb on each call, so the connection string is resolved each time.
        /// </summary>
        private static SQLiteDb SQLite(string DBName) => new SQLiteDb(DBName);
        private static DataTable Sqlformat(SQLiteDb db, string sql) => SQLiteHelper.FillTable(db.ConnectionString, sql);

        /// <summary>The SQLite database of that name, on which statements run.</summary>
        private sealed class SQLiteDb
        {
            /// <summary>
            /// The connection string is resolved once here and kept; the name is not looked up
            /// again.
            /// </summary>
            public SQLiteDb(string DBName) { ConnectionString = SQLiteHelper.GetConnectionString(DBName); }
            public string ConnectionString { get; }
            public int ExecSql(string sql) => SQLiteHelper.NonQuery(ConnectionString, sql);
            /// <summary>
            /// Always throws.
            /// </summary>
            public string GetDataType(string name) => throw Hidden("SQLite(..).GetDataType");
        }
        /// <summary>
        /// A new random GUID on each call, 36 characters with hyphens.
        /// </summary>
        private static string NewGuid() => Guid.NewGuid().ToString();
        /// <summary>
        /// Convert.ToInt32 rounds halves to even: 2.5 gives 2 and 3.5 gives 4. Null gives 0;
        /// DBNull.Value throws InvalidCastException, "x" throws FormatException, and values past
        /// int range throw OverflowException.
        /// </summary>
        private static int IntSat(object value) => Convert.ToInt32(value);

        // Checks and statements of this edition whose tables and text are not part of this source.
        private bool IsF5(string DBName) => throw Hidden("IsF5");
        /// <summary>
        /// Always throws. So does every member below through InsertImageTwoSQLKbnum, except
        /// ExecuteNonQuery.
        /// </summary>
        private bool GetIsCKB(string DBName) => throw Hidden("GetIsCKB");
        private static string GetCK() => throw Hidden("GetCK");
        private bool StockShowCost(string DBName) => throw Hidden("StockShowCost");
        private bool CreateZtBillList(string DBName) => throw Hidden("CreateZtBillList");
        private bool CreateTemInsertToPromo(string DBName) => throw Hidden("CreateTemInsertToPromo");
        private bool GetNoEmployee(string DBName) => throw Hidden("GetNoEmployee");
        private bool checkrs8(string billnumberId, string DBName) => throw Hidden("checkrs8");
        private bool checkrs9(string billnumberId, string DBName) => throw Hidden("checkrs9");
        private bool updaterv0(string billnumberId, string DBName) => throw Hidden("updaterv0");
        private object GetMaxGroupNo(string billnumberId, string DBName) => throw Hidden("GetMaxGroupNo");
        private object GetMaxID(string billnumberId, string DBName) => throw Hidden("GetMaxID");
        private bool GetPtetype(string btypeid, string billNid, string DBName) => throw Hidden("GetPtetype");
        private bool GetPtetype(string DBName) => throw Hidden("GetPtetype");
        /// <summary>
        /// The one member among these that runs its SQL. No parameters are sent, so values must be
        /// in the text.
        /// </summary>
        private static int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        private bool GetPtptype(string btypeid, string billNid, string DBName) => throw Hidden("GetPtptype");
        private bool BoolHttpBillBtype(string btypeid, string billNid, string DBName) => throw Hidden("BoolHttpBillBtype");
        private DataTable Get_E_TAutoOrdWithPerByMonlyLine(string kind, string date, string DBName) => throw Hidden("Get_E_TAutoOrdWithPerByMonlyLine");
        private int InsertPromotionExtra(string billNumberId, string value, string DBName) => throw Hidden("InsertPromotionExtra");
        private int UpdatePromotionCount(string billNumberId, string value, string DBName) => throw Hidden("UpdatePromotionCount");
        private string CountcmdText(string where, string condition, string search) => throw Hidden("CountcmdText");
        private string GetSqlCommoditiesInfoListText(string where, string condition, string search, string first, string last) => throw Hidden("GetSqlCommoditiesInfoListText");
        private static string DetCustTable(string DBName, StringBuilder sql) => throw Hidden("DetCustTable");
        private static int InsertImageSQLKbnum(ERPA8Solrarel edition, byte[] image, string DBName) => throw Hidden("InsertImageSQLKbnum");
        private static int InsertImageTwoSQLKbnum(ERPA8Solrarel edition, byte[] image, string DBName) => throw Hidden("InsertImageTwoSQLKbnum");
    }

    public static partial class ERPA8TopModel
    {
        /// <summary>
        /// Built, not thrown. Every property below throws it on read; the classes down to Contsant
        /// follow the same pattern.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text ERPA8TopModel." + name + " is not part of this source.");
        public static string BPART_CHINESENAME => throw Hidden("BPART_CHINESENAME");
        public static string BPART_ID => throw Hidden("BPART_ID");
        public static string BPART_NAME => throw Hidden("BPART_NAME");
        public static string BPART_PARID => throw Hidden("BPART_PARID");
        public static string BPART_QTY => throw Hidden("BPART_QTY");
        public static string BROWTABLENAME => throw Hidden("BROWTABLENAME");
        public static string BROW_FIELD_BROWTableTYPE => throw Hidden("BROW_FIELD_BROWTableTYPE");
        public static string BROW_FIELD_TABLENAME => throw Hidden("BROW_FIELD_TABLENAME");
        public static string IS_TABLE_EXIT_USERPAR => throw Hidden("IS_TABLE_EXIT_USERPAR");
        public static string PARTABLENAME => throw Hidden("PARTABLENAME");
        public static string VIEW_BROWLOOKTYPE => throw Hidden("VIEW_BROWLOOKTYPE");
        public static string VIEW_BROWTABLENAME => throw Hidden("VIEW_BROWTABLENAME");
        public static string WHOUSE_I_BALANCEQTY => throw Hidden("WHOUSE_I_BALANCEQTY");
    }
    public static partial class ERPSqlHelperASP
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text ERPSqlHelperASP." + name + " is not part of this source.");
        public static string DelXHZLZL => throw Hidden("DelXHZLZL");
        public static string DelXHZLZLFZ => throw Hidden("DelXHZLZLFZ");
        public static string DeletExamineForGroupset => throw Hidden("DeletExamineForGroupset");
        public static string OADeleteUserRights => throw Hidden("OADeleteUserRights");
        public static string OADeleteUserRights_footsets => throw Hidden("OADeleteUserRights_footsets");
        public static string OADeleteUserRights_inputsets => throw Hidden("OADeleteUserRights_inputsets");
        public static string OADeleteUserRights_inventoryfitS => throw Hidden("OADeleteUserRights_inventoryfitS");
        public static string OADeleteUserRights_long => throw Hidden("OADeleteUserRights_long");
        public static string OADeleteUserRights_optionsets => throw Hidden("OADeleteUserRights_optionsets");
        public static string OADeleteUserRights_pagesets => throw Hidden("OADeleteUserRights_pagesets");
        public static string OADeleteUserRights_photoCell => throw Hidden("OADeleteUserRights_photoCell");
        public static string OADeleteUserRights_photoList => throw Hidden("OADeleteUserRights_photoList");
        public static string OADeleteUserRights_plugsets => throw Hidden("OADeleteUserRights_plugsets");
        public static string OADeleteUserRights_pricebuttonuse => throw Hidden("OADeleteUserRights_pricebuttonuse");
        public static string OADeleteUserRights_pricefituse => throw Hidden("OADeleteUserRights_pricefituse");
        public static string OADeleteUserRights_rightcolumns => throw Hidden("OADeleteUserRights_rightcolumns");
        public static string OADeleteUserRights_setplugs2 => throw Hidden("OADeleteUserRights_setplugs2");
        public static string OADeleteUserRights_setplugs3 => throw Hidden("OADeleteUserRights_setplugs3");
        public static string OADeleteUserRights_stockbuttonuse => throw Hidden("OADeleteUserRights_stockbuttonuse");
        public static string OADeleteUserRights_stockfituse => throw Hidden("OADeleteUserRights_stockfituse");
        public static string OADeleteUserRights_usergroup => throw Hidden("OADeleteUserRights_usergroup");
        public static string OADelomidGroup => throw Hidden("OADelomidGroup");
        public static string OADelomidGroup3 => throw Hidden("OADelomidGroup3");
        public static string OADelomidGroup5 => throw Hidden("OADelomidGroup5");
        public static string OAGetYCCommodity => throw Hidden("OAGetYCCommodity");
        public static string OAInsertPtypegroupForBom3 => throw Hidden("OAInsertPtypegroupForBom3");
        public static string OAInsertPtypegroupForBom5 => throw Hidden("OAInsertPtypegroupForBom5");
        public static string OAInsertPtypegroupForBomID => throw Hidden("OAInsertPtypegroupForBomID");
        public static string OAInsertPtypegroupForBomIDFZ => throw Hidden("OAInsertPtypegroupForBomIDFZ");
        public static string OAInsertPtypegroupForBomIDFZQR => throw Hidden("OAInsertPtypegroupForBomIDFZQR");
        public static string OAInsertPtypegroupForBomIDQR => throw Hidden("OAInsertPtypegroupForBomIDQR");
        public static string OAONLINEISSTOP => throw Hidden("OAONLINEISSTOP");
        public static string OAONLINEISSTOP1 => throw Hidden("OAONLINEISSTOP1");
        public static string OAONLINESETLOGIN => throw Hidden("OAONLINESETLOGIN");
        public static string OAONLINESETLOGIN1 => throw Hidden("OAONLINESETLOGIN1");
        public static string RepeatLoginIDSQL => throw Hidden("RepeatLoginIDSQL");
    }
    public static partial class StatCommonName
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text StatCommonName." + name + " is not part of this source.");
        public static string BeginDate => throw Hidden("BeginDate");
        public static string CommonCustomerEdition => throw Hidden("CommonCustomerEdition");
        public static string CutomerName => throw Hidden("CutomerName");
        public static string EndDate => throw Hidden("EndDate");
        public static string GroupName => throw Hidden("GroupName");
        public static string NUB => throw Hidden("NUB");
    }
    public static partial class Get_Sql
    {
        public static string Sql_Solrarel() => throw Hidden("Sql_Solrarel");
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text Get_Sql." + name + " is not part of this source.");
        public static string BillId => throw Hidden("BillId");
        public static string BillId1 => throw Hidden("BillId1");
    }
    public static partial class Contsant
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text Contsant." + name + " is not part of this source.");
        public static string DateFormatA => throw Hidden("DateFormatA");
    }

    /// <summary>A database's helper on which statements and queries run.</summary>
    public sealed class EditionDb
    {
        private readonly string conn;
        /// <summary>
        /// The connection string is resolved once, when the EditionDb is made, and every call
        /// reuses it.
        /// </summary>
        public EditionDb(string DBName) { conn = DbHelperSQL.GetConnectionString(DBName); }
        public DataTable ExecuteDataTable(string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        public DataTable ExecuteDataTable(CommandType type, string sql) => DbHelperSQL.Fill(conn, type, sql, null).Tables[0];
        public DataSet ExecuteDataSet(string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public int ExecuteNonQuery(string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public int ExecuteNonQuery(CommandType type, string sql) => DbHelperSQL.NonQuery(conn, type, sql, null);
        public object ExecuteScalar(string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        /// <summary>
        /// A null result gives 0; DBNull.Value throws InvalidCastException, and non-numeric text
        /// throws FormatException.
        /// </summary>
        public int GetFieldToInt(string sql) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null));
        /// <summary>How many rows the query gives.</summary>
        public int GetFieldCount(string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0].Rows.Count;
        /// <summary>
        /// The same as ExecuteDataTable(sql).
        /// </summary>
        public DataTable executeSqlDt(string sql) => ExecuteDataTable(sql);
    }
    /// <summary>Statements run on a database named in each call.</summary>
    public sealed class NamedDbRunner
    {
        /// <summary>
        /// DBName goes straight to DbHelperSQL, with no connection-string lookup first.
        /// </summary>
        public int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        public DataTable Select(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
    }
    public sealed class SQLiteRunner
    {
        /// <summary>The query's rows on that SQLite database (it may take that many seconds).</summary>
        public DataTable ExecuteDataTable(string DBName, string sql, int timeout) => SQLiteHelper.FillTable(SQLiteHelper.GetConnectionString(DBName), sql);
        public int ExecuteNonQuery(string DBName, string sql, int timeout = 0) => SQLiteHelper.NonQuery(SQLiteHelper.GetConnectionString(DBName), sql);
        /// <summary>
        /// The timeout is passed through to SQLiteHelper.Scalar; 0 is the default.
        /// </summary>
        public object ExecuteScalar(string DBName, string sql, int timeout = 0) => SQLiteHelper.Scalar(SQLiteHelper.GetConnectionString(DBName), sql, null, timeout);
    }
    public enum DataBaseType { SQLite }
    public static partial class ConnectDB { public static NamedDbRunner getInstance() => new NamedDbRunner(); }
    /// <summary>
    /// Each DBOpenCommonApp call makes a new EditionDb and resolves the connection string anew.
    /// </summary>
    public sealed class CommonAppDb { private readonly string db; public CommonAppDb(string DBName) { db = DBName; } public EditionDb DBOpenCommonApp() => new EditionDb(db); }
    public static partial class Get_LoginSql { public static EditionDb GetLoginSql(string DBName) => new EditionDb(DBName); }
    public static partial class Get_Data
    {
        /// <summary>
        /// Returns the same table, not a copy.
        /// </summary>
        public static DataTable GetDataTable(DataTable table) => table;
        /// <summary>The first cell of the column of that index, as text.</summary>
        public static string GetString(DataTable table, int column) => Convert.ToString(table.Rows[0][column]);
        /// <summary>
        /// Both indexes are zero-based. Out of range throws IndexOutOfRangeException, and a NULL
        /// cell gives "".
        /// </summary>
        public static string GetString(DataTable table, int row, int column) => Convert.ToString(table.Rows[row][column]);
    }
    public static partial class App
    {
        /// <summary>
        /// parameters must be null or castable to IEnumerable&lt;IDataParameter&gt;. An
        /// IDataParameter[], a SqlParameter[] or a List&lt;SqlParameter&gt; works through
        /// covariance; a lone SqlParameter throws InvalidCastException.
        /// </summary>
        public static DataTable GetDataSql(object parameters, string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, (System.Collections.Generic.IEnumerable<IDataParameter>)parameters).Tables[0];
        public static int ExecSqlValue(string sql, string DBName) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
    }
    public static partial class DAL
    {
        /// <summary>
        /// Inside DAL the bare name DbHelperSQL means the nested class below, which has no
        /// NonQueryTran or Fill, so the shared helper is named with global::.
        /// </summary>
        public static class DbExecuteQuery { public static int ExecuteSqlTran(string DBName, string sql) => global::DBUtility.DbHelperSQL.NonQueryTran(DBName, new[] { sql }); }
        public static class helper { public static DataSet Query(string DBName, string sql) => global::DBUtility.DbHelperSQL.Fill(DBName, CommandType.Text, sql, null); }
        /// <summary>
        /// Within this class and the rest of DAL, DbHelperSQL names this class. Any call to the
        /// shared helper needs the global:: form.
        /// </summary>
        public static class DbHelperSQL
        {
            /// <summary>Runs the stored procedure; true when it ran.</summary>
            public static bool ExecuteSql(string conn, string procName, IDataParameter[] parameters) { global::DBUtility.DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, procName, parameters); return true; }
        }
    }
    public static partial class DBAccess
    {
        public static class OleDbHelper
        {
            public static string Connection(string DBName) => global::DBUtility.DbHelperSQL.GetConnectionString(DBName);
            public static int ExecuteSql(string conn, string sql) => global::DBUtility.DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public static int ExecuteSqlByDatabase(string conn, string sql, byte[] image) => global::DBUtility.DbHelperSQL.ExecuteSqlStr(conn, sql, image);
            public static object GetSingle(string conn, string sql) => global::DBUtility.DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public static DataSet Query(string conn, string sql) => global::DBUtility.DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        }
    }
    public static partial class DataFactory
    {
        public static class ERPSqlHelper
        {
            public static string GetERPSqlHelperConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
            public static object ExecuteSqlForObject(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        }
    }
    public static partial class DataBaseSource { public static DataTable GetData(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0]; }
    public static partial class TransMicroEtc { public static string MsSqlTransf(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class HelperSql
    {
        public static DataSet DS(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        /// <summary>
        /// A null result gives 0; DBNull.Value or non-numeric text throws.
        /// </summary>
        public static int QueryScalar(string conn, string sql) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null));
        /// <summary>The first cell as text.</summary>
        public static string QueryValue(string conn, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout));
        /// <summary>Runs the statement with the image as its one parameter; the rows affected.</summary>
        public static int UpdateSeal(string conn, string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(conn, sql, image);
    }
    public static partial class CustomerHelper { public static string ConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class WebApiDBHelper { public static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class CryptoUtil { public static string DeEDES_ASP(string DBName) => throw new Support.HiddenLiteralException("The key of CryptoUtil.DeEDES_ASP is not part of this source."); }
    public static partial class DbHelperOut
    {
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>Runs the stored procedure; true when it ran.</summary>
        public static bool ExecuteSql(string conn, string procName, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, procName, parameters); return true; }
    }
    public static partial class SQLHelperSQL
    {
        public static int ExecuteSql(string DBName, string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(DBName, sql, image);
        /// <summary>
        /// MemoryStream.ToArray copies the whole content whatever the Position, so a 100-byte
        /// stream read up to byte 40 still sends all 100 bytes. A null stream throws
        /// NullReferenceException.
        /// </summary>
        public static int ExecuteSql(string DBName, string sql, System.IO.MemoryStream image) => ExecuteSql(DBName, sql, image.ToArray());
    }
    public static partial class Tools { public static DataTable OrderByTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0]; }
    public static partial class CommonFun
    {
        /// <summary>
        /// Only the first table is returned. A set with no tables throws IndexOutOfRangeException.
        /// </summary>
        public static DataTable ReturnTable(DataSet data) => data.Tables[0];
        /// <summary>The helper of that database (it stands for its connection string too).</summary>
        public static DbHelperSQL hjodbcserver(string DBName) => new DbHelperSQL(DBName);
    }
    public static partial class Func
    {
        public static bool CheckNull(string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// As Convert.ChangeType: text is read in the current culture, and null or DBNull.Value
        /// asked for a value type throws InvalidCastException.
        /// </summary>
        public static T ObjNumConvertType<T>(object value) => (T)Convert.ChangeType(value, typeof(T));
        /// <summary>
        /// Never throws. Null, DBNull.Value, "2.5" and "3000000000" all give 0; "12" gives 12.
        /// </summary>
        public static int IntTypeConvertObj(object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0;
    }
    public static partial class Functions
    {
        /// <summary>
        /// Null gives DateTime.MinValue and DBNull.Value throws InvalidCastException. Text is read
        /// in the current culture.
        /// </summary>
        public static DateTime ConvertDateTime(object value) => Convert.ToDateTime(value);
        /// <summary>
        /// Only null and DBNull.Value take the default; "" stays "".
        /// </summary>
        public static string ConvertString(object value, string defaultValue = "") => value == null || value == DBNull.Value ? defaultValue : value.ToString();
        public static bool ConvertStringIsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// Any text float.TryParse rejects, null included, gives 0. A float keeps about 7 digits,
        /// so "123456789" comes back as 123456792.
        /// </summary>
        public static float DBNumericToFloatBy0(string value) => float.TryParse(value, out float number) ? number : 0;
        public static TimeSpan DateDiff(ref DateTime time, DateTime other) => throw new Support.HiddenLiteralException("Which way Functions.DateDiff subtracts is not part of this source.");
        public static double ConvertDouble(TimeSpan span) => throw new Support.HiddenLiteralException("Which unit Functions.ConvertDouble counts a span in is not part of this source.");
        public static double Round(ref double value) => throw new Support.HiddenLiteralException("To how many places Functions.Round rounds is not part of this source.");
    }
    public static partial class SQLStringUtility
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The condition that SQLStringUtility." + name + " builds is not part of this source.");
        public static string JoinString(string sql, string where) => throw Hidden("JoinString");
        public static string FordaData(string field, string value) => throw Hidden("FordaData");
        /// <summary>
        /// Each condition starts with " and ", so it can only follow a WHERE that already holds a
        /// condition. Only the value goes through Support.SqlValues.Literal; the field is written
        /// as given. For example, ("qty", "5") gives " and qty &gt;= " followed by Literal("5").
        /// </summary>
        public static string SqlGreaterEqual(string field, string value) => " and " + field + " >= " + Support.SqlValues.Literal(value);
        public static string SqlLessEqual(string field, string value) => " and " + field + " <= " + Support.SqlValues.Literal(value);
        /// <summary>
        /// The value is wrapped in % on both sides before Literal, so "ab" is sought anywhere in
        /// the field.
        /// </summary>
        public static string SqlLike(string field, string value) => " and " + field + " like " + Support.SqlValues.Literal("%" + value + "%");
        public static string SqlPlusEqual(string field, string value) => " and " + field + " = " + Support.SqlValues.Literal(value);
        /// <summary>
        /// Unlike the two-argument form, this overload always throws.
        /// </summary>
        public static string SqlPlusEqual(string field, string value, string table) => throw Hidden("SqlPlusEqual");
    }
    public static partial class StringUtility
    {
        /// <summary>
        /// A null value is tested as "", and a null pattern throws ArgumentNullException. The match
        /// is unanchored, so ("a1", @"\d") is true; a whole-text match needs ^ and $.
        /// </summary>
        public static bool IsRegexString(string value, string pattern) => System.Text.RegularExpressions.Regex.IsMatch(value ?? "", pattern);
        public static bool IsRegexString(string value, string pattern, System.Text.RegularExpressions.RegexOptions options) => System.Text.RegularExpressions.Regex.IsMatch(value ?? "", pattern, options);
    }
    public static partial class StringHelper
    {
        /// <summary>
        /// The single statement runs inside one transaction, and the rows affected come back as
        /// NonQueryTran reports them.
        /// </summary>
        public static int CountExecuteSqlTransaction(string DBName, string sql) => DbHelperSQL.NonQueryTran(DBName, new[] { sql });
        /// <summary>How many rows the query gives.</summary>
        public static int GetRowCount(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0].Rows.Count;
        public static DataSet Query(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
        /// <summary>The text with its single quotes doubled, for a quoted SQL literal.</summary>
        public static string SqlSaveStr(string value) => (value ?? "").Replace("'", "''");
        /// <summary>
        /// No separator is added; null parts count as "".
        /// </summary>
        public static string ToStr(string[] parts) => string.Concat(parts);
        /// <summary>The text with each occurrence of the old part replaced by the new.</summary>
        public static string BasicsReplace(string text, string oldPart, string newPart) => text.Replace(oldPart, newPart);
    }
    public static partial class TimeHelper { public static string StringDate(ref DateTime time, string format) => time.ToString(format); }
    public static partial class ERPCOMM
    {
        /// <summary>
        /// Null gives DateTime.MinValue, while "" or bad text throws FormatException. Text is read
        /// in the current culture.
        /// </summary>
        public static DateTime StrToDateTime(string value) => Convert.ToDateTime(value);
        /// <summary>
        /// Gives 0 for null, "" and any non-integer, so a real 0 cannot be told apart from bad
        /// input.
        /// </summary>
        public static int StrToInt(string value) => int.TryParse(value, out int number) ? number : 0;
        public static bool StringIsEmpty(string value) => string.IsNullOrEmpty(value);
    }
    public static partial class EmptyValidator { public static bool Empty(string value) => string.IsNullOrEmpty(value); }
    public static partial class MaterialBiz { public static bool IsEmpty(string value) => string.IsNullOrEmpty(value); }
    public static partial class ConvertHelper { public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value); }
    public static partial class Comm { public static class ConvertHelper { public static DateTime toDate(object value, DateTime defaultValue) => DateTime.TryParse(Convert.ToString(value), out DateTime time) ? time : defaultValue; } }
    public static partial class NumberLib { public static string StringLine(string value, int start) => value.Substring(start); }
    public static partial class DblDbBiz { public static DataTable returnNullDataTable() => new DataTable(); }
    public static partial class SQLService { public static string UnSafeSQLValue(string value) => throw new Support.HiddenLiteralException("What SQLService.UnSafeSQLValue finds unsafe is not part of this source."); }
    /// <summary>Whether a user table of that name already stands in the database of the connection.</summary>
    public static partial class XTable { public static bool IsNullOrFail(string conn, string table) => new DbHelperSQL(conn).ExistsObjectId(table, "U"); }
    public static partial class LoginReg { public static string LoginID => throw new Support.HiddenLiteralException("LoginReg.LoginID is not part of this source."); }
    public static partial class MCBXLX { public static char GeneralBilling => throw new Support.HiddenLiteralException("MCBXLX.GeneralBilling is not part of this source."); }
    public static partial class TableType { public static char promo_out => throw new Support.HiddenLiteralException("TableType.promo_out is not part of this source."); }
    public static partial class Basic
    {
        /// <summary>
        /// Both always throw; no setting is ever read through them.
        /// </summary>
        public static object base_getDataAppSet(string section, string key) => throw new Support.HiddenLiteralException("Where Basic.base_getDataAppSet reads its settings is not part of this source.");
        public static object base_getDataAppSetNoCase(string section, string key, string name) => throw new Support.HiddenLiteralException("Where Basic.base_getDataAppSetNoCase reads its settings is not part of this source.");
    }
    public static partial class IfF5Promo { public static bool IsF5Fastener(BaseWEBEditionName edition, string billnumberId, string DBName) => throw new Support.HiddenLiteralException("The check IfF5Promo.IsF5Fastener is not part of this source."); }
    public static partial class IfF5Approved { public static bool IsF5Fastener(BaseWEBEditionName edition, string billnumberId, string DBName) => throw new Support.HiddenLiteralException("The check IfF5Approved.IsF5Fastener is not part of this source."); }
    public static partial class IsCouponValue { public static bool IsF5Fastener(BaseWEBEditionName edition, string billnumberId, string DBName) => throw new Support.HiddenLiteralException("The check IsCouponValue.IsF5Fastener is not part of this source."); }
    public static partial class IsSPromo { public static bool IsF5Fastener(BaseWEBEditionName edition, string billnumberId, string DBName) => throw new Support.HiddenLiteralException("The check IsSPromo.IsF5Fastener is not part of this source."); }
    public static partial class Sql
    {
        /// <summary>
        /// Both always throw, so no statement comes back from them.
        /// </summary>
        public static string CreateSql(string table, string fields) => throw new Support.HiddenLiteralException("The statement that Sql.CreateSql builds is not part of this source.");
        public static string SelectOrderByStarSQL(string fields, string table, object where, object order) => throw new Support.HiddenLiteralException("The statement that Sql.SelectOrderByStarSQL builds is not part of this source.");
    }
    public static partial class EditionExtensions
    {
        /// <summary>
        /// string.Format in the current culture: "{0}-{1}".Fmt(1, 2) gives "1-2". Literal braces
        /// must be doubled, and a reference to a missing argument throws FormatException.
        /// </summary>
        public static string Fmt(this string format, params object[] args) => string.Format(format, args);
        /// <summary>
        /// Both work on a null receiver and give true, since an extension call does not dereference
        /// it.
        /// </summary>
        public static bool IsNullEmpty(this string value) => string.IsNullOrEmpty(value);
        public static bool IsNullOrEmpty(this string value) => string.IsNullOrEmpty(value);
    }
}

namespace DBUtility
{
    public static partial class AttachSqlConnection { public static string AttachMainSqlConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DBProcedure
    {
        /// <summary>
        /// Built, not thrown. Each member below throws it.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The procedure behind DBProcedure." + name + " is not part of this source.");
        public static bool PromoRateSave(WEBEditionName.BaseWEBEditionName edition, string DBName) => throw Hidden("PromoRateSave");
        public static bool PromoStockSave(WEBEditionName.BaseWEBEditionName edition, string DBName) => throw Hidden("PromoStockSave");
        public static bool PromoEmployeeSave(WEBEditionName.BaseWEBEditionName edition, string DBName) => throw Hidden("PromoEmployeeSave");
        public static bool PromoBTypeSave(WEBEditionName.BaseWEBEditionName edition, string DBName) => throw Hidden("PromoBTypeSave");
        public static bool PromoPTypeSave(WEBEditionName.BaseWEBEditionName edition, string DBName) => throw Hidden("PromoPTypeSave");
    }
    public static partial class SecretKey { public static string ThreeDec(string value) => throw new Support.HiddenLiteralException("The key of SecretKey.ThreeDec is not part of this source."); }
    public static partial class SqlHelp
    {
        /// <summary>
        /// A null result gives 0; DBNull.Value throws InvalidCastException.
        /// </summary>
        public static int executeCmd_exists(WEBEditionName.EditionDb db, string sql) => System.Convert.ToInt32(db.ExecuteScalar(sql));
        public static int NomalPID(WEBEditionName.EditionDb db, string sql) => throw new Support.HiddenLiteralException("What SqlHelp.NomalPID reads is not part of this source.");
    }
    public static partial class DBBase
    {
        /// <summary>
        /// A new EditionDb on each call.
        /// </summary>
        public static WEBEditionName.EditionDb CreatSqlCommand(string DBName) => new WEBEditionName.EditionDb(DBName);
        public static string ToStrSQL1(string sql, object[] values) => Support.SqlValues.FillInOrder(sql, values);
    }
}
