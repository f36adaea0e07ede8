using System;
using System.Data;

namespace DBUtility
{
    /// <summary>Connection and query calls of the editions that name them PubConstant, handed on to DbHelperSQL.</summary>
    public partial class PubConstant
    {
        /// <summary>The helper of that database (it stands for its connection string too).</summary>
        public static DbHelperSQL GetConnectionString(string dbName) { return new DbHelperSQL(dbName); }
        public static string GetConnectionApi(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }

        public static int ExecuteSql(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static int GetConnectionDbInt32Api(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static int GetConnectionDbInt32ApiparameterBlock(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(conn, sql, bytes); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataSet GetDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataTable GetDataTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public static DataTable DsReturnDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static int GetQueryDataCount(string conn, string sql) { return DbHelperSQL.GetCount(conn, sql); }
        public static int GetRecordCount(string conn, string sql) { return DbHelperSQL.GetCount(conn, sql); }
        public static string GetString(string conn, string sql) { return Convert.ToString(DbHelperSQL.GetSingle(conn, sql)); }

        /// <summary>Runs the SQL on the connection of the database; the tip is what callers show on failure.</summary>
        public static DataTable GetConnectionDbTableApi(string dbName, string conn, string sql, string tip = null) { return DbHelperSQL.QueryTable(conn, sql); }

        /// <summary>Runs the procedure; true when it ran.</summary>
        public static bool RunProc(string conn, string proc, IDataParameter[] parameters) { DbHelperSQL.NonQuery(conn, CommandType.StoredProcedure, proc, parameters); return true; }

        /// <summary>Whether the SQL gives at least one row.</summary>
        public static bool GetPageSize(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql).Rows.Count > 0; }

        public static bool DataIsExistTable(DataTable table) { return table != null && table.Rows.Count > 0; }

        /// <summary>The text with single quotes doubled, for a SQL string literal.</summary>
        public static string GetSqlValue(string value) { return value == null ? "" : value.Replace("'", "''"); }

        public static bool IsNull(string value) { return string.IsNullOrEmpty(value); }
        public static bool isNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
        public static bool StringIsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
        public static string StrConversionNull(object value) { return value == null || value == DBNull.Value ? "" : value.ToString(); }
    }
}

namespace DBUtility.DbHelper
{
    /// <summary>The same calls under the DbHelper namespace.</summary>
    public class PubConstant : DBUtility.PubConstant { }
}
