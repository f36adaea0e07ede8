namespace DBUtility
{
    public static partial class DataHelper
    {
        /// <summary>The first cell of the query.</summary>
        public static object RunSelectCY(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }
}
