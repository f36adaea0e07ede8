using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;

namespace DBUtility
{
    /// <summary>Calls that SolnoRenPhoneInterface.GetFZSaleDetaillxReport.cs takes in with "using static".</summary>
    public static class CommDBHelper
    {
        public static class Func
        {
            /// <summary>
            /// A null gives "". DBNull.Value also gives "" because its ToString is empty.
            /// </summary>
            public static string CheckNull(object value) { return value == null ? "" : value.ToString(); }
        }

        /// <summary>Fills the table with the query's rows, on the database the name gives.</summary>
        public static DataTable MySqlDataAdapter(string dbName, string sql, DataTable table) { return DbHelperSQL.Query(DbHelperSQL.GetConnectionString(dbName), sql, table); }
    }
}

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of SolnoRenPhoneInterface call by these names.

    // Constants whose values are not part of this source.
    public static class Global
    {
        /// <summary>
        /// Each getter throws. The text passed to Hidden carries the class prefix, so the message
        /// names the exact member.
        /// </summary>
        public static string Dretsf { get { throw Hidden("Global.Dretsf"); } }
        public static string Lretin { get { throw Hidden("Global.Lretin"); } }
        public static string TableWorkOder { get { throw Hidden("Global.TableWorkOder"); } }
        /// <summary>
        /// Internal and shared by the other constant classes in this file. Every member that calls
        /// it throws.
        /// </summary>
        internal static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
    }
    public static class SqlConst { public static string PhotoManageGetOrder { get { throw Global.Hidden("SqlConst.PhotoManageGetOrder"); } } }
    public static class DataBaseTable { public static string Goods { get { throw Global.Hidden("DataBaseTable.Goods"); } } }
    public static class SCMTableNames { public static string BType { get { throw Global.Hidden("SCMTableNames.BType"); } } }
    /// <summary>
    /// Reading BillStatus.己审核 always throws. No status number is available from here.
    /// </summary>
    public static class BillStatus { public static int 己审核 { get { throw Global.Hidden("BillStatus.己审核"); } } }

    public static class EnumHelper
    {
        /// <summary>
        /// The members are numbered 0 and 1 in declaration order. Reordering them changes their
        /// values.
        /// </summary>
        public enum Pricetype { Label120, Label163 }
        /// <summary>The description of the price type; the texts are not part of this source.</summary>
        public static string GetEnumDescription(Pricetype value) { throw Global.Hidden("EnumHelper.GetEnumDescription(" + value + ")"); }
    }

    public static class ToolHelper
    {
        /// <summary>
        /// Add throws ArgumentException when the key is already there, unlike CZFunction.SetValue.
        /// </summary>
        public static void CusDictionaryAdds(Dictionary<string, object> values, string key, object value) { values.Add(key, value); }
        /// <summary>
        /// Image.FromStream needs its stream to stay open for the image's lifetime, so the
        /// MemoryStream is left undisposed here. Bad base64 throws FormatException.
        /// </summary>
        public static Image Base64ToImaAudio64(string base64) { return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64))); }
        /// <summary>The folder photos are kept in; it is not part of this source.</summary>
        public static string SavePFolderPath() { throw Global.Hidden("ToolHelper.SavePFolderPath()"); }
        /// <summary>
        /// CreateDirectory makes any missing parent folders and does nothing if they exist. A bare
        /// file name gives an empty folder, and CreateDirectory then throws.
        /// </summary>
        public static void SavePhotoKaifian(Image image, string path) { Directory.CreateDirectory(Path.GetDirectoryName(path)); image.Save(path); }
        /// <summary>
        /// Copies from the stream's current position, then disposes the caller's stream. The caller
        /// must not use it afterwards.
        /// </summary>
        public static byte[] FileToCYTE(Stream stream) { using (stream) using (var m = new MemoryStream()) { stream.CopyTo(m); return m.ToArray(); } }
    }

    public static class galvatecDBUtility
    {
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class StockXmlConfig
    {
        /// <summary>The empty stock-report table of the XML setting; the setting is not part of this source.</summary>
        public static DataTable StockReportFormDataTable() { throw Global.Hidden("StockXmlConfig.StockReportFormDataTable()"); }
    }

    public static class DBO
    {
        public static DataTable FillData(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class ProcessData
    {
        public static class UI
        {
            /// <summary>
            /// Despite the name, this returns the connection string for dbName and writes no file.
            /// </summary>
            public static string ConvertConnectStrToFile(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
            /// <summary>
            /// A null gives "". Otherwise leading and trailing whitespace is removed.
            /// </summary>
            public static string HMTrim(string value) { return value == null ? "" : value.Trim(); }
        }
    }

    public static class SQLDirectHelper
    {
        public static DataSet ExecuteDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class ToDelegates
    {
        public static string SetConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class H2
    {
        public static class Function
        {
            public static class DbHelperSQLP
            {
                /// <summary>
                /// Uses the DbHelperSQL instance's own connection.
                /// </summary>
                public static DataTable GetDataTable(DbHelperSQL db, string sql, DataTable table) { return db.GetDataTable(sql, table); }
            }
        }
    }

    public class SQLServerAccess
    {
        public DataTable Select(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public class PublicMethod
    {
        public string GetConnStrByDBName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class ZNetPub
    {
        /// <summary>
        /// True for both null and "". Whitespace-only text counts as not empty.
        /// </summary>
        public static bool FlagIsNullAndEmpty(string value) { return string.IsNullOrEmpty(value); }
        public static bool CompareStr(string a, string b) { return string.Equals(a, b); }
    }

    public static class BaseLib
    {
        public static class ImportFromOtherDB
        {
            public static string getSqlType(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        }
    }

    public static class ConStringEncrypt
    {
        /// <summary>The database name from its encrypted form; the key is not part of this source.</summary>
        public static string Decrypt(string value) { throw Global.Hidden("the key of ConStringEncrypt.Decrypt"); }
    }

    public static class DBOperate
    {
        public static class PackBoxInterface
        {
            /// <summary>The call text of the packing-box interface; its form is not part of this source.</summary>
            public static string MakeInvokeString(string[] parts) { throw Global.Hidden("the form of DBOperate.PackBoxInterface.MakeInvokeString"); }
        }
    }

    public static class ERPPromote_SqlHelper
    {
        public static DataSet DordavanDataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }

    public static class DBUtilityFactory
    {
        /// <summary>
        /// Each call makes a new PhoneSqlText, which resolves its connection once.
        /// </summary>
        public static PhoneSqlText getBLL(string dbName) { return new PhoneSqlText(dbName); }
    }

    public class PhoneSqlText
    {
        private readonly string connection;
        public PhoneSqlText(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>The query's rows.</summary>
        public DataTable ExecuteSql(string sql) { return DbHelperSQL.QueryTable(connection, sql); }
        /// <summary>
        /// Runs as plain text with no parameters and a null table, so FillTable decides the result
        /// table. The timeout is passed through unchanged.
        /// </summary>
        public DataTable ExecuteTable(string sql, int timeout) { return DbHelperSQL.FillTable(connection, CommandType.Text, sql, null, null, timeout); }
    }

    public static class DataBaseAccess
    {
        public static PhoneSqlText CreateDBHelper(string dbName) { return new PhoneSqlText(dbName); }
    }

    public static class Comm
    {
        /// <summary>
        /// True for null and for "". A value of spaces counts as not null.
        /// </summary>
        public static bool IsNull(string value) { return string.IsNullOrEmpty(value); }
        public static bool Eq(string a, string b) { return string.Equals(a, b); }
    }

    public static class MySqlHelper
    {
        public static string GetConnStringWithDbName(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataSet Query(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public static DataTable GetDataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>
        /// This overload fills the given table. The two-argument Query returns a DataSet instead.
        /// </summary>
        public static DataTable Query(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class DbStringHelp
    {
        public static string ConnectString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class PublicFZ
    {
        /// <summary>The receivables table made from the procedure's rows; how it is made is not part of this source.</summary>
        public static DataTable AccountsReceivable(DataTable table) { throw Global.Hidden("how PublicFZ.AccountsReceivable makes its table"); }
    }

    public static class PublicHelpers
    {
        /// <summary>What is done with the updated table; it is not part of this source.</summary>
        public static DataTable ExecuteProcedure(DataTable table) { throw Global.Hidden("what PublicHelpers.ExecuteProcedure does"); }
    }
}
