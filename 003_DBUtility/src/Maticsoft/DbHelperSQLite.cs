namespace Maticsoft.DBUtility
{
    /// <summary>DBUtility.DbHelperSQLite under the namespace some files import, with the server manager's SQLite database set at run time.</summary>
    public class DbHelperSQLite : global::DBUtility.DbHelperSQLite
    {
        public static string connectionString;

        public DbHelperSQLite(string dbNameOrConnection) : base(dbNameOrConnection) { }
    }
}
