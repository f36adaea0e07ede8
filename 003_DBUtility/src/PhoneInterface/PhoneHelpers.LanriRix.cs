using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of LanriRix call by these names.

    static class LanriRixConstants
    {
        /// <summary>
        /// Every hidden getter and method in this file throws the exception built here, so reading
        /// any of them always throws, int-typed counts included. The name given is what the message
        /// shows.
        /// </summary>
        internal static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
    }

    /// <summary>SQL texts and counts of the offline-data fill, under hashed names; their values are not part of this source.</summary>
    public static class Query
    {
        /// <summary>
        /// This adds the "Query." prefix so the message names the member together with its class.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return LanriRixConstants.Hidden("Query." + name); }
        public static string Abdltkr { get { throw Hidden("Abdltkr"); } }
        public static string BasicAppFile { get { throw Hidden("BasicAppFile"); } }
        public static string Belrator_ClientSite_Table2 { get { throw Hidden("Belrator_ClientSite_Table2"); } }
        public static string Belrator_PriceType_TableOtherClient { get { throw Hidden("Belrator_PriceType_TableOtherClient"); } }
        public static string Belrator_PriceType_TablesFunc4 { get { throw Hidden("Belrator_PriceType_TablesFunc4"); } }
        public static string Belrator_PriceType_TablesFunc5 { get { throw Hidden("Belrator_PriceType_TablesFunc5"); } }
        public static string Belrator_PriceType_TablesFunc6 { get { throw Hidden("Belrator_PriceType_TablesFunc6"); } }
        public static string Belrator_PriceType_TablesFunc7 { get { throw Hidden("Belrator_PriceType_TablesFunc7"); } }
        public static string Belrator_ValueListEX_Table1 { get { throw Hidden("Belrator_ValueListEX_Table1"); } }
        /// <summary>
        /// Reading an int-typed member throws as well; it never falls back to 0.
        /// </summary>
        public static int Bqckwyj { get { throw Hidden("Bqckwyj"); } }
        public static string Bsvytup { get { throw Hidden("Bsvytup"); } }
        public static string Buuobmx { get { throw Hidden("Buuobmx"); } }
        public static string Bvgrcrb { get { throw Hidden("Bvgrcrb"); } }
        public static string Chvfijv { get { throw Hidden("Chvfijv"); } }
        public static string Cmjtggw { get { throw Hidden("Cmjtggw"); } }
        public static int Cofawhw { get { throw Hidden("Cofawhw"); } }
        public static string Cqbvid { get { throw Hidden("Cqbvid"); } }
        public static string Cqgvisu { get { throw Hidden("Cqgvisu"); } }
        public static string Cqmlhap { get { throw Hidden("Cqmlhap"); } }
        public static int Csxwcmf { get { throw Hidden("Csxwcmf"); } }
        public static string Ddkstea { get { throw Hidden("Ddkstea"); } }
        public static string Dnykeyl { get { throw Hidden("Dnykeyl"); } }
        public static string Dtczcej { get { throw Hidden("Dtczcej"); } }
        public static int Duqkcwy { get { throw Hidden("Duqkcwy"); } }
        public static string Eomydxf { get { throw Hidden("Eomydxf"); } }
        public static string Gkewbe { get { throw Hidden("Gkewbe"); } }
        public static string Glvixjy { get { throw Hidden("Glvixjy"); } }
        public static string Gsortld { get { throw Hidden("Gsortld"); } }
        public static string ICXuzcn { get { throw Hidden("ICXuzcn"); } }
        public static string ISothqr { get { throw Hidden("ISothqr"); } }
        public static string ISxhcmk { get { throw Hidden("ISxhcmk"); } }
        public static string Ixzvlcj { get { throw Hidden("Ixzvlcj"); } }
        public static string JAhanyc { get { throw Hidden("JAhanyc"); } }
        public static string Jbwwktp { get { throw Hidden("Jbwwktp"); } }
        public static string Jqxocuv { get { throw Hidden("Jqxocuv"); } }
        public static int Jvbfunk { get { throw Hidden("Jvbfunk"); } }
        public static string Knwfwka { get { throw Hidden("Knwfwka"); } }
        public static string Kspbail { get { throw Hidden("Kspbail"); } }
        public static string Ktgipim { get { throw Hidden("Ktgipim"); } }
        public static string Ktrspek { get { throw Hidden("Ktrspek"); } }
        public static string Ktslpan { get { throw Hidden("Ktslpan"); } }
        public static int Mkfylbw { get { throw Hidden("Mkfylbw"); } }
        public static int Mllarsw { get { throw Hidden("Mllarsw"); } }
        public static int Mtyoipg { get { throw Hidden("Mtyoipg"); } }
        public static string Mvhxfxi { get { throw Hidden("Mvhxfxi"); } }
        public static string Nipaqax { get { throw Hidden("Nipaqax"); } }
        public static string Nivnsiv { get { throw Hidden("Nivnsiv"); } }
        public static string Nkxyfyf { get { throw Hidden("Nkxyfyf"); } }
        public static int Nmkwyul { get { throw Hidden("Nmkwyul"); } }
        public static string Nryoald { get { throw Hidden("Nryoald"); } }
        public static string Nsolqer { get { throw Hidden("Nsolqer"); } }
        public static int Nszmlqp { get { throw Hidden("Nszmlqp"); } }
        public static string Nuflecv { get { throw Hidden("Nuflecv"); } }
        public static string Ofeqrta { get { throw Hidden("Ofeqrta"); } }
        public static string Okbxtcg { get { throw Hidden("Okbxtcg"); } }
        public static string Onbywqk { get { throw Hidden("Onbywqk"); } }
        public static int Pcnrtbw { get { throw Hidden("Pcnrtbw"); } }
        public static int Pghfmau { get { throw Hidden("Pghfmau"); } }
        public static string Pmhkkln { get { throw Hidden("Pmhkkln"); } }
        public static string Qdcfelo { get { throw Hidden("Qdcfelo"); } }
        public static string Qdngfeu { get { throw Hidden("Qdngfeu"); } }
        public static string Qdplvoa { get { throw Hidden("Qdplvoa"); } }
        public static string Qtakaf { get { throw Hidden("Qtakaf"); } }
        public static string Rlrzpoj { get { throw Hidden("Rlrzpoj"); } }
        public static string Rrwndiw { get { throw Hidden("Rrwndiw"); } }
        public static int Sbvesrn { get { throw Hidden("Sbvesrn"); } }
        public static int Teivycf { get { throw Hidden("Teivycf"); } }
        public static string Tfygeaf { get { throw Hidden("Tfygeaf"); } }
        public static string Tgpglcm { get { throw Hidden("Tgpglcm"); } }
        public static string Tmcwyrv { get { throw Hidden("Tmcwyrv"); } }
        public static string Tnoifsr { get { throw Hidden("Tnoifsr"); } }
        public static string Ujgxkfk { get { throw Hidden("Ujgxkfk"); } }
        public static string Vgctdoo { get { throw Hidden("Vgctdoo"); } }
        public static string Vtgdsrn { get { throw Hidden("Vtgdsrn"); } }
        public static string WText { get { throw Hidden("WText"); } }
        public static int Wffljxr { get { throw Hidden("Wffljxr"); } }
        public static int Wpcajcc { get { throw Hidden("Wpcajcc"); } }
        public static string Wpcwuuj { get { throw Hidden("Wpcwuuj"); } }
        public static string Wwyruiy { get { throw Hidden("Wwyruiy"); } }
        public static string Wybyeam { get { throw Hidden("Wybyeam"); } }
        public static int Wyfwrtc { get { throw Hidden("Wyfwrtc"); } }
        public static string Xbkbuju { get { throw Hidden("Xbkbuju"); } }
        public static string Xyitpeh { get { throw Hidden("Xyitpeh"); } }
        public static string Young_Eos { get { throw Hidden("Young_Eos"); } }
        public static string Ywcbbfu { get { throw Hidden("Ywcbbfu"); } }
        public static string Zrfegsa { get { throw Hidden("Zrfegsa"); } }
        public static string sjuybbp { get { throw Hidden("sjuybbp"); } }
    }

    public static class General
    {
        public static string AdministratorsName { get { throw LanriRixConstants.Hidden("General.AdministratorsName"); } }
        public static string BJHB { get { throw LanriRixConstants.Hidden("General.BJHB"); } }
        public static string CommodityTypeNum { get { throw LanriRixConstants.Hidden("General.CommodityTypeNum"); } }
        public static string FUJIAN { get { throw LanriRixConstants.Hidden("General.FUJIAN"); } }
        public static string PShopETypeNum { get { throw LanriRixConstants.Hidden("General.PShopETypeNum"); } }
        public static string StockProdNumber { get { throw LanriRixConstants.Hidden("General.StockProdNumber"); } }
        public static string SundryNum { get { throw LanriRixConstants.Hidden("General.SundryNum"); } }
        public static string TopSortNum { get { throw LanriRixConstants.Hidden("General.TopSortNum"); } }
        public static string USpareNum { get { throw LanriRixConstants.Hidden("General.USpareNum"); } }
    }

    public static class GlobalConstants
    {
        public static string SuperLoginId { get { throw LanriRixConstants.Hidden("GlobalConstants.SuperLoginId"); } }
        public static string AccessoryPlantId { get { throw LanriRixConstants.Hidden("GlobalConstants.AccessoryPlantId"); } }
    }

    public static class Constant
    {
        /// <summary>
        /// A const is copied into callers at compile time, so changing it needs those callers
        /// rebuilt.
        /// </summary>
        public const int intOne = 1;
    }

    public static class Commons
    {
        public static class Apyoqmy
        {
            /// <summary>Whether the type's tables are filled; the rule is not part of this source.</summary>
            public static bool SQLTablesBoolean(string typeId) { throw LanriRixConstants.Hidden("the rule of Commons.Apyoqmy.SQLTablesBoolean"); }
        }
    }

    public static class Public
    {
        /// <summary>
        /// Sort splits on every comma and keeps empty and untrimmed items. So "01, 02," gives three
        /// literals: the second starts with a space and the last is empty. A null sortId throws
        /// NullReferenceException.
        /// </summary>
        public static class mySqlSplit
        {
            /// <summary>The comma-separated sort codes as a list of SQL string literals.</summary>
            public static string Sort(string sortId) { return string.Join(",", System.Array.ConvertAll(sortId.Split(','), Support.SqlValues.Literal)); }
        }
    }

    public static class DbHelperSQLCommon
    {
        /// <summary>
        /// The connection string is looked up from the name on every call.
        /// </summary>
        public static DataTable Query(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }

    public static class DBMySql
    {
        public static string ContextDSNMySql(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public class DBHelerCom
    {
        /// <summary>
        /// The class holds no state, so one shared instance serves every call.
        /// </summary>
        public static readonly DBHelerCom Instance = new DBHelerCom();
        public DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public class DBPubConfiInfo
    {
        public static readonly DBPubConfiInfo Instance = new DBPubConfiInfo();
        public string GetPathConStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class mySqliteHelper
    {
        /// <summary>
        /// This goes to SQLiteHelper, not DbHelperSQL, so conn must be a connection string that
        /// helper accepts.
        /// </summary>
        public static DataTable Query(string conn, string sql, DataTable table) { return SQLiteHelper.Query(conn, sql, table); }
    }

    public static class DbHelperFactory
    {
        /// <summary>
        /// Null becomes DBNull.Value so the parameter is still sent.
        /// </summary>
        public static IDataParameter CreateParameter(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool DbHelperSQLP(string dbName, string procName, IDataParameter[] parameters) { DbHelperSQL.NonQuery(DbHelperSQL.GetConnectionString(dbName), CommandType.StoredProcedure, procName, parameters); return true; }
    }

    public static class helper_2SE
    {
        public static DataTable ExecuteDatatableP(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }

    public static class helper_2008
    {
        public static DataTable ExecuteDatatableP(string dbName, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(DbHelperSQL.GetConnectionString(dbName), procName, DbHelperSQL.ToParameters(parameters), table); }
    }

    public static class CommonHelper
    {
        public static DataTable executeDt(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>
        /// This is local time, read afresh on each access, so two reads in one method can differ.
        /// </summary>
        public static DateTime CurrentTime { get { return DateTime.Now; } }
        /// <summary>
        /// The time is passed by ref but never changed, and the format follows the current culture.
        /// </summary>
        public static string DateTime14ToStr(ref DateTime time, string format) { return time.ToString(format); }
        public static string getDbValue(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class DBConnect
    {
        public static string GetConnectString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class GeneralOperate
    {
        /// <summary>
        /// This is an ordinal, case-sensitive comparison, and two nulls are equal.
        /// </summary>
        public static bool Equals2(string a, string b) { return string.Equals(a, b); }
        /// <summary>
        /// Null gives "", and DBNull.Value also gives "" through its ToString.
        /// </summary>
        public static string Convert2String(object value) { return value == null ? "" : value.ToString(); }
    }

    public static class Modules
    {
        /// <summary>
        /// Failure gives 0, so "0", "", "abc" and an out-of-range "99999999999" all come back as 0.
        /// Parsing uses the current culture and allows surrounding whitespace.
        /// </summary>
        public static int MyStrToInt(string value) { int i; return int.TryParse(value, out i) ? i : 0; }
        /// <summary>
        /// Null and DBNull.Value give defaultValue, but "" stays "".
        /// </summary>
        public static string MyStrToStr(object value, string defaultValue) { return value == null || value == DBNull.Value ? defaultValue : value.ToString(); }
        public static bool MyStrIsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
    }

    public static class WebSiteFuction
    {
        public static string ConnectionStringList(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class DataTableHelper
    {
        /// <summary>Whether the table holds at least one row.</summary>
        public static bool CheckDataRow(DataTable table) { return table != null && table.Rows.Count > 0; }
        /// <summary>
        /// The given name replaces whatever name the query gave the table.
        /// </summary>
        public static DataTable SelectDataTable(string conn, string sql, string tableName) { DataTable t = DbHelperSQL.QueryTable(conn, sql); t.TableName = tableName; return t; }
        public static DataTable SelectDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class DataBaseHelper
    {
        public static string ConnectString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class OperateDb
    {
        public static string ConvertOne(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class SQLConn
    {
        public static string GetDataSource(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class MySql_DbHelperSQLP
    {
        /// <summary>
        /// The connection is created closed and belongs to the command. Whoever runs the command
        /// must dispose it, as the table-filling overload below does.
        /// </summary>
        public static SqlCommand GetMySqlSQLCommand(string conn, string sql) { return new SqlCommand(sql, new SqlConnection(conn)); }
        public static DataTable GetDataTable(SqlCommand command) { return MsSqlHelper.ExecuteDataTable(command); }
        /// <summary>
        /// The two usings dispose the command and its connection after the fill, so neither can be
        /// used again. Fill opens and closes a closed connection itself, adds rows to whatever the
        /// table already holds, and the same table object is returned.
        /// </summary>
        public static DataTable GetDataTable(SqlCommand command, DataTable table) { using (command.Connection) using (command) new SqlDataAdapter(command).Fill(table); return table; }
        public static DataTable RunProcedure(string conn, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, procName, parameters, table); }
    }

    public static class Data_Access
    {
        /// <summary>Runs the statement with the image as its one binary parameter; the number of rows it touched.</summary>
        public static int InsertImgInfo(string conn, string sql, byte[] image) { return DbHelperSQL.ExecuteSqlInsertImg(conn, sql, image); }
    }

    public static class SqlReplace
    {
        public static string GetDbName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class PhoneDictionaryExtensions
    {
        /// <summary>
        /// This overwrites an existing key, unlike Utils.dp, which throws on a duplicate.
        /// </summary>
        public static void Set(this Dictionary<string, object> values, string key, object value) { values[key] = value; }
        /// <summary>
        /// It can be called on a null string, which gives 0.
        /// </summary>
        public static int Len(this string value) { return value == null ? 0 : value.Length; }
        /// <summary>The text cut to a width; how it counts is not part of this source.</summary>
        public static string hhgetlen(this string value, int width, int max) { throw LanriRixConstants.Hidden("how hhgetlen counts"); }
        /// <summary>The pinyin initials of the text; the table of readings is not part of this source.</summary>
        public static string ToSimpInitials(this string value) { throw LanriRixConstants.Hidden("the pinyin table of ToSimpInitials"); }
        /// <summary>
        /// Called on a null table, it throws NullReferenceException.
        /// </summary>
        public static void DisposeDataTable(this DataTable table) { table.Dispose(); }
        /// <summary>
        /// It can be called on a null receiver, which gives true.
        /// </summary>
        public static bool IsNullOrEmpty(this string value) { return string.IsNullOrEmpty(value); }
    }

    public static class BLLCommon
    {
        public static string ObjToString(object value) { return value == null ? "" : value.ToString(); }
        public static DataTable OperateDataWithConnString(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class ZSQLHelper
    {
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataTable RunProcedure(string conn, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, procName, parameters, table); }
    }

    public static class DbUtils
    {
        public static string GetDbConnector(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    /// <summary>A procedure parameter in the ZSQLHelper spelling.</summary>
    public class ZDbParameter : System.Data.Common.DbParameter
    {
        /// <summary>
        /// Every member forwards to this SqlParameter, so the wrapper keeps no state of its own.
        /// </summary>
        readonly SqlParameter p;
        /// <summary>
        /// Null becomes DBNull.Value because ADO.NET leaves out a parameter whose Value is null.
        /// </summary>
        public ZDbParameter(string name, object value) { p = new SqlParameter(name, value ?? DBNull.Value); }
        public override DbType DbType { get { return p.DbType; } set { p.DbType = value; } }
        public override ParameterDirection Direction { get { return p.Direction; } set { p.Direction = value; } }
        public override bool IsNullable { get { return p.IsNullable; } set { p.IsNullable = value; } }
        public override string ParameterName { get { return p.ParameterName; } set { p.ParameterName = value; } }
        public override string SourceColumn { get { return p.SourceColumn; } set { p.SourceColumn = value; } }
        public override bool SourceColumnNullMapping { get { return p.SourceColumnNullMapping; } set { p.SourceColumnNullMapping = value; } }
        public override object Value { get { return p.Value; } set { p.Value = value; } }
        public override int Size { get { return p.Size; } set { p.Size = value; } }
        /// <summary>
        /// After the reset, the type is inferred from Value again.
        /// </summary>
        public override void ResetDbType() { p.ResetDbType(); }
    }

    /// <summary>What LanriRix throws for a feature it lacks.</summary>
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message) { }
    }

    public static class BaseCommon
    {
        /// <summary>A SQL text by number; the texts are not part of this source.</summary>
        public static string GetGID(string id) { throw LanriRixConstants.Hidden("BaseCommon.GetGID(\"" + id + "\")"); }
    }

    public static class ETime
    {
        /// <summary>The date format of the SQL; it is not part of this source.</summary>
        public static string SqlTime { get { throw LanriRixConstants.Hidden("ETime.SqlTime"); } }
    }
}

namespace MSSqlServer.DBUtility
{
    public static class MSSqlHelper
    {
        /// <summary>
        /// The global:: prefix is needed because inside MSSqlServer.DBUtility the name DBUtility
        /// would bind to this namespace first. This returns a new DataSet rather than filling a
        /// table the caller gives.
        /// </summary>
        public static DataSet Query(string conn, string sql) { return global::DBUtility.DbHelperSQL.Query(conn, sql); }
    }
}
