using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    // Helpers that the pieces of DraviDexV40 call by these names.

    // Constants whose values are not part of this source.
    public static class StDrugMediclTypeId
    {
        /// <summary>
        /// Reading any property of this class always throws. Each read builds a new
        /// HiddenLiteralException naming the constant that was asked for.
        /// </summary>
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
        public static string T_ANTIBACTERIAL { get { throw Hidden("StDrugMediclTypeId.T_ANTIBACTERIAL"); } }
        public static string T_ATTACK { get { throw Hidden("StDrugMediclTypeId.T_ATTACK"); } }
        public static string T_AUTOCAR { get { throw Hidden("StDrugMediclTypeId.T_AUTOCAR"); } }
        public static string T_AUTOMEDICINALTEA { get { throw Hidden("StDrugMediclTypeId.T_AUTOMEDICINALTEA"); } }
        public static string T_AUTOMOTIVES { get { throw Hidden("StDrugMediclTypeId.T_AUTOMOTIVES"); } }
        public static string T_BFYKOT { get { throw Hidden("StDrugMediclTypeId.T_BFYKOT"); } }
        public static string T_BIS { get { throw Hidden("StDrugMediclTypeId.T_BIS"); } }
        public static string T_BUYING { get { throw Hidden("StDrugMediclTypeId.T_BUYING"); } }
        public static string T_CONSOLE1 { get { throw Hidden("StDrugMediclTypeId.T_CONSOLE1"); } }
        public static string T_CONSUMPTIONS { get { throw Hidden("StDrugMediclTypeId.T_CONSUMPTIONS"); } }
        public static string T_CONTAINER { get { throw Hidden("StDrugMediclTypeId.T_CONTAINER"); } }
        public static string T_DELIN { get { throw Hidden("StDrugMediclTypeId.T_DELIN"); } }
        public static string T_DIC { get { throw Hidden("StDrugMediclTypeId.T_DIC"); } }
        public static string T_FIXED { get { throw Hidden("StDrugMediclTypeId.T_FIXED"); } }
        public static string T_FL { get { throw Hidden("StDrugMediclTypeId.T_FL"); } }
        public static string T_FRIEND { get { throw Hidden("StDrugMediclTypeId.T_FRIEND"); } }
        public static string T_GOODS { get { throw Hidden("StDrugMediclTypeId.T_GOODS"); } }
        public static string T_INSECTICIDAL { get { throw Hidden("StDrugMediclTypeId.T_INSECTICIDAL"); } }
        public static string T_ITEM { get { throw Hidden("StDrugMediclTypeId.T_ITEM"); } }
        public static string T_JKU { get { throw Hidden("StDrugMediclTypeId.T_JKU"); } }
        public static string T_JKU1 { get { throw Hidden("StDrugMediclTypeId.T_JKU1"); } }
        public static string T_LOCK { get { throw Hidden("StDrugMediclTypeId.T_LOCK"); } }
        public static string T_LOCKER { get { throw Hidden("StDrugMediclTypeId.T_LOCKER"); } }
        public static string T_LOGIN { get { throw Hidden("StDrugMediclTypeId.T_LOGIN"); } }
        public static string T_LOMATIUM { get { throw Hidden("StDrugMediclTypeId.T_LOMATIUM"); } }
        public static string T_LRLOCK { get { throw Hidden("StDrugMediclTypeId.T_LRLOCK"); } }
        public static string T_MAJOR { get { throw Hidden("StDrugMediclTypeId.T_MAJOR"); } }
        public static string T_MAP1 { get { throw Hidden("StDrugMediclTypeId.T_MAP1"); } }
        public static string T_MEDICINALTEA { get { throw Hidden("StDrugMediclTypeId.T_MEDICINALTEA"); } }
        public static string T_MEDIUM { get { throw Hidden("StDrugMediclTypeId.T_MEDIUM"); } }
        public static string T_META { get { throw Hidden("StDrugMediclTypeId.T_META"); } }
        public static string T_NUMBERPLATE { get { throw Hidden("StDrugMediclTypeId.T_NUMBERPLATE"); } }
        public static string T_OPERATORS { get { throw Hidden("StDrugMediclTypeId.T_OPERATORS"); } }
        public static string T_PARAMETER { get { throw Hidden("StDrugMediclTypeId.T_PARAMETER"); } }
        public static string T_PEOPLE { get { throw Hidden("StDrugMediclTypeId.T_PEOPLE"); } }
        public static string T_PICNAME { get { throw Hidden("StDrugMediclTypeId.T_PICNAME"); } }
        public static string T_PICTURE1 { get { throw Hidden("StDrugMediclTypeId.T_PICTURE1"); } }
        public static string T_PILLBALSAM { get { throw Hidden("StDrugMediclTypeId.T_PILLBALSAM"); } }
        public static string T_PLATE { get { throw Hidden("StDrugMediclTypeId.T_PLATE"); } }
        public static string T_PRODUCT { get { throw Hidden("StDrugMediclTypeId.T_PRODUCT"); } }
        public static string T_QPAREAID { get { throw Hidden("StDrugMediclTypeId.T_QPAREAID"); } }
        public static string T_REGISTER3 { get { throw Hidden("StDrugMediclTypeId.T_REGISTER3"); } }
        public static string T_SCOPE { get { throw Hidden("StDrugMediclTypeId.T_SCOPE"); } }
        public static string T_SCOPE2 { get { throw Hidden("StDrugMediclTypeId.T_SCOPE2"); } }
        public static string T_TAXI { get { throw Hidden("StDrugMediclTypeId.T_TAXI"); } }
        public static string T_TIP { get { throw Hidden("StDrugMediclTypeId.T_TIP"); } }
        public static string T_UPPERSCIE { get { throw Hidden("StDrugMediclTypeId.T_UPPERSCIE"); } }
        public static string T_VEHICLES { get { throw Hidden("StDrugMediclTypeId.T_VEHICLES"); } }
        public static string UPLOADER { get { throw Hidden("StDrugMediclTypeId.UPLOADER"); } }
    }

    /// <summary>
    /// As with StDrugMediclTypeId, every read here throws rather than returning a value.
    /// </summary>
    public static class OtypCollection
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
        public static string SaleSellFinanceAccounts { get { throw Hidden("OtypCollection.SaleSellFinanceAccounts"); } }
        public static string SellerBN { get { throw Hidden("OtypCollection.SellerBN"); } }
        public static string SellerBill { get { throw Hidden("OtypCollection.SellerBill"); } }
        public static string SellerBook { get { throw Hidden("OtypCollection.SellerBook"); } }
        public static string SellerBookRent { get { throw Hidden("OtypCollection.SellerBookRent"); } }
    }

    /// <summary>
    /// Each Card property throws when read. Only StrAdd returns a value.
    /// </summary>
    public static class Com
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }
        public static string Card0002 { get { throw Hidden("Com.Card0002"); } }
        public static string Card0008 { get { throw Hidden("Com.Card0008"); } }
        public static string Card1002 { get { throw Hidden("Com.Card1002"); } }
        public static string Card2001 { get { throw Hidden("Com.Card2001"); } }
        public static string Card2002 { get { throw Hidden("Com.Card2002"); } }
        public static string Card2003 { get { throw Hidden("Com.Card2003"); } }
        public static string Card2004 { get { throw Hidden("Com.Card2004"); } }
        public static string Card2005 { get { throw Hidden("Com.Card2005"); } }
        public static string Card3002 { get { throw Hidden("Com.Card3002"); } }
        /// <summary>
        /// Null parts count as empty, and no parts gives "". For example, StrAdd("a", null, "b")
        /// gives "ab".
        /// </summary>
        public static string StrAdd(params string[] parts) { return string.Concat(parts); }
    }

    public static class Currency
    {
        /// <summary>
        /// Hides the inherited static object.Equals with the same behaviour. Two nulls are equal,
        /// and otherwise the first value's Equals decides. Because of that, a boxed int 1 and a
        /// boxed long 1 are not equal.
        /// </summary>
        public static new bool Equals(object a, object b) { return object.Equals(a, b); }
    }

    public static class SQLHelperFactory
    {
        /// <summary>
        /// A new runner is made on every call. The runner holds no state.
        /// </summary>
        public static PhoneNonQueryRunner CreateHelper() { return new PhoneNonQueryRunner(); }
    }

    public class PhoneNonQueryRunner
    {
        public int ExecuteNonQuery(string dbName, string sql) { return DbHelperSQL.ExecuteSql(dbName, sql); }
    }

    public static class CommBase
    {
        public static string Select_DbNunLib(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DbHelperSQL GetCommanDao(string conn) { return new DbHelperSQL(conn); }
        /// <summary>
        /// A parameter whose Value is null counts in ADO.NET as not supplied. Mapping null to
        /// DBNull.Value sends SQL NULL instead. Because value is typed as object, an int 0 still
        /// uses the name/value constructor and not the SqlDbType one.
        /// </summary>
        public static IDataParameter GetParameter(string name, object value) { return new SqlParameter(name, value ?? DBNull.Value); }
        public static DataTable QueryHelpSql(DbHelperSQL db, string sql, DataTable table) { return db.GetDataTable(sql, table); }
        /// <summary>
        /// The SQL is always run as plain text, never as a stored procedure name.
        /// </summary>
        public static DataTable QueryHelpSql(DbHelperSQL db, string sql, IDataParameter[] parameters, DataTable table) { return DbHelperSQL.FillTable(db, CommandType.Text, sql, parameters, table); }
    }

    public static class JTFCommon
    {
        public static class JtfTypeConvert
        {
            /// <summary>
            /// null gives 0. "12" gives 12. Empty or non-numeric text throws FormatException.
            /// Values outside the Int32 range throw OverflowException.
            /// </summary>
            public static int StringToInt(string value) { return Convert.ToInt32(value); }
        }

        public static class ImgHelper
        {
            /// <summary>
            /// A null array throws and an empty array gives "". The bytes 1, 2, 3 give "AQID".
            /// </summary>
            public static string ImageToBase64(byte[] image) { return Convert.ToBase64String(image); }
        }
    }

    public class ZtBaseData
    {
        private readonly string edition;
        private ZtBaseData(string edition) { this.edition = edition; }
        public static ZtBaseData GetInstance(string edition) { return new ZtBaseData(edition); }
        /// <summary>
        /// The connection string depends only on dbName, so it comes out the same for every edition
        /// passed to GetInstance.
        /// </summary>
        public string GetNewDataConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    /// <summary>
    /// GetValue always throws. HttpGet is the only member here that makes a request.
    /// </summary>
    public static class HttpsHandler
    {
        /// <summary>The address of the service call; how it is made is not part of this source.</summary>
        public static string GetValue(string conn, string query) { throw new Support.HiddenLiteralException("The address that HttpsHandler.GetValue makes is not part of this source."); }
        /// <summary>
        /// A new WebClient is made per call and disposed once the body is read. HTTP error statuses
        /// surface as WebException.
        /// </summary>
        public static string HttpGet(string url) { using (var client = new System.Net.WebClient()) return client.DownloadString(url); }
    }

    public static class JsonHandler
    {
        /// <summary>The rows that the named member of the JSON reply holds.</summary>
        public static DataTable GetStringFromJson(string json, string name) { return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(Convert.ToString(Newtonsoft.Json.Linq.JObject.Parse(json)[name])); }
    }

    public static class DBSource
    {
        public static string GetDbConnection(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public class DBCommon
    {
        private readonly string connection;
        private DBCommon(string connection) { this.connection = connection; }
        public static DBCommon CreateInstance(string connection) { return new DBCommon(connection); }
        /// <summary>
        /// Always queries with the connection string given to CreateInstance.
        /// </summary>
        public DataTable ExecDataTable(string sql, DataTable table) { return DbHelperSQL.Query(connection, sql, table); }
    }

    public static class SqlUtility
    {
        public static DataTable GetdatasetBySqlString(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class userconn
    {
        public static class connstring
        {
            public static string GetDbString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        }
        public static DataTable OpenTempTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>The SQL in the form the server takes; the change it makes is not part of this source.</summary>
        public static string Sqlformat(System.Text.StringBuilder sql) { throw new Support.HiddenLiteralException("What userconn.Sqlformat does to the SQL is not part of this source."); }
    }

    public static class QianDanApi
    {
        public static DataTable JsonBySql(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
    }

    public static class OtherUtil
    {
        /// <summary>
        /// null gives "", and anything else gives its ToString(). DBNull.Value also gives "", and 5
        /// gives "5".
        /// </summary>
        public static string NullToStr(object value) { return value == null ? "" : value.ToString(); }
    }

    public static class Core
    {
        public static class csPubAtt
        {
            /// <summary>
            /// Same rule as OtherUtil.NullToStr. Keep the two matching.
            /// </summary>
            public static string csStr(object value) { return value == null ? "" : value.ToString(); }
        }
    }

    public static class DBHelper<T>
    {
        /// <summary>
        /// Unlike the helpers around it, this queries through SQLiteHelper and not DbHelperSQL. The
        /// type argument T plays no part in the query.
        /// </summary>
        public static DataTable GetStockDataTable(string conn, string sql, DataTable table) { return SQLiteHelper.Query(conn, sql, table); }
    }
}

namespace DBUtility
{
    /// <summary>The connection string to the database (the "temp" spelling of DraviDexV40).</summary>
    public static class SqlServerDBHelper
    {
        /// <summary>
        /// Returns the same string as DbHelperSQL.GetConnectionString for the same dbName.
        /// </summary>
        public static string GetConnectionStringTemp(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class CommonFun
    {
        public static string GetConnString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>
        /// Returns the builder's text exactly as built.
        /// </summary>
        public static string CB(System.Text.StringBuilder sql) { return sql.ToString(); }
    }
}

namespace Maticsoft.Common
{
    /// <summary>
    /// Decrypt always throws, so a caller that needs the database name fails at this point.
    /// </summary>
    public static class DesEncrypt
    {
        /// <summary>The database name from its encrypted form; the key is not part of this source.</summary>
        public static string Decrypt(string value) { throw new Support.HiddenLiteralException("The key that Maticsoft.Common.DesEncrypt uses is not part of this source."); }
    }
}
