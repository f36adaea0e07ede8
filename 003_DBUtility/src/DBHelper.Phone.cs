namespace DBUtility
{
    public partial class DBHelper
    {
        /// <summary>SQL Server calls on the database the name gives (the DBHelper.DBHelperSQL spelling).</summary>
        public class DBHelperSQL
        {
            private readonly string connection;
            public DBHelperSQL(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
            public System.Data.DataTable GetDataTable(string sql, System.Data.DataTable table) { return DbHelperSQL.Query(connection, sql, table); }
            public System.Data.DataTable Get_SProDataSet(string procName, System.Data.IDataParameter[] parameters, System.Data.DataTable table) { return DbHelperSQL.RunProcite(connection, procName, parameters, table); }
        }

        public static bool StrToBoolean(object value) { string s = value == null ? "" : value.ToString().Trim(); return s == "1" || s.Equals("true", System.StringComparison.OrdinalIgnoreCase); }
        public static System.Data.DataTable GetPhoneDataTable(string conn, string procName, System.Data.DataTable table, System.Collections.Generic.Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(conn, procName, DbHelperSQL.ToParameters(parameters), table); }

        /// <summary>The database name from its stored form; how it was encoded is not part of this source.</summary>
        public static string DecodeSHA1(string value)
        {
            throw new Support.HiddenLiteralException("How DBHelper.DecodeSHA1 decodes a database name is not part of this source.");
        }
    }
}
