using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of SolnoRenPhoneInterface call on the class by these names.
    partial class SolnoRenPhoneInterface
    {
        protected static string SystemDbName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        protected static DataTable GetPubDataInfoBystrSql(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        protected string GetDB004ConnectString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>Fills the table with the query's rows.</summary>
        protected DataTable SqlBulkCopyByDatatable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>The database name from its encoded form; the encoding is not part of this source.</summary>
        protected static string GetDecode(string dbName) { throw new Support.HiddenLiteralException("How GetDecode decodes a database name is not part of this source."); }

        protected readonly PhoneSqlOpener DataBaseObj = new PhoneSqlOpener();
        protected readonly PhoneSettings SettingObj = new PhoneSettings();

        protected static PhoneProcCall GetCommand(string conn, string sql, DataTable table, Dictionary<string, object> parameters) { return new PhoneProcCall { Connection = conn, ProcName = sql, Table = table, Parameters = parameters }; }
        /// <summary>Runs the command's text with its parameters.</summary>
        protected static DataTable GetDataTable(PhoneProcCall call) { return DbHelperSQL.FillTable(call.Connection, CommandType.Text, call.ProcName, DbHelperSQL.ToParameters(call.Parameters), call.Table); }

        private static class ConfigurationManager
        {
            public static string FormatConnStrWithCacheTimeout(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        }
    }


    public class PhoneSettings
    {
        public string GetStringValue(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }
}
