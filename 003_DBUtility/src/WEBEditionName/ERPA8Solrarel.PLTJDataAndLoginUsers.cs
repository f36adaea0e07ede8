/*
 * Reads rows for a type id and, for each row, runs SQL assembled from resource text fragments and
 * that row's fields. It then runs a second statement stamped with the current time, and then
 * updates or adds a record depending on a lookup. A fixed query also returns a table. Every SQL
 * string is fetched by numeric id through GetText, field values pass through SqlText, and each
 * query or statement uses its own new DbHelperSQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using Model;
using System.IO.Compression;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override bool PLTJData(string typeid, string DBName)
        {
            // Holds only the outcome of the last row's first statement; stays false when the query
            // returns no rows.
            bool isok = false;
            try
            {
                string sqlQuery = String.Format(GetText(95294), SqlText(typeid), GetText(3626));
                DataTable dtexec = QueryTable(DBName, sqlQuery);
                if (dtexec.Rows.Count > 0)
                {
                    for (int i = 0; i < dtexec.Rows.Count; i++)
                    {
                        DataRow row = dtexec.Rows[i];
                        string[] arrTemp = { GetText(96064), GetField(row, 96117), GetText(96130), GetField(row, 96147), GetText(96160), GetField(row, 96197), GetText(96218), GetField(row, 96245), GetText(96256), GetField(row, 96283), GetText(96302), GetField(row, 96339), GetText(3626) };
                        string sqlInsert = string.Concat(arrTemp);
                        // Appends a timestamp, formatted with a resource format string, and a tail
                        // built from the row's 96339 field.
                        string[] arrTemp2 = { sqlInsert, GetText(96354), DateTime.Now.ToString(GetText(94773)), GetText(22434), GetField(row, 96339), GetText(3626) };
                        sqlInsert = string.Concat(arrTemp2);
                        // Overwritten on every pass, so one row with zero affected rows gives
                        // false only when it is the last row.
                        isok = RunSql(DBName, sqlInsert) > 0 ? true : false;

                        // The affected-row count of this statement is not checked.
                        string[] arrLog = { GetText(96465), GetField(row, 96548), GetText(96567), GetField(row, 96592), GetText(21703), DateTime.Now.ToString(GetText(94773)), GetText(22434), GetField(row, 96339), GetText(3626) };
                        string sqlLog = string.Concat(arrLog);
                        RunSql(DBName, sqlLog);

                        string[] arrSelect = { GetText(96609), GetField(row, 96339), GetText(96724), GetField(row, 96755), GetText(3626) };
                        string sqlSelect = string.Concat(arrSelect);
                        DataTable dtExists = QueryTable(DBName, sqlSelect);
                        string sqlSave = "";
                        // An existing match leads to an update; otherwise a record is added only
                        // when the 96855 field is empty, and nothing is saved in any other case.
                        if (dtExists.Rows.Count > 0)
                        {
                            string[] arrUpdate = { GetText(96770), GetField(row, 96855), GetText(96868), GetField(row, 96891), GetText(22434), GetField(row, 96339), GetText(96724), GetField(row, 96755), GetText(3626) };
                            sqlSave = string.Concat(arrUpdate);
                            RunSql(DBName, sqlSave);
                        }
                        else if (GetField(row, 96855) == "")
                        {
                            string[] arrAdd = { GetText(96906), GetField(row, 96339), GetText(13738), GetField(row, 96855), GetText(13738), GetField(row, 96755), GetText(97044) };
                            sqlSave = string.Concat(arrAdd);
                            RunSql(DBName, sqlSave);
                        }
                    }
                }
            }
            catch
            {
                // An exception ends the loop, but statements already run for earlier rows stay
                // applied.
                isok = false;
            }
            return isok;
        }

        public override DataTable GetLoginUserList(string DbName)
        {
            string strSql = GetText(97051);
            return QueryTable(DbName, strSql);
        }

        private static string GetText(int id)
        {
            return DataAccessHelpers.ResourceStrings.GetString(id);
        }

        private static string GetField(DataRow row, int columnId)
        {
            // The column name comes from the resource table; a DBNull value turns into an empty
            // string before SqlText.
            return SqlText(row[GetText(columnId)].ToString());
        }

        private static DataTable QueryTable(string DBName, string sql)
        {
            // Only the first table of the result set is returned.
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }

        private static int RunSql(string DBName, string sql)
        {
            return new DbHelperSQL(DBName).ExecuteSql(sql);
        }
    }
}
