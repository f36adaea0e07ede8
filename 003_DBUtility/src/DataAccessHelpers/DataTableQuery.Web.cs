using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    public static partial class DataTableQuery
    {
        /// <summary>The table of a query run as a command of that type: its first (the callers' queries are one SELECT each).</summary>
        public static DataTable Wrap(DataTableCollection tables, CommandType type) => tables[0];
    }
}
