using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of SaleReportPhoneInterface call by these names.

    /// <summary>A query on a database, run when asked (CreateSqlStringCommand).</summary>
    public class PhoneSqlCommand
    {
        public readonly string Connection, Sql;
        public PhoneSqlCommand(string connection, string sql) { Connection = connection; Sql = sql; }
        public DataSet ExecuteDataSet() { return DbHelperSQL.Query(Connection, Sql); }
    }

    public class PhoneDatabase
    {
        private readonly string connection;
        public PhoneDatabase(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
        public PhoneSqlCommand CreateSqlStringCommand(string sql) { return new PhoneSqlCommand(connection, sql); }
    }

    public interface PDABase
    {
        /// <summary>Fills the table with the command's rows.</summary>
        DataTable CreateData(PhoneSqlCommand command, DataTable table);
    }

    public enum BaseBusiness { Product, Efficiency }

    /// <summary>The MySQL-spelled helper; it runs on the database the name gives, through the SQL Server client.</summary>
    public static class DbHelperMySQLP
    {
        public static DataTable GetDataTable(string dbName, string sql, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.QueryDT(dbName, sql, table, parameters); }
        public static int ExecuteSql(string dbName, string sql) { return DbHelperSQL.ExecuteSql(dbName, sql); }
        public static int ExecuteSql(string dbName, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlStr(dbName, sql, bytes); }
    }

    public static class ToolsHelper
    {
        public static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
        public static bool Contains(string value, string part) { return value != null && value.Contains(part); }
        public static string GetDBName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class InterFace
    {
        public static DataTable Info(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    // Constants whose values are not part of this source.
    public static class PTypeEntity { public static string PTypeID_GiftCard { get { throw new Support.HiddenLiteralException("The value of PTypeEntity.PTypeID_GiftCard is not part of this source."); } } }
    public static class PrivilegeEntity { public static string PrivilegeID_ChaZhaoQianHuoKuCunXiangQing { get { throw new Support.HiddenLiteralException("The value of PrivilegeEntity.PrivilegeID_ChaZhaoQianHuoKuCunXiangQing is not part of this source."); } } }
    public static class ConstEntity { public static string NN { get { throw new Support.HiddenLiteralException("The value of ConstEntity.NN is not part of this source."); } } }

    public static class Public_WebService
    {
        public static string c(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class DataCommon
    {
        public static DataTable GetPhaDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class AccessHelper
    {
        public static string GetConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataSet GetDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class AES
    {
        /// <summary>A digest of the password; how it is made is not part of this source.</summary>
        public static string MD5Encrypt(string value, int length) { throw new Support.HiddenLiteralException("How AES.MD5Encrypt digests a password is not part of this source."); }
        /// <summary>The site's file path that UpdateWltDatabase cuts its folders from; how it is made is not part of this source.</summary>
        public static string GetTechCode() { throw new Support.HiddenLiteralException("What AES.GetTechCode gives is not part of this source."); }
    }

    public static class MeldeTra
    {
        /// <summary>The card number encrypted; the key is not part of this source.</summary>
        public static string Encrypt(string value) { throw new Support.HiddenLiteralException("The key that MeldeTra.Encrypt uses is not part of this source."); }
    }

    public static class MySqlDbHelper
    {
        public static string Get(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class PridaDex
    {
        public static DataTable Query(string conn, string sql, DataTable table, Dictionary<string, object> parameters) { return DbHelperSQL.QueryDT(conn, sql, table, parameters); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static int ExecuteSqlInsertImg(string conn, string sql, byte[] bytes) { return DbHelperSQL.ExecuteSqlInsertImg(conn, sql, bytes); }
    }

    public static class FentaZa
    {
        public static void ClearDataTableRef(DataTable table) { if (table != null) table.Clear(); }
    }

    public static class PhoneObjectExtensions
    {
        public static string HStr(this object value) { return value == null ? "" : value.ToString(); }
        public static string ToSafeString(this object value) { return value == null ? "" : value.ToString(); }
        public static bool IsNumEmpty(this string value) { return string.IsNullOrEmpty(value); }
        /// <summary>The initials of the name's pinyin; the table of readings is not part of this source.</summary>
        public static string GetJP(this string value) { throw new Support.HiddenLiteralException("The pinyin table that GetJP reads is not part of this source."); }
    }

    public static class DbMap
    {
        public static string get(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class sqlh
    {
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class DBLink
    {
        public static string GetConnOK(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataSet Read(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class dbh
    {
        public static DataTable GetDataTable(string dbName, string sql) { return DbHelperSQL.QueryTable(dbName, sql); }
    }

    public static class DBDataFactory
    {
        public static DbHelperSQL CreateInstance(string dbName) { return new DbHelperSQL(dbName); }
    }
}

namespace DBUtility.PhoneInterface
{
    public static class Common
    {
        /// <summary>The bill index type of the transfer voucher; its value is not part of this source.</summary>
        public static string koutransactionvoucher_BillIndexType { get { throw new Support.HiddenLiteralException("The value of Common.koutransactionvoucher_BillIndexType is not part of this source."); } }
        public static string CString(object value) { return value == null ? "" : value.ToString(); }
        public static string CreateConn(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static string StringNoHandle(string value) { return value ?? ""; }
        public static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }
        /// <summary>The SQLite database that belongs to the account set; where it lies is not part of this source.</summary>
        public static string GetDataBaseNameByPath(string dbName) { throw new Support.HiddenLiteralException("Where Common.GetDataBaseNameByPath finds the SQLite file of the account set is not part of this source."); }
        /// <summary>The database name with its comment taken out; the form of the comment is not part of this source.</summary>
        public static string TakeOutComment(string dbName) { throw new Support.HiddenLiteralException("The form that Common.TakeOutComment takes out is not part of this source."); }
        public static string NullToStr(object value) { return value == null ? "" : value.ToString(); }
        /// <summary>The page of the query's rows; how it pages is not part of this source.</summary>
        public static DataTable SetTotalPage(string dbName, string sql, DataTable table) { throw new Support.HiddenLiteralException("How Common.SetTotalPage pages a query is not part of this source."); }

        public static class ChineseHelper
        {
            /// <summary>The full pinyin of the name; the table of readings is not part of this source.</summary>
            public static string ConvertToAllSpell(string value) { throw new Support.HiddenLiteralException("The pinyin table that ChineseHelper.ConvertToAllSpell reads is not part of this source."); }
        }
    }

}

namespace DBUtility.PhoneInterface
{
    public static class CDBUtility
    {
        public static DataTable GetRecord(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class ConnectionHelp
    {
        public static string GetSqlConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }
}
