using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    // Helpers that WebEditionDataAccess2 calls under these names. A DB name becomes the connection string of that
    // database as DbHelperSQL resolves it, and SQL runs there through DbHelperSQL. Where the name stands for SQL text,
    // a setting or a method whose body is not in this source, the member stops with Support.HiddenLiteralException.
    public partial class WebEditionDataAccess2
    {
        /// <summary>
        /// GetConnectString, GetDBString and NewConnecttion all return the same string that
        /// DbHelperSQL.GetConnectionString gives for the name, so callers can use any of them for
        /// the same database.
        /// </summary>
        private static string GetConnectString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetDBString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// NewConnecttion returns a connection string, not a connection; whoever builds a
        /// SqlConnection from it owns and disposes that connection.
        /// </summary>
        private string NewConnecttion(string DBName) => DbHelperSQL.GetConnectionString(DBName);

        /// <summary>
        /// Hidden only builds the exception; each member below throws it. The message carries the
        /// member name so a stack trace shows which one was read.
        /// </summary>
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("What WebEditionDataAccess2." + name + " holds is not part of this source.");

        /// <summary>
        /// These properties throw on every read, so a caller fails as soon as it builds SQL from
        /// one of them, before anything is sent to the database.
        /// </summary>
        private static string DATE_OLD_SEPARATOR => throw Hidden("DATE_OLD_SEPARATOR");
        private static string DATE_NEW_SEPARATOR => throw Hidden("DATE_NEW_SEPARATOR");
        private static string CYCLE_TYPE => throw Hidden("CYCLE_TYPE");
        private static string CYCLE_CASE_BEGIN => throw Hidden("CYCLE_CASE_BEGIN");
        private static string CYCLE_CASE_END => throw Hidden("CYCLE_CASE_END");
        private static string SELECTDTYPE => throw Hidden("SELECTDTYPE");
        private static string GETDAY_MONTH_WHERE => throw Hidden("GETDAY_MONTH_WHERE");
        private static string GETDAY_END => throw Hidden("GETDAY_END");
        private static string MOBILE_PROMOTION_QUERY => throw Hidden("MOBILE_PROMOTION_QUERY");
        private static string MOBILE_PROMOTION_SELECT => throw Hidden("MOBILE_PROMOTION_SELECT");
        private static string MOBILE_PROMOTION_SELECT_OTHER => throw Hidden("MOBILE_PROMOTION_SELECT_OTHER");
        private static string MOBILE_PROMOTION_WHERE_STARDATE => throw Hidden("MOBILE_PROMOTION_WHERE_STARDATE");
        private static string MOBILE_PROMOTION_WHERE_STRTIMEDATE => throw Hidden("MOBILE_PROMOTION_WHERE_STRTIMEDATE");
        private static string MOBILE_PROMOTION_WHERE_TIME => throw Hidden("MOBILE_PROMOTION_WHERE_TIME");
        private static string MOBILE_PROMOTION_WHERE_TIMEONE => throw Hidden("MOBILE_PROMOTION_WHERE_TIMEONE");
        private static string MOBILE_PROMOTION_WHERE_TIMETWO => throw Hidden("MOBILE_PROMOTION_WHERE_TIMETWO");
        private static string DealerEditionTable => throw Hidden("DealerEditionTable");
        private static string DEALER_SQL_ARG => throw Hidden("DEALER_SQL_ARG");
        private static string BeYappyFishSuccess => throw Hidden("BeYappyFishSuccess");
        private static string BeyapppyFishFailure => throw Hidden("BeyapppyFishFailure");
        /// <summary>
        /// PriceSystemOp throws without using table or field, but the caller still evaluates both
        /// arguments first.
        /// </summary>
        private static string PriceSystemOp(string table, string field) => throw Hidden("PriceSystemOp");

        // Promotion-scheme checks and table upgrades run before the promotion SQL; their SQL is not in this source.
        private bool GetPmModePriceType_ID(string billnumberId, string DBName) => throw Hidden("GetPmModePriceType_ID");
        /// <summary>
        /// Each of these throws, so no statement that a caller places after the check runs, and the
        /// check writes nothing first.
        /// </summary>
        private bool GetPmModeInstoreypflag(string billnumberId, string DBName) => throw Hidden("GetPmModeInstoreypflag");
        private bool GetPmModeCoupons(string billnumberId, string DBName) => throw Hidden("GetPmModeCoupons");
        private bool GetPmModeDepositflag(string billnumberId, string DBName) => throw Hidden("GetPmModeDepositflag");
        private object Get_PrivilegeCode(string billnumberId, string DBName) => throw Hidden("Get_PrivilegeCode");
        private object GetMaxPID(string billnumberId, string DBName) => throw Hidden("GetMaxPID");
        private bool IfWEBToPromoPType(string DBName) => throw Hidden("IfWEBToPromoPType");
        private void TableIshavePInfo(string DBName) => throw Hidden("TableIshavePInfo");
        private void IsReadstock(string DBName) => throw Hidden("IsReadstock");
        private void StockInfoEColor(string DBName) => throw Hidden("StockInfoEColor");
        private void IsFieldExistsBATotal5(string DBName) => throw Hidden("IsFieldExistsBATotal5");
        private void IsEMoneyEqual62(string DBName) => throw Hidden("IsEMoneyEqual62");
        private void IpNmchExit1(string billnumberId, string DBName) => throw Hidden("IpNmchExit1");
        private void IsStrPmSour1(string billnumberId, string DBName) => throw Hidden("IsStrPmSour1");
        private void IsFieldExistsPpenl1(string billnumberId, string DBName) => throw Hidden("IsFieldExistsPpenl1");
        private int UpdateSealImageSpcify(string checkBig, byte[] imageBytes, string DBName) => throw Hidden("UpdateSealImageSpcify");

        /// <summary>The query on that database as a command, for SQLHelper to run.</summary>
        private static SqlCommand GetSqlStringCommand(string DBName, string sql) => new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(DBName)));
        /// <summary>
        /// Writes resolve to the same connection string as reads here; there is no separate write
        /// target.
        /// </summary>
        private static string WriteSqlConn(string DBName) => DbHelperSQL.GetConnectionString(DBName);
    }

    /// <summary>Ordinals by name.</summary>
    public static class Ordinal
    {
        /// <summary>
        /// These are const, so their values are compiled into every caller; changing one takes
        /// effect only after the callers are rebuilt.
        /// </summary>
        public const int Zero = 0;
        public const int One = 1;
        public const bool False = false;
        public const bool True = true;
    }

    public static partial class Tables { public const string GARelationData = "GARelationData"; }

    public static partial class AccessHelper
    {
        /// <summary>
        /// The parameter list is null, so the SQL must be complete text with every value already in
        /// the string.
        /// </summary>
        public static DataSet ExecuteDataset(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static int ExecuteNonQuery(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static object ExecuteScalar(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
    }

    public static partial class CommonFun { public static string ReturnStr(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DBConnectStringHelper { public static string GetSQLConnectString(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DBConnection { public static string ProvideConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName); }
    public static partial class DbFactoryMSSQL { public static string GetDbOperType(string DBName) => DbHelperSQL.GetConnectionString(DBName); }

    public static partial class BaseHelper
    {
        /// <summary>
        /// GetConnection takes a DB name; Query, GetSingle and ExecuteSql below take the resolved
        /// connection string, not the name.
        /// </summary>
        public static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static object GetSingle(string conn, string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// Convert.ToInt32 gives 0 for null, throws InvalidCastException for DBNull and
        /// FormatException for non-numeric text, and rounds a double half to even: 2.5 becomes 2
        /// and 3.5 becomes 4.
        /// </summary>
        public static int ToInt(object value) => Convert.ToInt32(value);
    }

    public static partial class CommonFucHelper
    {
        public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        /// <summary>"1" when the table exists in that database, else "0".</summary>
        public static string IsTableExit(string conn, string tableName, int timeout)
            => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, "SELECT COUNT(1) FROM sysobjects WHERE name = @name AND xtype = 'U'", new[] { new SqlParameter("@name", tableName) }, timeout)) > 0 ? "1" : "0";
    }

    public static partial class UtilityHelper { public static DataTable dbSelect(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0]; }
    public static class Shove { public static class _Web { public static class Utility { public static string GetDataBase(string DBName) => DbHelperSQL.GetConnectionString(DBName); } } }
    public static partial class StringToDecimalNumber { public static bool IfNumber(object value) => decimal.TryParse(Convert.ToString(value), out decimal number); }

    public static partial class DALManager
    {
        /// <summary>
        /// These pass DBName to DbHelperSQL unchanged, without first resolving it through
        /// GetConnectionString as DBKit does. Tables[0] throws when the batch returns no result
        /// set.
        /// </summary>
        public static DataTable ExecuteSQL(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        public static object ExecuteScalar(string DBName, string sql) => DbHelperSQL.Scalar(DBName, CommandType.Text, sql, null);
    }

    public static partial class DbHelperOleDb
    {
        /// <summary>
        /// Despite the class name, these run through DbHelperSQL, with the DB name passed as given.
        /// </summary>
        public static DataTable QueryDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        public static int ExecuteNonQuery(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
    }

    public static partial class ConvertHelper { public static T ChangeType<T>(object value) => (T)Convert.ChangeType(value, typeof(T)); }
    public static partial class DataConvert { public static int ToInt(object value) => Convert.ToInt32(value); }

    public static partial class StringHelper
    {
        /// <summary>
        /// True for null and "", but false for whitespace such as "  ".
        /// </summary>
        public static bool BoolStrIsNull(string value) => string.IsNullOrEmpty(value);
        /// <summary>
        /// Null gives 0; "12.5" or "" throws FormatException.
        /// </summary>
        public static int GetInt(string value) => Convert.ToInt32(value);
    }

    /// <summary>Joins the pieces into one text.</summary>
    public static partial class StringHeCheng { public static string getStrhecheng(string[] pieces) => string.Concat(pieces); }

    /// <summary>A helper of one database whose statements are run as commands.</summary>
    public static partial class DBKitBase
    {
        /// <summary>
        /// Each call builds a new DBKit, which resolves the connection string once.
        /// </summary>
        public static DBKit GetHelper(string DBName) => new DBKit(DBName);

        public class DBKit
        {
            /// <summary>
            /// Fixed at construction: a DBKit keeps the string it resolved then, even if the
            /// mapping for that name later changes.
            /// </summary>
            private readonly string conn;
            public DBKit(string DBName) { conn = DbHelperSQL.GetConnectionString(DBName); }
            /// <summary>
            /// Only the first result set is returned; any later ones in the same batch are dropped.
            /// </summary>
            public DataTable ExecDataTable(string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
            public object ExecuteScalar(string sql) => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
            public DataTable GetDataTable(string sql) => ExecDataTable(sql);
            public int CommandExecuteNonQuery(string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            /// <summary>
            /// ExecuteSqlLog makes the same call as CommandExecuteNonQuery.
            /// </summary>
            public int ExecuteSqlLog(string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            /// <summary>
            /// Only this method passes a timeout; the others use DbHelperSQL's default.
            /// </summary>
            public DataTable ExecDataTableLog(string sql, int timeout) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null, timeout).Tables[0];
        }
    }

    /// <summary>A query on a database, run when asked.</summary>
    public static partial class SchedulesDAL
    {
        public static string CreateConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        /// <summary>
        /// Nothing runs here; the SQL runs only when an Execute method is called.
        /// </summary>
        public static Command CreateCommand(string conn, string sql) => new Command(conn, sql);

        public class Command
        {
            /// <summary>
            /// Both values are fixed, so every Execute call runs the statement again; calling
            /// ExecuteNonQuery twice applies it twice.
            /// </summary>
            private readonly string conn, sql;
            public Command(string conn, string sql) { this.conn = conn; this.sql = sql; }
            public DataTable ExecuteDataTable() => DbHelperSQL.Fill(conn, CommandType.Text, sql, null).Tables[0];
            public int ExecuteNonQuery() => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            public object ExecuteScalar() => DbHelperSQL.Scalar(conn, CommandType.Text, sql, null);
        }
    }

    public static partial class SystemSetting
    {
        public static partial class BaseFZFWII64
        {
            /// <summary>The value under that key of HKEY_LOCAL_MACHINE, or null when the key or value is absent.</summary>
            public static string ReadRegister(string keyPath, string name)
            {
                // OpenSubKey opens the key read-only and returns null when the key is absent; the
                // using block releases the handle.
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath))
                {
                    // The "as string" cast gives null for a value that is not a string, such as a
                    // DWORD. A null name reads the key's default value.
                    return key == null ? null : key.GetValue(name) as string;
                }
            }
            /// <summary>The same for "key path|value name".</summary>
            public static string ReadRegister(string keyPathAndName)
            {
                // Splits on the last bar, so the key path may contain '|' but the value name may
                // not. "A\B|C" gives path "A\B" and name "C". Without any bar, bar is -1 and
                // Substring throws ArgumentOutOfRangeException.
                int bar = keyPathAndName.LastIndexOf('|');
                return ReadRegister(keyPathAndName.Substring(0, bar), keyPathAndName.Substring(bar + 1));
            }
        }
    }

    // The registration data's protection, its key/value layout and its store, the authorisation code and the
    // SQL kept under code names: none of them is part of this source.
    public static partial class CommonHelper { public static string YSDataProtect(string value) => throw new Support.HiddenLiteralException("How CommonHelper.YSDataProtect decodes the registration data is not part of this source."); }
    public static partial class FuncHelper { public static string GetValBySplitStr(string text, string key) => throw new Support.HiddenLiteralException("The layout that FuncHelper.GetValBySplitStr reads is not part of this source."); }
    public static partial class SystemDataBaseProcess { public static DBKitBase.DBKit GetYSDataBaseProcessIns(string path) => throw new Support.HiddenLiteralException("The store that SystemDataBaseProcess opens is not part of this source."); }
    public class DESHelper
    {
        public DataTable Desencrypt(DataTable table) => throw new Support.HiddenLiteralException("The key of DESHelper.Desencrypt is not part of this source.");
        public string Desencrypt(string text) => throw new Support.HiddenLiteralException("The key of DESHelper.Desencrypt is not part of this source.");
    }
    public static partial class URLQUERY
    {
        public static string DecodeExp(string authorise) => throw new Support.HiddenLiteralException("How URLQUERY.DecodeExp decodes an authorisation is not part of this source.");
        public static int DecodeUserLife(string authorise) => throw new Support.HiddenLiteralException("How URLQUERY.DecodeUserLife decodes an authorisation is not part of this source.");
    }
    public static partial class UPData { public static object Execute(string code) => throw new Support.HiddenLiteralException("The SQL under code " + code + " is not part of this source."); }
    /// <summary>SQL text kept under these names; it is not part of this source.</summary>
    public static partial class SQLstr
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text SQLstr." + name + " is not part of this source.");
        public static string ClientAlarmSet => throw Hidden("ClientAlarmSet");
        public static string ClientAlarmSetInsertO => throw Hidden("ClientAlarmSetInsertO");
        public static string ClientAlarmSetInsertT => throw Hidden("ClientAlarmSetInsertT");
        public static string ClientAlarmSetInsertW => throw Hidden("ClientAlarmSetInsertW");
        public static string ClientAlarmSetO => throw Hidden("ClientAlarmSetO");
        public static string DelHoliday => throw Hidden("DelHoliday");
        public static string DelHolidayWhere => throw Hidden("DelHolidayWhere");
        public static string DelPtypeAlarm => throw Hidden("DelPtypeAlarm");
        public static string GetImageInputCode => throw Hidden("GetImageInputCode");
        public static string GetImageTypeName => throw Hidden("GetImageTypeName");
        public static string GetImageTypeWhere => throw Hidden("GetImageTypeWhere");
        public static string GetListAttypeid => throw Hidden("GetListAttypeid");
        public static string GetTableSetAll => throw Hidden("GetTableSetAll");
        public static string GetTableSetIsHide => throw Hidden("GetTableSetIsHide");
        public static string GetTableSetMove => throw Hidden("GetTableSetMove");
        public static string GetTableSetTitle => throw Hidden("GetTableSetTitle");
        public static string HolidayDel => throw Hidden("HolidayDel");
        public static string HolidayDelEnd => throw Hidden("HolidayDelEnd");
        public static string HolidayList => throw Hidden("HolidayList");
        public static string HolidaySplit => throw Hidden("HolidaySplit");
        public static string HolidayTime => throw Hidden("HolidayTime");
        public static string HolidayTinyint => throw Hidden("HolidayTinyint");
        public static string HolidayUpdatE => throw Hidden("HolidayUpdatE");
        public static string HolidayUpdateEnd => throw Hidden("HolidayUpdateEnd");
        public static string ImageView => throw Hidden("ImageView");
        public static string ListASrtT => throw Hidden("ListASrtT");
        public static string ListASrtTH => throw Hidden("ListASrtTH");
        public static string ListP2 => throw Hidden("ListP2");
        public static string ListPSql => throw Hidden("ListPSql");
        public static string ListPType => throw Hidden("ListPType");
        public static string ListPTypeFST => throw Hidden("ListPTypeFST");
        public static string ListPTypeOTHER => throw Hidden("ListPTypeOTHER");
        public static string ListPTypesub => throw Hidden("ListPTypesub");
        public static string ListPTypesubpolish => throw Hidden("ListPTypesubpolish");
        public static string ListSP => throw Hidden("ListSP");
        public static char ListSPType => throw Hidden("ListSPType");
        public static string ListType => throw Hidden("ListType");
        public static string ListTypeWhere => throw Hidden("ListTypeWhere");
        public static string POneSql => throw Hidden("POneSql");
        public static string PtypeType => throw Hidden("PtypeType");
        public static string PtypeTypeWhere => throw Hidden("PtypeTypeWhere");
        public static string That => throw Hidden("That");
    }
    /// <summary>SQL text kept under these names; it is not part of this source.</summary>
    public static partial class BLL
    {
        private static Exception Hidden(string name) => new Support.HiddenLiteralException("The SQL text BLL." + name + " is not part of this source.");
        public static string BILLLUM_WEB_SERVER_SPECIAL_QUERY => throw Hidden("BILLLUM_WEB_SERVER_SPECIAL_QUERY");
        public static string dbo_CRM_Month_QueryGETdAY => throw Hidden("dbo_CRM_Month_QueryGETdAY");
        public static string dbo_CRM_PROMPTGive_BE_ServerAddSavePromoGive => throw Hidden("dbo_CRM_PROMPTGive_BE_ServerAddSavePromoGive");
        public static string dbo_CRM_PROMPTGive_ServerEditSavePromoGive => throw Hidden("dbo_CRM_PROMPTGive_ServerEditSavePromoGive");
        public static string dbo_CRM_PROMPTType_ServerSetPromoptype_List => throw Hidden("dbo_CRM_PROMPTType_ServerSetPromoptype_List");
        public static string dbo_CRM_PROMPTType_ServerSetPtypeqty => throw Hidden("dbo_CRM_PROMPTType_ServerSetPtypeqty");
    }
    // Methods of a product-specific component whose names say nothing of what they do.
    public static partial class ucenternetII64
    {
        public static object Aironavaltreatym(string DBName, string key) => throw new Support.HiddenLiteralException("What ucenternetII64.Aironavaltreatym does is not part of this source.");
        public static object Cool(string DBName, string sql) => throw new Support.HiddenLiteralException("What ucenternetII64.Cool does is not part of this source.");
        public static object BuffaloNickName(string DBName, string sql, byte[] image) => throw new Support.HiddenLiteralException("What ucenternetII64.BuffaloNickName does is not part of this source.");
    }
    public static partial class SetM { public static void SetProValue(object model, object value) => throw new Support.HiddenLiteralException("The property that SetM.SetProValue sets is not part of this source."); }
}

namespace Support
{
    public static class SentinelHolder133 // method of its first argument: each edition calls a different table check there
    {
        public static bool Run(DBUtility.WEBEditionName.BaseWEBEditionName edition, string dbName) => throw new HiddenLiteralException("The member that Support.SentinelHolder133.Run stands for is hidden; it is not part of this source.");
    }
}
