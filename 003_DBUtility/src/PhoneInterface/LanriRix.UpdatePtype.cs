/*
 * Takes one product record posted as JSON, writes it into the named SQLite database as a series of
 * SQL batches, and stores the product's pictures. The JSON becomes an UpdateP whose text fields go
 * through EscapeSql before they are spliced between fixed SQL fragments from StringTable. The
 * batches run one after another through DbHelperSQLite.ExecuteSql: the base record, then the
 * barcode with the first unit and its prices, then the second unit, then the third unit. Pictures
 * arrive as base64 rows in PImages; each is decoded, saved under the application's base directory,
 * read back as bytes and written through ExecuteSqlInsertImg.
 */
using Model.JsonClass;
using Newtonsoft.Json;
using Support;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// HH+ I OR Sollavex
    /// </summary>
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// 商品资料上传
        /// </summary>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            // Any exception in the body ends up here and is discarded. Batches already executed
            // stay in the database, and the caller gets the same fixed string as on success.
            try
            {
                // Bad JSON throws here, before any SQL runs, so nothing is written.
                UpdateP u = (UpdateP)JsonConvert.DeserializeObject(BelratorValue, typeof(UpdateP));
                string rs = "";
                // User-supplied text is escaped and placed between fixed fragments. Order matters:
                // each escaped value must follow the fragment that opens its literal.
                string[] sql = new string[] {
                    StringTable.GetString(2444528),
                    EscapeSql(u.PUserCode),
                    StringTable.GetString(2444591),
                    EscapeSql(u.PFullName),
                    StringTable.GetString(2444614),
                    EscapeSql(u.PName),
                    StringTable.GetString(1221932),
                    EscapeSql(u.PStandard),
                    StringTable.GetString(1221959),
                    EscapeSql(u.PType),
                    StringTable.GetString(387432),
                    EscapeSql(u.PArea),
                    StringTable.GetString(2444643),
                    EscapeSql(u.PComment),
                    StringTable.GetString(2444668),
                    EscapeSql(u.PTypeId),
                    StringTable.GetString(3626)
                };
                rs = string.Concat(sql);
                // The base record is executed on its own, before the unit and price batches, which
                // all refer to it through PTypeId.
                int iCount = DbHelperSQLite.ExecuteSql(DbHelperSQLite.GetConnString(DbName), rs);
                // This batch starts with fixed statements keyed three times by PTypeId. The
                // barcode, unit and price statements below are appended to it, so it runs together
                // with them in one call.
                string[] sql2 = new string[] {
                    StringTable.GetString(2444703),
                    EscapeSql(u.PTypeId),
                    StringTable.GetString(2444780),
                    EscapeSql(u.PTypeId),
                    StringTable.GetString(2444865),
                    EscapeSql(u.PTypeId),
                    StringTable.GetString(3626)
                };
                rs = string.Concat(sql2);
                // The barcode and all first-unit statements depend on PUnit1 being non-empty.
                // Without it, only the PTypeId-keyed statements above are executed.
                if (u.PUnit1 != "")
                {
                    // The barcode statement is added only when the barcode is non-blank after
                    // trimming, so "   " adds nothing.
                    if (u.PBarcode.ToString().Trim() != "")
                    {
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2444950),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(193772),
                            EscapeSql(u.PBarcode),
                            StringTable.GetString(2445106)
                        });
                    }

                    string text = rs;
                    string[] array = new string[]
                    {
                        text,
                        StringTable.GetString(2445137),
                        EscapeSql(u.PTypeId),
                        StringTable.GetString(313070),
                        EscapeSql(u.PUnit1),
                        StringTable.GetString(2445317)
                    };
                    rs = string.Concat(array);
                    // Each first-unit price is optional and is appended as its own statement. The
                    // price text is inserted as sent after escaping, unlike the second and third
                    // units, whose prices are calculated.
                    if (u.PPrice1 != "")
                    {
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445532),
                            EscapeSql(u.PPrice1),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice2 != "")
                    {
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445586),
                            EscapeSql(u.PPrice2),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice3 != "")
                    {
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445619),
                            EscapeSql(u.PPrice3),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice4 != "")
                    {
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445652),
                            EscapeSql(u.PPrice4),
                            StringTable.GetString(2445565)
                        });
                    }
                }
                if (rs.ToString() != "")
                {
                    // Runs the base-unit batch: the PTypeId-keyed statements plus whichever
                    // barcode, unit and price statements were appended.
                    int rt = DbHelperSQLite.ExecuteSql(DbHelperSQLite.GetConnString(DbName), rs);
                }
                // The builder is cleared so the second-unit statements form a separate batch and
                // the first-unit batch is not sent again.
                rs = "";
                DataTable dt;
                if (u.PUnit2 != "")
                {
                    // The leading rs is empty at this point. The unit statement carries both the
                    // unit name and its rate PRate2.
                    string[] sql3 = new string[]
                    {
                        rs,
                        StringTable.GetString(2445137),
                        EscapeSql(u.PTypeId),
                        StringTable.GetString(313070),
                        EscapeSql(u.PUnit2),
                        StringTable.GetString(3631),
                        EscapeSql(u.PRate2),
                        StringTable.GetString(2445685)
                    };
                    rs = string.Concat(sql3);
                    if (u.PPrice1 != "")
                    {
                        double price1 = Convert.ToDouble(u.PPrice1.ToString()) * Convert.ToDouble(u.PRate2);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445730),
                            price1.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice2 != "")
                    {
                        // The same scaling for the second price column: PPrice2 times PRate2.
                        double price2 = Convert.ToDouble(u.PPrice2.ToString()) * Convert.ToDouble(u.PRate2);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445763),
                            price2.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice3 != "")
                    {
                        // The same scaling for the third price column: PPrice3 times PRate2.
                        double price3 = Convert.ToDouble(u.PPrice3.ToString()) * Convert.ToDouble(u.PRate2);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445796),
                            price3.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice4 != "")
                    {
                        // The same scaling for the fourth price column: PPrice4 times PRate2.
                        double price4 = Convert.ToDouble(u.PPrice4.ToString()) * Convert.ToDouble(u.PRate2);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445829),
                            price4.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                }
                if (rs.ToString() != "")
                {
                    // Runs only when PUnit2 was supplied, since rs was cleared just before.
                    int rt2 = DbHelperSQLite.ExecuteSql(DbHelperSQLite.GetConnString(DbName), rs);
                }
                // Cleared again so the third-unit batch stands alone.
                rs = "";
                if (u.PUnit3 != "")
                {
                    // Mirrors the second-unit block, using PUnit3 and PRate3 with fixed fragments
                    // of its own.
                    string[] sql4 = new string[]
                    {
                        rs,
                        StringTable.GetString(2445137),
                        EscapeSql(u.PTypeId),
                        StringTable.GetString(313070),
                        EscapeSql(u.PUnit3),
                        StringTable.GetString(3631),
                        EscapeSql(u.PRate3),
                        StringTable.GetString(2445862)
                    };
                    rs = string.Concat(sql4);
                    if (u.PPrice1 != "")
                    {
                        // A third-unit price is the first-unit price times PRate3, e.g. "4" times
                        // "6" gives 24. Parsing failures behave as for the second unit.
                        double price1 = Convert.ToDouble(u.PPrice1.ToString()) * Convert.ToDouble(u.PRate3);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445907),
                            price1.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice2 != "")
                    {
                        double price2 = Convert.ToDouble(u.PPrice2.ToString()) * Convert.ToDouble(u.PRate3);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445940),
                            price2.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice3 != "")
                    {
                        double price3 = Convert.ToDouble(u.PPrice3.ToString()) * Convert.ToDouble(u.PRate3);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2445973),
                            price3.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                    if (u.PPrice4 != "")
                    {
                        double price4 = Convert.ToDouble(u.PPrice4.ToString()) * Convert.ToDouble(u.PRate3);
                        rs = string.Concat(new string[]
                        {
                            rs,
                            StringTable.GetString(2445370),
                            EscapeSql(u.PTypeId),
                            StringTable.GetString(2446006),
                            price4.ToString(),
                            StringTable.GetString(2445565)
                        });
                    }
                }
                // rs is non-empty here only when PUnit3 was given. The closing statements, keyed
                // twice by PTypeId, are therefore added only to a third-unit batch.
                if (rs != "")
                {
                    rs = string.Concat(new string[]
                    {
                        rs,
                        StringTable.GetString(2446039),
                        EscapeSql(u.PTypeId),
                        StringTable.GetString(2446134),
                        EscapeSql(u.PTypeId),
                        StringTable.GetString(22679)
                    });
                }
                if (rs != "")
                {
                    // Sends the third-unit batch and its closing statements in one call.
                    int rt3 = DbHelperSQLite.ExecuteSql(DbHelperSQLite.GetConnString(DbName), rs);
                }
                dt = new DataTable();
                // Errors anywhere in picture handling are printed to the console and end the loop.
                // The SQL batches that already ran are not affected.
                try
                {
                    // PImages must be JSON that Json.NET can read as a DataTable. Its rows carry
                    // the base64 picture and an order value used further down.
                    dt = JsonConvert.DeserializeObject<DataTable>(u.PImages);
                    // The loop bound comes from IntConstants rather than from dt.Rows.Count.
                    for (int j = 0; j < IntConstants.GetIndex(238356); j++)
                    {
                        // Rows with an empty or whitespace picture column are skipped, with no
                        // file or database write.
                        if (!string.IsNullOrEmpty(dt.Rows[j][StringTable.GetString(1224035)].ToString().Trim()))
                        {
                            // Base64 text is decoded into memory and loaded as a Bitmap. Invalid
                            // base64 or image data throws to the catch above.
                            Bitmap bmp = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dt.Rows[j][StringTable.GetString(1224035)].ToString().Trim())));
                            // The picture folder sits under the application's base directory and
                            // is created on first use. CreateDirectory is reached only when the
                            // folder is missing.
                            string dir = string.Concat(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar), StringTable.GetString(1224046));
                            if (!Directory.Exists(dir))
                            {
                                DirectoryInfo di = Directory.CreateDirectory(dir);
                            }
                            string fileName = string.Concat(new string[]
                            {
                                Directory.GetCurrentDirectory(),
                                StringTable.GetString(1224075),
                                u.PUserCode.Replace(StringTable.GetString(313), ""),
                                u.PName.Replace(StringTable.GetString(313), ""),
                                StringTable.GetString(1224127)
                            });
                            // The file name is built from PUserCode and PName, each with a fixed
                            // substring removed and passed through FileNamePart. Two products with
                            // the same code and name share, and overwrite, one file.
                            string relName = string.Concat(StringTable.GetString(1224136), FileNamePart(u.PUserCode.Replace(StringTable.GetString(313), "")), FileNamePart(u.PName.Replace(StringTable.GetString(313), "")), StringTable.GetString(1224127));
                            // The bitmap is written to disk and then read back, so the database
                            // receives the bytes of the saved file rather than the decoded input.
                            bmp.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relName));
                            bmp.Dispose();
                            byte[] bytes;
                            using (FileStream fs = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relName), FileMode.Open))
                            {
                                bytes = new byte[(int)fs.Length];
                                // Reads the whole file into bytes. The using block closes the
                                // stream before the database calls.
                                bytes = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                            }
                            // The first picture store is probed by PTypeId. An existing row
                            // selects the statement built from PTypeId; otherwise a formatted
                            // statement fills in PTypeId, the row's order value and the current
                            // local time as text.
                            try
                            {
                                string sqlImg = string.Concat(StringTable.GetString(1224167), EscapeSql(u.PTypeId), StringTable.GetString(75));
                                if (DbHelperSQLite.Query(DbHelperSQLite.GetConnString(DbName), sqlImg).Tables[0].Rows.Count > 0)
                                {
                                    sqlImg = string.Concat(StringTable.GetString(1224303), EscapeSql(u.PTypeId), StringTable.GetString(3626));
                                }
                                else
                                {
                                    string format = StringTable.GetString(1224465);
                                    string typeId = EscapeSql(u.PTypeId);
                                    string ordId = EscapeSql(dt.Rows[j][StringTable.GetString(1224110)].ToString());
                                    DateTime now = DateTime.Now;
                                    sqlImg = string.Format(format, typeId, ordId, now.ToString());
                                }
                                // ExecuteSqlInsertImg receives the file bytes alongside the
                                // statement text. A failure here is discarded and does not stop
                                // the second store below.
                                int iImg = DbHelperSQLite.ExecuteSqlInsertImg(DbHelperSQLite.GetConnString(DbName), sqlImg, bytes);
                            }
                            catch
                            {
                            }
                            // The second picture store follows the same pattern, choosing between
                            // two statements by whether a PTypeId row exists. It has its own
                            // catch, so it runs even when the first store failed.
                            try
                            {
                                string sqlPic = string.Concat(StringTable.GetString(2446179), EscapeSql(u.PTypeId), StringTable.GetString(75));
                                if (DbHelperSQLite.Query(DbHelperSQLite.GetConnString(DbName), sqlPic).Tables[0].Rows.Count > 0)
                                {
                                    sqlPic = string.Concat(StringTable.GetString(2446260), EscapeSql(u.PTypeId), StringTable.GetString(3626));
                                }
                                else
                                {
                                    sqlPic = string.Format(StringTable.GetString(2446367), EscapeSql(u.PTypeId));
                                }
                                int iPic = DbHelperSQLite.ExecuteSqlInsertImg(DbHelperSQLite.GetConnString(DbName), sqlPic, bytes);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            catch
            {
            }
            // The same fixed string is returned whichever batches or pictures succeeded, so the
            // caller cannot tell from the result whether the writes failed.
            return StringTable.GetString(1179186);
        }
    }
}
