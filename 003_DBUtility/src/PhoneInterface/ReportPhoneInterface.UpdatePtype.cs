/*
 * Reads the rows of Ptype.xls under the application directory and, for each row that names a
 * picture, loads that picture from the Pic folder and passes it through the base helpers
 * FitFrmByImg and CompressImage. It then saves the result as primg.jpg and copies the saved file's
 * bytes into the table named by DbName. The target row is found first by its name column, then by
 * a key made of a scalar query result followed by the digit 1; if neither matches, a new row is
 * inserted. The two helpers at the top escape values before they are pasted into that SQL text.
 */
#pragma warning disable CS0105 // using directive seems to be duplicate of other using directives in a namespace, please verify
using Model;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Security;
using ICSharpCode.SharpZipLib.Zip;
using Model.JsonClass;
using System.Data.OleDb;
using Newtonsoft.Json;
#pragma warning restore CS0105 // using directive seems to be duplicate of other using directives in a namespace, please verify

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// a'b becomes a''b; null stays null, which string concatenation then treats as empty text.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps a name in square brackets as a SQL identifier and doubles any closing bracket
        /// inside it, so x]y becomes [x]]y]; null stays null.
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? null : "[" + value.Replace("]", "]]") + "]";
        }

        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            try
            {
                // The deserialized object is not read again in this method, and BelratorValue is
                // next used as raw text in a directory path.
                UpdateP updateP = (UpdateP)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
                StringBuilder stringBuilder = new StringBuilder();
                StringBuilder stringBuilder2 = new StringBuilder();
                // Builds a query purely from fixed literal fragments with AppendFormat; no caller
                // input is part of this text.
                stringBuilder2.AppendFormat("{0}{1} = {2}{3}{4} = {5}{6}{7} = {8}{9}{10} = {11}{12}{13} = {14}{15}{16}{17} = {18}{19}{20} = {21}{22}{23} = {24}{25}{26} = {27}{28}", new object[]
                {
                "n'",
                "'",
                "港口名'",
                "'",
                " and ￥D=",
                "'",
                "n'",
                "'",
                "土黄麻'",
                "'",
                " and མ=",
                "'",
                "n'",
                "'",
                "醇黄洼/m.㎡'",
                "'",
                " and ",
                "n'",
                "'",
                "港口名'",
                "'",
                " and ",
                "n'",
                "'",
                "￡︶'",
                "'",
                " and ",
                "{"
                });
                // num is the base of the row key used below: each key is num's digits followed by
                // a literal 1, so num 42 gives the key 421.
                int num = Convert.ToInt32(SqlHelper.ExecuteScalar(DbName, stringBuilder2.ToString()));
                string sFileName = SBABB.sAppDir + "DATABASE\\" + BelratorValue + "\\";
                bool flag = !base.CheckDirPath(base.ConvertToZeroFileString(sFileName));
                DataTable dataTable = new DataTable();
                // Loads a sheet of the workbook into a DataTable through the OLE DB helper; the
                // sheet name is passed as given.
                dataTable = DBUtility.OlsData.OlsDbExpUtily.OleTable("￹￷￹མ吲睲睘矐礲窼╒།", SBABB.sAppDir + "Ptype.xls");
                int num2 = Convert.ToInt32(dataTable.Rows.Count);
                // Starts at index 3, so the first three table rows are never processed; an empty
                // table or one with three rows or fewer writes nothing.
                for (int i = 3; i < Convert.ToInt32(dataTable.Rows.Count); i++)
                {
                    // Rows whose picture column is null or empty are skipped; that column's value
                    // is both the file name under Pic and the value matched against the name
                    // column in SQL.
                    if (!string.IsNullOrEmpty(Convert.ToString(dataTable.Rows[i]["ﺊ"])))
                    {
                        Bitmap srcBitMap = base.CompressImage(base.FitFrmByImg(Image.FromFile(SBABB.sAppDir + "Pic\\" + Convert.ToString(dataTable.Rows[i]["ﺊ"]))));
                        string folderPath = SBABB.sAppDir + DbName;
                        // Inside this block, narrowing casts such as long to int throw
                        // OverflowException instead of wrapping, which matters for the file length
                        // cast below.
                        checked
                        {
                            try
                            {
                                // Any failure while creating the per-database folder is swallowed,
                                // so processing continues and a later save or read may fail
                                // instead.
                                string sPath = base.ConvertToZeroFileString(folderPath);
                                if (!Directory.Exists(sPath))
                                {
                                    DirectoryInfo directoryInfo = Directory.CreateDirectory(sPath);
                                }
                            }
                            catch
                            {
                            }
                            string sFileName2 = SBABB.sAppDir + DbName + "\\primg.jpg";
                            string sFileName3 = "mobilepics\\" + DbName + "\\primg.jpg";
                            base.SaveBitmap(srcBitMap, base.ConvertToZeroFileString(base.GetOlsFile(sFileName3)));
                            srcBitMap.Dispose();
                            base.ConvertToZeroFileString(sFileName2);
                            // Sizes the buffer from the file length on disk; a file longer than
                            // int.MaxValue bytes throws here because of the checked context.
                            byte[] array = new byte[(int)new FileInfo(sFileName2).Length];
                            using (FileStream fileStream = new FileStream(sFileName2, FileMode.Open))
                            {
                                fileStream.Read(array, 0, (int)fileStream.Length);
                            }
                            try
                            {
                                // This update writes the relative picture path and the key for
                                // rows matching the name; any error is swallowed, so the upsert
                                // below still runs.
                                string cmdText = "UPDATE n'" + SqlQuote(DbName) + "' SET " + "土黄麻" + "='" + SqlQuote(sFileName3) + "'," + "醇黄洼/m.㎡'" + "='" + num + "1" + "' WHERE " + "港口名'" + "='" + SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])) + "'";
                                int num3 = SqlHelper.ExecuteNonQuery(DbName, cmdText);
                            }
                            catch
                            {
                            }
                            try
                            {
                                string cmdText2 = "update " + SqlName(DbName) + " set " + "土黄麻" + "=@img where " + "醇黄洼/m.㎡" + "='" + num + "1'";
                                string cmdText = "insert into " + SqlName(DbName) + " (" + "醇黄洼/m.㎡" + ",港口名,日期,土黄麻) values ('" + num + "1" + "','" + SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])) + "','" + base.GetNowTime() + "',@IMG)";
                                // Rows are matched by name first; the count decides between
                                // updating only the image blob and falling back to the key lookup.
                                if (Convert.ToInt32(SBABB.SQLExecuteScalar(DbName, "select count(*) from " + SqlName(DbName) + " where " + "港口名" + "='" + SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])) + "'")) > 0)
                                {
                                    // The image bytes go in as an Image-typed parameter rather
                                    // than as text, so binary data needs no escaping.
                                    cmdText2 = "update " + SqlName(DbName) + " set " + "土黄麻" + "=@img where " + "港口名" + "='" + SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])) + "'";
                                    int num4 = SqlHelper.ExecuteNonQuery(DbName, cmdText2, new object[]
                                    {
                                        SqlHelper.MakeInParam("@IMG", SqlDbType.Image, array.Length, array)
                                    });
                                }
                                else
                                {
                                    // No row has this name, so the code checks whether a row
                                    // already holds the key made from num and 1.
                                    int num5 = Convert.ToInt32(SqlHelper.ExecuteScalar(DbName, "select count(*) from " + SqlName(DbName) + " where " + "醇黄洼/m.㎡" + "='" + num + "1'"));
                                    if (num5 > 0)
                                    {
                                        // In string concatenation num + 1 appends the digit rather
                                        // than adding, so num 7 yields WHERE ...=71 as an unquoted
                                        // value, while the other queries compare against the
                                        // quoted '71'.
                                        cmdText = "update " + SqlName(DbName) + " set " + "港口名" + "='" + SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])) + "'," + "日期" + "='" + base.GetNowTime() + "' WHERE " + "醇黄洼/m.㎡" + "=" + num + 1;
                                        int num6 = SqlHelper.ExecuteNonQuery(DbName, cmdText, new object[]
                                        {
                                            SqlHelper.MakeInParam("@IMG", SqlDbType.Image, array.Length, array)
                                        });
                                    }
                                    else
                                    {
                                        DateTime now = DateTime.Now;
                                        cmdText2 = string.Concat(new string[]
                                        {
                                            "update ",
                                            SqlName(DbName),
                                            " set 港口名='",
                                            SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])),
                                            "', 醇黄洼/m.㎡=",
                                            Convert.ToString(num),
                                            "1, 滑.mm/槎㍿/ =",
                                            Convert.ToString(DBUtility.Basic.BasicConverTime.DateTimeInt(ref now)),
                                            ""
                                        });
                                        // Inserts a new row whose key and trailing numeric column
                                        // both receive num followed by 1, with the current time
                                        // from GetNowTime and the image bytes as @IMG.
                                        cmdText = string.Concat(new string[]
                                        {
                                            "insert into ",
                                            SqlName(DbName),
                                            " (醇黄洼/m.㎡,港口名,日期,医户状况/荤䎤ﾀ/毺 弎" + "土黄麻" + ", 滑.mm/槎㍿/) values ('",
                                            Convert.ToString(num),
                                            "1','",
                                            SqlQuote(Convert.ToString(dataTable.Rows[i]["ﺊ"])),
                                            "','",
                                            base.GetNowTime(),
                                            "',@IMG, ",
                                            Convert.ToString(num),
                                            "1)"
                                        });
                                        int num7 = SqlHelper.ExecuteNonQuery(DbName, cmdText, new object[]
                                        {
                                            SqlHelper.MakeInParam("@IMG", SqlDbType.Image, array.Length, array)
                                        });
                                    }
                                }
                            }
                            catch
                            {
                                // Unlike the earlier swallowed steps, a failure in the lookup or
                                // insert is rethrown with its original stack, which ends the loop,
                                // so later sheet rows are left unprocessed.
                                throw;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            // The same fixed literal is returned whenever the loop finishes without an exception,
            // no matter how many rows were written.
            return "￹￷￹妭加鶍懹繜嬭";
        }
    }
}
