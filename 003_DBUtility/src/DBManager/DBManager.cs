using System.Data;

namespace DBUtility
{
    /// <summary>
    /// Runs SQL on the database named by a connection argument (a connection string, a configured name or a
    /// database name, as DbHelperSQL resolves it).
    /// </summary>
    public static class DBManager
    {
        public static int ExecuteNonQuery(string conn, string sql)
        {
            return DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
        }

        public static DataSet ExecuteDataset(string conn, string sql)
        {
            return DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        }

        public static DataSet ExecuteDataSet(string conn, CommandType commandType, string sql)
        {
            return DbHelperSQL.Fill(conn, commandType, sql, null);
        }
    }
}
