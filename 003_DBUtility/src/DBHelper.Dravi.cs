namespace DBUtility
{
    public partial class DBHelper
    {
        /// <summary>First cell of the query's result as text.</summary>
        public static string ExecuteScalar(string conn, string sql) { return ExecuteScalar(ExecuteSql(conn, sql)); }
    }
}
