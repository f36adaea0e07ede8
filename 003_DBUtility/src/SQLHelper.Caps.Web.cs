using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public partial class SQLHelper
    {
        /// <summary>Runs the command on its own connection.</summary>
        public static DataSet Query(SqlCommand cmd) => DbHelperSQL.Fill(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
        public static int ExecuteNonQuery(SqlCommand cmd) => DbHelperSQL.NonQuery(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
        // The steps of a query's table, as Support.ConnectionFactory.Build, Lilac.CreateCommand and DataTableQuery.Wrap take them.
        public static DataSet OpenForDataset(string conn, string sql) => Support.ConnectionFactory.Build(conn, sql);
        public static DataTableCollection WriteCommand(DataSet data) => data.Tables;
        public static DataTable Create(DataTableCollection tables, CommandType type) => tables[0];
        /// <summary>The first cell as text.</summary>
        public static string ExecuteScalar(string conn, string sql, CommandType type) => System.Convert.ToString(DbHelperSQL.Scalar(conn, type, sql, null));
        public static object ExecuteScalar(SqlCommand cmd) => DbHelperSQL.Scalar(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
    }
}
