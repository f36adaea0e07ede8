/*
 * Takes a JSON payload for an InsertP record, sends its fields plus many fixed and empty values as
 * parameters to a stored procedure on the database chosen by DbName, and returns one cell of the
 * procedure's result. That cell is read only when a follow-up query, keyed on the escaped
 * Holder0923 value, returns the expected row count; then a second JSON table carried in the
 * payload is walked row by row. Each row with non-empty image data is decoded from Base64, saved
 * as a file under the application base directory, read back as bytes and written to the database
 * through two independent groups of statements keyed on the returned cell. Exceptions in those
 * database writes are swallowed per group, while exceptions in decoding or file handling leave the
 * method.
 */
namespace DBUtility.PhoneInterface
{
    using Model.JsonClass;
    using Support;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.IO;

    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns an empty string when the follow-up check fails; otherwise it returns the
        /// procedure's result cell, even if every image write for the rows was silently dropped.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // This empty table is handed to RunProcedure and then replaced by what
            // ProcedureExecutor.Execute returns.
            DataTable table = new DataTable();
            // GetTypeFromHandle on typeof(InsertP).TypeHandle yields the InsertP type itself, so
            // this is an ordinary typed Json.NET deserialization; a JSON literal null gives a null
            // p, which every later accessor then receives.
            InsertP p = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));
            // Every parameter for the stored procedure goes into this dictionary through
            // Holder0542.Add, each call pairing a StringTable key with a value.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            // Values come from three sources: accessors reading p, fixed StringTable strings and
            // empty strings, so only the accessor-backed entries vary between calls.
            Holder0542.Add(dictionary, StringTable.GetString(1235337), SentinelHolder085.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1226544), StringTable.GetString(1226557));
            Holder0542.Add(dictionary, StringTable.GetString(29112), AlphaHolder.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554116), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554131), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554146), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554171), StringTable.GetString(38804));
            // AlphaHolder.Get(p) is sent under two keys and later also feeds both file names built
            // for each image.
            Holder0542.Add(dictionary, StringTable.GetString(1226581), AlphaHolder.Get(p));
            // The same Holder0923 value is escaped into the follow-up query and used in the image
            // file names, so it ties the procedure call to the later steps.
            Holder0542.Add(dictionary, StringTable.GetString(29095), Holder0923.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1226590), ContactNameAccessor.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1226607), Holder0152.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1226616), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554190), Holder072.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554201), InstanceHolder022.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554212), SharedSlot054.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554223), "");
            // The value is tested through SingletonHolder116.ToText, but the original object is
            // sent, not its text form; when the text is "" the fixed StringTable fallback is used
            // instead.
            Holder0542.Add(dictionary, StringTable.GetString(1226644), !(SingletonHolder116.ToText(Holder0722.Get(p)) == "") ? Holder0722.Get(p) : StringTable.GetString(12982));
            // Same rule as the previous entry with the ternary reversed: an empty text form
            // selects the fallback, any other keeps FaxNumberAccessor's value.
            Holder0542.Add(dictionary, StringTable.GetString(1226663), (SingletonHolder116.ToText(FaxNumberAccessor.Get(p)) == "") ? StringTable.GetString(12982) : FaxNumberAccessor.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554236), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554255), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554270), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(29375), Holder0942.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554287), AddressAccessor.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554300), FieldAccessor.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554319), AddressGetter.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554338), InstanceHolder25.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554357), Holder104.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554376), CountryGetter.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554395), SharedSlot134.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554414), Holder0893.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554427), Holder1383.Get(p));
            Holder0542.Add(dictionary, StringTable.GetString(1554452), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554473), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554496), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554509), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554522), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554537), "");
            Holder0542.Add(dictionary, StringTable.GetString(200863), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554556), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554575), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554596), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554611), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554630), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554647), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554664), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554685), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554700), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554715), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554730), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554745), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554760), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554777), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554796), "");
            Holder0542.Add(dictionary, StringTable.GetString(1554811), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554842), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554859), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554876), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554893), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554910), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554927), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554944), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554969), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1554988), StringTable.GetString(39499));
            Holder0542.Add(dictionary, StringTable.GetString(1555009), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555026), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555043), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555060), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555077), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555094), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555111), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555128), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555145), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555160), "");
            Holder0542.Add(dictionary, StringTable.GetString(1555177), "");
            // Stays empty unless the follow-up check passes, which makes the empty string the
            // method's "nothing processed" result.
            string text = "";
            // The procedure runs first and must succeed: any exception from it leaves the method
            // before any image is touched.
            table = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1555194), table, dictionary));
            // The query text is two StringTable fragments around the Holder0923 value after it
            // passes through EscapeSqlText.
            string str3 = string.Concat(StringTable.GetString(1555221), EscapeSqlText(Holder0923.Get(p)), StringTable.GetString(3626));
            // Only an exact match of the row count against the IntConstants value lets the image
            // processing run; every other count skips straight to the return.
            if (DbHelperSQL.getDataBase(DbName).Query(str3).Tables[IntConstants.GetIndex(154920)].Rows.Count == IntConstants.GetIndex(154924))
            {
                // This cell becomes the key embedded in every later statement; if the procedure's
                // table has no row or column at the indexed position, the indexer throws and the
                // method does not return.
                text = table.Rows[IntConstants.GetIndex(154928)][IntConstants.GetIndex(154932)].ToString();
                DataTable table2 = new DataTable();
                // The image rows travel as a JSON-encoded DataTable inside the payload; its
                // columns are read by StringTable names, one holding Base64 image data and one
                // holding an identifier that is both escaped into SQL and parsed as an integer.
                table2 = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(p));
                int num = table2.Rows.Count;
                int num2 = IntConstants.GetIndex(154936);
                // The bound is read from Rows.Count on every pass, and the counter advances once
                // per row whether or not that row had image data.
                while (num2 < table2.Rows.Count)
                {
                    // Rows whose image column is empty or only whitespace are skipped without any
                    // file or database work; a missing column throws here, outside any try, and
                    // ends the method.
                    if (!string.IsNullOrEmpty(table2.Rows[num2][StringTable.GetString(1224035)].ToString().Trim()))
                    {
                        // Invalid Base64 throws FormatException here, outside the try blocks, so
                        // one bad row aborts the rest of the loop and the return.
                        Bitmap bitmap = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(table2.Rows[num2][StringTable.GetString(1224035)].ToString().Trim())));
                        // The directory is created only when absent, before any file is written
                        // for this row.
                        string cmbimgFilePath = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        if (!Directory.Exists(cmbimgFilePath))
                        {
                            DirectoryInfo directoryInfo = Directory.CreateDirectory(cmbimgFilePath);
                        }
                        // The read path is assembled from the base directory, StringTable
                        // fragments, both FileNamePart results and a number derived from the row
                        // position; string.Concat on objects calls ToString on each element.
                        object[] args = new object[IntConstants.GetIndex(154940)];
                        args[IntConstants.GetIndex(154944)] = AppDomain.CurrentDomain.BaseDirectory;
                        args[IntConstants.GetIndex(154948)] = StringTable.GetString(1224075);
                        args[IntConstants.GetIndex(154952)] = FileNamePart(AlphaHolder.Get(p));
                        args[IntConstants.GetIndex(154956)] = FileNamePart(Holder0923.Get(p));
                        args[IntConstants.GetIndex(154960)] = num2 + IntConstants.GetIndex(154964);
                        args[IntConstants.GetIndex(154968)] = StringTable.GetString(1224127);
                        string str4 = string.Concat(args);
                        // The save path is built separately from the read path with its own
                        // fragments and its own row-derived number, then combined with the base
                        // directory at save time.
                        object[] objArray2 = new object[IntConstants.GetIndex(154972)];
                        objArray2[IntConstants.GetIndex(154976)] = StringTable.GetString(1224136);
                        objArray2[IntConstants.GetIndex(154980)] = FileNamePart(AlphaHolder.Get(p));
                        objArray2[IntConstants.GetIndex(154984)] = FileNamePart(Holder0923.Get(p));
                        objArray2[IntConstants.GetIndex(154988)] = num2 + IntConstants.GetIndex(154992);
                        objArray2[IntConstants.GetIndex(154996)] = StringTable.GetString(1224127);
                        string s = string.Concat(objArray2);
                        bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, s));
                        // Disposing the bitmap right after Save releases its hold before the file
                        // is opened for reading.
                        bitmap.Dispose();
                        // The FileMode is taken from IntConstants, not written out.
                        FileStream stream = new FileStream(str4, (FileMode)IntConstants.GetIndex(155000));
                        // The checked cast throws OverflowException if the length does not fit an
                        // int; the allocated array is then replaced by the bytes ReadBytes
                        // returns.
                        byte[] buffer = new byte[checked((int)Sage.GetLength(stream))];
                        buffer = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                        stream.Close();
                        // First write group: a lookup on the key and the row's escaped identifier
                        // decides which statement carries the file bytes; any exception here is
                        // swallowed and the second group still runs.
                        try
                        {
                            string[] strArray4 = new string[IntConstants.GetIndex(155004)];
                            strArray4[IntConstants.GetIndex(155008)] = StringTable.GetString(1224167);
                            strArray4[IntConstants.GetIndex(155012)] = text;
                            strArray4[IntConstants.GetIndex(155016)] = StringTable.GetString(1224268);
                            strArray4[IntConstants.GetIndex(155020)] = EscapeSqlText(table2.Rows[num2][StringTable.GetString(1224110)].ToString());
                            strArray4[IntConstants.GetIndex(155024)] = StringTable.GetString(4546);
                            string sql = string.Concat(strArray4);
                            if (DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(155028)].Rows.Count > IntConstants.GetIndex(155032))
                            {
                                string[] strArray6 = new string[IntConstants.GetIndex(155036)];
                                strArray6[IntConstants.GetIndex(155040)] = StringTable.GetString(1224303);
                                strArray6[IntConstants.GetIndex(155044)] = text;
                                strArray6[IntConstants.GetIndex(155048)] = StringTable.GetString(1224430);
                                strArray6[IntConstants.GetIndex(155052)] = EscapeSqlText(table2.Rows[num2][StringTable.GetString(1224110)].ToString());
                                strArray6[IntConstants.GetIndex(155056)] = StringTable.GetString(4546);
                                sql = string.Concat(strArray6);
                            }
                            else
                            {
                                // When the lookup finds no row, the statement is formatted with
                                // the key, a number taken from the loop position rather than from
                                // the identifier column, and the current time.
                                string sqlFormat = StringTable.GetString(1224465);
                                string folder = text;
                                object pageNo = num2 + IntConstants.GetIndex(155060);
                                DateTime time = DateTime.Now;
                                sql = SqlFormatter.Format(sqlFormat, folder, pageNo, DateFormatter.Format(ref time));
                            }
                            // The file bytes are passed alongside the statement text, so every
                            // branch in this group writes the same buffer.
                            int num3 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, buffer);
                        }
                        catch
                        {
                        }
                        // Second write group, independent of the first: a failure above does not
                        // stop it, and a failure here is swallowed before the next row.
                        try
                        {
                            object[] objArray4 = new object[IntConstants.GetIndex(155064)];
                            objArray4[IntConstants.GetIndex(155068)] = StringTable.GetString(1552658);
                            objArray4[IntConstants.GetIndex(155072)] = text;
                            objArray4[IntConstants.GetIndex(155076)] = StringTable.GetString(1552767);
                            // The identifier is trimmed and parsed as an integer before the
                            // IntConstants offset is subtracted; non-numeric text throws
                            // FormatException, which the catch absorbs, skipping this group for
                            // the row.
                            objArray4[IntConstants.GetIndex(155080)] = int.Parse(table2.Rows[num2][StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(155084);
                            objArray4[IntConstants.GetIndex(155088)] = StringTable.GetString(4546);
                            string str8 = string.Concat(objArray4);
                            DataTable table4 = DbHelperSQL.getDataBase(DbName).Query(str8).Tables[IntConstants.GetIndex(155092)];
                            if (table4.Rows.Count > IntConstants.GetIndex(155096))
                            {
                                // When matching rows exist, only the first row's value from the
                                // named column is used to target the write.
                                str8 = string.Concat(StringTable.GetString(1552904), table4.Rows[IntConstants.GetIndex(155100)][StringTable.GetString(1552879)].ToString().Trim(), StringTable.GetString(3626));
                                int num4 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str8, buffer);
                            }
                            else
                            {
                                // This statement runs before the page count is looked up, so if
                                // the lookup or a later parse fails, this write has already
                                // happened and is not undone.
                                str8 = SharedSlot088.FormatParam(StringTable.GetString(1553119), text);
                                int num5 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str8, buffer);
                                // Starts from an IntConstants default that is used only when the
                                // lookup query returns no rows, after adding a further offset.
                                int pageCount = IntConstants.GetIndex(155104);
                                string query = StringTable.GetString(1553210);
                                DataTable table5 = DbHelperSQL.getDataBase(DbName).Query(query).Tables[IntConstants.GetIndex(155108)];
                                // The first cell of the lookup is parsed as an integer; a DBNull
                                // cell turns into an empty string and makes int.Parse throw, which
                                // the catch absorbs, skipping the final write.
                                if (table5.Rows.Count > IntConstants.GetIndex(155112))
                                {
                                    pageCount = int.Parse(table5.Rows[IntConstants.GetIndex(155116)][IntConstants.GetIndex(155120)].ToString());
                                }
                                else
                                {
                                    pageCount += IntConstants.GetIndex(155124);
                                }
                                // The final statement combines the key, the parsed identifier
                                // minus the offset and the page count, again carrying the file
                                // bytes.
                                object[] objArray6 = new object[IntConstants.GetIndex(155128)];
                                objArray6[IntConstants.GetIndex(155132)] = StringTable.GetString(1553317);
                                objArray6[IntConstants.GetIndex(155136)] = text;
                                objArray6[IntConstants.GetIndex(155140)] = StringTable.GetString(13738);
                                objArray6[IntConstants.GetIndex(155144)] = int.Parse(table2.Rows[num2][StringTable.GetString(1224110)].ToString().Trim()) - IntConstants.GetIndex(155148);
                                objArray6[IntConstants.GetIndex(155152)] = StringTable.GetString(13738);
                                objArray6[IntConstants.GetIndex(155156)] = pageCount;
                                objArray6[IntConstants.GetIndex(155160)] = StringTable.GetString(97044);
                                str8 = string.Concat(objArray6);
                                int num6 = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(str8, buffer);
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Runs for every row, including skipped ones, so the row-derived numbers in
                    // file names and statements follow table position, not the count of rows with
                    // images.
                    num2 += IntConstants.GetIndex(155164);
                }
            }
            // A non-empty result shows only that the procedure ran and the check passed; it
            // carries no signal about which image writes succeeded.
            return text;
        }
    }
}
