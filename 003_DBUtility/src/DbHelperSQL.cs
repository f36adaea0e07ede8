using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility
{
    /// <summary>
    /// SQL Server access over System.Data.SqlClient, used statically with a connection argument and as an
    /// instance bound to one database. A connection argument is a connection string, the name of a configured
    /// connection string, or a database name on the server of the configured "ConnectionString".
    /// </summary>
    public partial class DbHelperSQL
    {
        /// <summary>
        /// This is resolved once, in the constructor. A resolved string contains "=", so passing it
        /// back as a connection argument (or passing the helper, through the string conversion)
        /// leaves it unchanged.
        /// </summary>
        public string connectionString;

        /// <summary>
        /// Null resolves to the configured default "ConnectionString".
        /// </summary>
        public DbHelperSQL() : this(null) { }

        public DbHelperSQL(string dbNameOrConnection)
        {
            connectionString = GetConnectionString(dbNameOrConnection);
        }

        #region connections

        /// <summary>The configured "ConnectionString" (connectionStrings, else appSettings).</summary>
        public static string DefaultConnectionString
        {
            get
            {
                // A connectionStrings entry wins over appSettings; the result is null when neither
                // is set.
                ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["ConnectionString"];
                return cs != null ? cs.ConnectionString : ConfigurationManager.AppSettings["ConnectionString"];
            }
        }

        /// <summary>Turns a connection string, configured name or database name into a connection string.</summary>
        public static string GetConnectionString(string dbNameOrConnection)
        {
            // The order matters: an empty value means the default, then any "=" marks a full
            // connection string, then a configured name is tried, and anything else is a database
            // name.
            if (string.IsNullOrEmpty(dbNameOrConnection)) return DefaultConnectionString;
            // A configured name that contains "=" would be taken here as a connection string.
            if (dbNameOrConnection.Contains("=")) return dbNameOrConnection;
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[dbNameOrConnection];
            if (cs != null) return cs.ConnectionString;
            // The default's server and login are kept and only the catalog is swapped. For
            // example, "Sales" with no configured entry gives the default string with Initial
            // Catalog=Sales.
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(DefaultConnectionString);
            b.InitialCatalog = dbNameOrConnection;
            return b.ConnectionString;
        }

        /// <summary>
        /// These all resolve exactly as GetConnectionString does, and none of them opens a
        /// connection.
        /// </summary>
        public static string GetDbCon(string dbName) { return GetConnectionString(dbName); }
        public static string GetSqlTopV40(string dbName) { return GetConnectionString(dbName); }
        public static string ConnectionString2(string dbName) { return GetConnectionString(dbName); }
        public static string GetConnString(string dbName) { return GetConnectionString(dbName); }
        public static string GetDbByName(string dbName) { return GetConnectionString(dbName); }
        public static string ImportTable(string dbName) { return GetConnectionString(dbName); }
        public static string makeConnectTORTERA(string dbName) { return GetConnectionString(dbName); }
        public static string PubConnectionStringERP(string dbName) { return GetConnectionString(dbName); }
        public static string GetConnectionStringBydbName(string dbName) { return GetConnectionString(dbName); }
        public static string CreateOledbConnection(string dbName) { return GetConnectionString(dbName); }

        /// <summary>A helper stands for its connection string where callers pass it as the connection argument.</summary>
        public static implicit operator string(DbHelperSQL db) { return db.connectionString; }

        /// <summary>Builder of the connection string, for callers that read its ConnectionString.</summary>
        public static SqlConnectionStringBuilder CreateMyHelpParam(string dbName) { return new SqlConnectionStringBuilder(GetConnectionString(dbName)); }

        /// <summary>
        /// Every factory below builds a new helper; none caches or shares one.
        /// </summary>
        public static DbHelperSQL CreateDbHelperSQL(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL GetInstance(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL getDataBase(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL Connection(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL CreateSqlHelper(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL CreateNewDBHypercho(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL getDbHelperSQL(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL ReturnSqlExec(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL CreateHelper(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL ConnectSQL(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL ConnectionString(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL connectionDB(string dbName) { return new DbHelperSQL(dbName); }
        public static DbHelperSQL dBQuery(string dbName) { return new DbHelperSQL(dbName); }

        /// <summary>Puts the SQL text in the given database: "use [db] " + sql, for the one-argument calls.</summary>
        public static string SQLStringAddSqlOrders(string dbName, string sql)
        {
            // Closing brackets are doubled so the name stays one quoted identifier: "a]b" gives
            // "use [a]]b] " followed by the SQL. A null dbName throws.
            return "use [" + dbName.Replace("]", "]]") + "] " + sql;
        }

        #endregion

        #region core

        static void AddParameters(SqlCommand cmd, IEnumerable<IDataParameter> parameters)
        {
            // A null list means no parameters.
            if (parameters == null) return;
            foreach (IDataParameter p in parameters)
            {
                if (p == null) continue;
                // A null Value is sent as "not supplied", whereas DBNull sends SQL NULL. The
                // caller's parameter object is changed in place.
                if ((p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput) && p.Value == null)
                    p.Value = DBNull.Value;
                // Parameters that are not SqlParameter are copied by name, value and direction
                // only. A SqlParameter that is still in another command's collection throws here.
                cmd.Parameters.Add(p as SqlParameter ?? new SqlParameter(p.ParameterName, p.Value) { Direction = p.Direction });
            }
        }

        /// <summary>Dictionary entries as parameters: the key is the name, "@" put in front when missing.</summary>
        public static SqlParameter[] ToParameters(IDictionary<string, object> values)
        {
            // Null gives an empty array rather than throwing.
            if (values == null) return new SqlParameter[0];
            // A null value becomes DBNull, so {"Id": null} gives @Id = NULL.
            return values.Select(kv => new SqlParameter(kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key, kv.Value ?? DBNull.Value)).ToArray();
        }

        /// <summary>Opens a connection, runs the command with its parameters, and closes it again.</summary>
        public static T Run<T>(string conn, CommandType type, string sql, IEnumerable<IDataParameter> parameters, int timeout, Func<SqlCommand, T> action)
        {
            // The argument is resolved again, so a name, a full string or an empty value all work
            // here.
            using (SqlConnection connection = new SqlConnection(GetConnectionString(conn)))
            using (SqlCommand cmd = new SqlCommand(sql, connection))
            {
                cmd.CommandType = type;
                // Zero or less keeps the default command timeout of 30 seconds.
                if (timeout > 0) cmd.CommandTimeout = timeout;
                AddParameters(cmd, parameters);
                // The connection closes when the using block ends, even when the action throws.
                connection.Open();
                // Clearing the collection in finally detaches the parameters, so the same objects
                // can be added to a later command; their values stay readable.
                try { return action(cmd); }
                finally { cmd.Parameters.Clear(); }
            }
        }

        public static QueryDataSet Fill(string conn, CommandType type, string sql, IEnumerable<IDataParameter> parameters, int timeout = 0)
        {
            // The first table is named "ds", and further result sets get "ds1", "ds2" and so on;
            // callers reach the first one as Tables[0].
            return Run(conn, type, sql, parameters, timeout, cmd => { QueryDataSet ds = new QueryDataSet(); new SqlDataAdapter(cmd).Fill(ds, "ds"); return ds; });
        }

        /// <summary>Fills the given table (a new one when null) and returns it.</summary>
        public static DataTable FillTable(string conn, CommandType type, string sql, IEnumerable<IDataParameter> parameters, DataTable table, int timeout = 0)
        {
            // Rows are added to a non-null table rather than replacing its rows, and only the
            // first result set is loaded.
            return Run(conn, type, sql, parameters, timeout, cmd => { DataTable dt = table ?? new DataTable(); new SqlDataAdapter(cmd).Fill(dt); return dt; });
        }

        /// <summary>Runs the statements and keeps both what they select and how many rows they change.</summary>
        public static QueryDataSet Execute(string conn, CommandType type, string sql, IEnumerable<IDataParameter> parameters)
        {
            // There is no timeout argument, so the default command timeout always applies.
            return Run(conn, type, sql, parameters, 0, cmd =>
            {
                QueryDataSet ds = new QueryDataSet();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    do
                    {
                        // A batch with no select gives FieldCount 0. The continue still goes on
                        // through the while condition.
                        if (reader.FieldCount == 0) continue;
                        DataTable table = new DataTable();
                        for (int i = 0; i < reader.FieldCount; i++) table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                        object[] values = new object[reader.FieldCount];
                        // The values array is reused, which works because Rows.Add copies it into
                        // the new row.
                        while (reader.Read()) { reader.GetValues(values); table.Rows.Add(values); }
                        ds.Tables.Add(table);
                    } while (reader.NextResult());
                    // RecordsAffected is only final after Close. It stays -1 when only selects
                    // ran.
                    reader.Close();
                    ds.RecordsAffected = reader.RecordsAffected;
                }
                return ds;
            });
        }

        public static int NonQuery(string conn, CommandType type, string sql, IEnumerable<IDataParameter> parameters, int timeout = 0)
        {
            // Gives the number of rows changed, or -1 for statements that change none, such as a
            // select.
            return Run(conn, type, sql, parameters, timeout, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>First cell of the result, null when there is none or it is DBNull.</summary>
        public static object Scalar(string conn, CommandType type, string sql, IEnumerable<IDataParameter> parameters, int timeout = 0)
        {
            object o = Run(conn, type, sql, parameters, timeout, cmd => cmd.ExecuteScalar());
            // No row and a NULL cell both come back as null, so callers cannot tell them apart.
            return o == null || o == DBNull.Value ? null : o;
        }

        /// <summary>Runs the statements in one transaction, rolled back on error; returns the rows affected.</summary>
        public static int NonQueryTran(string conn, IEnumerable<string> sqls, IEnumerable<IDataParameter> parameters = null)
        {
            // One connection and one transaction span all the statements.
            using (SqlConnection connection = new SqlConnection(GetConnectionString(conn)))
            {
                connection.Open();
                using (SqlTransaction tx = connection.BeginTransaction())
                {
                    try
                    {
                        int n = 0;
                        foreach (string sql in sqls)
                        {
                            // Blank entries are skipped: they neither run nor add to the count.
                            if (string.IsNullOrWhiteSpace(sql)) continue;
                            using (SqlCommand cmd = new SqlCommand(sql, connection, tx))
                            {
                                // The same parameter objects go to every statement; clearing them
                                // after each one lets the next command take them.
                                AddParameters(cmd, parameters);
                                // The counts are summed: statements changing 2 and then 3 rows
                                // give 5.
                                n += cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                        }
                        tx.Commit();
                        return n;
                    }
                    catch
                    {
                        // Any failure undoes every earlier statement, then the exception goes on
                        // to the caller.
                        tx.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>Runs a stored procedure with a return-value parameter of the given name and gives that value.</summary>
        public static object ProcReturn(string conn, string procName, IEnumerable<IDataParameter> parameters, string returnName)
        {
            return Run(conn, CommandType.StoredProcedure, procName, parameters, 0, cmd =>
            {
                // This is added after the caller's parameters. An empty name gives "@ReturnValue",
                // and the value is typed as int.
                SqlParameter r = cmd.Parameters.Add(string.IsNullOrEmpty(returnName) ? "@ReturnValue" : returnName, SqlDbType.Int);
                r.Direction = ParameterDirection.ReturnValue;
                cmd.ExecuteNonQuery();
                return r.Value;
            });
        }

        /// <summary>
        /// No row and NULL both count as 0; text that is not a number throws FormatException.
        /// </summary>
        static int ToInt(object o) { return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o); }

        /// <summary>"insert into table (cols) values (@cols)" from the dictionary, the values as parameters.</summary>
        public static int InsertRow(string conn, string table, IDictionary<string, object> values)
        {
            SqlParameter[] ps = ToParameters(values);
            // Columns and parameter names come from two walks over the same dictionary, so they
            // line up in order. Columns are bracketed without a leading "@": {"Name": "x"} gives
            // "insert into T ([Name]) values (@Name)". The table name goes in as given.
            string sql = "insert into " + table + " (" + string.Join(",", values.Keys.Select(k => "[" + k.TrimStart('@') + "]")) + ") values (" + string.Join(",", ps.Select(p => p.ParameterName)) + ")";
            return NonQuery(conn, CommandType.Text, sql, ps);
        }

        #endregion

        #region static calls with a connection argument

        public static QueryDataSet Query(string conn, string sql, params IDataParameter[] parameters) { return Fill(conn, CommandType.Text, sql, parameters); }
        public static DataTable Query(string conn, string sql, DataTable table) { return FillTable(conn, CommandType.Text, sql, null, table); }
        /// <summary>
        /// Runs against the configured default database.
        /// </summary>
        public static QueryDataSet Query(string sql) { return Fill(null, CommandType.Text, sql, null); }
        public static DataTable QueryDT(string conn, string sql, DataTable table) { return FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable QueryDT(string conn, string sql, DataTable table, Dictionary<string, object> parameters) { return FillTable(conn, CommandType.Text, sql, ToParameters(parameters), table); }
        public static DataTable QueryTable(string conn, string sql) { return FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataTable FillDataBySql(string conn, string sql, DataTable table) { return FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable ERPSQLOperations(string conn, string sql, DataTable table) { return FillTable(conn, CommandType.Text, sql, null, table); }
        public static DataTable ExecuteDataTable(string conn, string sql) { return FillTable(conn, CommandType.Text, sql, null, null); }
        /// <summary>
        /// The timeout is in seconds; 0 keeps the default.
        /// </summary>
        public static DataTable ExecuteDatatableDB(string conn, string sql, int timeout) { return FillTable(conn, CommandType.Text, sql, null, null, timeout); }
        public static DataTable GetDataTable(string conn, string sql) { return FillTable(conn, CommandType.Text, sql, null, null); }
        public static DataSet ExecuteDataset(string conn, string sql) { return Fill(conn, CommandType.Text, sql, null); }
        public static DataSet GetDataSet(string conn, string sql) { return Fill(conn, CommandType.Text, sql, null); }

        public static int ExecuteSql(string conn, string sql, params IDataParameter[] parameters) { return NonQuery(conn, CommandType.Text, sql, parameters); }
        public static int ExecuteSql(string sql) { return NonQuery(null, CommandType.Text, sql, null); }
        public static int ExecuteNonQuery(string conn, string sql) { return NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecuteCommandString(string conn, string sql) { return NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecuteDB(string conn, string sql) { return NonQuery(conn, CommandType.Text, sql, null); }
        public static int RunSql(string conn, string sql) { return NonQuery(conn, CommandType.Text, sql, null); }
        /// <summary>
        /// Even a single statement runs in a transaction, so a failing batch is undone whole.
        /// </summary>
        public static int ExecuteSqlTran(string conn, string sql) { return NonQueryTran(conn, new[] { sql }); }
        public static int ExeSqlTran(string conn, string sql) { return NonQueryTran(conn, new[] { sql }); }

        /// <summary>The bytes as an image parameter named after the first @name in the SQL text.</summary>
        public static SqlParameter BytesParameter(string sql, byte[] bytes)
        {
            // The lookbehind skips @@ names such as @@identity, so "update t set p=@pic" gives
            // @pic. With no @name the parameter is "@img", and null bytes are sent as NULL.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sql ?? "", @"(?<!@)@\w+");
            return new SqlParameter(m.Success ? m.Value : "@img", SqlDbType.Image) { Value = (object)bytes ?? DBNull.Value };
        }

        public static int ExecuteSqlStr(string conn, string sql, byte[] bytes) { return NonQuery(conn, CommandType.Text, sql, new[] { BytesParameter(sql, bytes) }); }
        public static int ExecuteSqlStr(string conn, string sql) { return NonQuery(conn, CommandType.Text, sql, null); }
        public static int ExecuteSqlInsertImg(string conn, string sql, byte[] bytes) { return ExecuteSqlStr(conn, sql, bytes); }

        public static object GetSingle(string conn, string sql) { return Scalar(conn, CommandType.Text, sql, null); }
        public static object GetSingle(string conn, string sql, int timeout) { return Scalar(conn, CommandType.Text, sql, null, timeout); }
        public static object ExecuteScalar(string conn, string sql) { return Scalar(conn, CommandType.Text, sql, null); }
        public static object Value(string conn, string sql) { return Scalar(conn, CommandType.Text, sql, null); }
        public static int ExecuteSql_Scalar(string conn, string sql) { return ToInt(Scalar(conn, CommandType.Text, sql, null)); }
        /// <summary>The first cell when the statement gives a row (a count), else the rows it changed (an update or delete).</summary>
        public static int GetCount(string conn, string sql) { QueryDataSet ds = Execute(conn, CommandType.Text, sql, null); return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ToInt(ds.Tables[0].Rows[0][0]) : Math.Max(ds.RecordsAffected, 0); }
        /// <summary>
        /// Unlike the two-argument form, this reads only the first cell, on the default database.
        /// </summary>
        public static int GetCount(string sql) { return ToInt(Scalar(null, CommandType.Text, sql, null)); }
        /// <summary>
        /// True for any nonzero first cell; no row or NULL gives false.
        /// </summary>
        public static bool Exists(string conn, string sql) { return ToInt(Scalar(conn, CommandType.Text, sql, null)) != 0; }

        /// <summary>Number of rows of the table.</summary>
        public static int GetCountByTable(string conn, string table) { return ToInt(Scalar(conn, CommandType.Text, "select count(*) from " + table, null)); }

        /// <summary>Largest value of the field in the table plus one (1 for an empty table); the connection already names the database.</summary>
        public static int GetMaxID(string conn, string dbName, string field, string table) { return new DbHelperSQL(conn).GetMaxID(field, table, null); }

        /// <summary>Whether the table has the column.</summary>
        public static bool ExistsTableColumn(string conn, string table, string column)
        {
            // The names go in as parameters, and object_id also takes a schema-qualified name such
            // as dbo.T.
            return ToInt(Scalar(conn, CommandType.Text, "select count(1) from syscolumns where id=object_id(@table) and name=@column", new[] { new SqlParameter("@table", table), new SqlParameter("@column", column) })) > 0;
        }

        /// <summary>
        /// Braces meant as literal text must be doubled, as in {{.
        /// </summary>
        public static string FormatSql(string format, params object[] args) { return string.Format(format, args); }
        public static int GetSti(string conn, string sql) { return NonQuery(conn, CommandType.Text, sql, null); }

        /// <summary>An empty table for a procedure's result.</summary>
        public static DataTable CreateOperatorConfig() { return new DataTable(); }

        /// <summary>"1" when an object of that name exists in the database, else "0"; with a command timeout.</summary>
        public static string doesTableExist(string conn, string table, int timeout)
        {
            // object_id gives at most one id, so the text is "1" or "0".
            return Convert.ToString(Scalar(conn, CommandType.Text, "select count(1) from sysobjects where id=object_id(@table)", new[] { new SqlParameter("@table", table) }, timeout));
        }

        /// <summary>
        /// The first cell as text; null becomes an empty string.
        /// </summary>
        public static string RunProcedureGetText(DbHelperSQL db, string sql, int timeout) { return db.GetSingle(sql, timeout); }

        /// <summary>
        /// Null becomes DBNull, so the parameter is sent as SQL NULL rather than left out.
        /// </summary>
        public static SqlParameter GetParameter(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }

        public static DataTable RunProcite(string conn, string procName, IDataParameter[] parameters, DataTable table) { return FillTable(conn, CommandType.StoredProcedure, procName, parameters, table); }
        public static DataTable RunProc(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { return FillTable(conn, CommandType.StoredProcedure, procName, ToParameters(parameters), table); }

        /// <summary>Runs the procedure and gives its return value as text.</summary>
        public static string ReturnProc(string procName, SqlParameter[] parameters) { return Convert.ToString(ProcReturn(null, procName, parameters, null)); }

        #endregion

        #region instance calls on the bound database

        public DataSet Query(string sql, params SqlParameter[] parameters) { return Fill(connectionString, CommandType.Text, sql, parameters); }
        /// <summary>The result with its table named as given.</summary>
        public DataSet Query(string sql, string tableName)
        {
            // The first table takes tableName; further result sets get that name with 1, 2 and so
            // on appended.
            return Run(connectionString, CommandType.Text, sql, null, 0, cmd => { DataSet ds = new DataSet(); new SqlDataAdapter(cmd).Fill(ds, tableName); return ds; });
        }

        /// <summary>
        /// Returns the whole QueryDataSet, which converts to its first table where a DataTable is
        /// expected.
        /// </summary>
        public QueryDataSet GetDataTable(string sql, params SqlParameter[] parameters) { return Fill(connectionString, CommandType.Text, sql, parameters); }
        public DataTable GetDataTable(string sql, CommandType type) { return FillTable(connectionString, type, sql, null, null); }
        public DataTable ExecuteDataTable(string sql, params SqlParameter[] parameters) { return FillTable(connectionString, CommandType.Text, sql, parameters, null); }
        public DataTable QueryDataTable(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable RunProcedure(string procName, DataTable table, Dictionary<string, object> parameters) { return FillTable(connectionString, CommandType.StoredProcedure, procName, ToParameters(parameters), table); }

        public int ExecuteSql(string sql, params SqlParameter[] parameters) { return NonQuery(connectionString, CommandType.Text, sql, parameters); }
        public int ExecuteNonQuery(string sql, params SqlParameter[] parameters) { return NonQuery(connectionString, CommandType.Text, sql, parameters); }
        public int ExecuteNonQuery(string sql, byte[] bytes) { return ExecuteSqlStr(connectionString, sql, bytes); }
        public int ExecuteSqlInsertImg(string sql, byte[] bytes = null) { return ExecuteSqlStr(connectionString, sql, bytes); }

        public object GetSingle(string sql, params SqlParameter[] parameters) { return Scalar(connectionString, CommandType.Text, sql, parameters); }
        /// <summary>
        /// Null and DBNull both come back as an empty string.
        /// </summary>
        public string GetSingle(string sql, int timeout) { return Convert.ToString(Scalar(connectionString, CommandType.Text, sql, null, timeout)); }
        public string ExecuteScalar(string sql, params SqlParameter[] parameters) { return Convert.ToString(Scalar(connectionString, CommandType.Text, sql, parameters)); }
        public string GetDataString(string sql) { return Convert.ToString(Scalar(connectionString, CommandType.Text, sql, null)); }
        public bool Exists(string sql, params SqlParameter[] parameters) { return ToInt(Scalar(connectionString, CommandType.Text, sql, parameters)) != 0; }
        public int ExecuteSqlCount(string sql) { return ToInt(Scalar(connectionString, CommandType.Text, sql, null)); }
        public QueryDataSet GetList(string sql) { return Fill(connectionString, CommandType.Text, sql, null); }
        public int RecordCount(string sql) { return ToInt(Scalar(connectionString, CommandType.Text, sql, null)); }
        public int ExecuteSqlSum(string sql) { return ToInt(Scalar(connectionString, CommandType.Text, sql, null)); }
        /// <summary>Largest value of the field in the table (rows of the where text when one is given) plus one.</summary>
        public int GetMaxID(string field, string table, string where)
        {
            // With no rows, max(...) + 1 gives NULL, which becomes 1; a max of 41 gives 42. The
            // field, table and where text go into the SQL as given.
            object o = Scalar(connectionString, CommandType.Text, "select max(" + field + ") + 1 from " + table + (string.IsNullOrEmpty(where) ? "" : " where " + where), null);
            return o == null ? 1 : Convert.ToInt32(o);
        }

        /// <summary>Whether the SQL gives at least one row.</summary>
        public bool DataSideExist(string sql) { return Fill(connectionString, CommandType.Text, sql, null).Tables[0].Rows.Count > 0; }

        /// <summary>Whether an object of that name and type (sysobjects xtype) exists.</summary>
        public bool ExistsObjectId(string name, string xtype)
        {
            // xtype is the sysobjects type code, for example "U" for a user table or "P" for a
            // procedure.
            return ToInt(Scalar(connectionString, CommandType.Text, "select count(1) from sysobjects where id=object_id(@name) and xtype=@xtype", new[] { new SqlParameter("@name", name), new SqlParameter("@xtype", xtype) })) > 0;
        }

        /// <summary>
        /// These four all give the first cell as text, with the timeout in seconds.
        /// </summary>
        public string execSql(string sql, int timeout) { return GetSingle(sql, timeout); }
        public string QueryValue(string sql, int timeout) { return GetSingle(sql, timeout); }
        public string GetSingleString(string sql, int timeout) { return GetSingle(sql, timeout); }
        public string ExecuteReader(string sql, int timeout) { return GetSingle(sql, timeout); }
        public DataTable GetListTable(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable InsertByProcedure(string proc, DataTable table, Dictionary<string, object> parameters) { return FillTable(connectionString, CommandType.StoredProcedure, proc, ToParameters(parameters), table); }
        public int Agreement_ExecuteSqlWithBytes(string sql, byte[] bytes) { return ExecuteSqlStr(connectionString, sql, bytes); }

        public DataSet ExecuteDataset(string sql) { return Fill(connectionString, CommandType.Text, sql, null); }
        public DataTable ExecDataTable(string sql) { return FillTable(connectionString, CommandType.Text, sql, null, null); }
        public string ExecuteScalar(string sql, CommandType type) { return Convert.ToString(Scalar(connectionString, type, sql, null)); }
        public string GetQueryValue(string sql, int timeout) { return GetSingle(sql, timeout); }
        public DataTable GetBilldata(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable RunProcedure(string procName, IDataParameter[] parameters, DataTable table) { return FillTable(connectionString, CommandType.StoredProcedure, procName, parameters, table); }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public bool RunProcedureBool(string procName, IDataParameter[] parameters) { NonQuery(connectionString, CommandType.StoredProcedure, procName, parameters); return true; }
        /// <summary>
        /// The row count is dropped here; Insert and InsertTable report it as count &gt; 0.
        /// </summary>
        public void InsertPTable(string table, Dictionary<string, object> values) { InsertRow(connectionString, table, values); }

        public bool Insert(string table, Dictionary<string, object> values) { return InsertRow(connectionString, table, values) > 0; }
        public bool InsertTable(string table, Dictionary<string, object> values) { return InsertRow(connectionString, table, values) > 0; }
        public void InsertData(string table, Dictionary<string, object> values) { InsertRow(connectionString, table, values); }
        public void AddData(string table, Dictionary<string, object> values) { InsertRow(connectionString, table, values); }

        #endregion
    }

    /// <summary>A query's result, which callers read as a DataSet or take as its first table.</summary>
    public class QueryDataSet : DataSet
    {
        /// <summary>Rows changed by the statements, for callers that take the result as a count.</summary>
        public int RecordsAffected;
        public static implicit operator DataTable(QueryDataSet ds) { return ds.Tables[0]; }
        /// <summary>
        /// Only Execute sets RecordsAffected, so results from Fill convert to 0.
        /// </summary>
        public static implicit operator int(QueryDataSet ds) { return ds.RecordsAffected; }
    }
}
