using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    // Helpers ERPV3IISolrarel calls under its own names: a DB name turns into the connection string of that
    // database as DbHelperSQL (SQLiteHelper for the SQLite calls) resolves it, and SQL runs there through DbHelperSQL.
    public partial class ERPV3IISolrarel
    {
        private static string GetConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static string ConnectionString(string DBName) => DbHelperSQL.GetConnectionString(DBName);
        private static int ExecuteSql(string connection, string sql) => DbHelperSQL.NonQuery(connection, CommandType.Text, sql, null);
        private static DataSet GetDataTable(string connection, string sql) => DbHelperSQL.Fill(connection, CommandType.Text, sql, null);
        /// <summary>The value read as a whole number; 0 when it is empty or not one.</summary>
        private static int StrToInt(object value) => int.TryParse(Convert.ToString(value), out int number) ? number : 0;
    }
}
