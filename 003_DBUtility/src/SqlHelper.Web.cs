namespace DBUtility
{
    public partial class SqlHelper
    {
        /// <summary>The statement with the values, in order, in the place of its @placeholders.</summary>
        public static string RefPreS3(string sql, object[] values) => Support.SqlValues.FillInOrder(sql, values);
    }
}
