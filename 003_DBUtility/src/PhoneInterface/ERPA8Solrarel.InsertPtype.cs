/*
 * Takes a JSON payload, passes its fields to a stored procedure as a long set of named parameters,
 * then looks the record back up by its tname and text values to get its identifier. With that
 * identifier it handles the ptypeunit, brandname and originname values in turn: each is looked up
 * by name with one shared query template and inserted first if missing. The update fragments from
 * those three steps are collected into one batch and run together. Each base64 image in imglist is
 * then decoded, saved under the application root, read back as bytes and written twice through
 * ExecuteSqlInsertImg, each time choosing between an update and an insert. Every database step
 * opens its own DbHelperSQL on DbName, and the method returns the looked-up identifier, or an
 * empty string when that lookup finds no row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Newtonsoft.Json;
using Model.JsonClass;
using System.IO;
using System.Web;
using Support;


using System.Drawing;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel:BasePhoneInterface
    {
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            string ReturnValue = string.Empty;
            Dictionary<string, object> pm = new Dictionary<string, object>();

            DataTable dt = new DataTable();
            // The 'as' cast yields null when the payload is the JSON literal null or does not map
            // to InsertP, and the first jt field read while building parameters then throws
            // NullReferenceException.
            InsertP jt = JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP)) as InsertP;

            #region 参数构建
            // Parameters are passed by name to the stored procedure. Dictionary.Add throws
            // ArgumentException if two keys resolve to the same string, so every StringTable id
            // used as a key here must map to a distinct name. Many entries take fixed values
            // (empty string or the constants 12982 and 39499) rather than payload fields.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add(StringTable.GetString(1226430), "");
            param.Add(StringTable.GetString(1226455), "");
            param.Add(StringTable.GetString(1226484), "");
            param.Add(StringTable.GetString(1226513), "");
            param.Add(StringTable.GetString(1226544), StringTable.GetString(1226557));
            param.Add(StringTable.GetString(255796), jt.type);
            param.Add(StringTable.GetString(29095), jt.tname);
            param.Add(StringTable.GetString(29112), jt.text);
            param.Add(StringTable.GetString(1226568), jt.date);
            // jt.text is passed a second time here, under a different parameter name than the
            // earlier entry.
            param.Add(StringTable.GetString(1226581), jt.text);
            param.Add(StringTable.GetString(1226590), jt.num);
            param.Add(StringTable.GetString(1226607), jt.price);
            param.Add(StringTable.GetString(1226616), jt.lltz);
            param.Add(StringTable.GetString(1226625), StringTable.GetString(12982));
            param.Add(StringTable.GetString(1226644), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226663), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226682), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226713), StringTable.GetString(39499));
            param.Add(StringTable.GetString(29375), jt.txt_qyname);
            param.Add(StringTable.GetString(1226740), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226765), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226788), jt.txt_fjfl);
            param.Add(StringTable.GetString(1226807), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226824), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226847), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1226866), "");
            param.Add(StringTable.GetString(1226877), jt.txt_dtext);
            param.Add(StringTable.GetString(1226902), jt.txt_fizy);
            param.Add(StringTable.GetString(1226927), jt.fuwqtime);
            param.Add(StringTable.GetString(1226952), jt.zhucehj);
            param.Add(StringTable.GetString(1226977), jt.hegezhh);
            param.Add(StringTable.GetString(1227002), jt.zhuchqtime);
            param.Add(StringTable.GetString(1227025), jt.fzr);
            param.Add(StringTable.GetString(1227052), jt.bno_qcode);
            param.Add(StringTable.GetString(1227079), jt.bno_lcode);
            param.Add(StringTable.GetString(1227106), jt.regaddress);
            param.Add(StringTable.GetString(1227133), jt.regcountry);
            param.Add(StringTable.GetString(1227160), jt.regphone);
            param.Add(StringTable.GetString(1227187), jt.regcontact);
            param.Add(StringTable.GetString(1227214), jt.storage);
            param.Add(StringTable.GetString(1227241), jt.dosage);
            param.Add(StringTable.GetString(1227268), jt.manner);
            param.Add(StringTable.GetString(1173400), jt.inweek);
            param.Add(StringTable.GetString(1227297), jt.outweek);
            param.Add(StringTable.GetString(1227322), jt.artnumber);
            param.Add(StringTable.GetString(1227347), "");
            param.Add(StringTable.GetString(1227358), "");
            param.Add(StringTable.GetString(1227371), "");
            param.Add(StringTable.GetString(1227394), "");
            param.Add(StringTable.GetString(1227419), "");
            param.Add(StringTable.GetString(1227436), "");
            param.Add(StringTable.GetString(1227457), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1227470), "");
            param.Add(StringTable.GetString(1227489), StringTable.GetString(39499));
            // Only referprice is turned from null into an empty string; every other payload field
            // is added exactly as deserialized, null included.
            param.Add(StringTable.GetString(1227504), jt.referprice != null ? jt.referprice : "");
            param.Add(StringTable.GetString(1227519), "");
            param.Add(StringTable.GetString(1227532), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1227547), StringTable.GetString(39499));
            // jt.price also feeds two parameters under different names.
            param.Add(StringTable.GetString(1227564), jt.price);
            param.Add(StringTable.GetString(1227593), StringTable.GetString(12982));
            param.Add(StringTable.GetString(1227614), StringTable.GetString(12982));
            param.Add(StringTable.GetString(1227637), StringTable.GetString(12982));
            param.Add(StringTable.GetString(1227656), StringTable.GetString(12982));
            param.Add(StringTable.GetString(1227677), "");
            param.Add(StringTable.GetString(1227708), "");
            param.Add(StringTable.GetString(1227735), StringTable.GetString(39499));
            param.Add(StringTable.GetString(1227764), StringTable.GetString(39499));
            #endregion

            // Runs the stored procedure named by id 1227791 with the parameters above. The copied
            // result table stays in dt; the method's return value comes from the follow-up lookup,
            // not from this result.
            dt = new DbHelperSQL(DbName).RunProcedure(StringTable.GetString(1227791), dt, param).Copy();

            // Finds the record again by tname and text, each passed through EscapeSql before being
            // spliced into the query text.
            string ptypeSql = StringTable.GetString(1227818) + EscapeSql(jt.tname) + StringTable.GetString(1227901) + EscapeSql(jt.text) + StringTable.GetString(3626);
            DataTable ptypeTable = new DbHelperSQL(DbName).Query(ptypeSql).Tables[0];
            // When no row matches, the lookup, batch update and image steps are all skipped and an
            // empty string is returned.
            if (ptypeTable.Rows.Count > 0)
            {
                // The first column of the first matching row is the identifier used by every later
                // statement.
                ReturnValue = ptypeTable.Rows[0][0].ToString();
                // Collects fragments from the ptypeunit, brandname and originname steps. The
                // ptypeunit step assigns it and the later two append, so that order must be kept
                // or earlier fragments would be overwritten.
                string updateSql = "";

                // Only an exact empty string skips this step.
                if (jt.ptypeunit != "")
                {
                    // The same template (ids 1223730 and 16124) is also used for brandname and
                    // originname; the three queries differ only in the name spliced in.
                    string unitSql = StringTable.GetString(1223730) + EscapeSql(jt.ptypeunit) + StringTable.GetString(16124);
                    DataTable unitTable = new DbHelperSQL(DbName).Query(unitSql).Tables[0];
                    if (unitTable.Rows.Count > 0)
                    {
                        // The found row's 1223550 column value is placed in five positions of this
                        // statement, which is filtered by tname and text.
                        string unitUpdateSql = StringTable.GetString(1227934) + unitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                            + StringTable.GetString(1227995) + unitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                            + StringTable.GetString(1228022) + unitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                            + StringTable.GetString(1228053) + unitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                            + StringTable.GetString(1228080) + unitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                            + StringTable.GetString(1228109) + EscapeSql(jt.tname)
                            + StringTable.GetString(1227901) + EscapeSql(jt.text)
                            + StringTable.GetString(151464);
                        new DbHelperSQL(DbName).ExecuteSql(unitUpdateSql);
                        // Builds the fragment that pairs the record identifier with the resolved
                        // 1223550 value; it runs later in the batch, not here.
                        updateSql = StringTable.GetString(1223823) + ptypeTable.Rows[0][0].ToString() + StringTable.GetString(5400) + unitTable.Rows[0][StringTable.GetString(1223550)].ToString() + StringTable.GetString(1223565);
                    }
                    else
                    {
                        // When the name is not found, it is inserted (the name is spliced in
                        // twice), then queried again with the same template to read back the new
                        // row.
                        string unitInsertSql = StringTable.GetString(1223592) + EscapeSql(jt.ptypeunit) + StringTable.GetString(13738) + EscapeSql(jt.ptypeunit) + StringTable.GetString(1223717);
                        new DbHelperSQL(DbName).ExecuteSql(unitInsertSql);
                        string newUnitSql = StringTable.GetString(1223730) + EscapeSql(jt.ptypeunit) + StringTable.GetString(16124);
                        DataTable newUnitTable = new DbHelperSQL(DbName).Query(newUnitSql).Tables[0];
                        // If the re-query still finds nothing, no fragment is built and updateSql
                        // stays empty for this step.
                        if (newUnitTable.Rows.Count > 0)
                        {
                            updateSql = StringTable.GetString(1223823) + ptypeTable.Rows[0][0].ToString() + StringTable.GetString(5400) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString() + StringTable.GetString(1223565);
                            // Unlike the found branch, this statement places the value in six
                            // positions and uses different fragments (1228150, 1228189) before the
                            // tname and text filter.
                            string unitUpdateSql = StringTable.GetString(1227934) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                                + StringTable.GetString(1227995) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                                + StringTable.GetString(1228022) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                                + StringTable.GetString(1228053) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                                + StringTable.GetString(1228080) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                                + StringTable.GetString(1228150) + newUnitTable.Rows[0][StringTable.GetString(1223550)].ToString()
                                + StringTable.GetString(1228189) + EscapeSql(jt.tname)
                                + StringTable.GetString(1227901) + EscapeSql(jt.text)
                                + StringTable.GetString(151464);
                            new DbHelperSQL(DbName).ExecuteSql(unitUpdateSql);
                        }
                    }
                }

                if (jt.brandname != "")
                {
                    // An empty brandcode defaults to the constant 39499, so the appended fragment
                    // always carries a code; this overwrites the field on jt itself.
                    if (jt.brandcode == "")
                    {
                        jt.brandcode = StringTable.GetString(39499);
                    }
                    string brandSql = StringTable.GetString(1223730) + EscapeSql(jt.brandname) + StringTable.GetString(16124);
                    DataTable brandTable = new DbHelperSQL(DbName).Query(brandSql).Tables[0];
                    if (brandTable.Rows.Count > 0)
                    {
                        // Appends rather than assigns, keeping any fragment left by the ptypeunit
                        // step.
                        updateSql = updateSql + StringTable.GetString(1223823) + ptypeTable.Rows[0][0].ToString() + StringTable.GetString(5400) + brandTable.Rows[0][StringTable.GetString(1223550)].ToString() + StringTable.GetString(1224009) + EscapeSql(jt.brandcode) + StringTable.GetString(1224016);
                    }
                    else
                    {
                        // Same insert-then-reread pattern as for ptypeunit, with brandname spliced
                        // in twice.
                        string brandInsertSql = StringTable.GetString(1223592) + EscapeSql(jt.brandname) + StringTable.GetString(13738) + EscapeSql(jt.brandname) + StringTable.GetString(1223717);
                        new DbHelperSQL(DbName).ExecuteSql(brandInsertSql);
                        string newBrandSql = StringTable.GetString(1223730) + EscapeSql(jt.brandname) + StringTable.GetString(16124);
                        DataTable newBrandTable = new DbHelperSQL(DbName).Query(newBrandSql).Tables[0];
                        if (newBrandTable.Rows.Count > 0)
                        {
                            updateSql = updateSql + StringTable.GetString(1223823) + ptypeTable.Rows[0][0].ToString() + StringTable.GetString(5400) + newBrandTable.Rows[0][StringTable.GetString(1223550)].ToString() + StringTable.GetString(1224009) + EscapeSql(jt.brandcode) + StringTable.GetString(1224016);
                        }
                    }
                }

                if (jt.originname != "")
                {
                    // An empty origincode defaults to the same constant 39499 as brandcode.
                    if (jt.origincode == "")
                    {
                        jt.origincode = StringTable.GetString(39499);
                    }
                    string originSql = StringTable.GetString(1223730) + EscapeSql(jt.originname) + StringTable.GetString(16124);
                    DataTable originTable = new DbHelperSQL(DbName).Query(originSql).Tables[0];
                    if (originTable.Rows.Count > 0)
                    {
                        // Appends the originname fragment after any from the two earlier steps.
                        updateSql = updateSql + StringTable.GetString(1223823) + ptypeTable.Rows[0][0].ToString() + StringTable.GetString(5400) + originTable.Rows[0][StringTable.GetString(1223550)].ToString() + StringTable.GetString(1224009) + EscapeSql(jt.origincode) + StringTable.GetString(1224016);
                    }
                    else
                    {
                        string originInsertSql = StringTable.GetString(1223592) + EscapeSql(jt.originname) + StringTable.GetString(13738) + EscapeSql(jt.originname) + StringTable.GetString(1223717);
                        new DbHelperSQL(DbName).ExecuteSql(originInsertSql);
                        string newOriginSql = StringTable.GetString(1223730) + EscapeSql(jt.originname) + StringTable.GetString(16124);
                        DataTable newOriginTable = new DbHelperSQL(DbName).Query(newOriginSql).Tables[0];
                        if (newOriginTable.Rows.Count > 0)
                        {
                            updateSql = updateSql + StringTable.GetString(1223823) + ptypeTable.Rows[0][0].ToString() + StringTable.GetString(5400) + newOriginTable.Rows[0][StringTable.GetString(1223550)].ToString() + StringTable.GetString(1224009) + EscapeSql(jt.origincode) + StringTable.GetString(1224016);
                        }
                    }
                }

                // One call runs every collected fragment; when all three names were empty it is
                // called with an empty string.
                new DbHelperSQL(DbName).ExecuteSql(updateSql);

                // imglist must be a JSON array of objects; Json.NET converts it to a DataTable
                // whose columns must include the image column (1224035) and the key column
                // (1224110) read below.
                DataTable imgTable = JsonConvert.DeserializeObject<DataTable>(jt.imglist);
                for (int n = 0; n < imgTable.Rows.Count; n++)
                {
                    // Blank image cells are skipped but n still advances, so indices keep gaps: if
                    // only rows 0 and 2 hold images, their files and records use 1 and 3.
                    if (string.IsNullOrEmpty(imgTable.Rows[n][StringTable.GetString(1224035)].ToString().Trim()))
                    {
                        continue;
                    }
                    // Convert.FromBase64String throws FormatException on malformed input and
                    // Image.FromStream throws ArgumentException on non-image data; both happen
                    // outside the try blocks, so the method stops and the remaining rows are not
                    // processed.
                    Bitmap bmp = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(imgTable.Rows[n][StringTable.GetString(1224035)].ToString().Trim())));
                    // CreateDirectory also creates any missing parent folders.
                    string dir = HttpRuntime.AppDomainAppPath + StringTable.GetString(1224046);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // filePath is a physical path under the application root and fileName is a
                    // virtual path mapped by MapPath; both wrap the same FileNamePart result, so
                    // the bytes read back are only the saved image if the two prefixes resolve to
                    // the same file. Example: text "A", tname "B", n = 0 gives FileNamePart("AB1"
                    // plus suffix 1224127).
                    string filePath = HttpRuntime.AppDomainAppPath + StringTable.GetString(1224075) + FileNamePart(jt.text + jt.tname + (n + 1) + StringTable.GetString(1224127));
                    string fileName = StringTable.GetString(1224136) + FileNamePart(jt.text + jt.tname + (n + 1) + StringTable.GetString(1224127));
                    // HttpContext.Current is only set while a request is being handled, so this
                    // needs an active request. Save replaces any existing file with that name.
                    bmp.Save(HttpContext.Current.Server.MapPath(fileName));
                    bmp.Dispose();
                    FileStream fs = new FileStream(filePath, FileMode.Open);
                    // Reads the whole saved file; Convert.ToInt32 throws OverflowException for
                    // files larger than int.MaxValue bytes.
                    byte[] imgBytes = new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                    fs.Close();

                    // Each of the two writes has its own empty catch, so a failure in one still
                    // lets the other and later rows run, and the caller gets no sign of it.
                    try
                    {
                        // Checks for an existing entry keyed by ReturnValue and the row's key
                        // value passed through SqlText; a match selects an update of that entry.
                        string imgSql = StringTable.GetString(1224167) + ReturnValue + StringTable.GetString(1224268) + SqlText(imgTable.Rows[n][StringTable.GetString(1224110)].ToString()) + StringTable.GetString(4546);
                        if (new DbHelperSQL(DbName).Query(imgSql).Tables[0].Rows.Count > 0)
                        {
                            imgSql = StringTable.GetString(1224303) + ReturnValue + StringTable.GetString(1224430) + SqlText(imgTable.Rows[n][StringTable.GetString(1224110)].ToString()) + StringTable.GetString(4546);
                        }
                        else
                        {
                            // The insert is formatted with the identifier, the 1-based index n + 1
                            // and the current local time.
                            imgSql = string.Format(StringTable.GetString(1224465), ReturnValue, n + 1, DateTime.Now.ToString());
                        }
                        // The image bytes go in as a separate argument beside the SQL text rather
                        // than being spliced into it.
                        new DbHelperSQL(DbName).ExecuteSqlInsertImg(imgSql, imgBytes);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // A second record is checked by ReturnValue and the row's trimmed key
                        // value.
                        string picSql = StringTable.GetString(1224597) + ReturnValue + StringTable.GetString(1224853) + imgTable.Rows[n][StringTable.GetString(1224110)].ToString().Trim();
                        DataTable picTable = new DbHelperSQL(DbName).Query(picSql).Tables[0];
                        if (picTable.Rows.Count > 0)
                        {
                            // When found, the update targets that record by its 1225038 column
                            // value from the lookup result.
                            picSql = StringTable.GetString(1224898) + ReturnValue + StringTable.GetString(1225007) + picTable.Rows[0][StringTable.GetString(1225038)].ToString().Trim() + StringTable.GetString(3626);
                        }
                        else
                        {
                            // The insert receives ReturnValue, this.ToString() plus the same
                            // suffix used for file names, the byte count, and a name of jt.text
                            // followed by the current time formatted with 21734 and put through
                            // three character substitutions taken from IntConstants.
                            picSql = string.Format(StringTable.GetString(1228226),
                                ReturnValue,
                                this.ToString() + StringTable.GetString(1224127),
                                imgBytes.Length,
                                jt.text + DateTime.Now.ToString(StringTable.GetString(21734))
                                    .Replace((char)IntConstants.GetIndex(137932), (char)IntConstants.GetIndex(137936))
                                    .Replace((char)IntConstants.GetIndex(137940), (char)IntConstants.GetIndex(137944))
                                    .Replace((char)IntConstants.GetIndex(137948), (char)IntConstants.GetIndex(137952))
                                    + StringTable.GetString(1224127));
                        }
                        new DbHelperSQL(DbName).ExecuteSqlInsertImg(picSql, imgBytes);
                    }
                    catch
                    {
                    }
                }
            }
            // Image write failures never change this value; only the lookup after the stored
            // procedure decides it.
            return ReturnValue;

        }



    }
}
