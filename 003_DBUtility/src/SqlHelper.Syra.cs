namespace DBUtility
{
    public partial class SqlHelper
    {
        /// <summary>The delete of one record of the table; its key column is not part of this source.</summary>
        public static string getSqlDeleteWhere(string table, string nub) => throw new Support.HiddenLiteralException("The statement SqlHelper.getSqlDeleteWhere makes is not part of this source.");
    }
}
