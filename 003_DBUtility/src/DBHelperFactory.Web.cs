namespace DBUtility
{
    public static partial class DBHelperFactory
    {
        /// <summary>
        /// Each call gives a new SQLiteRunner.
        /// </summary>
        public static WEBEditionName.SQLiteRunner CreateFactory(WEBEditionName.DataBaseType type) => new WEBEditionName.SQLiteRunner();
    }
}
