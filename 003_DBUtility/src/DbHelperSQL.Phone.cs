using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility
{
    public partial class DbHelperSQL
    {
        /// <summary>The file that holds the registration switch (tortera/kaiguan); its name is not part of this source.</summary>
        public static string connectionStringkaoshi()
        {
            throw new Support.HiddenLiteralException("The file that DbHelperSQL.connectionStringkaoshi names is not part of this source.");
        }

        public static DataTable RunProcedure(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { return FillTable(conn, CommandType.StoredProcedure, procName, ToParameters(parameters), table); }

        public static DataTable Query(string conn, string sql, Dictionary<string, object> parameters) { return FillTable(conn, CommandType.Text, sql, ToParameters(parameters), null); }
        public static DataTable Query(string conn, string sql, DataTable table, Dictionary<string, object> parameters) { return FillTable(conn, CommandType.Text, sql, ToParameters(parameters), table); }
        public static DataSet Query(string conn, CommandType type, string sql) { return Fill(conn, type, sql, null); }
        public DataTable RunSqlDataTable(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable Query(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable ExecuteTable(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }

        public DataTable GetDataTable(string sql, DataTable table) { return FillTable(connectionString, CommandType.Text, sql, null, table); }
        public DataTable GetDataTable(string sql, DataTable table, Dictionary<string, object> parameters) { return FillTable(connectionString, CommandType.Text, sql, ToParameters(parameters), table); }

        /// <summary>Files a record under its parent in a tree table; how the tree's codes are made is not part of this source.</summary>
        public object InsertTreeRecord(string table, DataTable dt, Dictionary<string, object> values, string parentId)
        {
            throw new Support.HiddenLiteralException("How DbHelperSQL.InsertTreeRecord codes a tree record is not part of this source.");
        }

        /// <summary>Parameters from parallel arrays of names and values.</summary>
        public SqlParameter[] CreateSqlPar(string[] names, object[] values)
        {
            SqlParameter[] ps = new SqlParameter[names.Length];
            for (int i = 0; i < names.Length; i++) ps[i] = new SqlParameter(names[i], values[i] ?? DBNull.Value);
            return ps;
        }

        /// <summary>Runs the procedure; the value of its output parameter of that name, as text.</summary>
        public string RunProcReturnDB(string procName, SqlParameter[] parameters, string returnName) { return Convert.ToString(ProcReturn(connectionString, procName, parameters, returnName)); }

        /// <summary>Runs the procedure; the number of rows it touched.</summary>
        public int RunProcReturnInt(string procName, SqlParameter[] parameters) { return NonQuery(connectionString, CommandType.StoredProcedure, procName, parameters); }

        /// <summary>Files a record under its parent in a tree table; how the tree's codes are made is not part of this source.</summary>
        public DataTable UpdateDataTable(string table, DataTable dt, Dictionary<string, object> values, string parentId)
        {
            throw new Support.HiddenLiteralException("How DbHelperSQL.UpdateDataTable codes a tree record is not part of this source.");
        }

        /// <summary>Inserts the new record's row (the AddBtype of ReportPhoneInterface); the table handed back holds that row.</summary>
        public DataTable Upd(string table, DataTable dt, Dictionary<string, object> values) { return ExecuteInsert(table, dt, values); }
        /// <summary>The query cut to a page; how it pages is not part of this source.</summary>
        public string ConvertPageSql(string sql) { throw new Support.HiddenLiteralException("How DbHelperSQL.ConvertPageSql pages a query is not part of this source."); }

        /// <summary>Inserts one row of the parameters' values into the table (a column for each parameter); the table handed back holds that row.</summary>
        public DataTable Add(string table, SqlParameter[] parameters)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (SqlParameter p in parameters) values.Add(p.ParameterName.TrimStart('@'), p.Value);
            return ExecuteInsert(table, new DataTable(), values);
        }

        /// <summary>Inserts one row of the values into the table (the key is given among them); the table handed back holds that row.</summary>
        public DataTable InsertTable_NoAddId(string table, DataTable dt, Dictionary<string, object> values) { return ExecuteInsert(table, dt, values); }
        /// <summary>Inserts one row of the values into the table (the key is made by the database); the table handed back holds that row.</summary>
        public DataTable InsertTable_AddId(string table, DataTable dt, Dictionary<string, object> values) { return ExecuteInsert(table, dt, values); }

        /// <summary>Inserts one row of the values into the table; the table handed back holds that row.</summary>
        public DataTable ExecuteInsert(string table, DataTable dt, Dictionary<string, object> values)
        {
            InsertRow(connectionString, table, values);
            foreach (string k in values.Keys) if (!dt.Columns.Contains(k)) dt.Columns.Add(k, typeof(object));
            DataRow row = dt.NewRow();
            foreach (KeyValuePair<string, object> v in values) row[v.Key] = v.Value;
            dt.Rows.Add(row);
            return dt;
        }
    }
}
