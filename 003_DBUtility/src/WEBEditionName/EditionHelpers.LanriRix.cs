using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DBUtility.WEBEditionName
{
    // Helpers that LanriRix calls under these names. A DB name becomes the connection string of that database as
    // DbHelperSQL resolves it (SQLiteHelper for the SQLite ones), and SQL runs there. Where the name stands for SQL
    // text, a setting or a method whose body is not in this source, the member stops with Support.HiddenLiteralException.
    public partial class LanriRix
    {
        /// <summary>
        /// This returns the exception and does not throw it. Callers write "throw Hidden(...)", so
        /// an expression-bodied member of any return type can use it.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What LanriRix." + name + " holds is not part of this source.");

        /// <summary>
        /// Only the first result set is kept. A second SELECT in the same text runs, but its rows
        /// are dropped.
        /// </summary>
        private static DataTable GetDataTable_SqlReorCe(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        private static int ExecuteNonQuery_SqlReorCe(string sql, string DBName) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        /// <summary>
        /// The builder is turned into text once here, so appending to it afterwards changes nothing
        /// that was already run.
        /// </summary>
        private static int ExecuteNonQuery_SqlReorCe(StringBuilder sql, string DBName) => ExecuteNonQuery_SqlReorCe(sql.ToString(), DBName);
        private static DataTable GetDataTable_SqlReorCe(StringBuilder sql, string DBName) => GetDataTable_SqlReorCe(sql.ToString(), DBName);
        /// <summary>
        /// The name comes first and the statement second, the reverse of the _SqlReorCe overloads.
        /// Both are strings, so swapped arguments still compile and run the name as SQL.
        /// </summary>
        private static int ExecuteNonQuery_Sql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        /// <summary>
        /// A new EditionDatabase is created on each call, and none is cached or shared between
        /// calls.
        /// </summary>
        private static EditionDatabase GetDBConnection(string DBName) => new EditionDatabase(DBName);
        private static int ExecuteSQL(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>
        /// This is the same as GetDataTable_SqlReorCe with the arguments in the other order:
        /// connection first, then statement.
        /// </summary>
        private static DataTable Open(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        /// <summary>Runs the statement with the image as its one parameter; the rows affected.</summary>
        private static int ExecuteNonQuery_Sql(string DBName, string sql, byte[] image) => DbHelperSQL.ExecuteSqlStr(DBName, sql, image);
        /// <summary>Reads the query (with the image as its one parameter); how many rows it gives.</summary>
        private static int ExecuteByteReader_Sql(string DBName, string sql, byte[] image) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, new[] { DbHelperSQL.BytesParameter(sql, image) }).Tables[0].Rows.Count;
        /// <summary>How many rows the query gives.</summary>
        private int isExistTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0].Rows.Count;
        /// <summary>The statement as a command on that SQLite database.</summary>
        private static SQLiteCommand GetSqlNormalNoParam(string DBName, string sql) => new SQLiteCommand(sql, new SQLiteConnection(SQLiteHelper.GetConnectionString(DBName)));
        /// <summary>
        /// This is identical to GetSqlNormalNoParam and adds nothing for a SELECT. The connection
        /// comes back unopened, and the caller opens it and disposes both the command and the
        /// connection.
        /// </summary>
        private static SQLiteCommand GetSqlSelectNoParam(string DBName, string sql) => GetSqlNormalNoParam(DBName, sql);

        private static readonly SqlTexts _str = new SqlTexts();
        private static readonly TextTool _util = new TextTool();
        private static readonly TextTool tool = new TextTool();
        private static readonly Connections _bll = new Connections();
        /// <summary>
        /// _bll, dbHelper, _ds and tablesOperate are separate instances of one class with no state,
        /// so each gives the same results as the others.
        /// </summary>
        private static readonly Connections dbHelper = new Connections();
        private static readonly Connections _ds = new Connections();
        private static readonly Connections tablesOperate = new Connections();

        private sealed class SqlTexts
        {
            /// <summary>
            /// The array itself is returned and not copied, so Add joins exactly these parts. Null
            /// entries add nothing.
            /// </summary>
            public string[] AddStr(params string[] parts) => parts;
            public string Add(string[] parts) => string.Concat(parts);
        }
        private sealed class TextTool
        {
            /// <summary>
            /// Convert.ToString turns null and DBNull into "", so this never returns null.
            /// </summary>
            public string ToStringTrim(object value) => Convert.ToString(value).Trim();
            public bool bdzt(string value, string expected) => throw Hidden("tool.bdzt");
        }
        private sealed class Connections
        {
            /// <summary>
            /// strconn and getConnString resolve the name the same way. GetSingle and
            /// ReturnSingleQuery below also match each other.
            /// </summary>
            public string strconn(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            public string getConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            public int intSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public DataTable Return_dataTable(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
            public object ReturnSingleQuery(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            /// <summary>How many user tables of that name the database has.</summary>
            public int IsTablesExist(string conn, string table) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, "SELECT COUNT(1) FROM sysobjects WHERE name = @name AND xtype = 'U'", new[] { new System.Data.SqlClient.SqlParameter("@name", table) }));
            /// <summary>
            /// The whole builder text goes out as one command, so every statement in it runs in the
            /// same call.
            /// </summary>
            public int CreateTables(string conn, StringBuilder sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql.ToString(), null);
        }

        // Fields, checks and statements of this edition whose values, tables and text are not part of this source.
        private static string _dbowner => throw Hidden("_dbowner");
        /// <summary>
        /// Each of these fields and members throws on every read or call. Any path that touches one
        /// ends in Support.HiddenLiteralException before any SQL runs.
        /// </summary>
        private static string _shopid => throw Hidden("_shopid");
        private static string _loginid => throw Hidden("_loginid");
        private static class _enumPromoType
        {
            /// <summary>
            /// Both members throw when read, so no promotion kind can be chosen through them.
            /// </summary>
            public static object PromoBranch => throw Hidden("_enumPromoType.PromoBranch");
            public static object PromoEmployee => throw Hidden("_enumPromoType.PromoEmployee");
        }
        /// <summary>
        /// Every call throws, whatever the name, so a caller that checks first never reaches its
        /// own statements.
        /// </summary>
        private void exists(string DBName) => throw Hidden("exists");
        private object CreatePromoAssemblyNumber(string billnumberId, string DBName) => throw Hidden("CreatePromoAssemblyNumber");
        private bool DelPrommoShopCompared(string billnumberId, string DBName) => throw Hidden("DelPrommoShopCompared");
        private bool DelPrommoStockDetail(string billnumberId, string DBName) => throw Hidden("DelPrommoStockDetail");
        private bool P_DelPromoEtype(string billnumberId, string DBName) => throw Hidden("P_DelPromoEtype");
        private bool EditCusType(string btypeid, string billNid, string DBName) => throw Hidden("EditCusType");
        private bool UpdatePromoStock(string btypeid, string billNid, string DBName) => throw Hidden("UpdatePromoStock");
        private bool UpdateYxPromo(string btypeid, string billNid, string DBName) => throw Hidden("UpdateYxPromo");
        private void InitYxPromoFull(string DBName) => throw Hidden("InitYxPromoFull");
        private bool InsertPromoAssemblyNum(string DBName) => throw Hidden("InsertPromoAssemblyNum");
        private bool InsertPromoBranch(string DBName) => throw Hidden("InsertPromoBranch");
        private bool InsertPromoEmployee(string DBName) => throw Hidden("InsertPromoEmployee");
        private bool InsertPromoEtype(string DBName) => throw Hidden("InsertPromoEtype");
        private bool InsertPromoMaster(string DBName) => throw Hidden("InsertPromoMaster");
        private void InsertBillPosDetails(DataTable rows, string DBName) => throw Hidden("InsertBillPosDetails");
        private void UpdateExtra(object promotionCode, object value, string DBName) => throw Hidden("UpdateExtra");
        private void UpdateProduct(object promotionCode, object value, string DBName) => throw Hidden("UpdateProduct");
        private void UpdateProductType(object promotionCode, object value, string DBName) => throw Hidden("UpdateProductType");
        private DataTable PreArrivalClosedCount(string table, string week, string DBName) => throw Hidden("PreArrivalClosedCount");
        private int InsertHHIOrTopFee(string tid, string DBName) => throw Hidden("InsertHHIOrTopFee");
        private int InsertHHIOrTopInvoice(DataTable order, string DBName) => throw Hidden("InsertHHIOrTopInvoice");
        private int InsertHHIOrTopBilling(string tid, string keep, string DBName) => throw Hidden("InsertHHIOrTopBilling");
        private int InsertHHIOrTopPosHang(string tid, string keep, string DBName) => throw Hidden("InsertHHIOrTopPosHang");
        private int InsertHHIOrTopBasispar(string tid, string keep, string DBName) => throw Hidden("InsertHHIOrTopBasispar");
        /// <summary>
        /// This always throws, whatever the name and bracket characters.
        /// </summary>
        private static string SplitPayName(string name, char open, char close) => throw Hidden("SplitPayName");
    }

    public static partial class SysManager
    {
        public static int ExecSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        /// <summary>The user table of that name in sysobjects (no row when there is none).</summary>
        public static DataTable GetTableInfo(string conn, string table) => DbHelperSQL.Fill(conn, CommandType.Text, "SELECT * FROM sysobjects WHERE name = @name AND xtype = 'U'", new[] { new System.Data.SqlClient.SqlParameter("@name", table) }).Tables[0];
    }
    public static partial class BaseBusinessLogic { public static string GetDBName(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class BaseDB { public static DbHelperSQL ConnectDB(string DBName) => new DbHelperSQL(DBName); }
    public static partial class BaseSystemInfo { public static string ConnStr => DbHelperSQL.DefaultConnectionString; }
    public static partial class Conn { public static string GetSQLconnection(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DBConfigBLL { public static string Readconfig(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class SqlDbUtility { public static int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null); }
    public static partial class Talvirel { public static class DBUtility { public static class DbHelperOptDB
            {
                public static object GetSingle(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
                public static int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
                /// <summary>The statement made to run in that database from the configured connection (USE [DBName]).</summary>
                public static string CreateSql(string DBName, string sql) => MySqlServerDAL.GetRealDBName(sql, DBName);
                /// <summary>
                /// This takes no database name. The target is whatever DbHelperSQL.Query uses on
                /// its own.
                /// </summary>
                public static DataSet Query(string sql) => DbHelperSQL.Query(sql);
            } } }
    public class OperateDB { public DataTable Query(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0]; }
    public class OrTopOpe { public int ExecuteSql(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null); }
    public static partial class OperDB
    {
        /// <summary>
        /// The object returned is the DataTable itself, and the caller must cast it back. Exec
        /// below boxes the affected-row count the same way.
        /// </summary>
        public static object ExecDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        public static object Exec(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        /// <summary>
        /// This always throws, and kind is written into the message.
        /// </summary>
        public static object ExecDataRow(string DBName, string sql, int kind) => throw new Support.HiddenLiteralException("What OperDB.ExecDataRow reads for kind " + kind + " is not part of this source.");
    }
    public static partial class DataConvert { public static string ToString(object value) => Convert.ToString(value); }
    public static partial class OleDbHelper
    {
        /// <summary>
        /// Despite the OLE DB names, all three run through DbHelperSQL, like the rest of this file.
        /// </summary>
        public static object ExecuteOleDbScalar(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        public static DataTable ExecuteOleDbDataAdapter(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
        public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
    }
    public static partial class WebPubFuc
    {
        /// <summary>The rows of the query, to be read.</summary>
        public static IDataReader ExecuteReader(string conn, CommandType type, string sql) => DbHelperSQL.Fill(conn, type, sql, null).Tables[0].CreateDataReader();
        /// <summary>The rows read into a table of that name.</summary>
        public static DataTable GetDataTable(IDataReader reader, string tableName) { DataTable table = new DataTable(tableName); table.Load(reader); return table; }
        /// <summary>
        /// The CommandType is passed through, so StoredProcedure treats sql as a procedure name.
        /// </summary>
        public static int ExecuteNonQuery(string conn, CommandType type, string sql) => DbHelperSQL.NonQuery(conn, type, sql, null);
        public static object ExecuteScalar(string conn, CommandType type, string sql) => DbHelperSQL.Scalar(conn, type, sql, null);
    }
    public static partial class MySqlServerDAL
    {
        /// <summary>The statement made to run in that database from the configured connection (USE [DBName]).</summary>
        public static string GetRealDBName(string sql, string DBName) => "USE [" + DBName.Replace("]", "]]") + "];\n" + sql;
        /// <summary>
        /// A ] inside the name is doubled, so the name cannot close the bracket early: DBName "a]b"
        /// gives "USE [a]]b];\n" followed by the statement.
        /// </summary>
        public static string GetRealDBName(StringBuilder sql, string DBName) => GetRealDBName(sql.ToString(), DBName);
        public static int ExecuteSql(string sql) => DbHelperSQL.ExecuteSql(sql);
        public static DataTable GetDataTable(string sql) => DbHelperSQL.Query(sql).Tables[0];
        /// <summary>
        /// No connection string is passed, so the database it reads is decided inside
        /// DbHelperSQL.Scalar.
        /// </summary>
        public static object GetSingle(string sql) => DbHelperSQL.Scalar(null, CommandType.Text, sql, null);
    }
    public static partial class MysqlConn
    {
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        /// <summary>The first cell as text.</summary>
        public static string GetSingleValue(string conn, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout));
        /// <summary>
        /// This always throws, whatever the connection or statement.
        /// </summary>
        public static int Anyincget(string conn, string sql) => throw new Support.HiddenLiteralException("What MysqlConn.Anyincget does is not part of this source.");
    }
    public static partial class DynamicSql { public static string SqlFormat(string format, params object[] args) => string.Format(format, args); }
    public static partial class EditionName
    {
        /// <summary>
        /// This uses the connection string held by db, so two helpers for different databases run
        /// the statement in different places.
        /// </summary>
        public static int DealerSet(DbHelperSQL db, string sql) => DbHelperSQL.NonQuery(db.connectionString, CommandType.Text, sql, null);
        /// <summary>
        /// This always throws, for every column and kind.
        /// </summary>
        public static string SelectColumn(DbHelperSQL db, string column, int kind) => throw new Support.HiddenLiteralException("The table that EditionName.SelectColumn reads is not part of this source.");
    }
    public static partial class Empty { public static bool IsEmpty(string value) => string.IsNullOrEmpty(value); }
    public static partial class Comm { public static bool Empty(string value) => string.IsNullOrEmpty(value); }
    public static partial class Globals { public static bool STRequ(string value) => string.IsNullOrEmpty(value); }
    public static partial class Common
    {
        /// <summary>
        /// Any nonzero value counts as true, including negative ones: -1 gives true.
        /// </summary>
        public static bool Convert32ToBoolean(int value) => value != 0;
        public static bool IsEmptyByStr(string value) => string.IsNullOrEmpty(value);
    }
    public static partial class SafeValue
    {
        /// <summary>
        /// Null parts add nothing and other parts go in as their ToString text: Add("a", 1, null)
        /// gives "a1".
        /// </summary>
        public static string Add(params object[] parts) => string.Concat(parts);
        /// <summary>The text with its single quotes doubled, for a quoted SQL literal.</summary>
        public static string AddSingleQuotes(string value) => (value ?? "").Replace("'", "''");
        /// <summary>
        /// A null value becomes "" and falls back to defaultValue. So do "12.5" and anything beyond
        /// int range, such as "3000000000". " 42 " parses to 42, because surrounding blanks are
        /// allowed.
        /// </summary>
        public static int SafeInt(object value, int defaultValue) => int.TryParse(Convert.ToString(value), out int number) ? number : defaultValue;
        /// <summary>
        /// Both null and DBNull give defaultValue, so a database NULL never reads back as "".
        /// </summary>
        public static string SafeString(object value, string defaultValue = "") => value == null || value == DBNull.Value ? defaultValue : value.ToString();
        public static string GetSystemTimeString() => throw new Support.HiddenLiteralException("The time format of SafeValue.GetSystemTimeString is not part of this source.");
    }
    public static partial class EditionExtensions
    {
        public static bool IsEmpty(this string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// A null, non-numeric or out-of-range text gives 0, so a real 0 cannot be told apart from
        /// a failed parse.
        /// </summary>
        public static int IntParse(this string value) => int.TryParse(value, out int number) ? number : 0;
    }
    public static partial class SD { public static class DbTableName
        {
            /// <summary>
            /// Each value equals its constant's name. Changing a value makes every statement built
            /// from it name another table.
            /// </summary>
            public const string Tb_LanriRix_User_Point = "Tb_LanriRix_User_Point";
            public const string Tb_LanriRix_Position_Promotion = "Tb_LanriRix_Position_Promotion";
            public const string Tb_LanriRix_Position_Return_head = "Tb_LanriRix_Position_Return_head";
            public const string Tb_LanriRix_Position_Return_mx = "Tb_LanriRix_Position_Return_mx";
            public const string Tb_LanriRix_Warehouse_Status = "Tb_LanriRix_Warehouse_Status";
        } }

    // Statements, conditions and names whose text is not part of this source.
    public static partial class BusinessDALRegister
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text BusinessDALRegister." + name + " is not part of this source.");
        /// <summary>
        /// Every one of these properties throws when read, so no statement built from them is ever
        /// sent.
        /// </summary>
        public static string InsertHttpbillsql_LanriRix => throw Hidden("InsertHttpbillsql_LanriRix");
        public static string UpdateHttpbillcodesql_LanriRix => throw Hidden("UpdateHttpbillcodesql_LanriRix");
        public static string UpdateHttpbillsql_LanriRix => throw Hidden("UpdateHttpbillsql_LanriRix");
        public static string UpdateHttpbillsql_LanriRix_copy => throw Hidden("UpdateHttpbillsql_LanriRix_copy");
    }
    public static partial class StaticValue { public static string DefaultAddCondition => throw new Support.HiddenLiteralException("The SQL text StaticValue.DefaultAddCondition is not part of this source."); }
    public static partial class Functions { public static string GetSearchWhere(string where, string value, string kind) => throw new Support.HiddenLiteralException("The condition that Functions.GetSearchWhere builds is not part of this source."); }
    public static partial class StringHelper { public static string GetLocalAppDBKeyName(string DBName) => throw new Support.HiddenLiteralException("The key name that StringHelper.GetLocalAppDBKeyName gives is not part of this source."); }
    public static partial class DBSet
    {
        /// <summary>
        /// The index is only written into the message. Every index throws.
        /// </summary>
        public static class getColumnName { public static string GetColumnName(int index) => throw new Support.HiddenLiteralException("The hidden literal DBSet.getColumnName(" + index + ") is not part of this source."); }
        public static class getSQLString { public static string GetSQLString(int index) => throw new Support.HiddenLiteralException("The hidden literal DBSet.getSQLString(" + index + ") is not part of this source."); }
        /// <summary>
        /// This always throws, so no MemoryDatabase is ever produced through this path.
        /// </summary>
        public static class getMemorySqlHelp { public static MemoryDatabase getMemorySql(string DBName) => throw new Support.HiddenLiteralException("The database that DBSet.getMemorySqlHelp.getMemorySql opens is not part of this source."); }
    }
    /// <summary>The SQLite database that DBSet.getMemorySqlHelp gives, by its connection string.</summary>
    public sealed class MemoryDatabase
    {
        public MemoryDatabase(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; }
        /// <summary>
        /// A MemoryDatabase can be passed wherever a connection string is expected. Converting a
        /// null MemoryDatabase throws NullReferenceException, because it reads db.ConnectionString.
        /// </summary>
        public static implicit operator string(MemoryDatabase db) => db.ConnectionString;
    }
}
