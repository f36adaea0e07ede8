using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // Helpers that the ERPA8Top editions call by these names.

    public static class objUtils
    {
        public static bool IsEmpty(string value) { return string.IsNullOrEmpty(value); }
        public static string ConvertStringTo(object value) { return value == null ? "" : value.ToString(); }
    }

    public static class CommUtils
    {
        public static SqlParameter[] CreateParameters(Dictionary<string, object> values) { return DbHelperSQL.ToParameters(values); }
    }

    public static class DataParam
    {
        public static IDataParameter CreateParam(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
    }

    public static class PZBase
    {
        public static class GlobaInterface
        {
            public static DataTable ReturnDataTable(DbHelperSQL db, string sql, DataTable table) { return db.Query(sql, table); }
            public static DataTable ReturnDataTable(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(db, procName, parameters, table); }
        }
    }

    public static class DBHelperOra
    {
        /// <summary>Runs the update with the image as its one binary parameter; the number of rows it touched.</summary>
        public static DataTable Query(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(db, procName, parameters, table); }
        public static int ExecuteSqlupdateImg(DbHelperSQL db, string sql, byte[] image) { return DbHelperSQL.ExecuteSqlInsertImg(db, sql, image); }
    }

    /// <summary>The MySQL-spelled helper; it runs on the database the name gives, through the SQL Server client.</summary>
    public static class MySqlerHelper
    {
        public static DataTable ExecuteDataTable(string dbName, string sql) { return DbHelperSQL.QueryTable(DbHelperSQL.GetConnectionString(dbName), sql); }
        public static DataTable ExecuteDataTable(string dbName, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(DbHelperSQL.GetConnectionString(dbName), procName, DbHelperSQL.ToParameters(parameters), table); }
        public static int ExecuteNonQuery(string dbName, string sql) { return DbHelperSQL.ExecuteSql(DbHelperSQL.GetConnectionString(dbName), sql); }
        /// <summary>Runs the statement with the bytes as its one binary parameter; the number of rows it touched.</summary>
        public static int ExecuteNonQuery(string dbName, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(DbHelperSQL.GetConnectionString(dbName), sql, bytes); }
    }
}
