using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DBUtility;

namespace Support
{

    /// <summary>Runs a query: the DataSet.</summary>
    public static class ConnectionFactory
    {
        public static DataSet Build(string conn, string sql) => DbHelperSQL.Query(conn, sql);
    }

    /// <summary>Fills the table with the query's rows.</summary>
    public static class InstanceHolder099
    {
        public static DataTable Build(DbHelperSQL db, string sql, DataTable table) => db.QueryDataTable(sql, table);
    }

    public static class SingletonHolder044 { }
    public static class Holder0652 { public static object GetSingle(DbHelperSQL db, string sql) { return db.ExecuteScalar(sql); } }
    /// <summary>The first cell of the query as text, the query given the timeout.</summary>
    public static partial class Holder0032
    {
    }

    /// <summary>Runs a stored procedure; true when it reports rows affected (or runs with NOCOUNT).</summary>
    public static partial class Ivy
    {
        public static bool RunProcedure(DbHelperSQL db, string procName, IDataParameter[] parameters) => DbHelperSQL.NonQuery(db.connectionString, CommandType.StoredProcedure, procName, parameters) != 0;
    }

    /// <summary>Fills the table from a stored procedure with the given parameters.</summary>
    public static class SingletonHolder130
    {
        public static DataTable GetDataTable(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => DbHelperSQL.RunProcite(db.connectionString, procName, parameters, table);
    }

    /// <summary>The result of a procedure call as a DataTable.</summary>
    public static class ProcedureExecutor
    {
        public static DataTable Execute(object result) => (DataTable)result;
        public static DataTable GetTable(object result) => (DataTable)result;
        public static DataTable Invoke(object result) => (DataTable)result;
        public static DataTable Run(object result) => (DataTable)result;
        public static DataTable ToTable(object result) => (DataTable)result;
    }

    /// <summary>Runs SQL on the local SQLite file given by its connection string.</summary>
    public static class Holder1353
    {
        public static void Execute(string sql, string sqliteConnection)
        {
            using (SQLiteConnection c = new SQLiteConnection(sqliteConnection))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, c))
            {
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }

    public static class ParameterFactory
    {
        public static SqlParameter Create(string name, object value) => new SqlParameter(name, value);
        public static SqlParameter CreateParameter(string name, object value) => new SqlParameter(name, value);
        public static SqlParameter Invoke(string name, object value) => new SqlParameter(name, value);
        public static SqlParameter MakeInParam(string name, object value) => new SqlParameter(name, value);
        public static SqlParameter SetParameter(string name, object value) => new SqlParameter(name, value);
    }

    // DataSet / DataTable / DataRow members.
    public static class Lilac { }
    public static class RowCounter { public static int CountOf(DataRowCollection rows) { return rows.Count; } }
    public static class RowValueSetter { public static void SetValue(DataRow row, string column, object value) { row[column] = value; } }
}
