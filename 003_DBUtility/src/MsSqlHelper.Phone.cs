using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public static partial class MsSqlHelper
    {
        /// <summary>The rows of the command's query.</summary>
        public static DataTable ExecuteDataTable(SqlCommand command)
        {
            DataTable table = new DataTable();
            // Fill opens a closed connection itself. Both the command and its connection are
            // disposed afterwards, so the caller must not reuse either.
            using (command.Connection) using (command) new SqlDataAdapter(command).Fill(table);
            return table;
        }
    }
}
