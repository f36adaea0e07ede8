using System.Data;

namespace DBUtility
{
    public static partial class DBHelp
    {
        /// <summary>
        /// Rows are added to the given table and that table is returned; a null table gives a new
        /// one.
        /// </summary>
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }
}
