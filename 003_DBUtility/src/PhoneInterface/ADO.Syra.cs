using System;
using System.Data;

namespace DBUtility
{
    public static partial class ADO
    {
        /// <summary>SQL Server calls in the MySql spelling of SyraNixV81.</summary>
        public static class MySql
        {
            public static string ExecuteScalar(string conn, string sql, int timeout) => Convert.ToString(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null, timeout));
            public static int ExecuteSql(string conn, string sql) => DbHelperSQL.NonQuery(conn, CommandType.Text, sql, null);
            /// <summary>The first cell (a count) as a number.</summary>
            public static int ExecuteSqlCount(string conn, string sql) => Convert.ToInt32(DbHelperSQL.Scalar(conn, CommandType.Text, sql, null));
            public static DataSet Query(string conn, string sql) => DbHelperSQL.Fill(conn, CommandType.Text, sql, null);
        }
    }
}
