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
