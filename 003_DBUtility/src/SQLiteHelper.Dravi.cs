namespace DBUtility
{
    public partial class SQLiteHelper
    {
        /// <summary>The count the query gives (its first cell) as text; the query may take that many seconds (0: no limit).</summary>
        public static string GetDataRowCountBySql(string conn, string sql, int timeout) { return System.Convert.ToString(Scalar(conn, sql, null, timeout)); }
    }
}
