using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that ERPV3IITop96.cs calls by these names.
    public partial class ERPV3IITop96
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException(name + " is not part of this source."); }

        protected ERPV3IIDalSet DalSet { get { return ERPV3IIDalSet.Instance; } }

        /// <summary>The account set's database, called by its name.</summary>
        protected class ERPV3IIDalSet
        {
            internal static readonly ERPV3IIDalSet Instance = new ERPV3IIDalSet();
            /// <summary>Calls a method of a named server-side service with JSON parameters; the service and what it answers are not part of this source.</summary>
            public DataTable Session(string dbName, string service, string method, string jsonParameters, int timeout) { throw Hidden("The service that DalSet.Session(\"" + service + "\", \"" + method + "\") calls"); }
            public DataTable GetSql(string dbName, string sql) { return new DbHelperSQL(dbName).Query(sql, new DataTable()); }
            /// <summary>Runs the statements in one transaction.</summary>
            public int ExecuteSqlTran(string dbName, List<string> sqls) { return DbHelperSQL.NonQueryTran(DbHelperSQL.GetConnectionString(dbName), sqls); }
            public int ExecuteSqlTran(string dbName, string sql) { return DbHelperSQL.ExecuteSqlTran(DbHelperSQL.GetConnectionString(dbName), sql); }
            public int ExecuteSqlNotR(string dbName, string sql) { return DbHelperSQL.ExecuteNonQuery(DbHelperSQL.GetConnectionString(dbName), sql); }
        }

        protected static class ComFunction
        {
            /// <summary>The value as text, or the default when it is not given.</summary>
            public static string GetSbParameter56(object value, string defaultValue) { return value == null || value.ToString() == "" ? defaultValue : value.ToString(); }
            public static int ExecuteSqlNotR(string dbName, string sql) { return ERPV3IIDalSet.Instance.ExecuteSqlNotR(dbName, sql); }
            /// <summary>The web site's appSettings that the names tell.</summary>
            public static string GetBelratorValueFromJson(string json) { throw Hidden("The field that ComFunction.GetBelratorValueFromJson reads"); }
            public static string GetFLAGFromWebConfig() { return System.Configuration.ConfigurationManager.AppSettings["FLAG"]; }
            public static string GetqctestFromWebConfig() { return System.Configuration.ConfigurationManager.AppSettings["qctest"]; }
            public static string GetqctestonoffFromWebConfig() { return System.Configuration.ConfigurationManager.AppSettings["qctestonoff"]; }
            public static string GetOtherFromWebConfig() { return System.Configuration.ConfigurationManager.AppSettings["Other"]; }
            public static string GetLeibie(object ptype) { throw Hidden("The category lookup of ComFunction.GetLeibie"); }
            public static string GetOrdinalID(string sequence) { throw Hidden("How ComFunction.GetOrdinalID numbers \"" + sequence + "\""); }
            public static string UDialog(string ptypeId, string separator, string where, string other) { throw Hidden("The check of ComFunction.UDialog"); }
            public static string UPDATEProcessCard(string id, object finishTime, object virtualCard, string state) { throw Hidden("The SQL text of ComFunction.UPDATEProcessCard"); }
        }
    }

    static class ERPV3IITop96Extensions
    {
        /// <summary>The column of the first row (empty when there is no row), which callers read as text or as bytes.</summary>
        public static FirstCell FirstRowColDt(this DataTable table, string column) { return new FirstCell(table.Rows.Count > 0 ? table.Rows[0][column] : ""); }
    }

    sealed class FirstCell
    {
        readonly object value;
        public FirstCell(object value) { this.value = value; }
        public static implicit operator string(FirstCell c) { return System.Convert.ToString(c.value); }
        public static explicit operator byte[](FirstCell c) { return (byte[])c.value; }
    }
}
