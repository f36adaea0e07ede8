/*
 * Provides database operations behind a phone interface, each one against the database that DbName
 * selects through DbHelperSQL.getDataBase. The two write methods follow the same path: they fill a
 * name-to-value dictionary, run a stored procedure with it, and then read the new row's ID back by
 * the same identifying values. After that, InsertPtype links units and stores images, and AddBtype
 * makes follow-up calls through the phone interface resolved for the edition. The list and report
 * methods put together SQL text from StringTable fragments, escaped caller values and, in some
 * cases, a raw caller filter, and return the result as a DataTable. The only state these methods
 * share is what they inherit from the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.IO;
using System.Text;
using System.Drawing;
using Support;

namespace DBUtility.PhoneInterface
{

    /// <summary>
    /// Overrides a set of base-class operations. Every member that is not overridden here comes
    /// unchanged from ERPV3IITop94.
    /// </summary>
    public class ERPV3IITop95 : ERPV3IITop94
    {

        /// <summary>
        /// 插入商品表 
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {


            // Stays empty unless the lookup after the procedure returns exactly the expected
            // number of rows. When it stays empty, callers get "" and no unit or image work takes
            // place.
            string PTypeID = "";

            // Given to RunProcedure as the table to fill and then replaced by the converted
            // result.
            DataTable dt1 = new DataTable();

            // JsonConvert throws on input that is not valid JSON. That happens before any database
            // call, so a bad payload writes nothing.
            Model.JsonClass.InsertP ip = (Model.JsonClass.InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.InsertP));

            // Maps procedure parameter names to their values. Dictionary.Add throws on a repeated
            // key, so each StringTable id used as a key below must resolve to a different name.
            Dictionary<string, object> dic = new Dictionary<string, object>();

            // The entries take three kinds of value: empty strings, fixed StringTable constants,
            // or values read from the deserialized payload through accessor classes.
            dic.Add(StringTable.GetString(1226430), "");
            dic.Add(StringTable.GetString(1226455), "");
            dic.Add(StringTable.GetString(1226484), "");
            dic.Add(StringTable.GetString(1226513), "");
            dic.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
            // The payload-derived values start here. Each accessor pulls one value from ip.
            dic.Add(StringTable.GetString(255796), SentinelHolder085.Get(ip));
            dic.Add(StringTable.GetString(29095), Holder0923.Get(ip));
            dic.Add(StringTable.GetString(29112), AlphaHolder.Get(ip));
            dic.Add(StringTable.GetString(1226568), AddressAccessor.Get(ip));
            dic.Add(StringTable.GetString(1226581), AlphaHolder.Get(ip));
            dic.Add(StringTable.GetString(1226590), ContactNameAccessor.Get(ip));
            dic.Add(StringTable.GetString(1226607), Holder0152.Get(ip));
            dic.Add(StringTable.GetString(1226616), Holder022.Get(ip));
            dic.Add(StringTable.GetString(1226625), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1226644), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226663), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226713), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(29375), Holder0942.Get(ip));
            dic.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226788), InsertOriginReader.Get(ip));
            dic.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1226866), "");
            dic.Add(StringTable.GetString(1226877), CreditLimitAccessor.Get(ip));
            // These five values come straight from the payload fields without an accessor, so
            // whatever the JSON gave, a missing value included, goes to the procedure unchanged.
            dic.Add(StringTable.GetString(1226902), ip.txt_fizy);
            dic.Add(StringTable.GetString(1226927), ip.fuwqtime);
            dic.Add(StringTable.GetString(1226952), ip.zhucehj);
            dic.Add(StringTable.GetString(1226977), ip.hegezhh);
            dic.Add(StringTable.GetString(1227002), ip.zhuchqtime);
            dic.Add(StringTable.GetString(1227025), FieldAccessor.Get(ip));
            dic.Add(StringTable.GetString(1227052), AddressGetter.Get(ip));
            dic.Add(StringTable.GetString(1227079), InstanceHolder25.Get(ip));
            dic.Add(StringTable.GetString(1227106), Holder104.Get(ip));
            dic.Add(StringTable.GetString(1227133), CountryGetter.Get(ip));
            dic.Add(StringTable.GetString(1227160), SharedSlot134.Get(ip));
            dic.Add(StringTable.GetString(1227187), InstanceHolder39.Get(ip));
            dic.Add(StringTable.GetString(1227214), SingletonHolder032.Get(ip));
            dic.Add(StringTable.GetString(1227241), InstanceHolder055.Get(ip));
            dic.Add(StringTable.GetString(1227268), SingletonHolder026.Get(ip));
            dic.Add(StringTable.GetString(1173400), Holder0893.Get(ip));
            dic.Add(StringTable.GetString(1227297), InsertLineReader.Get(ip));
            dic.Add(StringTable.GetString(1227322), Holder1383.Get(ip));
            dic.Add(StringTable.GetString(1227347), "");
            dic.Add(StringTable.GetString(1227358), "");
            dic.Add(StringTable.GetString(1227371), "");
            dic.Add(StringTable.GetString(1227394), "");
            dic.Add(StringTable.GetString(1227419), "");
            dic.Add(StringTable.GetString(1227436), "");
            dic.Add(StringTable.GetString(1227457), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1227470), "");
            dic.Add(StringTable.GetString(1227489), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1227504), "");
            dic.Add(StringTable.GetString(1227519), "");
            dic.Add(StringTable.GetString(1227532), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1227547), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1227564), Holder0152.Get(ip));
            dic.Add(StringTable.GetString(1227593), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1227614), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1227637), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1227656), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1227677), "");
            dic.Add(StringTable.GetString(1227708), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1227735), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1227764), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1492810), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1492829), StringTable.GetString(14008));
            dic.Add(StringTable.GetString(1492842), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1492853), StringTable.GetString(39499));

            // Runs the insert procedure with every collected parameter. ProcedureExecutor.ToTable
            // turns its result into a DataTable.
            dt1 = ProcedureExecutor.ToTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1227791), dt1, dic));

            // Finds the row just written, using the same two values that were passed to the
            // procedure under keys 29095 and 29112. Both go through EscapeSql before being spliced
            // in.
            string sql = string.Concat(new string[] { StringTable.GetString(1227818), EscapeSql(Holder0923.Get(ip)), StringTable.GetString(1227901), EscapeSql(AlphaHolder.Get(ip)), StringTable.GetString(3626) });
            DataTable dtProduct = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[0];

            // Unit and image work runs only when the lookup returns the expected row count. The
            // first column of the first row is the product ID that is returned.
            if (dtProduct.Rows.Count == IntConstants.GetIndex(187888))
            {
                PTypeID = dtProduct.Rows[0][0].ToString();
                string unitSql = "";

                // First unit block. It looks the unit up by its text. If found, the unit's 1223550
                // column value is written into the product. If not, a unit row is inserted and
                // then read back to get that value.
                if (Holder072.Get(ip) != "")
                {
                    string selectUnit = StringTable.GetString(1223730) + EscapeSql(Holder072.Get(ip)) + StringTable.GetString(16124);
                    DataTable dtUnit = DbHelperSQL.getDataBase(DbName).Query(selectUnit).Tables[0];
                    if (dtUnit.Rows.Count > 0)
                    {
                        // Writes the same unit value into five places of the product row, which is
                        // selected by the two escaped identifying values.
                        string updateSql = string.Concat(new string[] {
                            StringTable.GetString(1227934), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                            StringTable.GetString(1227995), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                            StringTable.GetString(1228022), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                            StringTable.GetString(1228053), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                            StringTable.GetString(1228080), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                            StringTable.GetString(1493579), EscapeSql(Holder0923.Get(ip)),
                            StringTable.GetString(1227901), EscapeSql(AlphaHolder.Get(ip)),
                            StringTable.GetString(151464) });
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(updateSql);
                        // Assigns unitSql instead of appending to it, because this block always
                        // starts the batch. The later blocks append.
                        unitSql = string.Concat(new string[] { StringTable.GetString(1223823), dtProduct.Rows[0][0].ToString(), StringTable.GetString(5400), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1223565) });
                    }
                    else
                    {
                        // Inserts the missing unit, using its text for both inserted fields. The
                        // select that follows is needed to learn the value the database gave the
                        // new row.
                        string insertUnit = string.Concat(new string[] { StringTable.GetString(1223592), EscapeSql(Holder072.Get(ip)), StringTable.GetString(13738), EscapeSql(Holder072.Get(ip)), StringTable.GetString(1223717) });
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(insertUnit);
                        string selectNewUnit = StringTable.GetString(1223730) + EscapeSql(Holder072.Get(ip)) + StringTable.GetString(16124);
                        DataTable dtNewUnit = DbHelperSQL.getDataBase(DbName).Query(selectNewUnit).Tables[0];
                        // If the read-back finds nothing, neither the link statement nor the
                        // product update is added for this unit.
                        if (dtNewUnit.Rows.Count > 0)
                        {
                            unitSql = string.Concat(new string[] { StringTable.GetString(1223823), dtProduct.Rows[0][0].ToString(), StringTable.GetString(5400), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1223565) });
                            string updateSql = string.Concat(new string[] {
                                StringTable.GetString(1227934), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                                StringTable.GetString(1227995), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                                StringTable.GetString(1228022), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                                StringTable.GetString(1228053), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                                StringTable.GetString(1228080), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                                StringTable.GetString(1228150), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(),
                                StringTable.GetString(1228189), EscapeSql(Holder0923.Get(ip)),
                                StringTable.GetString(1227901), EscapeSql(AlphaHolder.Get(ip)),
                                StringTable.GetString(151464) });
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(updateSql);
                        }
                    }
                }

                // Second unit block, driven by InstanceHolder022. It appends to whatever the first
                // block produced, and unitSql may still be empty at this point.
                if (InstanceHolder022.Get(ip) != "")
                {
                    if (Holder0722.Get(ip) == "")
                    {
                        ip.brandcode = StringTable.GetString(39499);
                    }
                    string selectUnit = StringTable.GetString(1223730) + EscapeSql(InstanceHolder022.Get(ip)) + StringTable.GetString(16124);
                    DataTable dtUnit = DbHelperSQL.getDataBase(DbName).Query(selectUnit).Tables[0];
                    if (dtUnit.Rows.Count > 0)
                    {
                        // Appends a link that joins the product ID, the unit's 1223550 value and
                        // the Holder0722 value between fragments 1224009 and 1224016.
                        unitSql = string.Concat(new string[] { unitSql, StringTable.GetString(1223823), dtProduct.Rows[0][0].ToString(), StringTable.GetString(5400), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), Holder0722.Get(ip), StringTable.GetString(1224016) });
                    }
                    else
                    {
                        // Same insert-then-read-back path as the first block, used for a unit text
                        // that is not yet stored.
                        string insertUnit = string.Concat(new string[] { StringTable.GetString(1223592), EscapeSql(InstanceHolder022.Get(ip)), StringTable.GetString(13738), EscapeSql(InstanceHolder022.Get(ip)), StringTable.GetString(1223717) });
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(insertUnit);
                        string selectNewUnit = StringTable.GetString(1223730) + EscapeSql(InstanceHolder022.Get(ip)) + StringTable.GetString(16124);
                        DataTable dtNewUnit = DbHelperSQL.getDataBase(DbName).Query(selectNewUnit).Tables[0];
                        if (dtNewUnit.Rows.Count > 0)
                        {
                            unitSql = string.Concat(new string[] { unitSql, StringTable.GetString(1223823), dtProduct.Rows[0][0].ToString(), StringTable.GetString(5400), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), Holder0722.Get(ip), StringTable.GetString(1224016) });
                        }
                    }
                }

                // Third unit block, with the same shape as the second, driven by SharedSlot054. It
                // defaults origincode when FaxNumberAccessor returns empty.
                if (SharedSlot054.Get(ip) != "")
                {
                    if (FaxNumberAccessor.Get(ip) == "")
                    {
                        ip.origincode = StringTable.GetString(39499);
                    }
                    string selectUnit = StringTable.GetString(1223730) + EscapeSql(SharedSlot054.Get(ip)) + StringTable.GetString(16124);
                    DataTable dtUnit = DbHelperSQL.getDataBase(DbName).Query(selectUnit).Tables[0];
                    if (dtUnit.Rows.Count > 0)
                    {
                        // Appends the third link statement, carrying the FaxNumberAccessor value
                        // that is read after the default above may have been applied.
                        unitSql = string.Concat(new string[] { unitSql, StringTable.GetString(1223823), dtProduct.Rows[0][0].ToString(), StringTable.GetString(5400), dtUnit.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), FaxNumberAccessor.Get(ip), StringTable.GetString(1224016) });
                    }
                    else
                    {
                        string insertUnit = string.Concat(new string[] { StringTable.GetString(1223592), EscapeSql(SharedSlot054.Get(ip)), StringTable.GetString(13738), EscapeSql(SharedSlot054.Get(ip)), StringTable.GetString(1223717) });
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(insertUnit);
                        string selectNewUnit = StringTable.GetString(1223730) + EscapeSql(SharedSlot054.Get(ip)) + StringTable.GetString(16124);
                        DataTable dtNewUnit = DbHelperSQL.getDataBase(DbName).Query(selectNewUnit).Tables[0];
                        if (dtNewUnit.Rows.Count > 0)
                        {
                            unitSql = string.Concat(new string[] { unitSql, StringTable.GetString(1223823), dtProduct.Rows[0][0].ToString(), StringTable.GetString(5400), dtNewUnit.Rows[0][StringTable.GetString(1223550)].ToString(), StringTable.GetString(1224009), FaxNumberAccessor.Get(ip), StringTable.GetString(1224016) });
                        }
                    }
                }

                // Runs every collected link in one call. When Holder072, InstanceHolder022 and
                // SharedSlot054 all return empty, the call receives an empty string.
                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(unitSql);

                // All image handling sits inside one try with an empty catch. Bad image JSON, bad
                // base64 or a file error stops the remaining images but does not change the
                // returned ID.
                DataTable dtImages = new DataTable();
                try
                {
                    // The image list comes from the payload as a JSON array deserialized into a
                    // DataTable, one row per image.
                    dtImages = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(NovemberHolder.Get(ip));
                    for (int index = 0; index < dtImages.Rows.Count; index++)
                    {
                        // Rows with blank image text are skipped, but index still advances. For
                        // example, with images only in rows 0 and 2, the files and records use the
                        // numbers that come from index 0 and index 2, leaving a gap.
                        if (!string.IsNullOrEmpty(dtImages.Rows[index][StringTable.GetString(1224035)].ToString().Trim()))
                        {
                            //把字符串转成图片 
                            Bitmap bitmap = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(dtImages.Rows[index][StringTable.GetString(1224035)].ToString().Trim())));
                            // Makes sure the target folder exists under the application base
                            // directory before the bitmap is saved.
                            string folder = AppDomain.CurrentDomain.BaseDirectory + StringTable.GetString(1224046);
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                            // The absolute path is used for reading the file back, and the
                            // relative path, mapped by Server.MapPath, is used for saving. Both
                            // must resolve to the same file, and the two index offsets must agree,
                            // or the FileStream open fails and the outer catch ends the loop.
                            string filePath = string.Concat(new object[] { AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224075), FileNamePart(AlphaHolder.Get(ip)), FileNamePart(Holder0923.Get(ip)), index + IntConstants.GetIndex(188636), StringTable.GetString(1224127) });
                            string relativePath = string.Concat(new object[] { StringTable.GetString(1224136), FileNamePart(AlphaHolder.Get(ip)), FileNamePart(Holder0923.Get(ip)), index + IntConstants.GetIndex(188664), StringTable.GetString(1224127) });
                            // Needs HttpContext.Current. Outside a web request it is null, and the
                            // exception lands in the outer catch.
                            bitmap.Save(HttpContext.Current.Server.MapPath(relativePath));
                            // Disposes the bitmap before the file is opened again for reading.
                            bitmap.Dispose();
                            byte[] imageBytes;
                            // Reads the saved file back whole. The database writes below send
                            // these bytes as a parameter instead of splicing them into the SQL
                            // text.
                            using (FileStream fileStream = new FileStream(filePath, FileMode.Open))
                            {
                                imageBytes = new BinaryReader(fileStream).ReadBytes(Convert.ToInt32(fileStream.Length));
                            }
                            // One timestamp variable that both database writes below set just
                            // before they use it.
                            DateTime now;
                            // Each of the two image writes has its own empty catch, so if one
                            // fails the other still runs and the loop moves to the next image.
                            try
                            {
                                string imageSql = string.Concat(new string[] { StringTable.GetString(1224167), PTypeID, StringTable.GetString(1224268), EscapeSql(dtImages.Rows[index][StringTable.GetString(1224110)].ToString()), StringTable.GetString(4546) });
                                // If a row for this product ID and image key already exists, it
                                // gets the update statement. Otherwise an insert is formatted with
                                // the product ID, the numbered index and the current time.
                                if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[0].Rows.Count > 0)
                                {
                                    imageSql = string.Concat(new string[] { StringTable.GetString(1224303), PTypeID, StringTable.GetString(1224430), EscapeSql(dtImages.Rows[index][StringTable.GetString(1224110)].ToString()), StringTable.GetString(4546) });
                                }
                                else
                                {
                                    now = DateTime.Now;
                                    imageSql = string.Format(StringTable.GetString(1224465), PTypeID, index + IntConstants.GetIndex(188732), now.ToString());
                                }
                                // Runs the chosen statement with imageBytes as its binary
                                // argument.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
                            }
                            catch
                            {
                            }
                            try
                            {
                                // Second image store, looked up by product ID plus the trimmed
                                // image key.
                                string imageTableSql = StringTable.GetString(1224597) + PTypeID + StringTable.GetString(1224853) + EscapeSql(dtImages.Rows[index][StringTable.GetString(1224110)].ToString().Trim());
                                DataTable dtImage = DbHelperSQL.getDataBase(DbName).Query(imageTableSql).Tables[0];
                                if (dtImage.Rows.Count > 0)
                                {
                                    // For an existing row, the statement targets it by its 1225038
                                    // column, taken from the lookup result.
                                    imageTableSql = string.Concat(new string[] { StringTable.GetString(1224898), PTypeID, StringTable.GetString(1225007), dtImage.Rows[0][StringTable.GetString(1225038)].ToString().Trim(), StringTable.GetString(3626) });
                                }
                                else
                                {
                                    now = DateTime.Now;
                                    // A new row gets the product ID, a file name built from
                                    // Holder1323's value on this instance, the byte count, and a
                                    // second name made of AlphaHolder's value and a formatted
                                    // timestamp in which three characters are replaced.
                                    imageTableSql = string.Format(StringTable.GetString(1228226), new object[] {
                                        PTypeID,
                                        Holder1323.Get(this) + StringTable.GetString(1224127),
                                        imageBytes.Length,
                                        AlphaHolder.Get(ip) + now.ToString(StringTable.GetString(21734))
                                            .Replace((char)IntConstants.GetIndex(188792), (char)IntConstants.GetIndex(188796))
                                            .Replace((char)IntConstants.GetIndex(188800), (char)IntConstants.GetIndex(188804))
                                            .Replace((char)IntConstants.GetIndex(188808), (char)IntConstants.GetIndex(188812)) + StringTable.GetString(1224127) });
                                }
                                // Like the first store, it sends the image bytes as a parameter of
                                // the statement.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageTableSql, imageBytes);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return PTypeID;

        }

        /// <summary>
        /// 插入客户表
        /// </summary>
        public override string AddBtype(string DbName, string editionname, string Parid, string UserCode, string FullName, string TelAndAddress,
            string LinkMan1, string LinkMobile1, string LinkTel1, string LinkComment1, string pricetype, string ETypeID, string UpdateReason,
            string Image1, string Image2, string Image3, string Longitude, string Latitude, string Distance, string LineID, string loginid, string GatherBTypeID)
        {
            // Creates a customer through a stored procedure and returns its ID. Parid, UserCode,
            // FullName, TelAndAddress, the contact values and GatherBTypeID go into the procedure.
            // Image, location and line values are used only in the follow-up calls after the ID is
            // known.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            DataTable dt1 = new DataTable();

            dic.Add(StringTable.GetString(1235337), Parid);
            dic.Add(StringTable.GetString(1235348), StringTable.GetString(1174334));
            dic.Add(StringTable.GetString(29095), UserCode);
            dic.Add(StringTable.GetString(29112), FullName);
            // Short name. If FullName is within the length limit it is used whole; otherwise it is
            // cut with Substring. With a limit of L, a name of L characters passes unchanged and
            // one of L+1 is cut. A null FullName throws here.
            dic.Add(StringTable.GetString(1226581), FullName.Length <= IntConstants.GetIndex(188820) ? FullName : FullName.Substring(IntConstants.GetIndex(188824), IntConstants.GetIndex(188828)));
            dic.Add(StringTable.GetString(1226616), string.Empty);
            dic.Add(StringTable.GetString(1235361), TelAndAddress);
            dic.Add(StringTable.GetString(1235388), string.Empty);
            dic.Add(StringTable.GetString(96117), string.Empty);
            dic.Add(StringTable.GetString(1227470), string.Empty);
            dic.Add(StringTable.GetString(1235405), string.Empty);
            dic.Add(StringTable.GetString(1235432), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1235451), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(29375), LinkComment1);
            dic.Add(StringTable.GetString(1235470), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1235483), StringTable.GetString(5324));
            dic.Add(StringTable.GetString(1235498), StringTable.GetString(1235521));
            dic.Add(StringTable.GetString(1235530), StringTable.GetString(1235521));
            dic.Add(StringTable.GetString(1235555), LinkTel1);
            dic.Add(StringTable.GetString(1235564), string.Empty);
            dic.Add(StringTable.GetString(1235573), string.Empty);
            dic.Add(StringTable.GetString(1235582), string.Empty);
            dic.Add(StringTable.GetString(1235589), string.Empty);
            dic.Add(StringTable.GetString(1235600), string.Empty);
            dic.Add(StringTable.GetString(1235607), string.Empty);
            dic.Add(StringTable.GetString(1235616), string.Empty);
            dic.Add(StringTable.GetString(1235633), LinkMan1);
            dic.Add(StringTable.GetString(1235650), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1235667), string.Empty);
            dic.Add(StringTable.GetString(1235694), string.Empty);
            dic.Add(StringTable.GetString(1235711), string.Empty);
            dic.Add(StringTable.GetString(1235730), string.Empty);
            dic.Add(StringTable.GetString(1235747), LinkMobile1);
            dic.Add(StringTable.GetString(1235770), string.Empty);
            dic.Add(StringTable.GetString(1235791), string.Empty);
            dic.Add(StringTable.GetString(1235810), string.Empty);
            dic.Add(StringTable.GetString(1235835), string.Empty);
            dic.Add(StringTable.GetString(1235860), string.Empty);
            dic.Add(StringTable.GetString(1235877), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1235894), StringTable.GetString(1235921));
            dic.Add(StringTable.GetString(1235960), string.Empty);
            dic.Add(StringTable.GetString(1235977), string.Empty);
            dic.Add(StringTable.GetString(1235996), string.Empty);
            dic.Add(StringTable.GetString(1236013), string.Empty);
            dic.Add(StringTable.GetString(1236036), string.Empty);
            dic.Add(StringTable.GetString(1236057), string.Empty);
            dic.Add(StringTable.GetString(1236076), string.Empty);
            dic.Add(StringTable.GetString(1236101), string.Empty);
            // The timestamp is formatted with DateTime.ToString(), so its text follows the current
            // culture.
            dic.Add(StringTable.GetString(1236126), DateTime.Now.ToString());
            dic.Add(StringTable.GetString(1236147), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1236166), StringTable.GetString(12982));
            // Derives a code from FullName through SingletonHolder131.GetCode.
            dic.Add(StringTable.GetString(1236183), SingletonHolder131.GetCode(FullName));
            dic.Add(StringTable.GetString(1236196), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1236207), "");
            dic.Add(StringTable.GetString(1236228), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(96891), "");
            dic.Add(StringTable.GetString(1236243), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1236260), "");
            dic.Add(StringTable.GetString(1236279), "");
            dic.Add(StringTable.GetString(1236304), "");
            dic.Add(StringTable.GetString(1236337), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1236362), GatherBTypeID);
            dic.Add(StringTable.GetString(1236389), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1236414), StringTable.GetString(39499));
            dic.Add(StringTable.GetString(1492011), StringTable.GetString(12982));
            dic.Add(StringTable.GetString(1496959), StringTable.GetString(12982));

            // Runs the customer insert procedure. Its row count decides whether there is any
            // follow-up work.
            dt1 = ProcedureExecutor.ToTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1236437), dt1, dic));

            // Stays empty when the procedure returns no rows.
            string BTypeID = "";

            if (dt1.Rows.Count > 0)
            {
                DbHelperSQL dbHelper = DbHelperSQL.getDataBase(DbName);
                // Reads the ID back by escaped UserCode and FullName. Convert.ToString turns a
                // null scalar into "", so a failed lookup leaves the ID empty.
                BTypeID = Convert.ToString(dbHelper.GetSingle(string.Concat(new string[] { StringTable.GetString(1236458), EscapeSql(UserCode), StringTable.GetString(1227901), EscapeSql(FullName), StringTable.GetString(3626) }), IntConstants.GetIndex(188860)));
                // With no GatherBTypeID, runs a statement that uses the new ID in two places. This
                // runs even if the lookup above produced "".
                if (GatherBTypeID == "")
                {
                    DbHelperSQL gatherHelper = DbHelperSQL.getDataBase(DbName);
                    gatherHelper.ExecuteNonQuery(string.Concat(new string[] { StringTable.GetString(1236541), BTypeID, StringTable.GetString(1236608), BTypeID, StringTable.GetString(1236643) }));
                }
                // The follow-up calls share one empty catch. A failure in any of them skips the
                // ones after it but still returns the ID.
                try
                {
                    // Follow-up calls are skipped when the ID equals the StringTable 3519 value.
                    if (!(BTypeID == StringTable.GetString(3519)))
                    {
                        // Resolves the interface for editionname. It updates the customer if it
                        // already has a record and otherwise adds one through SharedSlot047. Both
                        // calls get TelAndAddress twice and LinkMobile1 twice.
                        BasePhoneInterface phoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);
                        if (phoneInterface.UpdateCustomerifexists(DbName, BTypeID))
                        {
                            phoneInterface.UpdateCustomerupdate(DbName, BTypeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, FullName, LinkMobile1, pricetype);
                        }
                        else
                        {
                            SharedSlot047.Add(this, DbName, "", BTypeID, loginid, TelAndAddress, TelAndAddress, UpdateReason, LinkMan1, LinkMobile1, Image1, Image2, Image3, Longitude, Latitude, Distance, LineID, loginid, FullName, LinkMobile1);
                        }
                        // A null Longitude throws here. The catch then also skips the LineID step.
                        if (Longitude.ToString() != "")
                        {
                            savedata(DbName, BTypeID, Longitude, Latitude);
                        }
                        // Links the customer to the given line only when LineID is non-empty.
                        if (!string.IsNullOrEmpty(LineID))
                        {
                            insertnewbtypeid(DbName, BTypeID, LineID, loginid);
                        }
                    }
                }
                catch
                {
                }
            }
            // Returns the ID, or "" when the procedure returned no rows or the lookup found
            // nothing.
            return BTypeID;

        }

        /// <summary>
        /// 费用科目共享
        /// </summary>
        public override DataTable GetFeiYongCYList(string DbName, string strWhere)
        {
            // Runs the single fixed query 1490567 and returns its rows in a new DataTable.
            DataTable dt = new DataTable();
            string sql = "";
            sql = StringTable.GetString(1490567);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);
        }

        /// <summary>
        /// 客户类型共享
        /// </summary>
        public override DataTable GetATypeCYList(string DbName, string strWhere)
        {
            // Runs the single fixed query 1492018 and returns its rows in a new DataTable.
            DataTable dt = new DataTable();

            string sql = "";

            sql = StringTable.GetString(1492018);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sql, dt);
        }

        /// <summary>
        /// 部门管理
        /// </summary>
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            // Puts the NameType constant between two fragments and appends strWhere exactly as
            // given. Callers must pass a fragment that fits as SQL after 1252640, or pass "".
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string NameType = "";
            NameType = StringTable.GetString(1498177);

            sb.Append(StringTable.GetString(1252376) + NameType + StringTable.GetString(1252640) + strWhere);

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// 商品类别共享
        /// </summary>
        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            // Builds the query from three fragments with newClassId in the middle. strWhere is
            // appended raw at the end, so it must fit after 1253480.
            StringBuilder sb = new StringBuilder();
            string newClassId = "";
            newClassId = StringTable.GetString(1252345);
            DataTable dt = new DataTable(); 

            sb.Append(StringTable.GetString(1252790));
            sb.Append(StringTable.GetString(1253036));
            sb.Append(StringTable.GetString(1253332) + newClassId + StringTable.GetString(1253480) + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// 往来企业共享
        /// </summary>
        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            // Six fragments with newClassId after the third. Only the last fragment is followed by
            // the caller's raw strWhere.
            StringBuilder sb = new StringBuilder();
            string newClassId = "";
            newClassId = StringTable.GetString(1498247);
            DataTable dt = new DataTable();
            sb.Append(StringTable.GetString(1253707));
            sb.Append(StringTable.GetString(1253973));
            sb.Append(StringTable.GetString(1254219) + newClassId);
            sb.Append(StringTable.GetString(1254821));
            sb.Append(StringTable.GetString(1254868));
            sb.Append(StringTable.GetString(1255082) + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// 库存共享
        /// </summary>
        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            // The Type constant is placed between two fragments. The caller's strWhere follows
            // 1256495 unchanged.
            StringBuilder sb = new StringBuilder();
            string Type = "";
            DataTable dt = new DataTable();
            Type = StringTable.GetString(1255610);
            sb.Append(StringTable.GetString(1256231) + Type + StringTable.GetString(1256495) + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// 员工共享
        /// </summary>
        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            // Three fragments with NameType inside the second. strWhere is appended after 1256116.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            string NameType = "";
            NameType = StringTable.GetString(1498278);
            sb.Append(StringTable.GetString(1255639));
            sb.Append(StringTable.GetString(1255819) + NameType + StringTable.GetString(1256087));
            sb.Append(StringTable.GetString(1256116) + strWhere);
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// 根据客户类型查询统计
        /// </summary>
        public override DataTable GetATypeTotalReport(string DbName, string SortID, string STypeID_, string ATypeID_, string ANum, string UserID)
        {
            // Qty is a fixed number spliced twice into the text. It is turned into a string by
            // concatenation, so it follows the current culture.
            DataTable dt = new DataTable();
            StringBuilder sb = new StringBuilder();
            int Qty = IntConstants.GetIndex(188888);
            string USys = "";
            string SalYearMonth = "";
            string USysSql = "";
            string USysGroupBy = "";
            if (UserID == StringTable.GetString(38804))
            {
                USys = StringTable.GetString(1913382);
                USysSql = StringTable.GetString(1313035);
            }
            // Escaped after the comparison above, so that check sees the raw value. Every later
            // use in the SQL text is escaped.
            UserID = EscapeSql(UserID);
            ATypeID_ = EscapeSql(ATypeID_);
            string sqlYear = StringTable.GetString(45234) + UserID + StringTable.GetString(39298);
            // The incoming ANum is replaced by this scalar. A null result becomes "", which takes
            // the else branch below.
            ANum = Convert.ToString(DbHelperSQL.getDataBase(DbName).GetSingle(sqlYear, IntConstants.GetIndex(188892)));
            // When the scalar equals the 12982 value, a per-user period filter, another select
            // part and a group-by carrying UserID are used. Otherwise the default select part is
            // used and SalYearMonth and USysGroupBy stay empty.
            if (ANum == StringTable.GetString(12982))
            {
                SalYearMonth = StringTable.GetString(1913409) + UserID + StringTable.GetString(3626);
                USys = StringTable.GetString(1913446);
                USysSql = StringTable.GetString(1313381);
                USysGroupBy = StringTable.GetString(1313663) + UserID + StringTable.GetString(4546);
            }
            else
            {
                USysSql = StringTable.GetString(1313035);
                USys = StringTable.GetString(1913382);
            }
            sb.Append(StringTable.GetString(1313700));
            // The first aggregate part is filtered by the escaped ATypeID_ and ends with the
            // group-by, which may be empty.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1913728), USysSql, StringTable.GetString(1313963), ATypeID_, StringTable.GetString(1314002), USysGroupBy }));
            sb.Append(StringTable.GetString(1314049));
            sb.Append(StringTable.GetString(1314066));
            sb.Append(string.Concat(new object[] { StringTable.GetString(1314097), ATypeID_, StringTable.GetString(1287715), Qty, StringTable.GetString(1314172) }));
            sb.Append(StringTable.GetString(1314199));
            sb.Append(StringTable.GetString(1314355));
            // The per-user period filter, if any, is appended directly after 1913989.
            sb.Append(StringTable.GetString(1913835) + USys + StringTable.GetString(1913989) + SalYearMonth);
            sb.Append(StringTable.GetString(1314807));
            // ATypeID_ and Qty appear again in the second part. Both parts must match for the
            // combined text to be valid SQL.
            sb.Append(string.Concat(new object[] { StringTable.GetString(1314866), ATypeID_, StringTable.GetString(1287715), Qty, StringTable.GetString(1314947) }));
            sb.Append(StringTable.GetString(1314964));
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

        /// <summary>
        /// 待审核
        /// </summary>
        public override DataTable GetNoApproved(string DbName, string STypeID_, string OperatorId, string StartDate, string EndDate, string BillCode,
            string BillTypeID, string Comment, string AudState)
        {
            // Only a null or empty BillTypeID combined with a blank EditionName gives an empty
            // trimmed string. A null BillTypeID then becomes "". If EditionName is not blank, a
            // null BillTypeID stays null and is passed on as null.
            if ((BillTypeID + EditionName).Trim() == "")
            { if (BillTypeID == null) { BillTypeID = ""; } }
            // Bill type codes are remapped by separate if statements, not else-if. A value
            // produced by one check is still tested by every check after it.
            if (BillTypeID == StringTable.GetString(805))
            {
                BillTypeID = StringTable.GetString(2255);
            }
            if (BillTypeID == StringTable.GetString(2341))
            {
                BillTypeID = StringTable.GetString(2222);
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

            // The filters are passed as procedure parameters instead of being spliced into the
            // text, so no escaping is done here.
            IDataParameter[] param = new IDataParameter[] { 
                 ParameterFactory.Create(StringTable.GetString(1243406), OperatorId),
                 ParameterFactory.Create(StringTable.GetString(1243605), StartDate),
                 ParameterFactory.Create(StringTable.GetString(1243626), EndDate),
                 ParameterFactory.Create(StringTable.GetString(1243643), BillCode),
                 ParameterFactory.Create(StringTable.GetString(1243662), BillTypeID),
                 ParameterFactory.Create(StringTable.GetString(1243702), Comment),
                 ParameterFactory.Create(StringTable.GetString(1243719), AudState) };
            DataTable dt = new DataTable();
            // Calls the static RunProcite with the selected database's connection string and
            // procedure 1504694, filling a new DataTable.
            return DbHelperSQL.RunProcite(DbHelperSQL.getDataBase(DbName).connectionString, StringTable.GetString(1504694), param, dt);
        }

        /// <summary>
        /// 根据往来客户和商品查询价格追踪
        /// </summary>
        public override DataTable GetPriceTrack(string DbName, string BTypeID_, string PTypeID_, string UCode, string UintRate)
        {
            StringBuilder sb = new StringBuilder();
            DataTable dt = new DataTable();
            // Escaped before being spliced into the SQL text in two places.
            BTypeID_ = EscapeSql(BTypeID_);
            // The replacement runs after EscapeSql, so the 13738 fragments it inserts are not
            // themselves escaped. The value is then wrapped with fragment 75 on both sides.
            PTypeID_ = EscapeSql(PTypeID_).Replace(StringTable.GetString(64), StringTable.GetString(13738));
            PTypeID_ = StringTable.GetString(75) + PTypeID_ + StringTable.GetString(75);
            sb.Append(StringTable.GetString(1903019));
            sb.Append(StringTable.GetString(1903453));
            sb.Append(StringTable.GetString(1494564));
            // The first part filters by both IDs between fragments 1903725 and 1903815.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1903725), BTypeID_, StringTable.GetString(1903770), PTypeID_, StringTable.GetString(1903815) }));
            sb.Append(StringTable.GetString(1903828));
            sb.Append(StringTable.GetString(1494945));
            sb.Append(StringTable.GetString(1495095));
            sb.Append(StringTable.GetString(1495170));
            sb.Append(StringTable.GetString(1495308));
            sb.Append(StringTable.GetString(1495490));
            // The IDs are spliced again into a second part. Any change to how they are formatted
            // must keep both places the same.
            sb.Append(string.Concat(new string[] { StringTable.GetString(1903980), BTypeID_, StringTable.GetString(1904023), PTypeID_, StringTable.GetString(1495712) }));
            sb.Append(StringTable.GetString(1495727));
            sb.Append(StringTable.GetString(1495879));

            // Runs the assembled text against the selected database and returns the filled table.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), dt);
        }

    }
}
