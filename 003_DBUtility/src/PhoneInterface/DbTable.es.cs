/*
 * Creates the PictureFile table in an existing SQLite database file, returning true only when the
 * file exists and SqlLite3.RunSqlLiteDataTable does not report a negative result.
 */
using System.Data.SQLite;
using System.IO;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public static partial class DbTable
    {
        /// <summary>
        /// 建Android数据库表
        /// </summary>
        /// <param name="SqliteFileData">path file name</param>
        public static bool CreateSqliteDbPic(string SqliteFileData)
        {
            bool ret = false;
            ret = File.Exists(SqliteFileData);
            SqliteFileData = "" + SqliteFileData + "";

            // A missing file ends the call with false, before any SQL is built or run.
            if (!ret)
                return false;

            StringBuilder sSql = new StringBuilder();

            sSql.Append("CREATE TABLE PictureFile(");
            sSql.Append(" id int,");
            sSql.Append(" project Integer,");
            sSql.Append(" code nvarchar(20),");
            sSql.Append(" name nvarchar(50),");
            sSql.Append(" type  nvarchar(50),");
            sSql.Append(" owner nvarchar(50),");
            sSql.Append(" time nvarchar(50),");
            sSql.Append(" data nvarchar(50))");
            // Any result of zero or more leaves ret true from the existence check; only a negative
            // result makes the method return false.
            if (SqlLite3.RunSqlLiteDataTable(sSql.ToString(), SqliteFileData) < 0)
                return ret = false;

            return ret;
        }
    }
}
