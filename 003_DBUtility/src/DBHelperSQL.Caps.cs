using System;
using System.Data;

namespace DBUtility
{
    /// <summary>
    /// SQL Server access of the editions that spell it DBHelperSQL: DbHelperSQL with a few calls of its own
    /// (file named apart from DbHelperSQL.cs, as the two names differ only in case).
    /// </summary>
    public class DBHelperSQL : DbHelperSQL
    {
        public DBHelperSQL(string dbNameOrConnection) : base(dbNameOrConnection) { }

        /// <summary>
        /// All three give the same string that GetConnectionString resolves.
        /// </summary>
        public static string Conn(string dbName) { return GetConnectionString(dbName); }
        public static string ConnectionStringList(string dbName) { return GetConnectionString(dbName); }
        public static string ConnectionStringLocalTransaction(string dbName) { return GetConnectionString(dbName); }

        public static int CMBExecuteSql(string conn, string sql) { return ExecuteSql(conn, sql); }
        public static object GetCachedSingle(string conn, string sql) { return GetSingle(conn, sql); }
        /// <summary>
        /// Only the first result set is loaded, into the given table or a new one when it is null.
        /// </summary>
        public static DataTable ExecuteDataTable(string conn, string sql, DataTable table) { return FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable RunProcedure(string conn, string proc, IDataParameter[] parameters, DataTable table) { return FillTable(conn, CommandType.StoredProcedure, proc, parameters, table); }

        /// <summary>The first table of the result.</summary>
        public static DataTable Return(DataSet ds) { return ds.Tables[0]; }
        /// <summary>
        /// A null value gives an empty string, not null.
        /// </summary>
        public static string Return(object value) { return Convert.ToString(value); }
        public static string ConvertToString(object value) { return Convert.ToString(value); }
        public static int Return_Int(int value) { return value; }
        public static int ReturnDataRowsCount(DataTable table) { return table.Rows.Count; }
        /// <summary>
        /// Throws when the row index is out of range or the column is missing.
        /// </summary>
        public static object ReturnDataValue(DataTable table, int row, string column) { return table.Rows[row][column]; }

        /// <summary>
        /// Runs on the database this instance was bound to when it was built.
        /// </summary>
        public DataTable GetDataTable(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable Get_SProDataSet(string proc, IDataParameter[] parameters, DataTable table) { return FillTable(connectionString, CommandType.StoredProcedure, proc, parameters, table); }
    }
}
