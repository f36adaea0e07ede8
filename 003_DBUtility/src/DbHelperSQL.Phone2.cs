using System.Collections.Generic;

namespace DBUtility
{
    public partial class DbHelperSQL
    {
        /// <summary>Writes one row of the values into the table, as InsertPTable does (DefaultPhoneInterface checks first that the row is not there).</summary>
        public void UpdataPTable(string table, Dictionary<string, object> values) { InsertRow(connectionString, table, values); }
        /// <summary>The first cell of the query's result, as text.</summary>
        public string FindColumn(string sql, int timeout) { return GetSingle(sql, timeout); }
        /// <summary>The name of the file beside the phone database that UpdateWltDatabase looks for; it is not part of this source.</summary>
        public static string connectionDataTable_1 { get { throw new Support.HiddenLiteralException("The file name DbHelperSQL.connectionDataTable_1 is not part of this source."); } }
    }
}
