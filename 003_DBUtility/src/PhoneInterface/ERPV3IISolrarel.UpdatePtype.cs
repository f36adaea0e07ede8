/*
 * Reads one JSON payload describing an item and writes it to the given database in a fixed order.
 * First come two batches of field values, then up to three barcode link passes, then one image
 * pass per picture row. All SQL text is built by joining StringTable fragments with
 * EscapeSql-wrapped payload values. Statements run through DbHelperSQLP.ExecuteSql, and lookups
 * run through DbHelperSQL.QueryTable. Picture rows are decoded to bitmaps, saved under the
 * application base directory after a folder check by IsInPrefixFolder, then read back as bytes and
 * passed to ExecuteSql alongside the SQL.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Every exception, from bad JSON to a failed query, lands in the outer empty catch, so
        /// callers can't tell a full update from a partial one. Statements already executed before
        /// the failure stay applied.
        /// </summary>
        public override string UpdatePtype(string DbName, string BelratorValue)
        {
            try
            {
                // An invalid BelratorValue throws here, so nothing is written and the method goes
                // straight to the outer catch.
                Model.JsonClass.UpdateP up = (Model.JsonClass.UpdateP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdateP));
                StringBuilder bulk = new StringBuilder();
                // First batch: nine escaped identifying fields, each preceded by its own
                // StringTable fragment and closed by another fragment, run as a single statement.
                bulk.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1221800), EscapeSql(up.pid),
                    StringTable.GetString(1925642), EscapeSql(up.packid),
                    StringTable.GetString(1221859), EscapeSql(up.BarcodeType),
                    StringTable.GetString(1221880), EscapeSql(up.fac_select),
                    StringTable.GetString(1221907), EscapeSql(up.spec_model),
                    StringTable.GetString(1221932), EscapeSql(up.stock_pid),
                    StringTable.GetString(1221959), EscapeSql(up.fac_BarcodeType),
                    StringTable.GetString(387432), EscapeSql(up.SpBarcodeType),
                    StringTable.GetString(1221976), EscapeSql(up.guid),
                    StringTable.GetString(4546)
                }));
                // This runs before the second batch, so its changes remain even if a later Trim on
                // a null field throws.
                int result = DbHelperSQLP.ExecuteSql(DbName, bulk.ToString());
                bulk = new StringBuilder();
                // Every value in this batch is trimmed before escaping. A null string property
                // throws NullReferenceException, and the outer catch then ends the method with
                // none of the later steps run.
                bulk.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1222009), EscapeSql(up.pack_pname.Trim()),
                    StringTable.GetString(1222086), EscapeSql(up.pack_unit.Trim()),
                    StringTable.GetString(1222119), EscapeSql(up.stock_place.Trim()),
                    StringTable.GetString(1222152), EscapeSql(up.batch.Trim()),
                    StringTable.GetString(1222185), EscapeSql(up.fac_packid.Trim()),
                    StringTable.GetString(5400)
                }));
                // Appended to the same builder, so this text and the next two pieces run together
                // as one batch at the second ExecuteSql call.
                bulk.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1222218), EscapeSql(up.fac_pack_pname.Trim()),
                    StringTable.GetString(1222251), EscapeSql(up.fac_pack_unit.Trim()),
                    StringTable.GetString(1222286), EscapeSql(up.SpPackId.Trim()),
                    StringTable.GetString(1222321), EscapeSql(up.SpDbName.Trim()),
                    StringTable.GetString(1222356), EscapeSql(up.Attribute1.Trim()),
                    StringTable.GetString(1222391), EscapeSql(up.Attribute2.Trim()),
                    StringTable.GetString(5400)
                }));
                bulk.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1222426), EscapeSql(up.Attribute3.Trim()),
                    StringTable.GetString(1222459), EscapeSql(up.Attribute4.Trim()),
                    StringTable.GetString(1222494), EscapeSql(up.Attribute5.Trim()),
                    StringTable.GetString(1222529), EscapeSql(up.Attribute6.Trim()),
                    StringTable.GetString(1222566), EscapeSql(up.Attribute7.Trim()),
                    StringTable.GetString(1222597), EscapeSql(up.Attribute8.Trim()),
                    StringTable.GetString(1222630), EscapeSql(up.Attribute9.Trim()),
                    StringTable.GetString(1222661), EscapeSql(up.Attribute10.Trim()),
                    "';"
                }));
                // guid is appended last, after Attribute1 to Attribute10, so it is the only value
                // that follows them in the second batch.
                bulk.Append(string.Concat(StringTable.GetString(1222694), EscapeSql(up.guid), StringTable.GetString(3626)));
                // The whole second batch from the three appends plus this suffix runs in one call.
                // A failure here skips all barcode and picture work.
                result = DbHelperSQLP.ExecuteSql(DbName, bulk.ToString());
                string sql = "";
                // The first of three near-identical barcode passes, one each for BarcodeValue,
                // SpBarcodeValue and fac_BarcodeValue. Only an exact empty string skips a pass; a
                // null value does not equal "" and enters it.
                if (up.BarcodeValue != "")
                {
                    // This text is executed rather than queried, and its result is overwritten
                    // like every other result value here.
                    sql = "select * from EcPackKeyAttribute where PackKeyID = " + EscapeSql(up.guid) + " and BarcodeValue = '" + EscapeSql(up.BarcodeValue) + "';";
                    result = DbHelperSQLP.ExecuteSql(DbName, sql);
                    string sqq = "select PackKeyID from EcPackKeyAttribute where BarcodeValue = '" + EscapeSql(up.BarcodeValue) + "' and DELFLAG=0";
                    DataTable packkeydt = DbHelperSQL.QueryTable(DbName, sqq);
                    // If the barcode row exists, link it under the count check below. Otherwise
                    // create it from BarcodeValue and SpBarcodeValue, then look it up again.
                    if (packkeydt.Rows.Count > 0)
                    {
                        sqq = string.Concat(new string[]
                        {
                            StringTable.GetString(1223122), EscapeSql(up.guid), " and BarcodeValue = '", EscapeSql(up.BarcodeValue), StringTable.GetString(4546)
                        });
                        // The first cell of the count query must parse as an integer of at most 2.
                        // For example, 2 proceeds and 3 skips the link. If the query returns no
                        // rows, Rows[0] throws and the outer catch ends the method.
                        if (Convert.ToInt32(DbHelperSQL.QueryTable(DbName, sqq).Rows[0][0].ToString()) <= 2)
                        {
                            // Joins guid and the looked-up key into one statement. The key comes
                            // from the database and is not passed through EscapeSql.
                            sql = string.Concat(new string[]
                            {
                                StringTable.GetString(1223362), EscapeSql(up.guid), StringTable.GetString(5400), packkeydt.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1223565)
                            });
                            result = DbHelperSQLP.ExecuteSql(DbName, sql);
                        }
                    }
                    else
                    {
                        string svv = string.Concat(new string[]
                        {
                            StringTable.GetString(1223592), EscapeSql(up.BarcodeValue), StringTable.GetString(13738), EscapeSql(up.SpBarcodeValue), StringTable.GetString(1223717)
                        });
                        result = DbHelperSQLP.ExecuteSql(DbName, svv);
                        sqq = string.Concat(StringTable.GetString(1223730), EscapeSql(up.SpBarcodeValue), StringTable.GetString(16124));
                        DataTable spkeydt = DbHelperSQL.QueryTable(DbName, sqq);
                        // If the re-query finds nothing, no link is written and the method moves
                        // on to the next pass without error.
                        if (spkeydt.Rows.Count > 0)
                        {
                            sql = string.Concat(new string[]
                            {
                                StringTable.GetString(1223362), EscapeSql(up.guid), StringTable.GetString(5400), spkeydt.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1223565)
                            });
                            result = DbHelperSQLP.ExecuteSql(DbName, sql);
                        }
                    }
                }
                // Second pass, for SpBarcodeValue. Unlike the first pass, its link statements
                // append to the text in sql, so the select string built just above runs in the
                // same batch.
                if (up.SpBarcodeValue != "")
                {
                    sql = "select * from EcPackKeyAttribute where PackKeyID = " + EscapeSql(up.guid) + " and BarcodeValue = '" + EscapeSql(up.SpBarcodeValue) + "';";
                    result = DbHelperSQLP.ExecuteSql(DbName, sql);
                    // An empty SpSpec is replaced by a StringTable default before it is embedded
                    // in the link SQL. This also changes the deserialized object, but that object
                    // is used only in this method.
                    if (up.SpSpec == "")
                    {
                        up.SpSpec = StringTable.GetString(39499);
                    }
                    string sq2 = string.Concat(StringTable.GetString(1223730), EscapeSql(up.SpBarcodeValue), StringTable.GetString(16124));
                    DataTable packkeydt2 = DbHelperSQL.QueryTable(DbName, sq2);
                    // Same branch structure as the first pass, except the found key is paired with
                    // SpSpec in the link statement.
                    if (packkeydt2.Rows.Count > 0)
                    {
                        sq2 = string.Concat(new string[]
                        {
                            StringTable.GetString(1223122), EscapeSql(up.guid), " and BarcodeValue = '", EscapeSql(up.SpBarcodeValue), StringTable.GetString(4546)
                        });
                        if (Convert.ToInt32(DbHelperSQL.QueryTable(DbName, sq2).Rows[0][0].ToString()) <= 2)
                        {
                            sql = string.Concat(new string[]
                            {
                                sql, StringTable.GetString(1223823), EscapeSql(up.guid), StringTable.GetString(5400), packkeydt2.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), EscapeSql(up.SpSpec), StringTable.GetString(1224016)
                            });
                            result = DbHelperSQLP.ExecuteSql(DbName, sql);
                        }
                    }
                    else
                    {
                        // The creation statement passes SpBarcodeValue in both value slots, where
                        // the first pass used two different barcodes.
                        string d2 = string.Concat(new string[]
                        {
                            StringTable.GetString(1223592), EscapeSql(up.SpBarcodeValue), StringTable.GetString(13738), EscapeSql(up.SpBarcodeValue), StringTable.GetString(1223717)
                        });
                        result = DbHelperSQLP.ExecuteSql(DbName, d2);
                        sq2 = string.Concat(StringTable.GetString(1223730), EscapeSql(up.SpBarcodeValue), StringTable.GetString(16124));
                        DataTable spkeydt2 = DbHelperSQL.QueryTable(DbName, sq2);
                        if (spkeydt2.Rows.Count > 0)
                        {
                            sql = string.Concat(new string[]
                            {
                                sql, StringTable.GetString(1223823), EscapeSql(up.guid), StringTable.GetString(5400), spkeydt2.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), EscapeSql(up.SpSpec), StringTable.GetString(1224016)
                            });
                            result = DbHelperSQLP.ExecuteSql(DbName, sql);
                        }
                    }
                }
                // Third pass, for fac_BarcodeValue. It mirrors the SpBarcodeValue pass, with
                // fac_spec_model in place of SpSpec.
                if (up.fac_BarcodeValue != "")
                {
                    sql = "select * from EcPackKeyAttribute where PackKeyID = " + EscapeSql(up.guid) + " and BarcodeValue = '" + EscapeSql(up.fac_BarcodeValue) + "';";
                    result = DbHelperSQLP.ExecuteSql(DbName, sql);
                    // The same default as for SpSpec fills an empty fac_spec_model.
                    if (up.fac_spec_model == "")
                    {
                        up.fac_spec_model = StringTable.GetString(39499);
                    }
                    string sq3 = string.Concat(StringTable.GetString(1223730), EscapeSql(up.fac_BarcodeValue), StringTable.GetString(16124));
                    DataTable packkeydt3 = DbHelperSQL.QueryTable(DbName, sq3);
                    if (packkeydt3.Rows.Count > 0)
                    {
                        sq3 = string.Concat(new string[]
                        {
                            StringTable.GetString(1223122), EscapeSql(up.guid), " and BarcodeValue = '", EscapeSql(up.fac_BarcodeValue), StringTable.GetString(4546)
                        });
                        if (Convert.ToInt32(DbHelperSQL.QueryTable(DbName, sq3).Rows[0][0].ToString()) <= 2)
                        {
                            sql = string.Concat(new string[]
                            {
                                sql, StringTable.GetString(1223823), EscapeSql(up.guid), StringTable.GetString(5400), packkeydt3.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), EscapeSql(up.fac_spec_model), StringTable.GetString(1224016)
                            });
                            result = DbHelperSQLP.ExecuteSql(DbName, sql);
                        }
                    }
                    else
                    {
                        string d3 = string.Concat(new string[]
                        {
                            StringTable.GetString(1223592), EscapeSql(up.fac_BarcodeValue), StringTable.GetString(13738), EscapeSql(up.fac_BarcodeValue), StringTable.GetString(1223717)
                        });
                        result = DbHelperSQLP.ExecuteSql(DbName, d3);
                        sq3 = string.Concat(StringTable.GetString(1223730), EscapeSql(up.fac_BarcodeValue), StringTable.GetString(16124));
                        DataTable spkeydt3 = DbHelperSQL.QueryTable(DbName, sq3);
                        if (spkeydt3.Rows.Count > 0)
                        {
                            sql = string.Concat(new string[]
                            {
                                sql, StringTable.GetString(1223823), EscapeSql(up.guid), StringTable.GetString(5400), spkeydt3.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), EscapeSql(up.fac_spec_model), StringTable.GetString(1224016)
                            });
                            result = DbHelperSQLP.ExecuteSql(DbName, sql);
                        }
                    }
                }
                DataTable gr = new DataTable();
                // Pictures must be a JSON array that Json.NET can map to a DataTable. If it can't
                // be parsed or is null, the outer catch stops the method after the barcode passes
                // have already run.
                gr = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(up.Pictures);
                int num = 0;
                // Rows are handled in order. Each row's SQL steps have their own empty catch, so
                // one failing image doesn't stop the rows after it.
                while (num < gr.Rows.Count)
                {
                    // Rows whose image column is blank after trimming are skipped without touching
                    // disk or the database.
                    if (!string.IsNullOrEmpty(gr.Rows[num][StringTable.GetString(1224035)].ToString().Trim()))
                    {
                        // The trimmed cell must be valid Base64 of a format Image.FromStream can
                        // read. If it isn't, an exception escapes to the outer catch and ends the
                        // loop.
                        Bitmap bp = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(gr.Rows[num][StringTable.GetString(1224035)].ToString().Trim())));
                        // Builds a folder under the base directory, trimming one trailing
                        // separator first so the joined path doesn't contain a doubled separator.
                        string svd = string.Concat(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar), StringTable.GetString(1224046));
                        if (!Directory.Exists(svd))
                        {
                            Directory.CreateDirectory(svd);
                        }
                        // This name, under the current directory, is only checked by
                        // IsInPrefixFolder and never written. packid, spec_model and the row's
                        // name column are joined without escaping.
                        string filename = string.Concat(new string[]
                        {
                            Environment.CurrentDirectory,
                            StringTable.GetString(1224075),
                            up.packid,
                            up.spec_model,
                            gr.Rows[num][StringTable.GetString(1224110)].ToString(),
                            StringTable.GetString(1224127)
                        });
                        string filenamed = string.Concat(new string[]
                        {
                            StringTable.GetString(1224136),
                            up.packid,
                            up.spec_model,
                            gr.Rows[num][StringTable.GetString(1224110)].ToString(),
                            StringTable.GetString(1224127)
                        });
                        string savePath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, filenamed);
                        // Both paths must resolve to exactly the directory their prefix names. For
                        // example, a name column containing a separator or ".." can move the file
                        // elsewhere. Such a row is skipped, with the bitmap disposed first.
                        if (!IsInPrefixFolder(filename, string.Concat(Environment.CurrentDirectory, StringTable.GetString(1224075)))
                            || !IsInPrefixFolder(savePath, string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224136))))
                        {
                            bp.Dispose();
                            num += 1;
                            continue;
                        }
                        // Without an explicit format, Bitmap.Save writes PNG whatever the file
                        // extension is, and it overwrites any existing file at savePath.
                        bp.Save(savePath);
                        bp.Dispose();
                        // The saved file is read back so the bytes passed to SQL match exactly
                        // what was written to disk.
                        FileStream filed = new FileStream(savePath, FileMode.Open);
                        byte[] image = new byte[checked((int)filed.Length)];
                        image = new BinaryReader(filed).ReadBytes(Convert.ToInt32(filed.Length));
                        filed.Close();
                        // The existence query decides which of two StringTable statements runs.
                        // Both take the bytes as a parameter, and any failure is ignored.
                        try
                        {
                            string insql = string.Concat(new string[]
                            {
                                StringTable.GetString(1224167), EscapeSql(up.guid), StringTable.GetString(1224268), EscapeSql(gr.Rows[num][StringTable.GetString(1224110)].ToString()), StringTable.GetString(4546)
                            });
                            if (DbHelperSQL.QueryTable(DbName, insql).Rows.Count > 0)
                            {
                                insql = string.Concat(new string[]
                                {
                                    StringTable.GetString(1224303), EscapeSql(up.guid), StringTable.GetString(1224430), EscapeSql(gr.Rows[num][StringTable.GetString(1224110)].ToString()), StringTable.GetString(4546)
                                });
                            }
                            else
                            {
                                // The local time is formatted with the current culture's default
                                // pattern and inserted into the SQL text as the third placeholder.
                                DateTime now = DateTime.Now;
                                insql = string.Format(StringTable.GetString(1224465), EscapeSql(up.guid), EscapeSql(gr.Rows[num][StringTable.GetString(1224110)].ToString()), now.ToString());
                            }
                            // Unlike the earlier calls, this overload also passes the image bytes.
                            result = DbHelperSQLP.ExecuteSql(DbName, insql, image);
                        }
                        catch
                        {
                        }
                        // The second write for the same picture is independent of the first: it
                        // runs even if the first try block failed.
                        try
                        {
                            string osql = string.Concat(StringTable.GetString(1224597), EscapeSql(up.guid), StringTable.GetString(1224853), EscapeSql(gr.Rows[num][StringTable.GetString(1224110)].ToString().Trim()));
                            DataTable notedt = DbHelperSQL.QueryTable(DbName, osql);
                            // With a row found, its column read by a StringTable name is trimmed
                            // and embedded unescaped. With none, a format string that takes only
                            // guid is used.
                            if (notedt.Rows.Count > 0)
                            {
                                osql = string.Concat(new string[]
                                {
                                    StringTable.GetString(1224898), EscapeSql(up.guid), StringTable.GetString(1225007), notedt.Rows[0][StringTable.GetString(1225038)].ToString().Trim(), StringTable.GetString(3626)
                                });
                            }
                            else
                            {
                                osql = string.Format(StringTable.GetString(1225053), EscapeSql(up.guid));
                            }
                            result = DbHelperSQLP.ExecuteSql(DbName, osql, image);
                        }
                        catch
                        {
                        }
                    }
                    // The increment stays outside the blank-image check so every row advances. The
                    // path-rejection branch increments on its own before its continue.
                    num += 1;
                }
            }
            catch
            {
            }
            // Always returns the same StringTable string, whether every step succeeded or an
            // exception stopped the work early.
            return StringTable.GetString(1179186);
        }

        /// <summary>
        /// Returns true only when path's resolved parent directory equals prefix's directory,
        /// compared ordinal and case-insensitive. Files in subfolders or outside the prefix fail.
        /// </summary>
        private static bool IsInPrefixFolder(string path, string prefix)
        {
            // Adding "x" makes GetDirectoryName return the prefix folder itself when prefix ends
            // with a separator. For example, "C:\a\img\" gives "C:\a\img\x" and then "C:\a\img",
            // whereas "C:\a\img" alone would give "C:\a".
            string folder = Path.GetDirectoryName(Path.GetFullPath(prefix + "x"));
            string target = Path.GetDirectoryName(Path.GetFullPath(path));
            // For example, with folder "C:\a\img", path "C:\a\img\P1.png" gives "C:\a\img" and
            // matches. "C:\a\img\..\P1.png" resolves to "C:\a" and does not match.
            return string.Equals(folder, target, StringComparison.OrdinalIgnoreCase);
        }
    }
}
