using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DBUtility.WEBEditionName
{
    // Helpers ERPV3IISolrarel calls under its own names: a DB name turns into the connection string of that
    // database as DbHelperSQL (SQLiteHelper for the SQLite calls) resolves it, and SQL runs there through DbHelperSQL.
    // Where the name stands for SQL text, a setting or a check of this edition whose body is not in this source,
    // the member stops with Support.HiddenLiteralException.
    public partial class ERPV3IISolrarel
    {
        /// <summary>
        /// This returns the exception instead of throwing it, so callers write "throw Hidden(...)".
        /// That lets expression-bodied members of any return type stop here, and the message names
        /// the member that was reached.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What ERPV3IISolrarel's " + name + " holds is not part of this source.");

        /// <summary>
        /// These three names and the resolvers below all forward to the same call, so any name
        /// gives the same connection string whichever of them is used.
        /// </summary>
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string ConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnDecrypt(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// No parameters are bound, so every value must already be written into the SQL text. The
        /// result is the affected-row count that DbHelperSQL.NonQuery returns.
        /// </summary>
        private static int ExecuteSql(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        /// <summary>
        /// The whole DataSet is returned, so a query with several result sets gives several tables
        /// and callers choose the one they need.
        /// </summary>
        private static DataSet GetDataTable(string connection, string sql) => DbHelperSQL.Fill(connection, CommandType.Text, sql, null);
        /// <summary>The value read as a whole number; 0 when it is empty or not one.</summary>
        private static int StrToInt(object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0;
        /// <summary>
        /// Unlike StrToInt, this throws on text that is not a whole number. For example, "12" gives
        /// 12, but "" or "abc" throws FormatException and DBNull.Value throws InvalidCastException.
        /// Only a null reference gives 0.
        /// </summary>
        private static int ToInt32(object value) => Convert.ToInt32(value);

        // The SQLite database of this edition.
        private static string GetSQLitePath(string DBName) => SQLiteHelper.GetConnectionString(DBName);
        /// <summary>
        /// The CommandType argument is not passed on. SQLiteHelper always receives the SQL as plain
        /// text, so a stored-procedure type given here has no effect.
        /// </summary>
        private static int ExecuteNonQuery(string connection, CommandType type, string sql) => SQLiteHelper.NonQuery(connection, sql);
        /// <summary>
        /// As with ExecuteNonQuery, the command type is not passed on and the text is always run as
        /// SQL.
        /// </summary>
        private static object ExecuteScalar(string connection, CommandType type, string sql) => SQLiteHelper.Scalar(connection, sql);
        private static DataTable ExecuteDataTable(string connection, CommandType type, string sql) => SQLiteHelper.FillTable(connection, sql);

        /// <summary>The first cell of the query, as text.</summary>
        private static string CheckTableExist(string connection, string sql, int kind) => Convert.ToString(DbHelperSQL.Scalar(connection, CommandType.Text, sql, null));
        /// <summary>"1" when the database holds a user table of that name, else "0".</summary>
        private static string CheckTableisExist(string connection, string table, int kind) =>
            Convert.ToInt32(DbHelperSQL.Scalar(connection, CommandType.Text, "SELECT COUNT(1) FROM sysobjects WHERE name = @name AND xtype = 'U'", new[] { new SqlParameter("@name", table) })) > 0 ? "1" : "0";
        /// <summary>The table the stored procedure returns.</summary>
        private DataTable ExecuteCommandDatableProc(string procedure, string DBName) => DbHelperSQL.FillTable(DbHelperSQL.GetConnectionString(DBName), CommandType.StoredProcedure, procedure, null, null);

        // Checks, defaults and SQL of this edition whose tables, views and text are not part of this source.
        private string GetNewBillNumberId() => throw Hidden("GetNewBillNumberId");
        /// <summary>
        /// Each of these throws before any connection is opened, so a call changes no rows. A
        /// caller inside a transaction sees the exception before its own statements for that step
        /// run.
        /// </summary>
        private string GetPtypeAlarmSet() => throw Hidden("GetPtypeAlarmSet");
        private bool UpdataimageMylistType(string typename, string DBName) => throw Hidden("UpdataimageMylistType");
        private int InsertPromotionKtype(string billNumberID, string ktypeid, string DBName) => throw Hidden("InsertPromotionKtype");
        private bool IsErpV3IITop90Version(string DBName) => throw Hidden("IsErpV3IITop90Version");
        private bool IsPromoEtypeR(string DBName) => throw Hidden("IsPromoEtypeR");
        private bool IsPromoEtypeC(string DBName) => throw Hidden("IsPromoEtypeC");
        private bool IsPromoPeriR(string DBName) => throw Hidden("IsPromoPeriR");
        private bool IsPromoPeriC(string DBName) => throw Hidden("IsPromoPeriC");
        private bool LoadSupplier(string btypeid, string billNid, string DBName) => throw Hidden("LoadSupplier");
        private bool SetPtypeReset(string billnumberId, string DBName) => throw Hidden("SetPtypeReset");
        private bool SetPermoEtypeR(string billnumberId, string DBName) => throw Hidden("SetPermoEtypeR");
        private bool SetPromoDtail(string billnumberId, string DBName) => throw Hidden("SetPromoDtail");
        private bool UpdateSavePeriod_Strdate(string DBName) => throw Hidden("UpdateSavePeriod_Strdate");
        private bool UpdateSavePeriod_Enddate(string DBName) => throw Hidden("UpdateSavePeriod_Enddate");
        private bool UpdateSavePeriod_Strdate_Enddate(string DBName) => throw Hidden("UpdateSavePeriod_Strdate_Enddate");
        private bool UpdateSavePirod_bodyObj(string DBName) => throw Hidden("UpdateSavePirod_bodyObj");
        private bool UpdateSavePirod_pmnum(string DBName) => throw Hidden("UpdateSavePirod_pmnum");
        private bool UpdateSavePirod_pass(string billnumberId, string DBName) => throw Hidden("UpdateSavePirod_pass");
        private bool UpdateSavePirod_fromto(string billnumberId, string DBName) => throw Hidden("UpdateSavePirod_fromto");
        private bool UpdateSavePirod_word(string billnumberId, string DBName) => throw Hidden("UpdateSavePirod_word");
        private int BillCountQuery(string billnumberId, string DBName) => throw Hidden("BillCountQuery");
        private int SPGetCounterBalance(string id, string DBName) => throw Hidden("SPGetCounterBalance");
        private int SPGetOpenBalance(string id, string DBName) => throw Hidden("SPGetOpenBalance");
        private int SPGetOpenBalanceCash(string id, string DBName) => throw Hidden("SPGetOpenBalanceCash");
        private int SPGetPayUsCash(string id, string DBName) => throw Hidden("SPGetPayUsCash");
        private int SPGetPayFlag(string id, string DBName) => throw Hidden("SPGetPayFlag");
        private bool isNewAssistant(string DBName) => throw Hidden("isNewAssistant");
        private bool isRepromoPlugIn(string billnumberId, string DBName) => throw Hidden("isRepromoPlugIn");
        private bool isRePromoPtype(string billnumberId, string DBName) => throw Hidden("isRePromoPtype");
        private bool isRePromoPlug(string billnumberId, string DBName) => throw Hidden("isRePromoPlug");
        private bool isAllowPromotion(string billnumberId, string DBName) => throw Hidden("isAllowPromotion");
        private int GetPromoPwQty(string billnumberId, string DBName) => throw Hidden("GetPromoPwQty");
        private bool IsTableExtHttpPromoPtype(string DBName) => throw Hidden("IsTableExtHttpPromoPtype");
        private bool CreateHttpPromoBtype(string btypeid, string billNid, string DBName) => throw Hidden("CreateHttpPromoBtype");
        private bool SaveHttpPromoBtype(string DBName) => throw Hidden("SaveHttpPromoBtype");

        /// <summary>The hidden literals of this edition: edition names and SQL fragments.</summary>
        private static class out1
        {
            /// <summary>
            /// The members are getters, not fields, so naming the out1 class or loading this type
            /// never throws. Only reading a property does, and it throws on every read.
            /// </summary>
            private static string H(string name) => throw Hidden("out1." + name);
            public static string WID => H("WID");
            public static string DataFlag => H("DataFlag");
            public static string State => H("State");
            public static string VersPlatformSingleStore => H("VersPlatformSingleStore");
            public static string CrmDistriShopPlatformEdition => H("CrmDistriShopPlatformEdition");
            public static string CrmIntroductionEdition => H("CrmIntroductionEdition");
            public static string CrmStorePlatformEdition => H("CrmStorePlatformEdition");
            public static string CrmEnterpriseEdition => H("CrmEnterpriseEdition");
            public static string CrmbusinessPlatformEdition => H("CrmbusinessPlatformEdition");
            public static string SoftPlatformEdden => H("SoftPlatformEdden");
            public static string CenterEdition => H("CenterEdition");
            public static string PlatformEdition => H("PlatformEdition");
            public static string SECPlatformEdition => H("SECPlatformEdition");
            public static string PlatformEdition1 => H("PlatformEdition1");
            public static string PlatformEdition2 => H("PlatformEdition2");
            public static string PlatformEdition3 => H("PlatformEdition3");
            public static string PlatformEdition4 => H("PlatformEdition4");
            public static string PlatformEdition5 => H("PlatformEdition5");
            public static string PlatformEdition6 => H("PlatformEdition6");
            public static string PlatformEdition7 => H("PlatformEdition7");
            public static string PlatformEdition8 => H("PlatformEdition8");
            public static string PlatformEdition9 => H("PlatformEdition9");
            public static string PlatformEdition10 => H("PlatformEdition10");
            public static string PlatformEdition11 => H("PlatformEdition11");
            public static string PlatformEdition12 => H("PlatformEdition12");
            public static string PlatformEdition13 => H("PlatformEdition13");
            public static string PlatformEdition20 => H("PlatformEdition20");
            public static string PlatformEdition40 => H("PlatformEdition40");
            public static string PlatformEdition48 => H("PlatformEdition48");
        }

        /// <summary>The edition's resource texts (SQL and messages).</summary>
        private static class Resources
        {
            public static class SqlValue
            {
                private static string H(string name) => throw Hidden("Resources.SqlValue." + name);
                public static string SQLDel10wite => H("SQLDel10wite");
                public static string SQLDel13add => H("SQLDel13add");
                public static string SQLDelInster11 => H("SQLDelInster11");
                public static string SQLDelInster12 => H("SQLDelInster12");
                public static string SQLIn023 => H("SQLIn023");
                public static string SQLIn15 => H("SQLIn15");
                public static string SQLIn16 => H("SQLIn16");
                public static string SQLIn17 => H("SQLIn17");
                public static string SQLIn18 => H("SQLIn18");
                public static string SQLIn27 => H("SQLIn27");
                public static string SQLIn37 => H("SQLIn37");
                public static string SQLIn3LineCar => H("SQLIn3LineCar");
                public static string SQLIn5Ex => H("SQLIn5Ex");
                public static string SQLIn9 => H("SQLIn9");
                public static string SQLInThreeCs => H("SQLInThreeCs");
                public static string SQLInThreeDj => H("SQLInThreeDj");
                public static string SQLInThreeGy => H("SQLInThreeGy");
                public static string SQLInster10 => H("SQLInster10");
                public static string SQLInster13 => H("SQLInster13");
                public static string SQLInster14 => H("SQLInster14");
                public static string SQLInupdate24 => H("SQLInupdate24");
                public static string SQLIsin10 => H("SQLIsin10");
                public static string SQLIsin19 => H("SQLIsin19");
                public static string SQLOut22 => H("SQLOut22");
                public static string SQLSelect31 => H("SQLSelect31");
                public static string SQLSelect32 => H("SQLSelect32");
                public static string SQLStr20 => H("SQLStr20");
                public static string SQLStr21 => H("SQLStr21");
                public static string SQLinto28 => H("SQLinto28");
                public static string SQLinto29 => H("SQLinto29");
                public static string SQLupdate30 => H("SQLupdate30");
                public static string SQLupdate33 => H("SQLupdate33");
                public static string SQLupdate34 => H("SQLupdate34");
                public static string SQLupdate35 => H("SQLupdate35");
                public static string SQLupdate36 => H("SQLupdate36");
            }

            public static class MessageTip
            {
                private static string H(string name) => throw Hidden("Resources.MessageTip." + name);
                public static string M_TIME_PERSON => H("M_TIME_PERSON");
                public static string M_TIP_COM_FRONT_GLOBAL => H("M_TIP_COM_FRONT_GLOBAL");
                public static string M_TIP_COM_FRONT_USER => H("M_TIP_COM_FRONT_USER");
                public static string M_TIP_PRICE_PRIORITY => H("M_TIP_PRICE_PRIORITY");
                public static string M_TIP_SALES_PRICE => H("M_TIP_SALES_PRICE");
                public static string M_TIP_SAVE_DATA => H("M_TIP_SAVE_DATA");
                public static string M_TIP_TIME_DATA => H("M_TIP_TIME_DATA");
                public static string M_TIP_TIME_SUCCESS => H("M_TIP_TIME_SUCCESS");
                public static string M_TIP_USER_DATA => H("M_TIP_USER_DATA");
            }
        }

        /// <summary>The SQL texts of the promotion bills.</summary>
        private static class BillPromo
        {
            /// <summary>
            /// Every member throws whenever it is read, the same as in out1.
            /// </summary>
            private static string H(string name) => throw Hidden("BillPromo." + name);
            public static string BtypeEnterpriseFilingSql => H("BtypeEnterpriseFilingSql");
            public static string DelPromoEtypeByETypeidBillNumberID => H("DelPromoEtypeByETypeidBillNumberID");
            public static string DelPromoPtypeByTypeidBillNumberID => H("DelPromoPtypeByTypeidBillNumberID");
            public static string EnterpriseFilingSql => H("EnterpriseFilingSql");
            public static string InsertIntoPromoEperi => H("InsertIntoPromoEperi");
            public static string InsertIntoPromoEtype => H("InsertIntoPromoEtype");
            public static string InsertIntoPromoPeri => H("InsertIntoPromoPeri");
            public static string InsertIntoPromoPerid => H("InsertIntoPromoPerid");
            public static string InsertIntoPromoPtype => H("InsertIntoPromoPtype");
            public static string InsertPromoPZCS => H("InsertPromoPZCS");
            public static string LoadPromoEtypeCount => H("LoadPromoEtypeCount");
            public static string LoadPromoPtypeCount => H("LoadPromoPtypeCount");
            public static string StrencterpriseFilingWhere => H("StrencterpriseFilingWhere");
            public static string SundBoolPtomoPtype => H("SundBoolPtomoPtype");
            public static string SundLoadPromoEtype => H("SundLoadPromoEtype");
            public static string SundLoadPromoPtype => H("SundLoadPromoPtype");
            public static string UpdatePromoPtypePrice => H("UpdatePromoPtypePrice");
            public static string UpdatePromoPtypePrices => H("UpdatePromoPtypePrices");
            /// <summary>
            /// The bill number is not read. Every call throws whatever argument it gets.
            /// </summary>
            public static string PromoPeriodSql(string billnumberId) => H("PromoPeriodSql");
        }

        private static class BaseSpClass
        {
            private static string H(string name) => throw Hidden("BaseSpClass." + name);
            public static string EmployeeCloseWhere => H("EmployeeCloseWhere");
            public static string EmployeeListSql => H("EmployeeListSql");
            public static string EmployeeNameWhere => H("EmployeeNameWhere");
            public static string EmployeeNumberWhere => H("EmployeeNumberWhere");
            public static string EmployeeParidWhere => H("EmployeeParidWhere");
            public static string OriginatorListSql => H("OriginatorListSql");
            public static string OriginatorNameWhere => H("OriginatorNameWhere");
            public static string OriginatorNumberWhere => H("OriginatorNumberWhere");
            public static string UserListSql => H("UserListSql");
            public static string UserNameWhere => H("UserNameWhere");
            public static string UserNumberWhere => H("UserNumberWhere");
        }

        private static class ConstMsg
        {
            /// <summary>
            /// These getters throw on every read. A caller that builds SQL from them stops before
            /// anything is sent.
            /// </summary>
            public static string SQL_EXIST_EDIT_LIMIT_GROUP => throw Hidden("ConstMsg.SQL_EXIST_EDIT_LIMIT_GROUP");
            public static string SQL_EXIST_LIMIT_GROUP_NAME => throw Hidden("ConstMsg.SQL_EXIST_LIMIT_GROUP_NAME");
            public static string SQL_INSERT_LIMIT_GROUP => throw Hidden("ConstMsg.SQL_INSERT_LIMIT_GROUP");
            public static string SQL_UPDATE_LIMIT_GROUP => throw Hidden("ConstMsg.SQL_UPDATE_LIMIT_GROUP");
        }
        private static class ConstEMPV3
        {
            public static string SQL_DEL_EditLimitGroup => throw Hidden("ConstEMPV3.SQL_DEL_EditLimitGroup");
            public static string SQL_EMP_LIMIT_GROUP_EXIST => throw Hidden("ConstEMPV3.SQL_EMP_LIMIT_GROUP_EXIST");
        }
        private static class CommonCs
        {
            public static string FLOW_FINISH_ID => throw Hidden("CommonCs.FLOW_FINISH_ID");
            public static string FLOW_NEXTBANKID => throw Hidden("CommonCs.FLOW_NEXTBANKID");
            public static string FLOW_REFUSE_APPROVAL => throw Hidden("CommonCs.FLOW_REFUSE_APPROVAL");
        }
        private static class Procedures { public static string PR_Sys_GeneralSelect => throw Hidden("Procedures.PR_Sys_GeneralSelect"); }
        private static class CommonServer { public static string QXBD => throw Hidden("CommonServer.QXBD"); }
        private static class PublicClass { public static class Constent { public static string MachineCode => throw Hidden("PublicClass.Constent.MachineCode"); } }
        /// <summary>
        /// This throws before anything is assigned, so the caller's ref variable keeps the value it
        /// had.
        /// </summary>
        private static class UnitFormUpdate { public static string SqldbTime(ref DateTime time, string kind) => throw Hidden("UnitFormUpdate.SqldbTime (the form of the time)"); }
        /// <summary>
        /// This returns the resolved connection string exactly as the resolvers above do. No
        /// encryption step is applied here.
        /// </summary>
        private static class AESEncrypt { public static string Encrypt(string DBName) => DbHelperSQL.GetConnectionString(DBName); }

        // Connection resolvers under this edition's names.
        private static class DbConnectionFactory { public static string ConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        /// <summary>
        /// Like the resolvers above, this depends only on DbHelperSQL.GetConnectionString. Changing
        /// how names map to databases there changes all of them together.
        /// </summary>
        private static class DB_Help { public static string GetSqlDBHelp(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class CommFunc
        {
            public static string GetDbFullName(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            /// <summary>
            /// "42" gives 42, while "4.2", "" and null give 0.
            /// </summary>
            public static int StringToInt(string value) => StrToInt(value);
            /// <summary>
            /// A DBNull cell reads as "". A column name the table lacks makes the DataRow indexer
            /// throw ArgumentException rather than return empty text.
            /// </summary>
            public static string GetValue(DataRow row, string column) => Convert.ToString(row[column]);
        }
        private static class BaseConfiguration { public static string GetProjectAndDbConfiguration(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class Global { public static string GetConnectString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class DBClass { public static string ConnStr(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        private static class BaseSysInfo
        {
            public static string GetConnStr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            /// <summary>
            /// The text is parsed under the current culture and written back in the invariant
            /// "yyyy-MM-dd" form. The same input can therefore parse differently on machines with
            /// other cultures. Null text gives DateTime.MinValue, which matches
            /// Times.TimeMinValueDate.
            /// </summary>
            public static string StringToDateString(string value) => ToDateString(Convert.ToDateTime(value));
            /// <summary>
            /// The invariant culture keeps the digits and the Gregorian calendar fixed, whatever
            /// culture the thread runs under.
            /// </summary>
            public static string ToDateString(DateTime time) => time.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        // SQL run on a connection string under this edition's names.
        private static class WebBasicUtils
        {
            /// <summary>
            /// This returns one table, unlike the DataSet returned by the top-level GetDataTable.
            /// </summary>
            public static DataTable GetDataTable(string connection, string sql) => DbHelperSQL.QueryTable(connection, sql);
            public static int ExecuteSqlString(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        }
        private static class DBNewAccess
        {
            public static DataTable ExecuteDataTable(string connection, string sql) => DbHelperSQL.QueryTable(connection, sql);
            /// <summary>
            /// If the query returns no rows, the null scalar converts to 0. A DBNull first cell
            /// throws InvalidCastException instead, and non-numeric text throws FormatException.
            /// </summary>
            public static int ExecuteScalarInt(string connection, string sql) => Convert.ToInt32(DbHelperSQL.Scalar(connection, CommandType.Text, sql, null));
        }
        private static class DBHelperSQLP { public static DataSet QuerySP(string connection, string sql) => DbHelperSQL.Fill(connection, CommandType.Text, sql, null); }
        private static class BaseDB
        {
            /// <summary>
            /// The command type is passed through as given, so with CommandType.StoredProcedure the
            /// sql argument is taken as a procedure name.
            /// </summary>
            public static DataTable ExecuteCommandDatableTxt(string connection, CommandType type, string sql) => DbHelperSQL.FillTable(connection, type, sql, null, null);
            public static int ExecuteCommandTabletTxt(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        }
        private static class OperationSql
        {
            public static int ExecuteNonQuery(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
            public static DataTable getDataTable(string connection, string sql) => DbHelperSQL.QueryTable(connection, sql);
            public static object ExecuteScalar(string connection, string sql) => DbHelperSQL.Scalar(connection, CommandType.Text, sql, null);
            /// <summary>The number of rows the query returns.</summary>
            public static int caCount(string connection, string sql) => DbHelperSQL.QueryTable(connection, sql).Rows.Count;
        }
        private static class DBConnSql
        {
            public static string getConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
            /// <summary>The current UTC time, as SQL Server reads it.</summary>
            public static string getUtcDate(string kind) => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        private static class DataFactory
        {
            /// <summary>
            /// A new runner is made on each call. It holds no state, so runners can be dropped or
            /// shared freely.
            /// </summary>
            public static SqlDataBaseRunner SqlDataBase() => new SqlDataBaseRunner();
            public sealed class SqlDataBaseRunner { public int ExecuteBySql(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null); }
        }
        private static class BLL
        {
            public sealed class YX_OperateSQL
            {
                /// <summary>
                /// None of these members reads instance state, so any instance behaves like any
                /// other.
                /// </summary>
                public string LocalConnstr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
                public object GetCountSQL(string connection, string sql) => DbHelperSQL.Scalar(connection, CommandType.Text, sql, null);
                public DataTable GetDataTableSQL(string connection, string sql) => DbHelperSQL.QueryTable(connection, sql);
                public int ExecuteSql(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
            }
            public static class OperateDB { public static string LocalConnstr(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
        }
        private static class BaseClassLibrary
        {
            public sealed class BaseOperationsService { public int ExecuteSql(string connection, string sql, SqlParameter[] parameters) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, parameters); }
        }
        /// <summary>Runs SQL on the database of the given name.</summary>
        private sealed class CommandPools
        {
            /// <summary>
            /// The database name is resolved again on every call, and each call uses its own
            /// command.
            /// </summary>
            public DataTable GetDataTableBySql(string sql, string DBName) => DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(DBName), sql);
            public object ExecuteScalarSql(string sql, string DBName) => DbHelperSQL.Scalar(DbHelperSQL.GetConnectionString(DBName), CommandType.Text, sql, null);
            public int ExecuteSql(string sql, string DBName) => DbHelperSQL.NonQuery(DbHelperSQL.GetConnectionString(DBName), CommandType.Text, sql, null);
        }
        private sealed class DataTool
        {
            /// <summary>
            /// The single instance holds no state, so it can be used from several threads at once.
            /// </summary>
            public static readonly DataTool Instance = new DataTool();
            /// <summary>
            /// Null or DBNull from the first cell comes back as "", because Convert.ToString gives
            /// the empty string for both. An absent row and an empty value read the same.
            /// </summary>
            public string SelectSingleResult(string DBName, CommandType type, string sql) => Convert.ToString(DbHelperSQL.Scalar(DbHelperSQL.GetConnectionString(DBName), type, sql, null));
            public int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DbHelperSQL.GetConnectionString(DBName), CommandType.Text, sql, null);
            /// <summary>
            /// This delegates to ExecuteNonQuery so the two names cannot drift apart.
            /// </summary>
            public int ExecuteSql(string DBName, string sql) => ExecuteNonQuery(DBName, sql);
        }
        private sealed class DataControl
        {
            /// <summary>
            /// This holds a connection string, not a database name, so callers resolve the name
            /// first, as DBRoot's callers do.
            /// </summary>
            private readonly string connection;
            public DataControl(string connection) { this.connection = connection; }
            public DataTable ExecuteDataset(string sql) => DbHelperSQL.QueryTable(connection, sql);
            public int ExecuteSql(string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        }
        private static class DBRoot { public static DataControl GetDATAControl(string connection) => new DataControl(connection); }
        private static class Public
        {
            /// <summary>
            /// The whole DataSet is filled even when only one table is used. An index at or past
            /// the number of tables the SQL returns throws IndexOutOfRangeException.
            /// </summary>
            public static class PageHelper { public static DataTable getDS(string connection, string sql, int index) => DbHelperSQL.Fill(connection, CommandType.Text, sql, null).Tables[index]; }
            public static class GetDbHelper
            {
                public static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
                public static string GetValue(ERPV3IISolrarel edition, string day) => throw Hidden("Public.GetDbHelper.GetValue");
                public static bool ifexists_text(ERPV3IISolrarel edition, string value, string DBName) => throw Hidden("Public.GetDbHelper.ifexists_text");
                public static bool ifweekday(ERPV3IISolrarel edition, string day, string DBName) => throw Hidden("Public.GetDbHelper.ifweekday");
                public static bool ifsemiworkingday(ERPV3IISolrarel edition, string day, string DBName) => throw Hidden("Public.GetDbHelper.ifsemiworkingday");
            }
        }

        // Checks and conversions of values.
        private static class Times
        {
            /// <summary>The earliest date, as text: the mark of "no value".</summary>
            public static string TimeMinValueDate() => DateTime.MinValue.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            /// <summary>
            /// This throws whatever day and month it is given.
            /// </summary>
            public static string GetNowWeek(int day, int month) => throw Hidden("Times.GetNowWeek (the form of the week)");
        }
        private static class Basic
        {
            public static class WEBHelper
            {
                public static class Convert
                {
                    /// <summary>
                    /// Both forward to the shared StrToInt, so the 0 fallback for empty or bad text
                    /// is the same here.
                    /// </summary>
                    public static int StrToInt(string value) => ERPV3IISolrarel.StrToInt(value);
                    public static int ObjToInt(object value) => ERPV3IISolrarel.StrToInt(value);
                    /// <summary>
                    /// Bad text throws FormatException, and null text gives DateTime.MinValue
                    /// instead of throwing.
                    /// </summary>
                    public static DateTime StrToDateTime(string value) => System.Convert.ToDateTime(value);
                }
            }
        }
        private static class Utils
        {
            /// <summary>
            /// An object that is not a whole number, including null and DBNull, gives 0.
            /// </summary>
            public static int ObjToInt(object value) => StrToInt(value);
            public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
            /// <summary>
            /// The comparison is ordinal and case-sensitive, so "A" and "a" differ. Two nulls count
            /// as equal, and null against "" does not.
            /// </summary>
            public static bool IsEquals(string value, string other) => string.Equals(value, other);
        }
        /// <summary>True when the text is empty (the callers add a filter only when it is not).</summary>
        private static class Check { public static bool Text(string value) => string.IsNullOrEmpty(value); }
        /// <summary>
        /// This has the same test as Check.Text: true for both null and "".
        /// </summary>
        private static class CheckData { public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value); }
        private static class WhereCheck { public static bool IsNull(string value) => string.IsNullOrEmpty(value); }
        // Its callers pass an operator ("=", "LIKE") or a trailing SQL fragment in the same place, so how it joins them is not known here.
        private static class JQValid { public static string sqlInsert(string sql, string value, string tail) => throw Hidden("JQValid.sqlInsert (how it joins the SQL, the value and the tail)"); }
        /// <summary>
        /// This only forwards, so the literal's form and quoting come entirely from
        /// Support.SqlValues.Literal.
        /// </summary>
        private static class DbHelperSQLExten { public static string FormatSqlString(object value) => Support.SqlValues.Literal(value); }
    }

    internal static class ERPV3IISolrarelExtensions
    {
        /// <summary>
        /// A null object gives "" rather than null, so callers can chain string calls without a
        /// null check.
        /// </summary>
        public static string caToString(this object value) => Convert.ToString(value);
        /// <summary>
        /// Same rule as StrToInt. int.TryParse allows spaces around the number, so " 7 " gives 7,
        /// while "1,000", "4.2" and null all give 0. Code that has to tell a stored 0 from bad text
        /// cannot use this.
        /// </summary>
        public static int caToInt(this object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0;
        public static bool isNullOrEmpty(this string value) => string.IsNullOrEmpty(value);
        /// <summary>The text without its HTML tags.</summary>
        public static string NoHTML(this string value) => value == null ? null : Regex.Replace(value, "<[^>]*>", "");
    }
}

namespace DBUtility
{
    public partial class PubConstant { public static string pelvivan => throw new Support.HiddenLiteralException("The database prefix PubConstant.pelvivan is not part of this source."); }

    /// <summary>Image-type SQL of ERPV3IISolrarel: the statement bound to the connection of its database.</summary>
    internal static class SQLTool
    {
        /// <summary>
        /// Both fields stay open for writing, so Sql can be replaced after construction and the
        /// stored connection will run whatever it holds.
        /// </summary>
        internal sealed class Statement { public string Connection; public string Sql; }
        /// <summary>
        /// The connection string is resolved once, when the statement is built. ExecuteDatatable
        /// then uses that stored text and does not resolve the name again.
        /// </summary>
        public static Statement StrSqlUpimage(string DBName, string sql) => new Statement { Connection = DbHelperSQL.GetConnectionString(DBName), Sql = sql };
        public static DataTable ExecuteDatatable(Statement statement, CommandType type) => DbHelperSQL.FillTable(statement.Connection, type, statement.Sql, null, null);
    }

    /// <summary>The kind of an image number, by its first character (a digit or a letter).</summary>
    internal static class EnumChecks
    {
        /// <summary>
        /// Only the first character is looked at. "1A" counts as numeric and "A1" as a character.
        /// Null or empty text is neither, and so is "-1", because '-' is neither a digit nor a
        /// letter. Letters outside ASCII also pass IsCharacter.
        /// </summary>
        public static bool IsNumeric(string value) => !string.IsNullOrEmpty(value) && char.IsDigit(value[0]);
        public static bool IsCharacter(string value) => !string.IsNullOrEmpty(value) && char.IsLetter(value[0]);
    }

    /// <summary>
    /// This throws on every call, so no table name is ever returned to a caller.
    /// </summary>
    internal static class ADOHelper { public static string GetSortingSetTableName(string DBName, string table) => throw new Support.HiddenLiteralException("How ADOHelper.GetSortingSetTableName names the table is not part of this source."); }
    /// <summary>
    /// This throws for any table and kind, before any lookup is made.
    /// </summary>
    internal static class DbTableLogic { public static bool ExistTable(string table, string kind) => throw new Support.HiddenLiteralException("Where DbTableLogic.ExistTable looks the table up is not part of this source."); }
}
