using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    // Helpers that the phone-interface classes call by these names.

    /// <summary>Where an edition name is kept: the appSettings key that the server manager writes (EditionForm).</summary>
    public static class EditionPath
    {
        public const string WebEdition = "EditionName";
    }

    public static class CmmFun
    {
        public static DataTable GetDataTable(string dbName, string sql) { return DbHelperSQL.QueryTable(dbName, sql); }
        public static object GetSingle(string dbName, string sql) { return DbHelperSQL.GetSingle(dbName, sql); }
        /// <summary>Whether the count the SQL selects is not 0.</summary>
        public static bool ExistsData(string dbName, string sql) { return DbHelperSQL.Exists(dbName, sql); }
    }

    public static class ADOControl
    {
        /// <summary>Runs the statement; the number of rows it touched.</summary>
        public static int CountInfo(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public static DataTable TryAccessDatatable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
    }

    /// <summary>The mini-program's queries; they run on the database the name gives, through the SQL Server client.</summary>
    public static class DBHelperMySQL
    {
        public static DataSet Query(string dbName, string sql) { return DbHelperSQL.Query(dbName, sql); }
    }

    public static class Xml
    {
        /// <summary>The text of the node at the path in the XML file.</summary>
        public static string SelectSingleNodeString(string file, string xpath)
        {
            var doc = new System.Xml.XmlDocument();
            doc.Load(file);
            var node = doc.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText;
        }
    }

    public static class Config
    {
        /// <summary>Decodes a stored device value; the key it uses is not part of this source.</summary>
        public static string Desencode(string value) { throw new Support.HiddenLiteralException("The key that Config.Desencode uses is not part of this source."); }
    }

    public static class TypeGroupBase
    {
        /// <summary>The IsCustom value of a custom group; the value is not part of this source.</summary>
        public static string isCustomTrue { get { throw new Support.HiddenLiteralException("The value of TypeGroupBase.isCustomTrue is not part of this source."); } }
    }

    public static class ErrorFormatter
    {
        public static string getMessage(Exception e) { return e.Message; }
    }
}

namespace DBUtility.PhoneInterface
{
    public static class CommonUtility
    {
        public static bool IsEquals(string a, string b) { return string.Equals(a, b); }
        public static int ToInteger(string value) { return Convert.ToInt32(value); }
    }

    public static class PhoneStringExtensions
    {
        /// <summary>The text of the value ("" for null).</summary>
        public static string ToStr(this object value) { return value == null ? "" : value.ToString(); }
    }

    public static class SqlConnectionString
    {
        public static string getConnectionString(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    public static class SqliteUtilitycs
    {
        public static int ExecSqlTran(string dbName, string sql) { return SQLiteHelper.NonQuery(dbName, sql); }
        public static DataSet Query(string dbName, string sql) { return SQLiteHelper.Fill(dbName, sql); }
    }

    public static class SqlHelperFactory
    {
        public static DbHelperSQL GetSqlHelper(string dbName) { return new DbHelperSQL(dbName); }
        public static readonly PhoneCommandRunner DAL = new PhoneCommandRunner();
    }

    public class PhoneCommandRunner
    {
        public DataTable Query(string conn, CommandType type, string sql, DataTable table) { return DbHelperSQL.FillTable(conn, type, sql, null, table); }
    }

    public static class PIbugfree
    {
        public static class NumEmty
        {
            /// <summary>Days back from the server's time that a date filter covers; the value is not part of this source.</summary>
            public static int empty2_ { get { throw new Support.HiddenLiteralException("The value of PIbugfree.NumEmty.empty2_ is not part of this source."); } }
        }
    }

    public static class Default
    {
        /// <summary>A message text that is not part of this source.</summary>
        public static string OnlineNewDataOnlineStockFormGetQed { get { throw new Support.HiddenLiteralException("The message Default.OnlineNewDataOnlineStockFormGetQed is not part of this source."); } }
    }


    public class Tools_Pub
    {
        public static readonly Tools_Pub Instance = new Tools_Pub();
        public string Connect_String(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        public static DataTable Return_DataTable(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        public static DataSet Return_DataSet(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>DES over text, hex-encoded, keyed by appSettings "DESKey" as the web site's EVTAVIA.DESEncrypt is (the two agree).</summary>
    public static class DESEncrypt
    {
        private static System.Security.Cryptography.DESCryptoServiceProvider Provider()
        {
            string key = System.Configuration.ConfigurationManager.AppSettings["DESKey"];
            byte[] k = System.Text.Encoding.ASCII.GetBytes(BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(key))).Replace("-", "").Substring(0, 8));
            return new System.Security.Cryptography.DESCryptoServiceProvider { Key = k, IV = k };
        }

        public static string Encrypt(string text)
        {
            byte[] input = System.Text.Encoding.UTF8.GetBytes(text ?? "");
            using (var t = Provider().CreateEncryptor()) return BitConverter.ToString(t.TransformFinalBlock(input, 0, input.Length)).Replace("-", "");
        }

        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++) input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            using (var t = Provider().CreateDecryptor()) return System.Text.Encoding.UTF8.GetString(t.TransformFinalBlock(input, 0, input.Length));
        }

        /// <summary>Decrypts with the given key and IV (their first 8 bytes).</summary>
        public static string Decrypt(string text, string key, string iv)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] input = new byte[text.Length / 2];
            for (int i = 0; i < input.Length; i++) input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
            var des = new System.Security.Cryptography.DESCryptoServiceProvider { Key = System.Text.Encoding.ASCII.GetBytes(key.Substring(0, 8)), IV = System.Text.Encoding.ASCII.GetBytes(iv.Substring(0, 8)) };
            using (var t = des.CreateDecryptor()) return System.Text.Encoding.UTF8.GetString(t.TransformFinalBlock(input, 0, input.Length));
        }
    }
}

namespace DBUtility.PhoneInterface
{
    public static class g_PARAM
    {
        public static string traceFlagDb(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
    }

    /// <summary>The SQL Server calls of the Maticsoft-style DALs (Daily), on one shared instance.</summary>
    public class CSqlHelp
    {
        public static readonly CSqlHelp s_CSqlHelp = new CSqlHelp();
        /// <summary>The next free value of the field (its maximum + 1, or 1).</summary>
        public int getIndex(string conn, string dbName, string field, string table) { return new DbHelperSQL(conn).GetMaxID(field, table, null); }
        public bool exit(string conn, string sql) { return DbHelperSQL.Exists(conn, sql); }
        public int insertTransaction(string conn, string sql) { return DbHelperSQL.ExecuteSqlTran(conn, sql); }
        public int update(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public int delete(string conn, string sql) { return DbHelperSQL.ExecuteSql(conn, sql); }
        public DataSet getDatasetBySql(string conn, string sql) { return DbHelperSQL.Query(conn, sql); }
        public object getSinge(string conn, string sql) { return DbHelperSQL.GetSingle(conn, sql); }
    }
}

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries on a database, by connection string or by the database's name.</summary>
    public class PhoneSqlOpener
    {
        private readonly string connection;
        public PhoneSqlOpener() { }
        public PhoneSqlOpener(string dbName) { connection = DbHelperSQL.GetConnectionString(dbName); }
        public DataTable OpenTable(string conn, string sql) { return DbHelperSQL.QueryTable(conn, sql); }
        public DataTable Query(string sql) { return DbHelperSQL.QueryTable(connection, sql); }
    }
}
