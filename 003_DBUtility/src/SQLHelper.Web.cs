using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public partial class SQLHelper
    {
        /// <summary>Runs the command on its own connection.</summary>
        public static DataSet Query(SqlCommand cmd) => DbHelperSQL.Fill(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
        public static int ExecuteNonQuery(SqlCommand cmd) => DbHelperSQL.NonQuery(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
        public static object ExecuteScalar(SqlCommand cmd) => DbHelperSQL.Scalar(cmd.Connection.ConnectionString, CommandType.Text, cmd.CommandText, null);
    }
}
