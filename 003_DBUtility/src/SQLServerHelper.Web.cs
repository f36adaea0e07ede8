using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public static partial class SQLServerHelper
    {
        public static SqlCommand GetCommand(string conn, string sql) => new SqlCommand(sql, new SqlConnection(conn));
        public static SqlCommand PrepareIntCmd_PureString(SqlCommand cmd) => throw new Support.HiddenLiteralException("What SQLServerHelper.PrepareIntCmd_PureString does to a command is not part of this source.");
        /// <summary>The table of that index of the command's query.</summary>
        public static DataTable GetDataTable(SqlCommand cmd, int index) => DbHelperSQL.Fill(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null).Tables[index];
    }
}
