using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Calls on the helper of one database, as the edition classes make them.

    public static class DatabaseNameResolver
    {
        /// <summary>The helper bound to the database of that name.</summary>
        public static DbHelperSQL Resolve(string dbName) { return new DbHelperSQL(dbName); }
    }

    public static class ConnectionFactory
    {
        public static DataSet Build(DbHelperSQL db, string sql) { return db.Query(sql); }
    }

    public static class ConnectionBinder
    {
        public static DataSet Build(DbHelperSQL db, string sql) { return db.Query(sql); }
    }

    public static class Lilac
    {
        public static DataTableCollection CreateCommand(DataSet ds) { return ds.Tables; }
    }

    public static class CommandFactory
    {
        public static DataTableCollection CreateCommand(DataSet ds) { return ds.Tables; }
    }

    public static partial class DataTableQuery
    {
        public static DataTable Wrap(DataTableCollection tables, int index) { return tables[index]; }
        public static DataTable Fill(DataTableCollection tables, int index) { return tables[index]; }
    }

    public static class NonQueryExecutor
    {
        /// <summary>Runs the statement; the rows affected.</summary>
        public static int ExecuteScalar(DbHelperSQL db, string sql) { return db.ExecuteSql(sql); }
        public static int ExecuteScalar(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
    }

    public static class SingletonHolder044
    {
        public static int ExecuteNonQuery(DbHelperSQL db, string sql) { return db.ExecuteNonQuery(sql); }
    }

    public static class Gorse
    {
        /// <summary>First cell of the result.</summary>
        public static object EscapeText(DbHelperSQL db, string sql) { return db.GetSingle(sql); }
    }

    public static class Holder0032
    {
        /// <summary>First cell as text, with a command timeout.</summary>
        public static string FindColumn(DbHelperSQL db, string sql, int timeout) { return System.Convert.ToString(db.GetSingle(sql, timeout)); }
    }

    public static class ColumnFinder
    {
        public static string FindColumn(DbHelperSQL db, string sql, int timeout) { return Holder0032.FindColumn(db, sql, timeout); }
    }

    public static class FirstCellReader
    {
        public static string GetFirstCellText(DbHelperSQL db, string sql, int timeout) { return Holder0032.FindColumn(db, sql, timeout); }
    }
}

namespace DBUtility.PhoneInterface
{
    public static class DataAccessHelpers
    {
        /// <summary>Fills the table with the result of the SQL and returns it.</summary>
        public static DataTable Query(string conn, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }
}
