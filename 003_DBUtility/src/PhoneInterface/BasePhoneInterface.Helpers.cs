using System.Data;

namespace DBUtility.PhoneInterface
{
    // Members that the editions call on BasePhoneInterface by these names.
    public abstract partial class BasePhoneInterface
    {
        protected string GetConnStr(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>Where the database is: its connection string.</summary>
        public static string GetPath(string dbName) { return DbHelperSQL.GetConnectionString(dbName); }
        /// <summary>The empty table of report 4800; its columns are not part of this source.</summary>
        public static DataTable CreateTable4800() { throw new Support.HiddenLiteralException("The columns of CreateTable4800 are not part of this source."); }
        protected bool CheckDirPath(string path) { return System.IO.Directory.Exists(path); }
        protected void SaveBitmap(System.Drawing.Bitmap bitmap, string path) { bitmap.Save(path); }
        /// <summary>The value as a piece of a file name: each character that a file name cannot hold becomes '_'.</summary>
        protected static string FileNamePart(string value)
        {
            if (value == null)
            {
                return null;
            }
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                value = value.Replace(c, '_');
            }
            return value;
        }
        // Image and file steps of the product import; how they size, name and time things is not part of this source.
        protected string ConvertToZeroFileString(string path) { throw new Support.HiddenLiteralException("ConvertToZeroFileString is not part of this source."); }
        protected string GetOlsFile(string path) { throw new Support.HiddenLiteralException("GetOlsFile is not part of this source."); }
        protected System.Drawing.Bitmap CompressImage(System.Drawing.Bitmap image) { throw new Support.HiddenLiteralException("CompressImage is not part of this source."); }
        protected System.Drawing.Bitmap FitFrmByImg(System.Drawing.Image image) { throw new Support.HiddenLiteralException("FitFrmByImg is not part of this source."); }
        protected string GetNowTime() { return System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }
        // The customer's arrears and part payments; the queries behind them are not part of this source.
        protected DataTable GetArrears(string dbName, string btypeId) { throw new Support.HiddenLiteralException("The query behind GetArrears is not part of this source."); }
        protected DataTable GetReceiveApartMoney(string dbName, string btypeId, string startTime) { throw new Support.HiddenLiteralException("The query behind GetReceiveApartMoney is not part of this source."); }
        protected DataTable GetRecords(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>The database name from its encrypted form; the key is not part of this source.</summary>
        protected string DecryptDbName(string dbName) { throw new Support.HiddenLiteralException("The key of DecryptDbName is not part of this source."); }
        public static DataTable ReturnDataTableBySql_CmdTimeOut_DbName(string conn, string sql, DataTable table) { return DbHelperSQL.Query(conn, sql, table); }
        /// <summary>Runs the procedure with the values as its parameters: the table it gives.</summary>
        public static DataTable GetColumn(string dbName, string procName, System.Collections.Generic.Dictionary<string, object> parameters) { return new DbHelperSQL(dbName).RunProcedure(procName, new DataTable(), parameters); }
    }
}
