/*
 * Creates and queries records for a phone client through database helpers reached by
 * DbEntry.DB(DbName), with almost all SQL text and parameter names taken from StringTable.
 * InsertPtype reads a JSON payload and runs a parameterised create command. It then finds the new
 * row's ID by code and full name, links up to three lookup entries (creating any that are
 * missing), and stores each attached base64 image both on disk and in two image tables. AddBtype
 * follows the same create-then-look-up-by-code-and-name pattern from plain arguments, then hands
 * the ID to follow-up calls. The other methods build or pick a query and return its DataTable.
 * Methods share no state: each statement asks DbEntry.DB for its helper again.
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
    /// <summary>
    /// Overrides base-class members. Every method resolves the database from its DbName argument on
    /// each call rather than holding a connection.
    /// </summary>
    public class ERPA8Top94 : ERPA8Solrarel
    {
        /// <summary>
        /// Nothing to set up; instances carry only what the base class holds.
        /// </summary>
        public ERPA8Top94()
        {

        }

        /// <summary>
        /// 新增单
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            DataTable dt = new DataTable();
            // Newtonsoft throws on malformed JSON, so a bad payload fails here before any database
            // call is made.
            InsertP PtypeInfo =
                    (InsertP)Newtonsoft.Json.JsonConvert.
                    DeserializeObject(BelratorValue, typeof(InsertP));

            // Keys are parameter names and must all be distinct, because Dictionary.Add throws
            // ArgumentException on a duplicate. A repeated key added here would fail at runtime
            // before the command runs. Values are fixed StringTable constants, empty strings, or
            // fields read from PtypeInfo.
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add(StringTable.GetString(1226430), "");
            parameter.Add(StringTable.GetString(1226455), "");
            parameter.Add(StringTable.GetString(1226484), "");
            parameter.Add(StringTable.GetString(1226513), "");
            parameter.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
            parameter.Add(StringTable.GetString(255796), SentinelHolder085.Get(PtypeInfo));
            parameter.Add("Code", Holder0923.Get(PtypeInfo));
            parameter.Add("FullName", AlphaHolder.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226568), AddressAccessor.Get(PtypeInfo));
            // The full name is sent a second time, under a different parameter name.
            parameter.Add(StringTable.GetString(1226581), AlphaHolder.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226590), ContactNameAccessor.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226607), Holder0152.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226616), Holder022.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226625), StringTable.GetString(12982));
            parameter.Add(StringTable.GetString(1226644), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226663), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226713), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(29375), Holder0942.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226788), InsertOriginReader.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1226866), "");
            parameter.Add(StringTable.GetString(1226877), CreditLimitAccessor.Get(PtypeInfo));
            // These five values are read straight from PtypeInfo properties rather than through
            // accessor helpers.
            parameter.Add(StringTable.GetString(1226902), PtypeInfo.txt_fizy);
            parameter.Add(StringTable.GetString(1226927), PtypeInfo.fuwqtime);
            parameter.Add(StringTable.GetString(1226952), PtypeInfo.zhucehj);
            parameter.Add(StringTable.GetString(1226977), PtypeInfo.hegezhh);
            parameter.Add(StringTable.GetString(1227002), PtypeInfo.zhuchqtime);
            parameter.Add(StringTable.GetString(1227025), FieldAccessor.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227052), AddressGetter.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227079), InstanceHolder25.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227106), Holder104.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227133), CountryGetter.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227160), SharedSlot134.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227187), InstanceHolder39.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227214), SingletonHolder032.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227241), InstanceHolder055.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227268), SingletonHolder026.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1173400), Holder0893.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227297), InsertLineReader.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227322), Holder1383.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227347), "");
            parameter.Add(StringTable.GetString(1227358), "");
            parameter.Add(StringTable.GetString(1227371), "");
            parameter.Add(StringTable.GetString(1227394), "");
            parameter.Add(StringTable.GetString(1227419), "");
            parameter.Add(StringTable.GetString(1227436), "");
            parameter.Add(StringTable.GetString(1227457), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1227470), "");
            parameter.Add(StringTable.GetString(1227489), StringTable.GetString(39499));
            // A null amount is replaced by an empty string, so this parameter never carries null.
            parameter.Add(StringTable.GetString(1227504), (AmountValueReader.Get(PtypeInfo) != null) ? AmountValueReader.Get(PtypeInfo) : "");
            parameter.Add(StringTable.GetString(1227519), "");
            parameter.Add(StringTable.GetString(1227532), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1227547), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1227564), Holder0152.Get(PtypeInfo));
            parameter.Add(StringTable.GetString(1227593), StringTable.GetString(12982));
            parameter.Add(StringTable.GetString(1227614), StringTable.GetString(12982));
            parameter.Add(StringTable.GetString(1227637), StringTable.GetString(12982));
            parameter.Add(StringTable.GetString(1227656), StringTable.GetString(12982));
            parameter.Add(StringTable.GetString(1227677), "");
            parameter.Add(StringTable.GetString(1227708), "");
            parameter.Add(StringTable.GetString(1227735), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1227764), StringTable.GetString(39499));
            parameter.Add(StringTable.GetString(1492810), StringTable.GetString(39499));

            string result = "";
            // Runs the named create command with the dictionary. Whether a row was created is
            // judged by the code-and-name lookup that follows.
            dt = QueryFromA8Top.Query(DbEntry.DB(DbName), StringTable.GetString(1227791), dt, parameter);

            // The lookup text has five parts: fixed text, the quoted code, fixed text, the quoted
            // full name, and fixed text. Both user values pass through SqlText before they are
            // spliced in.
            string[] GetPtype = new string[5];
            GetPtype[0] = StringTable.GetString(1227818);
            GetPtype[1] = SqlText(Holder0923.Get(PtypeInfo));
            GetPtype[2] = StringTable.GetString(1227901);
            GetPtype[3] = SqlText(AlphaHolder.Get(PtypeInfo));
            GetPtype[4] = StringTable.GetString(3626);
            // If no row matches code and name, all linking and image work is skipped and the
            // method returns an empty string.
            DataTable ds = DbEntry.DB(DbName).Query(string.Concat(GetPtype)).Tables[0];
            if (ds.Rows.Count > 0)
            {
                string UpdateSql = "";
                // When several rows share the code and name, only the first row's first column is
                // taken as the record ID.
                result = ds.Rows[0][0].ToString();

                // First lookup entry. It is looked up by value. If found, its ID is written into
                // several columns of the record and a link statement is queued. If not found, it
                // is inserted, queried again for its new ID, and then used the same way.
                if (Holder072.Get(PtypeInfo) != "")
                {
                    // This lookup pattern repeats for all three entries: prefix, the quoted value,
                    // suffix. The column named by StringTable.GetString(1223550) on the first row
                    // supplies the entry's ID.
                    string GetBtype = StringTable.GetString(1223730) + SqlText(Holder072.Get(PtypeInfo)) + StringTable.GetString(16124);
                    DataTable ds1 = DbEntry.DB(DbName).Query(GetBtype).Tables[0];
                    if (ds1.Rows.Count > 0)
                    {
                        // Fifteen pieces: the same entry ID fills five slots, then the quoted code
                        // and name select the record to update.
                        string[] UpdateBType = new string[15];
                        UpdateBType[0] = StringTable.GetString(1227934);
                        UpdateBType[1] = ds1.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdateBType[2] = StringTable.GetString(1227995);
                        UpdateBType[3] = ds1.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdateBType[4] = StringTable.GetString(1228022);
                        UpdateBType[5] = ds1.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdateBType[6] = StringTable.GetString(1228053);
                        UpdateBType[7] = ds1.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdateBType[8] = StringTable.GetString(1228080);
                        UpdateBType[9] = ds1.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdateBType[10] = StringTable.GetString(1493579);
                        UpdateBType[11] = SqlText(Holder0923.Get(PtypeInfo));
                        UpdateBType[12] = StringTable.GetString(1227901);
                        UpdateBType[13] = SqlText(AlphaHolder.Get(PtypeInfo));
                        UpdateBType[14] = StringTable.GetString(151464);
                        QueryFromA8Top.ExecBySqlCmd(DbEntry.DB(DbName), string.Concat(UpdateBType));

                        string[] UpdatePtype = new string[5];
                        UpdatePtype[0] = StringTable.GetString(1223823);
                        UpdatePtype[1] = ds.Rows[0][0].ToString();
                        UpdatePtype[2] = StringTable.GetString(5400);
                        UpdatePtype[3] = ds1.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdatePtype[4] = StringTable.GetString(1223565);
                        UpdateSql = string.Concat(UpdatePtype);
                    }
                    else
                    {
                        // Creates the missing entry, with the value used for two columns.
                        string[] InsertBType = new string[5];
                        InsertBType[0] = StringTable.GetString(1223592);
                        InsertBType[1] = SqlText(Holder072.Get(PtypeInfo));
                        InsertBType[2] = StringTable.GetString(13738);
                        InsertBType[3] = SqlText(Holder072.Get(PtypeInfo));
                        InsertBType[4] = StringTable.GetString(1223717);
                        QueryFromA8Top.ExecBySqlCmd(DbEntry.DB(DbName), string.Concat(InsertBType));

                        // Queries again after the insert to get the new entry's ID. If it still is
                        // not found, nothing is linked and UpdateSql is left unchanged.
                        string GetNewBtype = StringTable.GetString(1223730) + SqlText(Holder072.Get(PtypeInfo)) + StringTable.GetString(16124);
                        DataTable ds2 = DbEntry.DB(DbName).Query(GetNewBtype).Tables[0];
                        if (ds2.Rows.Count > 0)
                        {
                            string[] UpdatePtype = new string[5];
                            UpdatePtype[0] = StringTable.GetString(1223823);
                            UpdatePtype[1] = ds.Rows[0][0].ToString();
                            UpdatePtype[2] = StringTable.GetString(5400);
                            UpdatePtype[3] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdatePtype[4] = StringTable.GetString(1223565);
                            UpdateSql = string.Concat(UpdatePtype);

                            string[] UpdateBType = new string[17];
                            UpdateBType[0] = StringTable.GetString(1227934);
                            UpdateBType[1] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdateBType[2] = StringTable.GetString(1227995);
                            UpdateBType[3] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdateBType[4] = StringTable.GetString(1228022);
                            UpdateBType[5] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdateBType[6] = StringTable.GetString(1228053);
                            UpdateBType[7] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdateBType[8] = StringTable.GetString(1228080);
                            UpdateBType[9] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdateBType[10] = StringTable.GetString(1228150);
                            UpdateBType[11] = ds2.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdateBType[12] = StringTable.GetString(1228189);
                            UpdateBType[13] = SqlText(Holder0923.Get(PtypeInfo));
                            UpdateBType[14] = StringTable.GetString(1227901);
                            UpdateBType[15] = SqlText(AlphaHolder.Get(PtypeInfo));
                            UpdateBType[16] = StringTable.GetString(151464);
                            QueryFromA8Top.ExecBySqlCmd(DbEntry.DB(DbName), string.Concat(UpdateBType));
                        }
                    }
                }

                // Second lookup entry, with the same found-or-insert flow. Here each queued
                // statement is appended to UpdateSql instead of replacing it.
                if (InstanceHolder022.Get(PtypeInfo) != "")
                {
                    // When the value read through Holder0722 is empty, Holder071.Set stores a
                    // default on PtypeInfo before the statement is built.
                    if (Holder0722.Get(PtypeInfo) == "")
                    {
                        Holder071.Set(PtypeInfo, StringTable.GetString(39499));
                    }
                    string GetBtype = StringTable.GetString(1223730) + SqlText(InstanceHolder022.Get(PtypeInfo)) + StringTable.GetString(16124);
                    DataTable ds3 = DbEntry.DB(DbName).Query(GetBtype).Tables[0];
                    if (ds3.Rows.Count > 0)
                    {
                        // Eight pieces. The existing UpdateSql comes first, so this statement is
                        // appended to the batch. The Holder0722 value then sits between two fixed
                        // fragments after the entry ID.
                        string[] UpdatePtype = new string[8];
                        UpdatePtype[0] = UpdateSql;
                        UpdatePtype[1] = StringTable.GetString(1223823);
                        UpdatePtype[2] = ds.Rows[0][0].ToString();
                        UpdatePtype[3] = StringTable.GetString(5400);
                        UpdatePtype[4] = ds3.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdatePtype[5] = StringTable.GetString(1224009);
                        UpdatePtype[6] = Holder0722.Get(PtypeInfo);
                        UpdatePtype[7] = StringTable.GetString(1224016);
                        UpdateSql = string.Concat(UpdatePtype);
                    }
                    else
                    {
                        // Creates the missing entry, with the value used for two columns, then
                        // re-queries for its ID below.
                        string[] InsertBType = new string[5];
                        InsertBType[0] = StringTable.GetString(1223592);
                        InsertBType[1] = SqlText(InstanceHolder022.Get(PtypeInfo));
                        InsertBType[2] = StringTable.GetString(13738);
                        InsertBType[3] = SqlText(InstanceHolder022.Get(PtypeInfo));
                        InsertBType[4] = StringTable.GetString(1223717);
                        QueryFromA8Top.ExecBySqlCmd(DbEntry.DB(DbName), string.Concat(InsertBType));

                        string GetNewBtype = StringTable.GetString(1223730) + SqlText(InstanceHolder022.Get(PtypeInfo)) + StringTable.GetString(16124);
                        DataTable ds4 = DbEntry.DB(DbName).Query(GetNewBtype).Tables[0];
                        if (ds4.Rows.Count > 0)
                        {
                            string[] UpdatePtype = new string[8];
                            UpdatePtype[0] = UpdateSql;
                            UpdatePtype[1] = StringTable.GetString(1223823);
                            UpdatePtype[2] = ds.Rows[0][0].ToString();
                            UpdatePtype[3] = StringTable.GetString(5400);
                            UpdatePtype[4] = ds4.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdatePtype[5] = StringTable.GetString(1224009);
                            UpdatePtype[6] = Holder0722.Get(PtypeInfo);
                            UpdatePtype[7] = StringTable.GetString(1224016);
                            UpdateSql = string.Concat(UpdatePtype);
                        }
                    }
                }

                // Third lookup entry, a mirror of the second one. It uses SharedSlot054 for the
                // entry value and FaxNumberAccessor for the extra value.
                if (SharedSlot054.Get(PtypeInfo) != "")
                {
                    // An empty FaxNumberAccessor value causes origincode to be set to a default
                    // directly on PtypeInfo.
                    if (FaxNumberAccessor.Get(PtypeInfo) == "")
                    {
                        PtypeInfo.origincode = StringTable.GetString(39499);
                    }
                    string GetBtype = StringTable.GetString(1223730) + SqlText(SharedSlot054.Get(PtypeInfo)) + StringTable.GetString(16124);
                    DataTable ds5 = DbEntry.DB(DbName).Query(GetBtype).Tables[0];
                    if (ds5.Rows.Count > 0)
                    {
                        string[] UpdatePtype = new string[8];
                        UpdatePtype[0] = UpdateSql;
                        UpdatePtype[1] = StringTable.GetString(1223823);
                        UpdatePtype[2] = ds.Rows[0][0].ToString();
                        UpdatePtype[3] = StringTable.GetString(5400);
                        UpdatePtype[4] = ds5.Rows[0][StringTable.GetString(1223550)].ToString();
                        UpdatePtype[5] = StringTable.GetString(1224009);
                        UpdatePtype[6] = FaxNumberAccessor.Get(PtypeInfo);
                        UpdatePtype[7] = StringTable.GetString(1224016);
                        UpdateSql = string.Concat(UpdatePtype);
                    }
                    else
                    {
                        // Creates the missing entry, then re-queries for its generated ID.
                        string[] InsertBType = new string[5];
                        InsertBType[0] = StringTable.GetString(1223592);
                        InsertBType[1] = SqlText(SharedSlot054.Get(PtypeInfo));
                        InsertBType[2] = StringTable.GetString(13738);
                        InsertBType[3] = SqlText(SharedSlot054.Get(PtypeInfo));
                        InsertBType[4] = StringTable.GetString(1223717);
                        QueryFromA8Top.ExecBySqlCmd(DbEntry.DB(DbName), string.Concat(InsertBType));

                        string GetNewBtype = StringTable.GetString(1223730) + SqlText(SharedSlot054.Get(PtypeInfo)) + StringTable.GetString(16124);
                        DataTable ds6 = DbEntry.DB(DbName).Query(GetNewBtype).Tables[0];
                        if (ds6.Rows.Count > 0)
                        {
                            string[] UpdatePtype = new string[8];
                            UpdatePtype[0] = UpdateSql;
                            UpdatePtype[1] = StringTable.GetString(1223823);
                            UpdatePtype[2] = ds.Rows[0][0].ToString();
                            UpdatePtype[3] = StringTable.GetString(5400);
                            UpdatePtype[4] = ds6.Rows[0][StringTable.GetString(1223550)].ToString();
                            UpdatePtype[5] = StringTable.GetString(1224009);
                            UpdatePtype[6] = FaxNumberAccessor.Get(PtypeInfo);
                            UpdatePtype[7] = StringTable.GetString(1224016);
                            UpdateSql = string.Concat(UpdatePtype);
                        }
                    }
                }

                // Runs the whole accumulated batch in one call. If none of the three blocks
                // contributed a statement, the text passed is empty.
                QueryFromA8Top.ExecBySqlCmd(DbEntry.DB(DbName), UpdateSql);

                // The image list arrives as a JSON table. Each row holds base64 image text, plus
                // an identifier column used to match existing image rows.
                DataTable images = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(PtypeInfo));
                for (int n = 0; n < images.Rows.Count; n++)
                {
                    // Rows with blank image text are skipped, but n still counts them, so file
                    // names and stored indexes keep the row's original position.
                    if (!string.IsNullOrEmpty(images.Rows[n][StringTable.GetString(1224035)].ToString().Trim()))
                    {
                        // Convert.FromBase64String throws FormatException on invalid text, and
                        // Image.FromStream throws ArgumentException on non-image bytes. Neither
                        // call is inside a try, so such a row ends the method after the database
                        // batch above has already run.
                        Bitmap bitmap = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(
                            images.Rows[n][StringTable.GetString(1224035)].ToString().Trim())));
                        // Creates the image folder under the application base directory on first
                        // use. Directory.CreateDirectory also creates any missing parent folders.
                        string imgPath = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        if (!Directory.Exists(imgPath))
                        {
                            Directory.CreateDirectory(imgPath);
                        }
                        // text1 is the absolute path that is read back below: base directory,
                        // fixed folder part, name, code, the row index plus an offset, and the
                        // extension.
                        object[] objArray1 = new object[6];
                        objArray1[0] = AppDomain.CurrentDomain.BaseDirectory;
                        objArray1[1] = StringTable.GetString(1224075);
                        objArray1[2] = FileNamePart(AlphaHolder.Get(PtypeInfo));
                        objArray1[3] = FileNamePart(Holder0923.Get(PtypeInfo));
                        objArray1[4] = n + IntConstants.GetIndex(149896);
                        objArray1[5] = StringTable.GetString(1224127);
                        string text1 = string.Concat(objArray1);

                        // text2 is a relative path joined to the base directory when saving. The
                        // save writes text2 and the read opens text1, so their fixed parts and
                        // index offsets must produce the same file or the read fails.
                        object[] objArray2 = new object[5];
                        objArray2[0] = StringTable.GetString(1224136);
                        objArray2[1] = FileNamePart(AlphaHolder.Get(PtypeInfo));
                        objArray2[2] = FileNamePart(Holder0923.Get(PtypeInfo));
                        objArray2[3] = n + IntConstants.GetIndex(149924);
                        objArray2[4] = StringTable.GetString(1224127);
                        string text2 = string.Concat(objArray2);

                        bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, text2));
                        // Disposing the bitmap releases its resources before the saved file is
                        // opened for reading.
                        bitmap.Dispose();

                        byte[] data;
                        // The open mode comes from a constant. The whole file is read into data,
                        // and Convert.ToInt32 limits the size to the int range.
                        using (FileStream fileStream = new FileStream(text1, (FileMode)IntConstants.GetIndex(149932)))
                        {
                            data = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
                        }

                        string str2;
                        DateTime now;
                        // First image write: checks for an existing row with this record ID and
                        // image identifier, then builds an update or an insert. Any exception is
                        // caught and ignored, so the second write below still runs.
                        try
                        {
                            string[] GetImage = new string[5];
                            GetImage[0] = StringTable.GetString(1224167);
                            GetImage[1] = result;
                            GetImage[2] = StringTable.GetString(1224268);
                            GetImage[3] = SqlText(images.Rows[n][StringTable.GetString(1224110)].ToString());
                            GetImage[4] = StringTable.GetString(4546);
                            str2 = string.Concat(GetImage);
                            if (DbEntry.DB(DbName).Query(str2).Tables[0].Rows.Count > 0)
                            {
                                string[] UpdateImage = new string[5];
                                UpdateImage[0] = StringTable.GetString(1224303);
                                UpdateImage[1] = result;
                                UpdateImage[2] = StringTable.GetString(1224430);
                                UpdateImage[3] = SqlText(images.Rows[n][StringTable.GetString(1224110)].ToString());
                                UpdateImage[4] = StringTable.GetString(4546);
                                str2 = string.Concat(UpdateImage);
                            }
                            else
                            {
                                now = DateTime.Now;
                                // The insert text is formatted with the record ID, the row index
                                // plus an offset, and the current time in the current culture's
                                // default format.
                                str2 = string.Format(StringTable.GetString(1224465), result, n + IntConstants.GetIndex(149992), now.ToString());
                            }
                            // The bytes are passed separately from the SQL text, alongside the
                            // statement built above.
                            DBHelperOra.ExecuteSqlupdateImg(DbEntry.DB(DbName), str2, data);
                        }
                        catch
                        {
                        }
                        // Second image write, into another table. An existing row is updated using
                        // the key read from its own row. Otherwise a row is inserted with a file
                        // name, the byte count and a generated name. Failures are ignored here
                        // too.
                        try
                        {
                            string cmdText = StringTable.GetString(1224597) + result + StringTable.GetString(1224853)
                                + SqlText(images.Rows[n][StringTable.GetString(1224110)].ToString().Trim());
                            DataTable dsImage = DbEntry.DB(DbName).Query(cmdText).Tables[0];
                            if (dsImage.Rows.Count > 0)
                            {
                                string[] UpdateImage = new string[5];
                                UpdateImage[0] = StringTable.GetString(1224898);
                                UpdateImage[1] = result;
                                UpdateImage[2] = StringTable.GetString(1225007);
                                UpdateImage[3] = dsImage.Rows[0][StringTable.GetString(1225038)].ToString().Trim();
                                UpdateImage[4] = StringTable.GetString(3626);
                                cmdText = string.Concat(UpdateImage);
                            }
                            else
                            {
                                string InsertImage = StringTable.GetString(1228226);
                                object[] objArray3 = new object[4];
                                objArray3[0] = result;
                                // The file name comes from ThisTypeAccessor applied to this
                                // instance, plus the same extension used for the saved file.
                                objArray3[1] = string.Concat(ThisTypeAccessor.Get(this), StringTable.GetString(1224127));
                                objArray3[2] = data.Length;
                                now = DateTime.Now;
                                // The generated name is the full name followed by the current time
                                // in a fixed pattern. Three characters of that time text are
                                // replaced so it fits the stored name format.
                                objArray3[3] = AlphaHolder.Get(PtypeInfo)
                                    + now.ToString(StringTable.GetString(21734))
                                        .Replace((char)IntConstants.GetIndex(150052), (char)IntConstants.GetIndex(150056))
                                        .Replace((char)IntConstants.GetIndex(150060), (char)IntConstants.GetIndex(150064))
                                        .Replace((char)IntConstants.GetIndex(150068), (char)IntConstants.GetIndex(150072))
                                    + StringTable.GetString(1224127);
                                cmdText = string.Format(InsertImage, objArray3);
                            }
                            DBHelperOra.ExecuteSqlupdateImg(DbEntry.DB(DbName), cmdText, data);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Creates a record from plain arguments through a named command, then reads its ID back by
        /// code and full name. It may run one statement using that ID, then hands the ID to
        /// version-specific follow-ups. Whatever happens in those follow-ups, the ID is returned,
        /// or an empty string if the create command returned no rows.
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress, string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason, string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            Dictionary<string, object> paraAdd = new Dictionary<string, object>();
            DataTable dt = new DataTable();
            paraAdd.Add(StringTable.GetString(1235337), Parid);
            paraAdd.Add(StringTable.GetString(1235348), StringTable.GetString(1174334));
            paraAdd.Add("Code", UserCode);
            paraAdd.Add("FullName", FullName);
            // The short name is FullName itself when it fits the length limit; otherwise it is a
            // fixed-length substring. A null FullName throws here before anything is written.
            paraAdd.Add(StringTable.GetString(1226581), (FullName.Length <= IntConstants.GetIndex(150080))
                ? FullName
                : FullName.Substring(IntConstants.GetIndex(150084), IntConstants.GetIndex(150088)));
            paraAdd.Add(StringTable.GetString(1226616), string.Empty);
            paraAdd.Add(StringTable.GetString(1235361), TelAndAddress);
            paraAdd.Add(StringTable.GetString(1235388), string.Empty);
            paraAdd.Add(StringTable.GetString(96117), string.Empty);
            paraAdd.Add(StringTable.GetString(1227470), string.Empty);
            paraAdd.Add(StringTable.GetString(1235405), string.Empty);
            paraAdd.Add(StringTable.GetString(1235432), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1235451), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(29375), LinkComment1);
            paraAdd.Add(StringTable.GetString(1235470), StringTable.GetString(12982));
            paraAdd.Add(StringTable.GetString(1235483), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1235498), StringTable.GetString(1235521));
            paraAdd.Add(StringTable.GetString(1235530), StringTable.GetString(1235521));
            paraAdd.Add(StringTable.GetString(1235555), LinkTel1);
            paraAdd.Add(StringTable.GetString(1235564), string.Empty);
            paraAdd.Add(StringTable.GetString(1235573), string.Empty);
            paraAdd.Add(StringTable.GetString(1235582), string.Empty);
            paraAdd.Add(StringTable.GetString(1235589), string.Empty);
            paraAdd.Add(StringTable.GetString(1235600), string.Empty);
            paraAdd.Add(StringTable.GetString(1235607), string.Empty);
            paraAdd.Add(StringTable.GetString(1235616), string.Empty);
            paraAdd.Add(StringTable.GetString(1235633), LinkMan1);
            paraAdd.Add(StringTable.GetString(1235650), StringTable.GetString(12982));
            paraAdd.Add(StringTable.GetString(1235667), string.Empty);
            paraAdd.Add(StringTable.GetString(1235694), string.Empty);
            paraAdd.Add(StringTable.GetString(1235711), string.Empty);
            paraAdd.Add(StringTable.GetString(1235730), string.Empty);
            paraAdd.Add(StringTable.GetString(1235747), LinkMobile1);
            paraAdd.Add(StringTable.GetString(1235770), string.Empty);
            paraAdd.Add(StringTable.GetString(1235791), string.Empty);
            paraAdd.Add(StringTable.GetString(1235810), string.Empty);
            paraAdd.Add(StringTable.GetString(1235835), string.Empty);
            paraAdd.Add(StringTable.GetString(1235860), string.Empty);
            paraAdd.Add(StringTable.GetString(1235877), StringTable.GetString(12982));
            paraAdd.Add(StringTable.GetString(1235894), StringTable.GetString(1235921));
            paraAdd.Add(StringTable.GetString(1235960), string.Empty);
            paraAdd.Add(StringTable.GetString(1235977), string.Empty);
            paraAdd.Add(StringTable.GetString(1235996), string.Empty);
            paraAdd.Add(StringTable.GetString(1236013), string.Empty);
            paraAdd.Add(StringTable.GetString(1236036), string.Empty);
            paraAdd.Add(StringTable.GetString(1236057), string.Empty);
            paraAdd.Add(StringTable.GetString(1236076), string.Empty);
            paraAdd.Add(StringTable.GetString(1236101), string.Empty);
            // The creation time is sent as text in the current culture's default format.
            DateTime now = DateTime.Now;
            paraAdd.Add(StringTable.GetString(1236126), now.ToString());
            paraAdd.Add(StringTable.GetString(1236147), StringTable.GetString(12982));
            paraAdd.Add(StringTable.GetString(1236166), StringTable.GetString(12982));
            // This value is derived from FullName through SingletonHolder131.
            paraAdd.Add(StringTable.GetString(1236183), SingletonHolder131.Call(FullName));
            paraAdd.Add(StringTable.GetString(1236196), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1236207), "");
            paraAdd.Add(StringTable.GetString(1236228), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(96891), "");
            paraAdd.Add(StringTable.GetString(1236243), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1236260), "");
            paraAdd.Add(StringTable.GetString(1236279), "");
            paraAdd.Add(StringTable.GetString(1236304), "");
            paraAdd.Add(StringTable.GetString(1236337), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1236362), GatherBTypeID);
            paraAdd.Add(StringTable.GetString(1236389), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1236414), StringTable.GetString(39499));
            paraAdd.Add(StringTable.GetString(1492011), StringTable.GetString(12982));
            paraAdd.Add(StringTable.GetString(1496959), StringTable.GetString(12982));

            // Unlike InsertPtype, this method does check the command's returned table: with no
            // rows returned, none of the follow-up work runs.
            dt = QueryFromA8Top.Query(DbEntry.DB(DbName), StringTable.GetString(1236437), dt, paraAdd);
            string i = "";
            if (dt.Rows.Count > 0)
            {
                DbHelperSQL DbHelperSQL = DbEntry.DB(DbName);
                string[] GetBTypeID = new string[5];
                GetBTypeID[0] = StringTable.GetString(1236458);
                GetBTypeID[1] = SqlText(UserCode);
                GetBTypeID[2] = StringTable.GetString(1227901);
                GetBTypeID[3] = SqlText(FullName);
                GetBTypeID[4] = StringTable.GetString(3626);
                // GetSingle takes a numeric second argument. Convert.ToString turns a null result
                // into an empty string, so a missing row gives i == "".
                i = Convert.ToString(DbHelperSQL.GetSingle(string.Concat(GetBTypeID), IntConstants.GetIndex(150120)));
                // Only when no GatherBTypeID was given does this statement run, with the new ID
                // placed in two positions.
                if (GatherBTypeID == "")
                {
                    DbHelperSQL DbHelperSQL1 = DbEntry.DB(DbName);
                    string[] strarr1 = new string[5];
                    strarr1[0] = StringTable.GetString(1236541);
                    strarr1[1] = i;
                    strarr1[2] = StringTable.GetString(1236608);
                    strarr1[3] = i;
                    strarr1[4] = StringTable.GetString(1236643);
                    QueryFromA8Top.ExecBySqlCmd(DbHelperSQL1, string.Concat(strarr1));
                }
                // Follow-ups run only when the ID differs from a fixed StringTable value. Any
                // exception they throw is caught and ignored, and i is still returned.
                try
                {
                    if (i != StringTable.GetString(3519))
                    {
                        // The interface is chosen from editionname, not from this instance. Its
                        // UpdateCustomerifexists result decides between its own update call and
                        // SharedSlot047 on this instance.
                        BasePhoneInterface phoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (phoneInterface.UpdateCustomerifexists(DbName, i))
                        {
                            // TelAndAddress is passed for two parameters and LinkMobile1 for two,
                            // so argument order must match the callee's signature exactly.
                            phoneInterface.UpdateCustomerupdate(DbName, i, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
                        }
                        else
                        {
                            SharedSlot047.Call(this, DbName, "", i, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // The location is written only when a longitude was supplied. A null
                        // Longitude throws, and the exception is caught by the surrounding
                        // handler.
                        if (Longitude.ToString() != "")
                        {
                            LocationUpdater.Call(this, DbName, i, Longitude, Latitude);
                        }
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            // The line assignment runs only when LineID is neither null nor empty.
                            ScopedHolder012.Call(this, DbName, i, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }
                return i;
            }
            return i;
        }

        /// <summary>
        /// Builds two filter fragments from the same inputs, one for each part of a larger query,
        /// and joins them with fixed StringTable fragments. PTypeID is split on a constant
        /// separator. One piece count picks the single-value form, with one suffix. Any other count
        /// picks the list form, with a different suffix. If the split throws, the single-value form
        /// is used. BTypeID adds a further condition to both fragments.
        /// </summary>
        public override DataTable GetPriceTrackOnLine(string DbName, string PTypeID, string BTypeID, string STYPEID)
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dt = new DataTable();
            string strWhere1 = "";
            if (PTypeID.Trim().ToString() != "")
            {
                try
                {
                    string ids = PTypeID;
                    char[] separator = new char[1];
                    separator[0] = (char)IntConstants.GetIndex(150156);
                    if (ids.Split(separator).Length == IntConstants.GetIndex(150160))
                    {
                        strWhere1 = StringTable.GetString(1493618) + PTypeID + StringTable.GetString(3626);
                    }
                    else
                    {
                        strWhere1 = StringTable.GetString(1493659) + PTypeID + StringTable.GetString(192957);
                    }
                }
                catch
                {
                    strWhere1 = StringTable.GetString(1493618) + PTypeID + StringTable.GetString(3626);
                }
            }
            if (BTypeID.Trim().ToString() != "")
            {
                strWhere1 = strWhere1 + StringTable.GetString(1493702) + BTypeID + StringTable.GetString(3626);
            }
            // The second fragment repeats the same logic with different fixed text. The two blocks
            // must be changed together to keep both parts of the query filtering alike.
            string strWhere2 = "";
            if (PTypeID.Trim().ToString() != "")
            {
                try
                {
                    string ids = PTypeID;
                    char[] separator = new char[1];
                    separator[0] = (char)IntConstants.GetIndex(150172);
                    if (ids.Split(separator).Length == IntConstants.GetIndex(150176))
                    {
                        strWhere2 = StringTable.GetString(1493741) + PTypeID + StringTable.GetString(3626);
                    }
                    else
                    {
                        strWhere2 = StringTable.GetString(1493780) + PTypeID + StringTable.GetString(192957);
                    }
                }
                catch
                {
                    strWhere2 = StringTable.GetString(1493741) + PTypeID + StringTable.GetString(3626);
                }
            }
            if (BTypeID.Trim().ToString() != "")
            {
                strWhere2 = strWhere2 + StringTable.GetString(1493821) + BTypeID + StringTable.GetString(3626);
            }
            strSql.Append(StringTable.GetString(1493858));
            strSql.Append(StringTable.GetString(1496992));
            strSql.Append(StringTable.GetString(1494564));
            strSql.Append(StringTable.GetString(1497312) + strWhere1 + StringTable.GetString(102801));
            strSql.Append(StringTable.GetString(1497337) + STYPEID + StringTable.GetString(1494842));
            strSql.Append(StringTable.GetString(1497426));
            strSql.Append(StringTable.GetString(1495095));
            strSql.Append(StringTable.GetString(1495170));
            strSql.Append(StringTable.GetString(1497578));
            strSql.Append(StringTable.GetString(1495490));
            strSql.Append(StringTable.GetString(1497312) + strWhere2 + StringTable.GetString(1497810));
            strSql.Append(StringTable.GetString(1495727));
            strSql.Append(StringTable.GetString(1497827));
            // Runs the assembled text and returns the table that Query produces.
            return QueryFromA8Top.Query(DbEntry.DB(DbName), strSql.ToString(), dt);
        }

        /// <summary>
        /// 单据列表
        /// </summary>
        public override System.Data.DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            // Runs one fixed statement from StringTable and returns its table.
            string strSql = "";
            strSql = StringTable.GetString(1490567);
            DataTable dt = new DataTable();
            DataTable dsclassfy = QueryFromA8Top.Query(DbEntry.DB(DbName), strSql,
                                                        dt);
            return dsclassfy;
        }

        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            // Runs one fixed statement from StringTable and returns its table.
            string sql = "";
            sql = StringTable.GetString(1496227);

            DataTable dt = new DataTable();
            dt = QueryFromA8Top.Query(DbEntry.DB(DbName), sql, dt);
            return dt;
        }
        /// <summary>
        /// 查询单据
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            // string.Concat treats null as empty, so a null BillTypeID is turned into "" only when
            // EditionName is also blank. Otherwise a null BillTypeID is passed on unchanged.
            if (string.Concat(BillTypeID, EditionName).Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
            }
            if (BillTypeID == StringTable.GetString(805))
            {
                BillTypeID = StringTable.GetString(2255);
            }
            if (BillTypeID == StringTable.GetString(2341))
            {
                BillTypeID = StringTable.GetString(2222);
            }
            if (BillTypeID == StringTable.GetString(921))
            {
                BillTypeID = StringTable.GetString(921);
            }
            if (BillTypeID == StringTable.GetString(665))
            {
                BillTypeID = StringTable.GetString(665);
            }
            if (BillTypeID == StringTable.GetString(2338))
            {
                BillTypeID = StringTable.GetString(2215);
            }
            if (BillTypeID == StringTable.GetString(2590))
            {
                BillTypeID = StringTable.GetString(2262);
            }
            if (BillTypeID == StringTable.GetString(1243598))
            {
                BillTypeID = StringTable.GetString(2269);
            }
            // All filters are sent as named SqlParameter values rather than spliced into text,
            // with each string passed exactly as received.
            IDataParameter[] parameters111 = {
                new SqlParameter("@OperatorId", OperatorId),
                new SqlParameter("@StartDate", StartDate),
                new SqlParameter("@EndDate", EndDate),
                new SqlParameter("@BillCode",BillCode),
                new SqlParameter("@BillTypeID", BillTypeID),
                new SqlParameter("@STypeID_", STypeID_),
                new SqlParameter("@Comment", Comment),
                new SqlParameter("@AudState", AudState)
            };
            DataTable dt = new DataTable();
            // Calls the B_GetOutPutBill procedure with these parameters and returns its result
            // table.
            dt = DBHelperOra.Query(DbEntry.DB(DbName), "B_GetOutPutBill", parameters111, dt);
            return dt;
        }

    }
}
