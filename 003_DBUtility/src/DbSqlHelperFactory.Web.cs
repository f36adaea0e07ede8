namespace DBUtility
{
    public static partial class DbSqlHelperFactory
    {
        /// <summary>
        /// Each call builds a new EditionDb for the name, and nothing is cached.
        /// </summary>
        public static WEBEditionName.EditionDb GetDbSqlHelper(string dbName) => new WEBEditionName.EditionDb(dbName);
    }
}
