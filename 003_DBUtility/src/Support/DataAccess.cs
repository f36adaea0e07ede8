using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DBUtility;

namespace Support
{
    // Wrappers around one data-access call each. A DbHelperSQL bound to the account set's database
    // (Holder135.Resolve(DbName)) is what the query wrappers run on.

    public static class Holder135 { public static DbHelperSQL Resolve(string dbName) { return DbHelperSQL.getDataBase(dbName); } }

    /// <summary>Runs a query: the DataSet.</summary>
    public static class ConnectionFactory
    {
        public static DataSet Build(DbHelperSQL db, string sql) => db.Query(sql);
        public static DataSet Build(string conn, string sql) => DbHelperSQL.Query(conn, sql);
    }

    /// <summary>Fills the table with the query's rows.</summary>
    public static class InstanceHolder099
    {
        public static DataTable Build(DbHelperSQL db, string sql, DataTable table) => db.QueryDataTable(sql, table);
        public static DataTable Build(string conn, string sql, DataTable table) => DbHelperSQL.Query(conn, sql, table);
    }

    public static class SingletonHolder044 { public static int ExecuteNonQuery(DbHelperSQL db, string sql) { return db.ExecuteNonQuery(sql); } }
    public static class NonQueryExecutor { public static int ExecuteScalar(DbHelperSQL db, string sql) { return db.ExecuteSql(sql); } }

    /// <summary>The first cell of the query.</summary>
    public static class Gorse { public static object EscapeText(DbHelperSQL db, string sql) { return db.GetSingle(sql); } }
    public static class Holder0652 { public static object GetSingle(DbHelperSQL db, string sql) { return db.ExecuteScalar(sql); } }
    /// <summary>The first cell of the query as text, the query given the timeout.</summary>
    public static partial class Holder0032
    {
        public static string FindColumn(DbHelperSQL db, string sql, int timeout) => System.Convert.ToString(db.GetSingle(sql, timeout));
        public static string FindColumn(string conn, string sql, int timeout) => System.Convert.ToString(DbHelperSQL.GetSingle(conn, sql, timeout));
    }

    public static class SharedHolder081 { public static bool Exists(DbHelperSQL db, string sql) { return db.Exists(sql); } }
    public static class SharedSlot129 { public static bool Exists(DbHelperSQL db, string sql) { return db.DataSideExist(sql); } }

    /// <summary>Whether a user table of that name exists.</summary>
    public static class TableExistenceChecker
    {
        public static bool Exists(DbHelperSQL db, string table) => db.ExistsObjectId(table, "U");
        public static bool Check(DbHelperSQL db, string table) => Exists(db, table);
        public static bool Run(DbHelperSQL db, string table) => Exists(db, table);
    }

    public static class MaxIdQuery
    {
        /// <summary>Largest value of the field in the table plus one; db is already bound to dbName.</summary>
        public static int GetMaxID(DbHelperSQL db, string dbName, string field, string table) => db.GetMaxID(field, table, null);
    }

    /// <summary>Runs SQL carrying one image parameter.</summary>
    public static class SharedSlot012
    {
        public static int Execute(DbHelperSQL db, string sql, byte[] image) => db.ExecuteNonQuery(sql, image);
        public static int ExecuteWithImage(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
        public static int InsertImage(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
        public static int Invoke(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
    }
    public static class SharedHolder133
    {
        public static int Execute(DbHelperSQL db, string sql, byte[] image) => db.ExecuteSqlInsertImg(sql, image);
        public static int ExecuteWithImage(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
        public static int Invoke(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
    }
    public static class SharedHolder035
    {
        public static int Execute(DbHelperSQL db, string sql, byte[] image) => db.ExecuteSqlInsertImg(sql, image);
        public static int ExecuteNonQuery(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
        public static int ExecuteWithImage(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
        public static int Invoke(DbHelperSQL db, string sql, byte[] image) => Execute(db, sql, image);
    }

    public static class BinaryInserter { public static int Execute(DbHelperSQL db, string sql, SqlParameter[] parameters) { return db.ExecuteSql(sql, parameters); } }

    /// <summary>Inserts a row into the table: the dictionary's keys are the columns, its values the parameters.</summary>
    public static class ParameterizedExecutor
    {
        public static bool Execute(DbHelperSQL db, string table, Dictionary<string, object> values) => db.Insert(table, values);
        public static bool Run(DbHelperSQL db, string table, Dictionary<string, object> values) => Execute(db, table, values);
    }
    public static class SentinelHolder118
    {
        public static bool Execute(DbHelperSQL db, string table, Dictionary<string, object> values) => db.InsertTable(table, values);
        public static bool Insert(DbHelperSQL db, string table, Dictionary<string, object> values) => Execute(db, table, values);
        public static bool Run(DbHelperSQL db, string table, Dictionary<string, object> values) => Execute(db, table, values);
    }
    public static class SentinelHolder074 { public static bool Execute(DbHelperSQL db, string table, Dictionary<string, object> values) { return db.Insert(table, values); } }
    public static class Holder1112 { public static void Run(DbHelperSQL db, string table, Dictionary<string, object> values) { db.InsertData(table, values); } }

    /// <summary>Runs a stored procedure; true when it reports rows affected (or runs with NOCOUNT).</summary>
    public static partial class Ivy
    {
        public static bool Execute(DbHelperSQL db, string procName, IDataParameter[] parameters) => DbHelperSQL.NonQuery(db.connectionString, CommandType.StoredProcedure, procName, parameters) != 0;
        public static bool ExecuteNonQuery(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
        public static bool ExecuteNonQueryEx(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
        public static bool ExecuteProcedure(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
        public static bool ExecuteSql(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
        public static bool RunProcedure(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
        public static bool RunSql(DbHelperSQL db, string procName, IDataParameter[] parameters) => Execute(db, procName, parameters);
    }

    /// <summary>Fills the table from a stored procedure with the given parameters.</summary>
    public static class SingletonHolder130
    {
        public static DataTable RunProcedure(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => DbHelperSQL.RunProcite(db.connectionString, procName, parameters, table);
        public static DataTable ExecuteDataTable(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => RunProcedure(db, procName, parameters, table);
        public static DataTable Fill(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => RunProcedure(db, procName, parameters, table);
        public static DataTable GetDataTable(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => RunProcedure(db, procName, parameters, table);
        public static DataTable Invoke(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => RunProcedure(db, procName, parameters, table);
        public static DataTable Query(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) => RunProcedure(db, procName, parameters, table);
    }

    /// <summary>
    /// Fills the table from a stored procedure whose parameters are the dictionary's entries (db.RunProcedure).
    /// The classes below are all this one call under different names, and hand on to it.
    /// </summary>
    public static class SqlBuilder
    {
        public static DataTable Build(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => db.RunProcedure(procName, table, parameters);
        public static DataTable AddDataRow(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => Build(db, procName, table, parameters);
        public static DataTable Invoke(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => Build(db, procName, table, parameters);
        public static DataTable Prepare(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => Build(db, procName, table, parameters);
        public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => Build(db, procName, table, parameters);
    }
    public static class Holder0552
    {
        public static DataTable Build(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Call(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable CreateSqlInfo(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable ExecuteDataTable(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Fill(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Insert(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Invoke(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Prepare(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
    }
    public static class SharedHolder077
    {
        public static DataTable Call(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Prepare(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable RunProcedure(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
    }
    public static class SharedSlot094
    {
        public static DataTable Fetch(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Fill(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable GetTable(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Prepare(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
    }
    public static class StoredProcWrapper
    {
        public static DataTable Call(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable RunProcedure(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
    }
    public static class QueryExecutor2
    {
        public static DataTable Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable ExecuteProcedure(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
        public static DataTable Query(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => SqlBuilder.Build(db, procName, table, parameters);
    }
    public static class SingletonHolder072
    {
        public static DataTable Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => db.RunProcedure(procName, table, parameters);
        public static DataTable RunProcedure(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => db.RunProcedure(procName, table, parameters);
    }
    public static class Ixia
    {
        public static DataTable Invoke(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => db.RunProcedure(procName, table, parameters);
        public static DataTable Prepare(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => db.RunProcedure(procName, table, parameters);
    }
    public static class DbStatementBuilder { public static DataTable Build(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class Holder0643 { public static DataTable BuildCall(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class Holder0663 { public static DataTable ExecQuery(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class ProcedureCaller { public static DataTable Call(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class ProcedureRunner { public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class QueryBuilder { public static DataTable Build(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SentinelHolder050 { public static DataTable RunProcedure(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SentinelHolder089 { public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SharedHolder022 { public static DataTable Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SharedHolder027 { public static DataTable Prepare(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SharedHolder053 { public static DataTable Query(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SharedHolder058 { public static DataTable Run(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class SharedSlot082 { public static DataTable Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class TableFiller { public static DataTable Fill(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class TableUpdater { public static DataTable Update(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }
    public static class UpdateBuilder { public static DataTable Build(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) { return db.RunProcedure(procName, table, parameters); } }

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
        public static SqlParameter CreateParameter(string name, object value) => Create(name, value);
        public static SqlParameter Invoke(string name, object value) => Create(name, value);
        public static SqlParameter MakeInParam(string name, object value) => Create(name, value);
        public static SqlParameter SetParameter(string name, object value) => Create(name, value);
    }

    // DataSet / DataTable / DataRow members.
    public static class Lilac { public static DataTableCollection CreateCommand(DataSet ds) { return ds.Tables; } }
    public static class SharedSlot120 { public static DataTable Wrap(DataTableCollection tables, int index) { return tables[index]; } }
    public static class Holder1342 { public static DataRowCollection GetRows(DataTable table) { return table.Rows; } }
    public static class SharedSlot141 { public static DataRow GetColumnValue(DataRowCollection rows, int index) { return rows[index]; } }
    public static class RowCounter { public static int CountOf(DataRowCollection rows) { return rows.Count; } }
    public static class ColumnAccessor { public static object ReadValue(DataRow row, int column) { return row[column]; } }
    public static class RowFieldAccessor { public static object IsNotNull(DataRow row, string column) { return row[column]; } }
    public static class RowValueSetter { public static void SetValue(DataRow row, string column, object value) { row[column] = value; } }
    public static class SharedSlot139 { public static DataTable CreateTable() { return new DataTable(); } }
    public static class InstanceHolder075
    {
        public static void RemoveAt(DataRowCollection rows, int index) => rows.RemoveAt(index);
        public static void CopyRow(DataRowCollection rows, int index) => RemoveAt(rows, index);
    }
    /// <summary>Copies a row of another table into the table.</summary>
    public static class RowAdder2 { public static void Add(DataTable table, DataRow row) { table.ImportRow(row); } }
    public static class SentinelHolder111
    {
        public static void Release(DataTable table) => table.Dispose();
        public static void Clear(DataTable table) => Release(table);
        public static void Dispose(DataTable table) => Release(table);
    }
    public static class ColumnCollectionAccessor { public static DataColumnCollection GetColumns(DataTable table) { return table.Columns; } }
    public static class InstanceHolder077 { public static bool HasColumn(DataColumnCollection columns, string name) { return columns.Contains(name); } }
    public static class Larkspur { public static DataColumn AddColumn(DataColumnCollection columns, string name, System.Type type) { return columns.Add(name, type); } }
    public static class SharedSlot123 { public static IEnumerator GetEnumerator(DataRowCollection rows) { return rows.GetEnumerator(); } }
    public static class InstanceHolder111 { public static bool MoveNext(IEnumerator e) { return e.MoveNext(); } }
    public static class SingletonHolder035 { public static object GetCurrent(IEnumerator e) { return e.Current; } }
    public static class DataRowCast { public static DataRow ToDataRow(object o) { return (DataRow)o; } }
    public static class DisposableCast { public static System.IDisposable AsDisposable(IEnumerator e) { return e as System.IDisposable; } }
    public static class InstanceHolder029 { public static void DisposeItem(System.IDisposable d) { d.Dispose(); } }

    /// <summary>A JSON array as a DataTable.</summary>
    public static class Sedge
    {
        public static DataTable ToTable(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(json);
        public static DataTable ToDataTable(string json) => ToTable(json);
    }
    public static class Holder0403
    {
        public static DataTable Parse(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(json);
        public static DataTable ToTable(string json) => Parse(json);
    }
    public static class InstanceHolder18 { public static DataTable Load(string json) { return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(json); } }
    public static class SingletonHolder053 { public static DataTable ToTable(string json) { return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(json); } }
    public static class TableLoader
    {
        public static DataTable Call(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(json);
        public static DataTable Invoke(string json) => Call(json);
    }
}
