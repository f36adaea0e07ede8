using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that the registration classes (Belrator_Data, NEWBelrator_VirtualData) call by these names.

    public static class UtilityClas
    {
        /// <summary>Runs the statement; the number of rows it touched.</summary>
        public static int ExecSQLMSSql(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        /// <summary>The number of rows the query gives.</summary>
        public static int GetRowCount(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql).Rows.Count; }
    }

    /// <summary>
    /// BaseDbName reads DbNames.BelratorManager on every access and keeps no copy. Changing it
    /// moves every registration read and write to another database.
    /// </summary>
    public static class DbNameRegisterBase
    {
        /// <summary>The registration database (the one Belrator_Register keeps its rows in).</summary>
        public static string BaseDbName { get { return DbNames.BelratorManager; } }
    }
}

namespace DBUtility.PhoneInterface
{
    // Helpers that Belrator_BillIndex and BasicInfoSqliteWriter call by these names.

    public static class ConnectionHelper
    {
        /// <summary>
        /// Takes a database name and gives back its connection string. UtilityClas and Database
        /// take the connection string itself, so the two must not be swapped.
        /// </summary>
        public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// The command type is passed through, so a caller can run a stored procedure by name with
        /// CommandType.StoredProcedure.
        /// </summary>
        public static object GetSingle(string conn, CommandType type, string sql, params IDataParameter[] parameters) { return DbHelperSQL.Scalar(conn, type, sql, parameters); }
    }

    public static class DbOperHandle
    {
        /// <summary>
        /// The first argument is a database name, not a connection string. It is resolved here on
        /// every call before the statement runs.
        /// </summary>
        public static int ExecNonQuery(string dbName, string sql, params IDataParameter[] parameters) { return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(dbName), sql, parameters); }
    }

    public static class Database
    {
        /// <summary>
        /// Returns the whole DataSet. Callers that want one table pick it out themselves.
        /// </summary>
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class S681
    {
        /// <summary>Saves the voucher through the product's own procedures; they are not part of this source.</summary>
        public static class wool
        {
            /// <summary>
            /// Every overload throws on each call, so none of them ever returns a table. The text
            /// passed to Hidden is the tail of the method's own name and must stay in step when a
            /// method is renamed.
            /// </summary>
            public static DataTable SaveOrUpdateVch_IC_Ta_24001(params object[] values) { throw Hidden(""); }
            public static DataTable SaveOrUpdateVch_IC_Ta_24001_M1V3(params object[] values) { throw Hidden("_M1V3"); }
            public static DataTable SaveOrUpdateVch_IC_Ta_24001_V10(params object[] values) { throw Hidden("_V10"); }
            public static DataTable SaveOrUpdateVch_IC_Ta_24001_V11(params object[] values) { throw Hidden("_V11"); }
            public static DataTable SaveOrUpdateVch_IC_Ta_24001_V2(params object[] values) { throw Hidden("_V2"); }
            /// <summary>
            /// The message is built as the base procedure name followed by the suffix, so each
            /// exception names its own overload.
            /// </summary>
            static Support.HiddenLiteralException Hidden(string v) { return new Support.HiddenLiteralException("The procedure behind S681.wool.SaveOrUpdateVch_IC_Ta_24001" + v + " is not part of this source."); }
        }
    }

    // Texts, codes and sort keys of BasicInfoSqliteWriter; their values are not part of this source.
    public static class BaseConfiguration { public static string SuperAdmin { get { throw new Support.HiddenLiteralException("The value of BaseConfiguration.SuperAdmin is not part of this source."); } } }
    /// <summary>
    /// Every getter throws on each read, including a read for logging or as a default. A read
    /// inside a static initializer would surface as a TypeInitializationException.
    /// </summary>
    public static class AppConst
    {
        public static string ShangKeFaHuo { get { throw Hidden("ShangKeFaHuo"); } }
        public static string KeShangTuiHuo { get { throw Hidden("KeShangTuiHuo"); } }
        public static string KuCunShangLiangJian { get { throw Hidden("KuCunShangLiangJian"); } }
        static Support.HiddenLiteralException Hidden(string n) { return new Support.HiddenLiteralException("The value of AppConst." + n + " is not part of this source."); }
    }
    /// <summary>
    /// These int getters throw like those of AppConst. The string given to Hidden is the property's
    /// own name, so keep it in step when renaming.
    /// </summary>
    public static class OrderBy
    {
        public static int 单品 { get { throw Hidden("单品"); } }
        public static int 商品 { get { throw Hidden("商品"); } }
        public static int 类别 { get { throw Hidden("类别"); } }
        public static int 品牌 { get { throw Hidden("品牌"); } }
        public static int 自定义二 { get { throw Hidden("自定义二"); } }
        public static int 自定义一 { get { throw Hidden("自定义一"); } }
        static Support.HiddenLiteralException Hidden(string n) { return new Support.HiddenLiteralException("The value of OrderBy." + n + " is not part of this source."); }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Each getter throws a HiddenLiteralException naming itself. The name string passed to Hidden
    /// must match the property so the message points at the right member.
    /// </summary>
    public static class BaseLanguage
    {
        public static string All { get { throw Hidden("All"); } }
        public static string after1 { get { throw Hidden("after1"); } }
        public static string dProject { get { throw Hidden("dProject"); } }
        public static string dw { get { throw Hidden("dw"); } }
        public static string fzgs { get { throw Hidden("fzgs"); } }
        public static string repotSql10 { get { throw Hidden("repotSql10"); } }
        public static string repotSql11 { get { throw Hidden("repotSql11"); } }
        public static string repotSql12_1 { get { throw Hidden("repotSql12_1"); } }
        public static string repotSql13 { get { throw Hidden("repotSql13"); } }
        public static string repotSql14 { get { throw Hidden("repotSql14"); } }
        public static string repotSql14_1 { get { throw Hidden("repotSql14_1"); } }
        public static string repotSql15 { get { throw Hidden("repotSql15"); } }
        public static string repotSql16 { get { throw Hidden("repotSql16"); } }
        public static string repotSql17 { get { throw Hidden("repotSql17"); } }
        public static string repotSql18_1 { get { throw Hidden("repotSql18_1"); } }
        public static string repotSql2 { get { throw Hidden("repotSql2"); } }
        public static string repotSql4 { get { throw Hidden("repotSql4"); } }
        public static string repotSql5 { get { throw Hidden("repotSql5"); } }
        public static string repotSql6 { get { throw Hidden("repotSql6"); } }
        public static string repotSql7 { get { throw Hidden("repotSql7"); } }
        public static string subCompany { get { throw Hidden("subCompany"); } }
        public static string subCompanySufix { get { throw Hidden("subCompanySufix"); } }
        public static string suffix { get { throw Hidden("suffix"); } }
        static Support.HiddenLiteralException Hidden(string n) { return new Support.HiddenLiteralException("The value of BaseLanguage." + n + " is not part of this source."); }
    }
}
