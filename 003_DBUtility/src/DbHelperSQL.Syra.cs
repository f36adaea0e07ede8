using System.Data;

namespace DBUtility
{
    public partial class DbHelperSQL
    {
        /// <summary>The rows of that table for the date; the query is not part of this source.</summary>
        public static DataTable Search(object edition, string table, string date, string DBName) => throw new Support.HiddenLiteralException("The query of DbHelperSQL.Search is not part of this source.");
    }
}
