using System.Data;

namespace DBUtility
{
    /// <summary>SQL Server access of the editions that name it DataHelper, handed on to DbHelperSQL.</summary>
    public static partial class DataHelper
    {
        public static string getConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string GetContection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string BuildCYConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }

        public static int ExecuteNonNobody(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static int ExecuteNonNobody(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(conn, sql, bytes); }
        /// <summary>
        /// Returns the whole result as a DataSet, not a single value.
        /// </summary>
        public static DataSet ExecuteScalar(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataTable getDT(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        /// <summary>
        /// Gives a select's first cell, else the number of rows an update or delete changed.
        /// </summary>
        public static int GetCount(string conn, string sql) { return DbHelperSQL.GetCount(conn, sql); }
        public static DataTable RunSelect(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataTable RunSP(string conn, string proc, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, proc, parameters, table); }
    }
}
