namespace DBUtility
{
    public static partial class DBHelpers
    {
        /// <summary>
        /// Resolved as in GetConnectionString: a full string, a configured name, or a database
        /// name.
        /// </summary>
        public static string DBConn(string dbName) => DbHelperSQL.GetConnectionString(dbName);
    }
}
