using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public partial class SQLHelper
    {
        /// <summary>Runs the command on its own connection.</summary>
        public static DataSet Query(SqlCommand cmd) => DbHelperSQL.Fill(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
        public static int ExecuteNonQuery(SqlCommand cmd) => DbHelperSQL.NonQuery(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
        // A chain of steps whose names say nothing of what they do; GetMaxBIllcode of WebEditionDataAccess reads through it.
        public static object OpenForDataset(string conn, string sql) => throw new Support.HiddenLiteralException("What SQLHelper.OpenForDataset does is not part of this source.");
        public static object WriteCommand(object data) => throw new Support.HiddenLiteralException("What SQLHelper.WriteCommand does is not part of this source.");
        public static DataTable Create(object data, CommandType type) => throw new Support.HiddenLiteralException("What SQLHelper.Create does is not part of this source.");
        /// <summary>The first cell as text.</summary>
        public static string ExecuteScalar(string conn, string sql, CommandType type) => System.Convert.ToString(DbHelperSQL.Scalar(conn, type, sql, null));
        public static object ExecuteScalar(SqlCommand cmd) => DbHelperSQL.Scalar(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
    }
}
