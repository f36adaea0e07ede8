using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    // Helpers the editions call under their own names: a DB name turns into the connection string of that
    // database as DbHelperSQL (SQLiteHelper for the SQLite calls) resolves it, and SQL runs there through DbHelperSQL.
    public partial class DraviDexV40
    {
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnNEWQP(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private string GetDBConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
    }

    public partial class ERPA8Solrarel
    {
        private static string GetConnString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnectionStr(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetDataBaseConn(string DBName) => SQLiteHelper.GetConnectionString(DBName);
        private static DataTable GetRowDataTable(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];
        private DataTable GetBySql(string sql, string DBName) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null).Tables[0];

        private readonly SqlRunner _helper = new SqlRunner();

        private sealed class SqlRunner
        {
            public DataSet ExecuteDs(string DBName, string sql) => DbHelperSQL.Fill(DBName, CommandType.Text, sql, null);
            public DataTable GetDataTable(DataSet ds, int index) => ds.Tables[index];
            /// <summary>How many rows the query returns.</summary>
            public int GetRecordByCmd(string DBName, string sql) => ExecuteDs(DBName, sql).Tables[0].Rows.Count;
            public int ExecuteCmd(string DBName, string sql) => DbHelperSQL.NonQuery(DBName, CommandType.Text, sql, null);
        }
    }

    public partial class ERPV3IISolrarel
    {
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string ConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static int ExecuteSql(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        private static DataSet GetDataTable(string connection, string sql) => DbHelperSQL.Fill(connection, CommandType.Text, sql, null);
        /// <summary>The value read as a whole number; 0 when it is empty or not one.</summary>
        private static int StrToInt(object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0;
    }

    public partial class SyraNixV81
    {
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string GetConnection(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string SetServerAddress(string DBName) => DbHelperSQL.GetConnectionString(DBName);

        private readonly SqlDb _db = new SqlDb(null);

        /// <summary>OpenDB(DBName) gives the database of that name; SQL then runs there.</summary>
        private sealed class SqlDb
        {
            private readonly string dbName;
            public SqlDb(string dbName) { this.dbName = dbName; }
            public SqlDb OpenDB(string DBName) => new SqlDb(DBName);
            public int Execute(string sql) => DbHelperSQL.NonQuery(dbName, CommandType.Text, sql, null);
            public DataTable GetDataTable(string sql) => DbHelperSQL.Fill(dbName, CommandType.Text, sql, null).Tables[0];
            public object GetOneValue(string sql) => DbHelperSQL.Scalar(dbName, CommandType.Text, sql, null);
        }
    }

}
