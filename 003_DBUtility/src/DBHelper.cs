using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    /// <summary>SQL Server access of the editions that name it DBHelper, handed on to DbHelperSQL.</summary>
    public partial class DBHelper
    {
        private readonly string connectionString;

        public DBHelper(string dbNameOrConnection)
        {
            connectionString = DbHelperSQL.GetConnectionString(dbNameOrConnection);
        }

        public static DbHelperSQL Open(string dbName) { return new DbHelperSQL(dbName); }
        public static string OpenConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string CreateDBReadConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }

        public static DataTable GetNullTable() { return new DataTable(); }
        public static DataTable CreateDataTable() { return new DataTable(); }

        public static DataTable Query(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public static DataSet SqlQuery(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataSet ExecuteDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataTable CreateReader(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static int ExecuteNonQuery(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }

        /// <summary>First cell as text, or the given text when the SQL gives none.</summary>
        public static string GetFirstString(string conn, string sql, string defaultValue)
        {
            object o = DbHelperSQL.GetSingle(conn, sql);
            return o == null ? defaultValue : o.ToString();
        }

        /// <summary>The text with single quotes doubled, for a SQL string literal.</summary>
        public static string ToSqlValue(string value) { return value == null ? "" : value.Replace("'", "''"); }

        /// <summary>A command of the SQL on the connection, run by QueryDataTable.</summary>
        public static SqlCommand ExecuteSql(string conn, string sql) { return new SqlCommand(sql, new SqlConnection(DbHelperSQL.GetConnectionString(conn))); }

        /// <summary>Runs the command (opening its connection) and loads the rows it reads.</summary>
        public static DataTable QueryDataTable(SqlCommand cmd, CommandBehavior behavior)
        {
            if (cmd.Connection.State != ConnectionState.Open) cmd.Connection.Open();
            using (SqlDataReader reader = cmd.ExecuteReader(behavior))
            {
                DataTable dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
        }

        public static DataTable GetDataTable(SqlCommand cmd, CommandType type)
        {
            cmd.CommandType = type;
            return QueryDataTable(cmd, CommandBehavior.CloseConnection);
        }

        /// <summary>First cell of the command's result as text.</summary>
        public static string ExecuteScalar(SqlCommand cmd)
        {
            using (SqlConnection connection = cmd.Connection)
            {
                if (connection.State != ConnectionState.Open) connection.Open();
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        public DataSet GetDataSet(string sql) { return DbHelperSQL.Query(connectionString, sql); }
    }
}
