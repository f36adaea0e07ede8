using System.Collections.Generic;
using System.Data;

namespace DBUtility
{
    public static class SqlHelpers
    {
        public static DataTable ExecquerySqlText(string dbName, string procName, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.RunProcite(DbHelperSQL.GetConnectionString(dbName), procName, DbHelperSQL.ToParameters(parameters), table); }
        public static DataTable ExecuteDataTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public static DataTable ExecuteDataTable(string conn, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, procName, parameters, table); }

        public static class EvbeNo_SQLConns
        {
            public static string GetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        }
    }

    public static class SQLDatabase
    {
        public static DataTable Query(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    /// <summary>SQL Server calls in the ADO spelling of ReportPhoneInterface.</summary>
    public static partial class ADO
    {
        public static string FFDB(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataSet ReturnDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataSet ReturnDataSet(string conn, string sql, DataTable table) { DataSet ds = new DataSet(); ds.Tables.Add(DbHelperSQL.Query(conn, sql, table)); return ds; }
    }
}

namespace DBUtility.Basic
{
    public static class BasicConverTime
    {
        /// <summary>The time as a number; its form is not part of this source.</summary>
        public static long DateTimeInt(ref System.DateTime time) { throw new Support.HiddenLiteralException("The form of BasicConverTime.DateTimeInt is not part of this source."); }
    }
}

namespace DBUtility.OlsData
{
    public static class OlsDbExpUtily
    {
        /// <summary>A sheet of an Excel file read through OLE DB; the sheet's name is hidden in the call and the reading is not part of this source.</summary>
        public static DataTable OleTable(string sheet, string file) { throw new Support.HiddenLiteralException("How OlsDbExpUtily.OleTable reads a sheet is not part of this source."); }
    }
}

namespace DBUtility.PhoneInterface.DataProvider
{
    public static class V13PIhelper
    {
        public static class CMBV13
        {
            /// <summary>Whether the edition audits bills; the setting is not part of this source.</summary>
            public static bool getIfAudit() { throw new Support.HiddenLiteralException("The setting that CMBV13.getIfAudit reads is not part of this source."); }
        }
    }
}

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of ReportPhoneInterface call by these names.

    // Constants whose values are not part of this source.
    public static class PowerStr_
    {
        public static string SuperUser { get { throw Hidden("PowerStr_.SuperUser"); } }
        public static string GARDAVO { get { throw Hidden("PowerStr_.GARDAVO"); } }
        public static string ElsaVelStore { get { throw Hidden("PowerStr_.ElsaVelStore"); } }
        public static string superA { get { throw Hidden("PowerStr_.superA"); } }
        internal static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
    }
    public static class EntityState { public static string CMBPhoneReadOnlyCond { get { throw PowerStr_.Hidden("EntityState.CMBPhoneReadOnlyCond"); } } }
    public static class TableAliasName
    {
        public static string PZ { get { throw PowerStr_.Hidden("TableAliasName.PZ"); } }
        public static string PZI { get { throw PowerStr_.Hidden("TableAliasName.PZI"); } }
    }

    public static class DbToStr
    {
        public static string GetDbConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string 函数获取办事处对应的TypeD { get { throw PowerStr_.Hidden("DbToStr.函数获取办事处对应的TypeD"); } }
    }

    public static class DbMsSql_
    {
        public static DataTable ExecuteDataset(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class CommWhere
    {
        /// <summary>The read-only condition of the PDA for the table alias; its SQL is not part of this source.</summary>
        public static string PDAGetPDAReadOnlyCondition(string where, string alias) { throw PowerStr_.Hidden("the SQL of CommWhere.PDAGetPDAReadOnlyCondition"); }
        /// <summary>The PDA's no-form condition for the table alias; its SQL is not part of this source.</summary>
        public static string GetPDANoFormCondition(string where, string alias, string userId, string kind) { throw PowerStr_.Hidden("the SQL of CommWhere.GetPDANoFormCondition"); }
    }

    public static class SqlParameterHepler
    {
        public static DataTable Query(string conn, string sql, DataTable table, System.Collections.Generic.Dictionary<string, object> parameters) { return DbHelperSQL.FillTable(conn, CommandType.Text, sql, DbHelperSQL.ToParameters(parameters), table); }
    }

    public static class CommDBSchema
    {
        public static string GetDBSchema(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class PSI
    {
        public static class DataBase
        {
            public static string DBName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
            public static DataTable OperatingSystemsandPDA(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        }
    }

    public static class SpecialDBFactory
    {
        public static DbHelperSQL DataBase(string dbName) { return new DbHelperSQL(dbName); }
    }

    public static class QueryCondition
    {
        public static string GetPostStr(string value) { return value == null ? "" : value.Trim(); }
    }

    public static class DbHelperSql
    {
        public static DataTable RunProcedure1(string conn, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(conn, procName, parameters, table); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataTable RunDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class SqlStringCollection
    {
        public static string SpInfo(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    /// <summary>The new customer's follow-up steps (as the other editions' AddBtype take them).</summary>
    public static partial class BaseMethod
    {
        public static void AddModeltoDicOnlyValue(System.Collections.Generic.Dictionary<string, object> values, string key, object value) { values.Add(key, value); }
        public static string ObjectToString(object value) { return value == null ? "" : value.ToString(); }
        public static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
    }


    public static class DButil
    {
        public static DbHelperSQL SqlHelperInstance(string dbName) { return new DbHelperSQL(dbName); }
        public static PhoneSqlOpener DateTableInstance(string dbName) { return new PhoneSqlOpener(dbName); }
    }

    public static class ObjectConvertExtensions
    {
        public static int ObjectToInt(this object value, int defaultValue) { int i; return value != null && int.TryParse(value.ToString(), out i) ? i : defaultValue; }
        public static string ObjectToStr(this object value) { return value == null ? "" : value.ToString(); }
        public static bool StrEq(this string value, string other) { return string.Equals(value, other); }
        public static void SetField<T>(this DataRow row, string column, T value) { row[column] = (object)value ?? System.DBNull.Value; }
    }

    public static class dbHelp
    {
        public static string GetThismonthfirstday(ref System.DateTime time, string sep) { return time.ToString("yyyy" + sep + "MM" + sep + "01"); }
        public static string GetYesterday(ref System.DateTime time, string sep) { return time.AddDays(-1).ToString("yyyy" + sep + "MM" + sep + "dd"); }
        /// <summary>The first day of the reckoning period; which period is not part of this source.</summary>
        public static string GetFirstDay(ref System.DateTime time, string sep) { throw PowerStr_.Hidden("the period of dbHelp.GetFirstDay"); }
    }

    /// <summary>Queries on the phone's SQLite file.</summary>
    public class SqliteHelper
    {
        private readonly string connection;
        public SqliteHelper(string dbName) { connection = SQLiteHelper.GetConnectionString(dbName); }
        public DataSet Query(string sql, int timeout) { DataSet ds = new DataSet(); ds.Tables.Add(SQLiteHelper.ExecuteDataTable(connection, sql, timeout)); return ds; }
        /// <summary>SQLite has no procedures; what this call ran in their place is not part of this source.</summary>
        public DataSet RunProcedure(string name, System.Collections.Generic.Dictionary<string, object> parameters, string tableName) { throw PowerStr_.Hidden("what SqliteHelper.RunProcedure ran"); }
    }

    public static class PhoneFunction
    {
        /// <summary>Rights conditions by code; the SQL texts are not part of this source.</summary>
        public static System.Collections.Generic.Dictionary<string, string> DicConditionAuthSQL { get { throw PowerStr_.Hidden("PhoneFunction.DicConditionAuthSQL"); } }
        public static string GetConnStrOfDBName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class SBABB
    {
        public static string sAppDir { get { return System.AppDomain.CurrentDomain.BaseDirectory; } }
        public static object SQLExecuteScalar(string dbName, string sql) { return DbHelperSQL.GetSingle(dbName, sql); }
    }

    public static class Base64
    {
        /// <summary>The text the Base64 holds, or the input itself when it is not Base64.</summary>
        public static string TryDecrypt(string value)
        {
            try { return System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(value)); }
            catch (System.FormatException) { return value; }
        }
    }

    public class DBAccess
    {
        public static readonly DBAccess Instance = new DBAccess();
        public DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class ManageProvider
    {
        public static DataSet ExecuteDataset(string conn, CommandType type, string sql) { return DbHelperSQL.Fill(conn, type, sql, null); }
        public static class Provider
        {
            public static PhoneConnectionSource GetGet(string dbName) { return new PhoneConnectionSource(dbName); }
        }
    }

    public class PhoneConnectionSource
    {
        private readonly string dbName;
        public PhoneConnectionSource(string dbName) { this.dbName = dbName; }
        public string DataBaseConn() { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class m_SqlDbOperator
    {
        public static string GetConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class StrDB
    {
        public static string cn(string dbName) { return SQLiteHelper.GetConnectionString(dbName); }
    }

    public static class DateAndTime
    {
        /// <summary>The date as the audit log writes it; its form is not part of this source.</summary>
        public static string getDate(ref System.DateTime time) { throw new Support.HiddenLiteralException("The form of DateAndTime.getDate is not part of this source."); }
    }

    public static class BillAuditingDAL
    {
        /// <summary>Runs the statement on the SQLite file with the parameters; true when it touched a row.</summary>
        public static bool Execute(string conn, string sql, IDataParameter[] parameters) { return SQLiteHelper.NonQuery(conn, sql, parameters) > 0; }
    }

    public static class DbPublic
    {
        public static string GetConStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    /// <summary>The Oracle-spelled helper; it runs on the database the name gives, through the SQL Server client.</summary>
    public static class DbHelperOra
    {
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    /// <summary>The MySQL-spelled helper; it runs on the database the name gives, through the SQL Server client.</summary>
    public static class DbHelperMySQL
    {
        public static DataTable Query_T(DbHelperSQL db, string sql, DataTable table) { return db.Query(sql, table); }
        public static DataTable RunProcedure(DbHelperSQL db, string procName, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.RunProcite(db, procName, parameters, table); }
        /// <summary>Inserts one row of the values into the table; the table handed back holds that row.</summary>
        public static DataTable insert(DbHelperSQL db, string table, DataTable dt, Dictionary<string, object> values) { return db.ExecuteInsert(table, dt, values); }
        /// <summary>Runs the insert; the first cell it gives back (the new id), as text.</summary>
        public static string insert(DbHelperSQL db, string sql, int timeout) { return db.GetSingle(sql, timeout); }
        /// <summary>Runs the update; the number of rows it touched.</summary>
        public static int update(DbHelperSQL db, string sql) { return db.ExecuteSql(sql); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class BaseDbHelper
    {
        public static string ChangeConnDataBase(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class DALFactory
    {
        public static class Common
        {
            public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        }
    }
}
