namespace DBUtility
{
    public partial class DBHelper
    {
        /// <summary>The query's rows as JSON text; the form and what the third argument selects are not part of this source.</summary>
        public static string JsonStr(DbHelperSQL db, string sql, int kind) => throw new Support.HiddenLiteralException("The JSON form of DBHelper.JsonStr is not part of this source.");
    }
}
