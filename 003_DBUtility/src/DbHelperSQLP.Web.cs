namespace DBUtility
{
    public partial class DbHelperSQLP
    {
        /// <summary>A query with a list of columns as its third argument; what it does with them is not part of this source.</summary>
        public static object ExecuteScalar(string conn, string sql, string columns) => throw new Support.HiddenLiteralException("What DbHelperSQLP.ExecuteScalar does with the columns is not part of this source.");
    }
}
