using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    public static partial class DataTableQuery
    {
        /// <summary>The table that a command type stands for; which one is not part of this source.</summary>
        public static DataTable Wrap(DataTableCollection tables, CommandType type) => throw new Support.HiddenLiteralException("Which table DataTableQuery.Wrap takes for a command type is not part of this source.");
    }
}
