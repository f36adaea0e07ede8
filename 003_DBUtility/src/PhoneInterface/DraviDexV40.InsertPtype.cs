/*
 * Registers a record from a JSON request and stores the images attached to it. The request is
 * deserialized into an InsertP, and its values are loaded into a keyed dictionary for a
 * stored-procedure run. An identifier is then looked up using two of the request's values. A
 * second JSON table carried in the request lists images as Base64 text; each non-empty image is
 * decoded, written to disk under the application base directory, read back as bytes, and stored
 * through two update-or-insert steps keyed by that identifier. The method returns the identifier,
 * or an empty string when the lookup does not yield one.
 */
using ICSharpCode.SharpZipLib.Zip;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DBUtility;
using Support;
namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        /// <summary>
        /// DbName selects the database through DbHelperSQL.getDataBase for every query below.
        /// BelratorValue must be JSON that deserializes to InsertP; malformed JSON throws from
        /// JsonConvert before any database work happens.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Holds the identifier found by the lookup after the procedure runs. If that lookup
            // does not match, it stays empty, is still spliced into each image statement, and is
            // returned as is.
            string text = "";
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            DataTable dtpatinet = new DataTable();
            // Type.GetTypeFromHandle(typeof(InsertP).TypeHandle) is simply InsertP's Type, so this
            // is an ordinary typed deserialization followed by a cast.
            InsertP insertP = (InsertP)JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));

            #region 赋值
            // Each Holder0542.Add call pairs a StringTable key with a value. The value is one of
            // four kinds: a value read from insertP through an accessor, a fixed StringTable
            // constant, an empty string, or an IntConstants lookup.
            Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
            Holder0542.Add(dictionary2, StringTable.GetString(1226544), StringTable.GetString(2964248));
            Holder0542.Add(dictionary2, StringTable.GetString(255796), SentinelHolder085.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(29095), Holder0923.Get(insertP));
            // AlphaHolder also feeds a second key a few entries below, and Holder0152 likewise
            // feeds two keys, so each of those pairs of keys receives the same request value.
            Holder0542.Add(dictionary2, StringTable.GetString(29112), AlphaHolder.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226568), AddressAccessor.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226581), AlphaHolder.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226590), ContactNameAccessor.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226607), Holder0152.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226616), Holder022.Get(insertP));
            // Several keys get the same StringTable constant and others get an empty string, so
            // those entries are fixed and do not depend on the request.
            Holder0542.Add(dictionary2, StringTable.GetString(2964259), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(2964276), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1554190), Holder072.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1554201), InstanceHolder022.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226644), Holder0722.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226663), FaxNumberAccessor.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226682), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1226713), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(29375), Holder0942.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226740), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1226765), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1226788), InsertOriginReader.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1226807), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1226824), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1226847), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1226866), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1226877), CreditLimitAccessor.Get(insertP));
            // These five entries read InsertP properties directly instead of going through an
            // accessor class.
            Holder0542.Add(dictionary2, StringTable.GetString(1226902), insertP.txt_fizy);
            Holder0542.Add(dictionary2, StringTable.GetString(1226927), insertP.fuwqtime);
            Holder0542.Add(dictionary2, StringTable.GetString(1226952), insertP.zhucehj);
            Holder0542.Add(dictionary2, StringTable.GetString(1226977), insertP.hegezhh);
            Holder0542.Add(dictionary2, StringTable.GetString(1227002), insertP.zhuchqtime);
            Holder0542.Add(dictionary2, StringTable.GetString(1227025), FieldAccessor.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227052), AddressGetter.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227079), InstanceHolder25.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227106), Holder104.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227133), CountryGetter.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227160), SharedSlot134.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227187), InstanceHolder39.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227214), SingletonHolder032.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227241), InstanceHolder055.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227268), SingletonHolder026.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1173400), Holder0893.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227297), InsertLineReader.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227322), Holder1383.Get(insertP));
            Holder0542.Add(dictionary2, StringTable.GetString(1227347), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227358), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227371), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227394), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227419), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227436), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227457), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1227470), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227489), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1227504), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227519), "");
            Holder0542.Add(dictionary2, StringTable.GetString(1227532), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1227547), StringTable.GetString(39499));
            Holder0542.Add(dictionary2, StringTable.GetString(1227564), Holder0152.Get(insertP));
            // The last six entries are integers from IntConstants, not request data.
            Holder0542.Add(dictionary2, StringTable.GetString(2964295), IntConstants.GetIndex(266976));
            Holder0542.Add(dictionary2, StringTable.GetString(2964308), IntConstants.GetIndex(266980));
            Holder0542.Add(dictionary2, StringTable.GetString(2964317), IntConstants.GetIndex(266984));
            Holder0542.Add(dictionary2, StringTable.GetString(2964328), IntConstants.GetIndex(266988));
            Holder0542.Add(dictionary2, StringTable.GetString(2964345), IntConstants.GetIndex(266992));
            Holder0542.Add(dictionary2, StringTable.GetString(2964362), IntConstants.GetIndex(266996));
            #endregion
            // Runs the procedure named by the StringTable entry against DbName with dictionary2 as
            // its values. dtpatinet is passed in and then replaced by whatever
            // ProcedureExecutor.Execute returns from the call's result.
            dtpatinet = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1227791), dtpatinet, dictionary2));
            // Builds the lookup query from five pieces: fixed StringTable fragments around the
            // Holder0923 and AlphaHolder values, each passed through EscapeSqlText before
            // concatenation.
            string[] array2 = new string[IntConstants.GetIndex(267000)];
            array2[IntConstants.GetIndex(267004)] = StringTable.GetString(1227818);
            array2[IntConstants.GetIndex(267008)] = EscapeSqlText(Holder0923.Get(insertP));
            array2[IntConstants.GetIndex(267012)] = StringTable.GetString(1227901);
            array2[IntConstants.GetIndex(267016)] = EscapeSqlText(AlphaHolder.Get(insertP));
            array2[IntConstants.GetIndex(267020)] = StringTable.GetString(3626);
            DataTable dataTable2;
            string query = string.Concat(array2);
            dataTable2 = DbHelperSQL.getDataBase(DbName).Query(query).Tables[IntConstants.GetIndex(267024)];
            // Only a result whose row count equals this IntConstants value sets text. Any other
            // count, including no rows, leaves text empty.
            if (dataTable2.Rows.Count == IntConstants.GetIndex(267028))
            {
                // text takes one cell of that result, chosen by an IntConstants row index and
                // column index, and converted with ToString.
                text = dataTable2.Rows[IntConstants.GetIndex(267032)][IntConstants.GetIndex(267036)].ToString();
            }
            DataTable dataTable = new DataTable();
            // NovemberHolder supplies a JSON string from the request that becomes a DataTable.
            // Each row describes one image: one column holds the Base64 image data, and another
            // column's text is spliced into the SQL statements below.
            dataTable = JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(insertP));
            int num2 = dataTable.Rows.Count;
            // Walks the image rows by index. The index also feeds the file names and the order
            // value of newly inserted image records.
            for (int i = IntConstants.GetIndex(267040); i < dataTable.Rows.Count; i += IntConstants.GetIndex(267248))
            {
                // Rows whose image column is empty or only whitespace are skipped, so no file or
                // database write happens for them.
                if (!string.IsNullOrEmpty(dataTable.Rows[i][StringTable.GetString(1224035)].ToString().Trim()))
                {
                    // Decodes the trimmed Base64 text into bytes and creates an image from a
                    // MemoryStream over them. Invalid Base64 throws FormatException here, outside
                    // the try blocks, which ends the whole method.
                    Bitmap bitmap = (Bitmap)ScopedHolder045.CreateImage(new MemoryStream(Convert.FromBase64String(dataTable.Rows[i][StringTable.GetString(1224035)].ToString().Trim())));
                    string text2 = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                    // Creates the folder under the base directory the first time an image needs
                    // it.
                    if (!Directory.Exists(text2))
                    {
                        DirectoryInfo directoryInfo = Directory.CreateDirectory(text2);
                    }
                    // path is the file read back below, and text3 is the name the bitmap is saved
                    // under, relative to the base directory. Both combine the AlphaHolder and
                    // Holder0923 values, the row index plus an offset, and the same suffix, so
                    // each row gets its own file name.
                    object[] pathParts = new object[IntConstants.GetIndex(267044)];
                    pathParts[IntConstants.GetIndex(267048)] = AppDomain.CurrentDomain.BaseDirectory;
                    pathParts[IntConstants.GetIndex(267052)] = StringTable.GetString(1224075);
                    pathParts[IntConstants.GetIndex(267056)] = AlphaHolder.Get(insertP);
                    pathParts[IntConstants.GetIndex(267060)] = Holder0923.Get(insertP);
                    pathParts[IntConstants.GetIndex(267064)] = i + IntConstants.GetIndex(267068);
                    pathParts[IntConstants.GetIndex(267072)] = StringTable.GetString(1224127);
                    string path = string.Concat(pathParts);
                    object[] nameParts = new object[IntConstants.GetIndex(267076)];
                    nameParts[IntConstants.GetIndex(267080)] = StringTable.GetString(1224136);
                    nameParts[IntConstants.GetIndex(267084)] = AlphaHolder.Get(insertP);
                    nameParts[IntConstants.GetIndex(267088)] = Holder0923.Get(insertP);
                    nameParts[IntConstants.GetIndex(267092)] = i + IntConstants.GetIndex(267096);
                    nameParts[IntConstants.GetIndex(267100)] = StringTable.GetString(1224127);
                    string text3 = string.Concat(nameParts);
                    bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, text3));
                    bitmap.Dispose();
                    // Opens the file at path with a FileMode taken from IntConstants and reads its
                    // full length, as reported by Sage.GetLength. array4 ends up holding the bytes
                    // returned by ReadBytes, and those bytes are sent with both write statements
                    // below.
                    FileStream stream = new FileStream(path, (FileMode)IntConstants.GetIndex(267104));
                    byte[] array4 = new byte[checked((int)Sage.GetLength(stream))];
                    array4 = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                    stream.Close();
                    string imageSql;
                    DateTime now;
                    // The two write steps sit in separate try blocks with empty catch clauses. An
                    // exception in the image-record step therefore still lets the archive step run
                    // for the same row, and neither step stops the loop.
                    try
                    {
                        // This query checks whether an image record already exists for text and
                        // this row's escaped column value. A row count above the IntConstants
                        // threshold selects the update form; otherwise an insert is formatted.
                        string[] array5 = new string[IntConstants.GetIndex(267108)];
                        array5[IntConstants.GetIndex(267112)] = StringTable.GetString(1224167);
                        array5[IntConstants.GetIndex(267116)] = text;
                        array5[IntConstants.GetIndex(267120)] = StringTable.GetString(1224268);
                        array5[IntConstants.GetIndex(267124)] = EscapeSqlText(dataTable.Rows[i][StringTable.GetString(1224110)].ToString());
                        array5[IntConstants.GetIndex(267128)] = StringTable.GetString(4546);
                        imageSql = string.Concat(array5);
                        if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(267132)].Rows.Count > IntConstants.GetIndex(267136))
                        {
                            string[] array6 = new string[IntConstants.GetIndex(267140)];
                            array6[IntConstants.GetIndex(267144)] = StringTable.GetString(1224303);
                            array6[IntConstants.GetIndex(267148)] = text;
                            array6[IntConstants.GetIndex(267152)] = StringTable.GetString(1224430);
                            array6[IntConstants.GetIndex(267156)] = EscapeSqlText(dataTable.Rows[i][StringTable.GetString(1224110)].ToString());
                            array6[IntConstants.GetIndex(267160)] = StringTable.GetString(4546);
                            imageSql = string.Concat(array6);
                        }
                        else
                        {
                            // The insert format receives three values: the identifier, the row
                            // index plus an offset as an order value, and the current time
                            // formatted by DateFormatter. The image bytes are not part of the
                            // string; they travel as the separate ExecuteNonQuery argument.
                            string insertFormat = StringTable.GetString(1224465);
                            string groupId = text;
                            object order = i + IntConstants.GetIndex(267164);
                            now = DateTime.Now;
                            imageSql = SqlFormatter.Format(insertFormat, groupId, order, DateFormatter.Format(ref now));
                        }
                        // The chosen statement runs with array4 passed alongside it, whichever
                        // branch built it.
                        int op = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, array4);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Looks up an archive record for text and this row's trimmed column value.
                        // On a match, the statement becomes an update that uses a column read from
                        // the first matching row.
                        string archiveSql = string.Concat(StringTable.GetString(1224597), text, StringTable.GetString(1224853), dataTable.Rows[i][StringTable.GetString(1224110)].ToString().Trim());
                        DataTable dataTable3 = DbHelperSQL.getDataBase(DbName).Query(archiveSql).Tables[IntConstants.GetIndex(267168)];
                        if (dataTable3.Rows.Count > IntConstants.GetIndex(267172))
                        {
                            string[] array7 = new string[IntConstants.GetIndex(267176)];
                            array7[IntConstants.GetIndex(267180)] = StringTable.GetString(1224898);
                            array7[IntConstants.GetIndex(267184)] = text;
                            array7[IntConstants.GetIndex(267188)] = StringTable.GetString(1225007);
                            array7[IntConstants.GetIndex(267192)] = dataTable3.Rows[IntConstants.GetIndex(267196)][StringTable.GetString(1225038)].ToString().Trim();
                            array7[IntConstants.GetIndex(267200)] = StringTable.GetString(3626);
                            archiveSql = string.Concat(array7);
                        }
                        else
                        {
                            // With no match, a new record is formatted from four values: the
                            // identifier, a name from Holder0563.Describe(this) plus the shared
                            // suffix, the image's byte length, and a file name built from the
                            // AlphaHolder value and the current time.
                            string format = StringTable.GetString(1228226);
                            object[] paras = new object[IntConstants.GetIndex(267204)];
                            paras[IntConstants.GetIndex(267208)] = text;
                            paras[IntConstants.GetIndex(267212)] = StringConcatenator3.Concat(Holder0563.Describe(this), StringTable.GetString(1224127));
                            paras[IntConstants.GetIndex(267216)] = (int)array4.Length;
                            int index = IntConstants.GetIndex(267220);
                            string name = AlphaHolder.Get(insertP);
                            now = DateTime.Now;
                            // The current time is formatted with a StringTable pattern. Three
                            // characters in it are then each replaced by an IntConstants-coded
                            // character before the suffix is appended.
                            paras[index] = string.Concat(name, ScopedHolder101.Format(ref now, StringTable.GetString(21734)).Replace((char)IntConstants.GetIndex(267224), (char)IntConstants.GetIndex(267228)).Replace((char)IntConstants.GetIndex(267232), (char)IntConstants.GetIndex(267236)).Replace((char)IntConstants.GetIndex(267240), (char)IntConstants.GetIndex(267244)), StringTable.GetString(1224127));
                            archiveSql = string.Format(format, paras);
                        }
                        // As in the image step, the bytes are passed along with the statement
                        // regardless of which branch built it.
                        int op = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(archiveSql, array4);
                    }
                    catch
                    {
                    }
                }
            }
            // Returns the looked-up identifier even if every image write failed, because those
            // failures are caught inside the loop.
            return text;
        }
    }
}
