namespace DBUtility
{
    public partial class SqlHelper
    {
        /// <summary>Prepares the statement with the values; how is not part of this source.</summary>
        public static string RefPreS3(string sql, object[] values) => throw new Support.HiddenLiteralException("What SqlHelper.RefPreS3 makes of a statement is not part of this source.");
    }
}
