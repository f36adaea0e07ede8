using System;

namespace DBUtility
{
    public static partial class DBUtilitySQLserver
    {
        /// <summary>The first cell of the query's result, as text ("" when there is none).</summary>
        public static string getstringDataset(string conn, string sql) { return Convert.ToString(DbHelperSQL.GetSingle(conn, sql)); }
    }
}
