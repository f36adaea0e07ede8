using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the pieces of LanriRix call on the class by these names.
    public partial class LanriRix
    {
        protected static string GetConn(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
        protected static DataTable GetSaleReport(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        protected static DataTable ExecSqlForTable(string dbName, string sql) { return DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(dbName), sql); }
        /// <summary>The first cell of the query, with the timeout given.</summary>
        protected static object GetDataBySql(string dbName, string sql, int timeout) { return DbHelperSQL.GetSingle(DbHelperSQL.GetConnectionString(dbName), sql, timeout); }

        /// <summary>A new, empty set of the customer's values, filled by the caller.</summary>
        protected static Dictionary<string, object> getStruct() { return new Dictionary<string, object>(); }
        /// <summary>A new, empty table for a procedure's rows.</summary>
        protected static DataTable getTable() { return new DataTable(); }
        protected static DataTable GetStructTableNew(string conn, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(conn, procName, DbHelperSQL.ToParameters(parameters), table); }

        /// <summary>The customer's earlier amount and pending amount; the query behind it is not part of this source.</summary>
        protected DataTable GetOldAmountAndJiHuiAmount(string dbName, string btypeId) { throw new Support.HiddenLiteralException("The query behind GetOldAmountAndJiHuiAmount is not part of this source."); }
    }
}

namespace DBUtility.PhoneInterface
{
    partial class LanriRix
    {
        /// <summary>The offline-data calls of LanriRix.CYListsAndSqliteFill.cs.</summary>
        protected static class IQueryable
        {
            public static DataTable AInfoOfT3(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
            public static int GetTableCount(string dbName, string sql) { return DbHelperSQL.GetCount(DbHelperSQL.GetConnectionString(dbName), sql); }
            /// <summary>Copies the query's rows into the table of the local SQLite file.</summary>
            public static bool InsertSqliteTableDATA(string dbName, string sql, string tableName, string connectstr, string editionName) { return SQLiteFill.SQLiteDataFill(new DbHelperSQL(dbName), sql, tableName, connectstr, editionName); }
            /// <summary>Whether the local file is ready; the check is not part of this source.</summary>
            public static bool AvdToclsm(string dbName, string file) { throw new Support.HiddenLiteralException("The check of IQueryable.AvdToclsm is not part of this source."); }
        }
    }
}
