/*
 * Pulls rows for a type id from a database and, for each row, writes and conditionally inserts
 * related records, and lists open login users. PLTJData reads a row set, then per row runs two
 * UpOrInsert statements, one existence lookup and, depending on it, one ExecuteSql call. Every SQL
 * string is assembled from fixed fragments and row values that pass through EscapeSqlWithBackslash
 * first. Each database call gets a fresh DbHelperSQL built from the same database name, so no
 * connection is kept across steps.
 */
using Model;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the outcome of the first UpOrInsert for the last row processed, so a failure on
        /// an earlier row is hidden if the last row succeeds; it stays false when the lookup
        /// returns no rows.
        /// </summary>
        public override bool PLTJData(string typeid, string DBName)
        {
            bool result = false;
            try
            {
                // The type id is escaped before it is joined into the lookup SQL.
                string sql = string.Concat("429707", EscapeSqlWithBackslash(typeid), "3626");
                // Only the first table of the returned set is read.
                DataTable dataTable = DbHelperMySQL.Query(new DbHelperSQL(DBName), sql).Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    int num = 0;
                    while (num < dataTable.Rows.Count)
                    {
                        string[] names = new string[]
                        {
                            "96064",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96117"].ToString()),
                            "387432",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96147"].ToString()),
                            "96160",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96197"].ToString()),
                            "430481",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96245"].ToString()),
                            "96256",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96283"].ToString()),
                            "430504",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96339"].ToString()),
                            "3626"
                        };
                        string content = string.Concat(names);
                        // The format joins seconds and milliseconds with a colon rather than a
                        // dot, e.g. a time part of 14:05:09:123.
                        DateTime now = DateTime.Now;
                        names = new string[]
                        {
                            content,
                            "96354",
                            now.ToString("yyyy-MM-dd HH:mm:ss:fff"),
                            "22434",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96339"].ToString()),
                            "3626"
                        };
                        content = string.Concat(names);
                        // The returned count is turned into a bool here and overwrites the result
                        // from earlier rows.
                        result = DbHelperMySQL.UpOrInsert(new DbHelperSQL(DBName), content) > 0;
                        names = new string[]
                        {
                            "96465",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96548"].ToString()),
                            "96567",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96592"].ToString()),
                            "22434",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96339"].ToString()),
                            "3626"
                        };
                        string content2 = string.Concat(names);
                        // The return value is ignored; this statement affects the result only by
                        // throwing.
                        DbHelperMySQL.UpOrInsert(new DbHelperSQL(DBName), content2);
                        names = new string[]
                        {
                            "96609",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96339"].ToString()),
                            "96724",
                            EscapeSqlWithBackslash(dataTable.Rows[num]["96755"].ToString()),
                            "3626"
                        };
                        string content3 = string.Concat(names);
                        // The number of rows found by this lookup decides which of the two
                        // follow-up statements runs for the row.
                        DataTable existing = DbHelperMySQL.Query(new DbHelperSQL(DBName), content3).Tables[0];
                        if (existing.Rows.Count > 0)
                        {
                            names = new string[]
                            {
                                "96770",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96855"].ToString()),
                                "96868",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96891"].ToString()),
                                "22434",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96339"].ToString()),
                                "96724",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96755"].ToString()),
                                "75"
                            };
                            string content4 = string.Concat(names);
                            new DbHelperSQL(DBName).ExecuteSql(content4);
                        }
                        else if (dataTable.Rows[num]["96855"].ToString() == "")
                        {
                            names = new string[]
                            {
                                "96906",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96339"].ToString()),
                                "13738",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96855"].ToString()),
                                "13738",
                                EscapeSqlWithBackslash(dataTable.Rows[num]["96755"].ToString()),
                                "97044"
                            };
                            string content5 = string.Concat(names);
                            new DbHelperSQL(DBName).ExecuteSql(content5);
                        }
                        // The counter advances after every branch, so each row is visited exactly
                        // once.
                        num++;
                    }
                }
            }
            catch
            {
                // Any exception ends the loop and gives false, but statements already sent for
                // earlier rows are not undone here.
                result = false;
            }
            return result;
        }
        public override DataTable GetLoginUserList(string DbName)
        {
            // Only users whose IsOpen equals '1' are listed, ordered by their names converted to
            // GBK and compared under gbk_chinese_ci.
            string safeSql = "SELECT * FROM Sys_Users where IsOpen = '1' ORDER BY CONVERT(name USING gbk) COLLATE gbk_chinese_ci ASC";
            return DbHelperMySQL.Query(new DbHelperSQL(DbName), safeSql).Tables[0];
        }
        private static string EscapeSqlWithBackslash(string value)
        {
            // Backslashes are doubled because MySQL string literals treat them as escapes, and
            // single quotes are doubled, e.g. O'Brien becomes O''Brien and a\b becomes a\\b; null
            // stays null, which string.Concat then joins as empty.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
