namespace DBUtility
{
    public static partial class ConnectionStringFactory
    {
        /// <summary>
        /// Each call builds a new CommonAppDb for the given name; nothing is cached.
        /// </summary>
        public static WEBEditionName.CommonAppDb GetInstance(string dbName) => new WEBEditionName.CommonAppDb(dbName);
    }
}
