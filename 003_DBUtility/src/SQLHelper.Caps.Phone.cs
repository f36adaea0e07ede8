using System.Configuration;
using System.Data;

namespace DBUtility
{
    // (named apart from SqlHelper.Phone.cs, as the two names differ only in case)
    public partial class SQLHelper
    {
        /// <summary>The edition the server manager wrote under the given appSettings key (EditionPath).</summary>
        public static string EditionVersion(string key) { return ConfigurationManager.AppSettings[key]; }

        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable ExecuteDataTable(string conn, string proc, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.StoredProcedure, proc, parameters, table); }
    }
}
