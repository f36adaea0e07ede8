/*
 * Turns a JSON payload into a new bill record: it deserializes an InsertP, passes its fields with
 * fixed defaults to a stored procedure, and returns the number read from that procedure's first
 * result cell, or an empty string. Once a number is obtained, up to three extra statements run for
 * the non-empty wtrzzbm, wtrjzbm and wtryqzbm codes, the last two with eleven amounts scaled by
 * jxgy or jljgy. Each wtdnum row carrying Base64 image data is then saved to disk, read back as
 * bytes and passed with the number to further statements. The private helpers supply fallbacks,
 * number parsing, quote doubling, file-name checks and first-table queries, and catch blocks keep
 * every step after the number is read from changing the returned value.
 */
using Model;
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneBillAuditor : BTypeSaleReportProvider2
    {
        /// <summary>插入单据数据并取号，失败返回空字符串
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Starts empty and is handed to RunProcedure, then replaced by the procedure result
            // whose first cell becomes the bill number.
            DataTable dataTable = new DataTable();
            // BelratorValue must deserialize to an InsertP; a failure or a null result here is not
            // caught, so it reaches the caller.
            InsertP BelratorObj = (InsertP)JsonHelper.JsonToModel(BelratorValue, typeof(InsertP));
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            // Every key comes from StringTable and Dictionary.Add throws on a repeated key, so
            // each id must resolve to a distinct name; bh is deliberately supplied under two
            // different keys.
            dictionary2.Add(StringTable.GetString(1235337), BelratorObj.Stime);
            dictionary2.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
            dictionary2.Add(StringTable.GetString(29112), BelratorObj.bh);
            dictionary2.Add(StringTable.GetString(1554116), BelratorObj.pici);
            dictionary2.Add(StringTable.GetString(1554131), "");
            dictionary2.Add(StringTable.GetString(1554146), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554171), StringTable.GetString(38804));
            dictionary2.Add(StringTable.GetString(1226581), BelratorObj.bh);
            dictionary2.Add(StringTable.GetString(29095), BelratorObj.blsj);
            dictionary2.Add(StringTable.GetString(1226590), BelratorObj.jjlxr);
            dictionary2.Add(StringTable.GetString(1226607), BelratorObj.jjdh);
            dictionary2.Add(StringTable.GetString(1226616), BelratorObj.jjr);
            dictionary2.Add(StringTable.GetString(1554190), BelratorObj.wtrzzbm);
            dictionary2.Add(StringTable.GetString(1554201), BelratorObj.wtrjzbm);
            dictionary2.Add(StringTable.GetString(1554212), BelratorObj.wtryqzbm);
            dictionary2.Add(StringTable.GetString(1554223), "");
            // Uses the same jxgy and jljgy fallbacks that later serve as multipliers, so the
            // stored text and the scaling factor agree when the field is empty.
            dictionary2.Add(StringTable.GetString(1226644), TextOrDefault(BelratorObj.jxgy, StringTable.GetString(12982)));
            dictionary2.Add(StringTable.GetString(1226663), TextOrDefault(BelratorObj.jljgy, StringTable.GetString(12982)));
            dictionary2.Add(StringTable.GetString(1554236), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554255), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554270), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(29375), BelratorObj.bz);
            dictionary2.Add(StringTable.GetString(1554287), BelratorObj.jcy);
            dictionary2.Add(StringTable.GetString(1554300), BelratorObj.wtrzlsdh);
            dictionary2.Add(StringTable.GetString(1554319), BelratorObj.wtrzzj);
            dictionary2.Add(StringTable.GetString(1554338), BelratorObj.lsjl);
            dictionary2.Add(StringTable.GetString(1554357), BelratorObj.gzdfs);
            dictionary2.Add(StringTable.GetString(1554376), BelratorObj.sc);
            dictionary2.Add(StringTable.GetString(1554395), BelratorObj.sl);
            dictionary2.Add(StringTable.GetString(1554414), BelratorObj.wtrzgy);
            dictionary2.Add(StringTable.GetString(1554427), BelratorObj.yyyykh);
            dictionary2.Add(StringTable.GetString(1554452), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554473), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554496), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554509), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554522), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554537), "");
            dictionary2.Add(StringTable.GetString(200863), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554556), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554575), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554596), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554611), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554630), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554647), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554664), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554685), "");
            dictionary2.Add(StringTable.GetString(1554700), "");
            dictionary2.Add(StringTable.GetString(1554715), "");
            dictionary2.Add(StringTable.GetString(1554730), "");
            dictionary2.Add(StringTable.GetString(1554745), "");
            dictionary2.Add(StringTable.GetString(1554760), "");
            dictionary2.Add(StringTable.GetString(1554777), "");
            dictionary2.Add(StringTable.GetString(1554796), "");
            dictionary2.Add(StringTable.GetString(1554811), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554842), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554859), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554876), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554893), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554910), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554927), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554944), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554969), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1554988), StringTable.GetString(39499));
            dictionary2.Add(StringTable.GetString(1555009), "");
            dictionary2.Add(StringTable.GetString(1555026), "");
            dictionary2.Add(StringTable.GetString(1555043), "");
            dictionary2.Add(StringTable.GetString(1555060), "");
            dictionary2.Add(StringTable.GetString(1555077), "");
            dictionary2.Add(StringTable.GetString(1555094), "");
            dictionary2.Add(StringTable.GetString(1555111), "");
            dictionary2.Add(StringTable.GetString(1555128), "");
            dictionary2.Add(StringTable.GetString(1555145), "");
            dictionary2.Add(StringTable.GetString(1555160), "");
            dictionary2.Add(StringTable.GetString(1555177), "");
            dictionary2.Add(StringTable.GetString(1754741), "");
            dictionary2.Add(StringTable.GetString(1754760), "");
            dictionary2.Add(StringTable.GetString(1754775), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1760609), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1760642), StringTable.GetString(12982));
            dictionary2.Add(StringTable.GetString(1776900), StringTable.GetString(12982));
            // The procedure receives all parameters built above; its result table is what the bill
            // number is read from.
            dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1555194), dataTable, dictionary2));
            string text = "";
            // blsj is quote-doubled before being placed in the check query, so a value such as
            // O'Neil is sent as O''Neil.
            string checkSql = string.Concat(StringTable.GetString(1555221), EscapeSqlText(BelratorObj.blsj), StringTable.GetString(3626));
            // Only when the check query's row count equals the IntConstants.GetIndex(180416) value
            // is the number taken; otherwise text stays empty and the method returns an empty
            // string without running any later step.
            if (QueryFirstTable(DbName, checkSql).Rows.Count == IntConstants.GetIndex(180416))
            {
                // This read sits outside the try block below, so an empty procedure result throws
                // to the caller instead of returning an empty string.
                text = dataTable.Rows[0][0].ToString();
            }
            // Whitespace-only numbers count as empty, so all follow-up writes are skipped.
            if (text.Trim() != "")
            {
                try
                {
                    // Eleven amounts are parsed with the 39499 string as fallback for empty
                    // fields; a field that is not a number throws into the outer catch, which
                    // skips every remaining step but still returns text.
                    double zjdh = NumberOrDefault(BelratorObj.wtrzlsdh, StringTable.GetString(39499));
                    double zjzj = NumberOrDefault(BelratorObj.wtrzzj, StringTable.GetString(39499));
                    double zjfsd = NumberOrDefault(BelratorObj.lsjl, StringTable.GetString(39499));
                    double zjgzd = NumberOrDefault(BelratorObj.gzdfs, StringTable.GetString(39499));
                    double zjwss = NumberOrDefault(BelratorObj.sc, StringTable.GetString(39499));
                    double zjlsd = NumberOrDefault(BelratorObj.sl, StringTable.GetString(39499));
                    double zjjx = NumberOrDefault(BelratorObj.xs, StringTable.GetString(39499));
                    double zjhgh = NumberOrDefault(BelratorObj.kljx, StringTable.GetString(39499));
                    double zjzfsl = NumberOrDefault(BelratorObj.zfsl, StringTable.GetString(39499));
                    double zjkcsl = NumberOrDefault(BelratorObj.kjwt, StringTable.GetString(39499));
                    double zjgy = NumberOrDefault(BelratorObj.wtrzgy, StringTable.GetString(39499));
                    // A null wtrzzbm would throw here and, being outside an inner try, end all
                    // remaining processing via the outer catch.
                    if (BelratorObj.wtrzzbm.Trim() != "")
                    {
                        // zjgy is placed first, before the other ten amounts, whereas the third
                        // statement puts it after the jljgy text; the order of values in each
                        // concatenation decides which position in the statement gets which amount.
                        string text2 = string.Concat(new object[]
                        {
                            StringTable.GetString(1776929), EscapeSqlText(BelratorObj.ImportType), StringTable.GetString(13738),
                            text, StringTable.GetString(29360), EscapeSqlText(BelratorObj.wtrzzbm.Trim()), StringTable.GetString(29360),
                            zjgy, StringTable.GetString(13738), zjdh, StringTable.GetString(13738), zjzj, StringTable.GetString(13738),
                            zjfsd, StringTable.GetString(13738), zjgzd, StringTable.GetString(13738), zjwss, StringTable.GetString(13738),
                            zjlsd, StringTable.GetString(13738), zjjx, StringTable.GetString(13738), zjhgh, StringTable.GetString(13738),
                            zjzfsl, StringTable.GetString(13738), zjkcsl, StringTable.GetString(97044)
                        });
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text2);
                    }
                    // This block and the next each have their own try, so a failure in one still
                    // lets the other and the image loop run.
                    if (BelratorObj.wtrjzbm.Trim() != "")
                    {
                        try
                        {
                            // Each raw amount is multiplied by jxgy, or by the 12982 fallback when
                            // jxgy is empty; for example wtrzlsdh "2" and jxgy "1.5" give zjdh 3.
                            zjdh = NumberOrDefault(BelratorObj.wtrzlsdh, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjzj = NumberOrDefault(BelratorObj.wtrzzj, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjfsd = NumberOrDefault(BelratorObj.lsjl, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjgzd = NumberOrDefault(BelratorObj.gzdfs, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjwss = NumberOrDefault(BelratorObj.sc, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjlsd = NumberOrDefault(BelratorObj.sl, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjjx = NumberOrDefault(BelratorObj.xs, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjhgh = NumberOrDefault(BelratorObj.kljx, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjzfsl = NumberOrDefault(BelratorObj.zfsl, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjkcsl = NumberOrDefault(BelratorObj.kjwt, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            zjgy = NumberOrDefault(BelratorObj.wtrzgy, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jxgy, StringTable.GetString(12982));
                            // The leading piece from 1777363 is appended before the concatenated
                            // values, so it prefixes the whole statement.
                            StringBuilder stringBuilder = new StringBuilder();
                            stringBuilder.Append(StringTable.GetString(1777363));
                            stringBuilder.Append(string.Concat(new object[]
                            {
                                StringTable.GetString(1777609), text, StringTable.GetString(1755626), zjgy, StringTable.GetString(13738),
                                EscapeSqlText(BelratorObj.wtrjzbm.ToString().Trim()), StringTable.GetString(13738),
                                TextOrDefault(BelratorObj.jxgy, StringTable.GetString(12982)), StringTable.GetString(13738),
                                zjdh, StringTable.GetString(13738), zjzj, StringTable.GetString(13738), zjfsd, StringTable.GetString(13738),
                                zjgzd, StringTable.GetString(13738), zjwss, StringTable.GetString(13738), zjlsd, StringTable.GetString(13738),
                                zjjx, StringTable.GetString(13738), zjhgh, StringTable.GetString(13738), zjzfsl, StringTable.GetString(13738),
                                zjkcsl, StringTable.GetString(97044)
                            }));
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(stringBuilder.ToString());
                        }
                        catch
                        {
                        }
                    }
                    // Runs after the jxgy block has overwritten the eleven variables, which is why
                    // every one of them is recomputed from the raw fields below rather than
                    // reused.
                    if (BelratorObj.wtryqzbm.Trim() != "")
                    {
                        try
                        {
                            // Same scaling as the jxgy block but with jljgy; because each variable
                            // is rebuilt from the raw field, values never compound, and dropping
                            // any of these lines would leave a jxgy-scaled value in this
                            // statement.
                            zjdh = NumberOrDefault(BelratorObj.wtrzlsdh, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjzj = NumberOrDefault(BelratorObj.wtrzzj, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjfsd = NumberOrDefault(BelratorObj.lsjl, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjgzd = NumberOrDefault(BelratorObj.gzdfs, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjwss = NumberOrDefault(BelratorObj.sc, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjlsd = NumberOrDefault(BelratorObj.sl, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjjx = NumberOrDefault(BelratorObj.xs, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjhgh = NumberOrDefault(BelratorObj.kljx, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjzfsl = NumberOrDefault(BelratorObj.zfsl, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjkcsl = NumberOrDefault(BelratorObj.kjwt, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            zjgy = NumberOrDefault(BelratorObj.wtrzgy, StringTable.GetString(39499)) * NumberOrDefault(BelratorObj.jljgy, StringTable.GetString(12982));
                            // Unlike the other two statements, the code value comes before the
                            // factor text and zjgy follows it.
                            string text3 = string.Concat(new object[]
                            {
                                StringTable.GetString(1777779), text, StringTable.GetString(1756053),
                                EscapeSqlText(BelratorObj.wtryqzbm.Trim()), StringTable.GetString(13738),
                                TextOrDefault(BelratorObj.jljgy, StringTable.GetString(12982)), StringTable.GetString(13738),
                                zjgy, StringTable.GetString(13738), zjdh, StringTable.GetString(13738), zjzj, StringTable.GetString(13738),
                                zjfsd, StringTable.GetString(13738), zjgzd, StringTable.GetString(13738), zjwss, StringTable.GetString(13738),
                                zjlsd, StringTable.GetString(13738), zjjx, StringTable.GetString(13738), zjhgh, StringTable.GetString(13738),
                                zjzfsl, StringTable.GetString(13738), zjkcsl, StringTable.GetString(97044)
                            });
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text3);
                        }
                        catch
                        {
                        }
                    }
                    // wtdnum must be JSON that Newtonsoft can read as a table; a null table or bad
                    // JSON throws into the outer catch and no image rows are handled.
                    DataTable dataTable2 = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(BelratorObj.wtdnum);
                    int num2 = 0;
                    // Rows are processed in order and num2 supplies the 1-based index used in file
                    // names and in the fallback statement.
                    while (num2 < dataTable2.Rows.Count)
                    {
                        // Rows whose image column is empty or whitespace are skipped but still
                        // advance num2, so indexes stay aligned with row positions.
                        if (!string.IsNullOrEmpty(dataTable2.Rows[num2][StringTable.GetString(1224035)].ToString().Trim()))
                        {
                            // The trimmed column text must be valid Base64 for an image format
                            // Image.FromStream can decode; otherwise the exception escapes to the
                            // outer catch and later rows are not processed.
                            Bitmap image = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dataTable2.Rows[num2][StringTable.GetString(1224035)].ToString().Trim())));
                            // The target directory under the application base directory is created
                            // on first use.
                            string str = AppDomain.CurrentDomain.BaseDirectory + StringTable.GetString(1224046);
                            if (!Directory.Exists(str))
                            {
                                Directory.CreateDirectory(str);
                            }
                            // FileNamePart throws on any invalid file-name character in bh or
                            // blsj, which the outer catch absorbs, ending the loop.
                            string namePart = FileNamePart(BelratorObj.bh) + FileNamePart(BelratorObj.blsj);
                            // fileName and fileName2 share namePart and index but use different
                            // prefixes; for bh "A1", blsj "B2" and row 0, both contain "A1B21"
                            // before the 1224127 suffix.
                            string fileName = string.Concat(new object[] { AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224075), namePart, num2 + 1, StringTable.GetString(1224127) });
                            string fileName2 = string.Concat(new object[] { StringTable.GetString(1224136), namePart, num2 + 1, StringTable.GetString(1224127) });
                            // The image is written using fileName2 and then read back using
                            // fileName, so the bytes sent to the database come from that second
                            // path.
                            image.Save(AppDomain.CurrentDomain.BaseDirectory + fileName2);
                            image.Dispose();
                            // The file must exist at fileName; FileMode.Open throws otherwise,
                            // again ending the loop through the outer catch.
                            FileStream fileStream = new FileStream(fileName, FileMode.Open);
                            byte[] array = new byte[(int)fileStream.Length];
                            array = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
                            fileStream.Close();
                            // The serial column value keys both the lookup below and, after
                            // integer conversion, the second group of statements.
                            string serialText = dataTable2.Rows[num2][StringTable.GetString(1224110)].ToString();
                            try
                            {
                                // If a record for this number and serial already exists, a
                                // different statement built from the same two values replaces the
                                // insert-style format below; either way the image bytes go with
                                // it.
                                string sqlstr = StringTable.GetString(1224167) + text + StringTable.GetString(1224268) + EscapeSqlText(serialText) + StringTable.GetString(4546);
                                if (QueryFirstTable(DbName, sqlstr).Rows.Count > 0)
                                {
                                    sqlstr = StringTable.GetString(1224303) + text + StringTable.GetString(1224430) + EscapeSqlText(serialText) + StringTable.GetString(4546);
                                }
                                else
                                {
                                    // The current time is formatted with the default ToString, so
                                    // its text depends on the machine's culture settings.
                                    DateTime now = DateTime.Now;
                                    sqlstr = string.Format(StringTable.GetString(1224465), text, num2 + 1, now.ToString());
                                }
                                // Failures in this write are swallowed so the second group of
                                // statements still runs for this row.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlstr, array);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // serialText must parse as an Int32; a non-numeric value throws
                                // into this inner catch, skipping only this group for the row.
                                string sqlStr = string.Concat(new object[] { StringTable.GetString(1552658), text, StringTable.GetString(1552767), Convert.ToInt32(serialText.Trim()) - IntConstants.GetIndex(181024), StringTable.GetString(4546) });
                                DataTable dataTable3 = QueryFirstTable(DbName, sqlStr);
                                if (dataTable3.Rows.Count > 0)
                                {
                                    // The existing row is addressed by the 1552879 column of the
                                    // first match.
                                    sqlStr = string.Concat(StringTable.GetString(1552904), dataTable3.Rows[0][StringTable.GetString(1552879)].ToString().Trim(), StringTable.GetString(3626));
                                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlStr, array);
                                }
                                else
                                {
                                    // Taken when no matching row exists; a new entry is written
                                    // before the serial lookup.
                                    sqlStr = SharedSlot088.FormatParam(StringTable.GetString(1553119), text);
                                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlStr, array);
                                    // Starts from the IntConstants value and is replaced by the
                                    // first cell of the query when that returns rows, or otherwise
                                    // increased by another IntConstants value.
                                    int serial = IntConstants.GetIndex(181044);
                                    DataTable dataTable4 = QueryFirstTable(DbName, StringTable.GetString(1553210));
                                    if (dataTable4.Rows.Count > 0)
                                    {
                                        serial = Convert.ToInt32(dataTable4.Rows[0][0].ToString());
                                    }
                                    else
                                    {
                                        serial += IntConstants.GetIndex(181064);
                                    }
                                    // The adjusted serial uses the 181088 constant, which differs
                                    // from the 181024 constant used in the lookup above.
                                    sqlStr = string.Concat(new object[] { StringTable.GetString(1553317), text, StringTable.GetString(13738), Convert.ToInt32(serialText.Trim()) - IntConstants.GetIndex(181088), StringTable.GetString(13738), serial, StringTable.GetString(97044) });
                                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sqlStr, array);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // Advances even for skipped rows so every row index is visited once.
                        num2++;
                    }
                }
                catch
                {
                }
            }
            // Empty when the check at the start failed; otherwise the procedure's number,
            // regardless of whether any follow-up write succeeded.
            return text;
        }

        /// <summary>
        /// Returns fallback only when value's text is exactly empty; " " is kept as is, and a null
        /// value throws on ToString.
        /// </summary>
        private static string TextOrDefault(object value, string fallback)
        {
            return value.ToString() == "" ? fallback : value.ToString();
        }

        /// <summary>
        /// A null value becomes an empty part; any character from Path.GetInvalidFileNameChars
        /// raises ArgumentException instead of being stripped.
        /// </summary>
        private static string FileNamePart(object value)
        {
            string part = value == null ? "" : value.ToString();
            if (part.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                throw new ArgumentException("Invalid characters in file name.", "value");
            }
            return part;
        }

        private static double NumberOrDefault(object value, string fallback)
        {
            return Convert.ToDouble(TextOrDefault(value, fallback));
        }

        /// <summary>
        /// Doubles each single quote, e.g. a'b becomes a''b; null stays null, which string.Concat
        /// then treats as empty.
        /// </summary>
        private static string EscapeSqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Returns only the first table of the query result, so any further result sets are
        /// ignored.
        /// </summary>
        private static DataTable QueryFirstTable(string DbName, string sql)
        {
            return DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0];
        }
    }
}
