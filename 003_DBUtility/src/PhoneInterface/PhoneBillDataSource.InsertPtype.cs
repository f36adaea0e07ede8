/*
 * Creates a new record from a JSON request, then writes the rows that hang off it. InsertPtype
 * parses the request into InsertP and rejects a duplicate code or name by returning a StringTable
 * message. It fills defaults, derives a parent value and a unit type, and sends a large column map
 * to a stored procedure. It reads the new row back by code and type id, then adds a companion row,
 * type links, contact rows and an optional picture. Most follow-up writes swallow their own
 * exceptions, so a call can succeed with only part of them done. User text is put into
 * concatenated SQL through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Web;
using Model.JsonClass;
using Newtonsoft.Json;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneBillDataSource : PhoneReportService2
    {
        //插入往来单位
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // dt only serves as the table argument and result of InsertByProcedure.
            DataTable dt = new DataTable();
            // BelratorValue is parsed as JSON into InsertP. Every later step reads this object,
            // and the two type fields are overwritten on it, so later steps see the defaulted
            // values.
            InsertP ip = (InsertP)JsonConvert.DeserializeObject(BelratorValue, typeof(InsertP));
            // Map of column names to values for the main insert; later steps replace it with fresh
            // dictionaries for their own AddData calls.
            Dictionary<string, object> keyValues = new Dictionary<string, object>();

            // 编号、名称重复检查
            try
            {
                // Both duplicate checks share one try with an empty catch. Any failure there, such
                // as a null field, a query error or a non-numeric result, lets the method carry on
                // to the insert as if no duplicate existed.
                if (ip.UserCode.ToString() != "")
                {
                    string csql3 = StringTable.GetString(2027741) + SqlText(ip.UserCode.ToString()) + StringTable.GetString(4546);
                    // The first cell of the result is read as a count. Any positive value means
                    // the code is already taken, and the method returns the StringTable message
                    // before anything is written.
                    if (Convert.ToInt32(new DbHelperSQL(DbName).Query(csql3).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return StringTable.GetString(2087565);
                    }
                }

                // The name check works the same way. It runs only if the code check did not
                // return, and an empty name skips it.
                if (ip.FullName.ToString() != "")
                {
                    string csql3 = StringTable.GetString(2027863) + SqlText(ip.FullName) + StringTable.GetString(151464);
                    if (Convert.ToInt32(new DbHelperSQL(DbName).Query(csql3).Tables[0].Rows[0][0].ToString()) > 0)
                    {
                        return StringTable.GetString(2027958);
                    }
                }
            }
            catch
            {
            }

            string parentValue = "";
            string columnName = "";

            // Kind picks the column that the parent lookup reads. If Kind matches none of the
            // three values, columnName stays empty and an empty string is joined into the query.
            if (ip.Kind == StringTable.GetString(12982))
            {
                columnName = StringTable.GetString(2027985);
            }
            else if (ip.Kind == StringTable.GetString(14008))
            {
                columnName = StringTable.GetString(2027990);
            }
            else if (ip.Kind == StringTable.GetString(14197))
            {
                columnName = StringTable.GetString(2028007);
            }

            // Only the first row counts. If its column at index 220224 is non-empty, the column at
            // index 220232 becomes parentValue. Otherwise, or when there are no rows, the
            // StringTable.GetString(12982) value is used.
            DataTable parentTable = new DbHelperSQL(DbName).Query(StringTable.GetString(2028024) + columnName + StringTable.GetString(75)).Tables[0];

            if (parentTable.Rows.Count > 0)
            {
                if (parentTable.Rows[0][IntConstants.GetIndex(220224)].ToString() != "")
                {
                    parentValue = parentTable.Rows[0][IntConstants.GetIndex(220232)].ToString();
                }
                else
                {
                    parentValue = StringTable.GetString(12982);
                }
            }
            else
            {
                parentValue = StringTable.GetString(12982);
            }

            // Call the StringTable.GetString(12982) value D. unitType keeps the 39499 value unless
            // at least one of the two type fields equals D.
            string unitType = StringTable.GetString(39499);

            // Blank or whitespace-only type fields become D before unitType is derived and before
            // they go into keyValues. An input of spaces is therefore stored as D, not as spaces.
            if (ip.CustomerType.ToString().Trim() == "")
            {
                ip.CustomerType = StringTable.GetString(12982);
            }

            if (ip.SupplierType.ToString().Trim() == "")
            {
                ip.SupplierType = StringTable.GetString(12982);
            }

            // Worked cases: both fields D gives the 14197 value. Customer D with any other
            // supplier gives the 14008 value. Another customer with supplier D gives D. Neither D
            // keeps the 39499 value.
            if (ip.CustomerType == StringTable.GetString(12982))
            {
                if (ip.SupplierType == StringTable.GetString(12982))
                {
                    unitType = StringTable.GetString(14197);
                }
                else
                {
                    unitType = StringTable.GetString(14008);
                }
            }
            else if (ip.SupplierType == StringTable.GetString(12982))
            {
                unitType = StringTable.GetString(12982);
            }

            // Request fields are copied as they stand, and the other keys get fixed StringTable
            // values or empty strings. Every key here goes to the procedure, so adding or dropping
            // one changes what the procedure receives.
            keyValues[StringTable.GetString(1235337)] = ip.ParId;
            keyValues[StringTable.GetString(1226544)] = StringTable.GetString(2028123);
            keyValues[StringTable.GetString(29112)] = ip.TypeId;
            keyValues[StringTable.GetString(1226581)] = ip.Address;
            keyValues[StringTable.GetString(29095)] = ip.UserCode;
            keyValues[StringTable.GetString(1226590)] = ip.ContactName;
            keyValues[StringTable.GetString(1226607)] = ip.Tel;
            keyValues[StringTable.GetString(1226616)] = ip.Mobile;
            keyValues[StringTable.GetString(1554190)] = ip.Email;
            keyValues[StringTable.GetString(1554201)] = ip.PostCode;
            keyValues[StringTable.GetString(1226644)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(1226663)] = ip.Fax;
            keyValues[StringTable.GetString(1554300)] = ip.QQ;
            keyValues[StringTable.GetString(1554319)] = ip.WeChat;
            keyValues[StringTable.GetString(1554338)] = ip.Msn;
            keyValues[StringTable.GetString(1554357)] = ip.Skype;
            // When Phone is empty, this key and the next both get the 39499 value. Otherwise they
            // get Phone and PhoneName, so PhoneName is ignored whenever Phone is empty.
            keyValues[StringTable.GetString(2028134)] = ip.Phone == "" ? StringTable.GetString(39499) : ip.Phone;
            keyValues[StringTable.GetString(2028157)] = ip.Phone == "" ? StringTable.GetString(39499) : ip.PhoneName;
            keyValues[StringTable.GetString(1554236)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(1554255)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(1554270)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(29375)] = ip.Remark;
            keyValues[StringTable.GetString(1554287)] = ip.Address;
            keyValues[StringTable.GetString(2028174)] = ip.FullName;
            keyValues[StringTable.GetString(2028189)] = ip.TaxNumber;
            keyValues[StringTable.GetString(2028212)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028237)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2028256)] = parentValue;
            keyValues[StringTable.GetString(2028273)] = unitType;
            keyValues[StringTable.GetString(2028282)] = "";
            keyValues[StringTable.GetString(2028297)] = "";
            keyValues[StringTable.GetString(2028314)] = "";
            keyValues[StringTable.GetString(2028327)] = "";
            keyValues[StringTable.GetString(2028344)] = "";
            keyValues[StringTable.GetString(2028353)] = "";
            keyValues[StringTable.GetString(2028364)] = "";
            keyValues[StringTable.GetString(2028373)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028390)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028409)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028428)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(3875)] = "";
            keyValues[StringTable.GetString(2028447)] = StringTable.GetString(2028464);
            keyValues[StringTable.GetString(2028485)] = ip.CustomerType;
            keyValues[StringTable.GetString(2028508)] = ip.SupplierType;
            keyValues[StringTable.GetString(2028529)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2028538)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2028547)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2028556)] = StringTable.GetString(39499);
            // Current local time, formatted with the pattern from StringTable.GetString(94773).
            keyValues[StringTable.GetString(2028565)] = DateTime.Now.ToString(StringTable.GetString(94773));
            keyValues[StringTable.GetString(96339)] = ip.Amount;
            keyValues[StringTable.GetString(2028584)] = StringTable.GetString(14197);
            keyValues[StringTable.GetString(1554685)] = "";
            keyValues[StringTable.GetString(1554700)] = "";
            keyValues[StringTable.GetString(1554715)] = "";
            keyValues[StringTable.GetString(1554730)] = "";
            keyValues[StringTable.GetString(1554745)] = "";
            keyValues[StringTable.GetString(2028605)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2028626)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028641)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028658)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028671)] = StringTable.GetString(12982);
            keyValues[StringTable.GetString(2028690)] = "";
            keyValues[StringTable.GetString(2028715)] = "";
            keyValues[StringTable.GetString(2028740)] = "";
            keyValues[StringTable.GetString(2028765)] = "";
            keyValues[StringTable.GetString(2028790)] = "";
            keyValues[StringTable.GetString(2028815)] = "";
            keyValues[StringTable.GetString(2028840)] = "";
            keyValues[StringTable.GetString(2028865)] = "";
            keyValues[StringTable.GetString(2028890)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2028905)] = StringTable.GetString(39499);
            keyValues[StringTable.GetString(2030255)] = StringTable.GetString(39499);

            // The whole map goes to InsertByProcedure with the procedure name. Nothing catches its
            // failures here, so they reach the caller.
            dt = new DbHelperSQL(DbName).InsertByProcedure(StringTable.GetString(2028922), dt, keyValues);

            // 取新增的记录
            string selectSql = StringTable.GetString(1227818) + SqlText(ip.UserCode) + StringTable.GetString(1227901) + SqlText(ip.TypeId) + StringTable.GetString(3626);
            // The new record is found again by UserCode plus TypeId, not by a value returned from
            // the insert. The writes below run only when this lookup finds exactly one row.
            DataTable newRecord = new DbHelperSQL(DbName).Query(selectSql).Tables[0];

            if (newRecord.Rows.Count == 1)
            {
                // Each follow-up write below takes its identifiers from newRecord.Rows[0], each
                // through its own IntConstants index.
                string sql = StringTable.GetString(2027863) + SqlText(newRecord.Rows[0][IntConstants.GetIndex(220284)].ToString())
                    + StringTable.GetString(2028941) + SqlText(newRecord.Rows[0][IntConstants.GetIndex(220300)].ToString())
                    + StringTable.GetString(4546);

                // If no row matches two of the new record's columns, a companion row is added.
                // Keys 2028690 to 2028865 get the 39499 value here, whereas the main insert gave
                // them empty strings.
                if (Convert.ToInt32(new DbHelperSQL(DbName).Query(sql).Tables[0].Rows[0][0].ToString()) <= 0)
                {
                    try
                    {
                        // A fresh dictionary keeps the companion row's keys apart from the main
                        // insert's map.
                        keyValues = new Dictionary<string, object>();
                        keyValues[StringTable.GetString(2028256)] = parentValue;
                        keyValues[StringTable.GetString(2028972)] = newRecord.Rows[0][IntConstants.GetIndex(220328)].ToString();
                        keyValues[StringTable.GetString(2028273)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028174)] = ip.FullName;
                        // These empty-string fallbacks repeat the defaulting already applied to ip
                        // above.
                        keyValues[StringTable.GetString(2028485)] = ip.CustomerType.ToString() == "" ? StringTable.GetString(12982) : ip.CustomerType.ToString();
                        keyValues[StringTable.GetString(2028508)] = ip.SupplierType == "" ? StringTable.GetString(12982) : ip.SupplierType.ToString();
                        keyValues[StringTable.GetString(2028690)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028715)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028740)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028765)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028790)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028815)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028840)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2028865)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084685)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084710)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084737)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084764)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084791)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084818)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084845)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(2084872)] = StringTable.GetString(39499);
                        keyValues[StringTable.GetString(1554116)] = "";
                        keyValues[StringTable.GetString(7168)] = "";
                        keyValues[StringTable.GetString(2085556)] = StringTable.GetString(39499);

                        // A failure here is swallowed, so the main record stays without its
                        // companion row.
                        new DbHelperSQL(DbName).AddData(StringTable.GetString(2028987), keyValues);
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // If CustomerType contains the StringTable.GetString(64) marker, it is split
                    // on the character from IntConstants.GetIndex(220344) and one statement runs
                    // per piece. Two separators give three pieces and three statements, and
                    // adjacent separators add empty pieces. Otherwise the whole value goes into
                    // one statement.
                    if (ip.CustomerType.Trim().Length > 0)
                    {
                        if (ip.CustomerType.Contains(StringTable.GetString(64)))
                        {
                            string[] customerTypes = ip.CustomerType.Split(new char[] { (char)IntConstants.GetIndex(220344) });

                            for (int k = 0; k < customerTypes.Length; k++)
                            {
                                // The identifier from the row is joined in as text, while each
                                // user-supplied piece passes through SqlText. Because the loop
                                // sits inside the try, a failing piece abandons the rest.
                                new DbHelperSQL(DbName).ExecuteSql(StringTable.GetString(2029020)
                                    + newRecord.Rows[0][IntConstants.GetIndex(220368)].ToString()
                                    + StringTable.GetString(13738) + SqlText(customerTypes[k].ToString())
                                    + StringTable.GetString(2029170));
                            }
                        }
                        else
                        {
                            new DbHelperSQL(DbName).ExecuteSql(StringTable.GetString(2029020)
                                + newRecord.Rows[0][IntConstants.GetIndex(220404)].ToString()
                                + StringTable.GetString(13738) + SqlText(ip.CustomerType)
                                + StringTable.GetString(2029170));
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Supplier types follow the same split-and-execute pattern, with their own
                    // statement prefix and separator index.
                    if (ip.SupplierType.Trim().Length > 0)
                    {
                        if (ip.SupplierType.Contains(StringTable.GetString(64)))
                        {
                            string[] supplierTypes = ip.SupplierType.Split(new char[] { (char)IntConstants.GetIndex(220432) });

                            for (int k = 0; k < supplierTypes.Length; k++)
                            {
                                new DbHelperSQL(DbName).ExecuteSql(StringTable.GetString(2029189)
                                    + newRecord.Rows[0][IntConstants.GetIndex(220456)].ToString()
                                    + StringTable.GetString(13738) + SqlText(supplierTypes[k].ToString())
                                    + StringTable.GetString(2029170));
                            }
                        }
                        else
                        {
                            new DbHelperSQL(DbName).ExecuteSql(StringTable.GetString(2029189)
                                + newRecord.Rows[0][IntConstants.GetIndex(220492)].ToString()
                                + StringTable.GetString(13738) + SqlText(ip.SupplierType)
                                + StringTable.GetString(2029170));
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // One statement combines FullName, the new record's identifier and both type
                    // fields. Its failures are swallowed like the type writes above.
                    new DbHelperSQL(DbName).ExecuteSql(StringTable.GetString(2298066) + SqlText(ip.FullName)
                        + StringTable.GetString(13738) + newRecord.Rows[0][IntConstants.GetIndex(220532)].ToString()
                        + StringTable.GetString(13738) + SqlText(ip.CustomerType)
                        + StringTable.GetString(313070) + SqlText(ip.SupplierType)
                        + StringTable.GetString(21909));
                }
                catch
                {
                }

                keyValues = new Dictionary<string, object>();
                // This AddData sits outside any try. If it fails, the error propagates after the
                // main record and its type rows are already written.
                keyValues[StringTable.GetString(17660)] = newRecord.Rows[0][IntConstants.GetIndex(220560)].ToString();
                new DbHelperSQL(DbName).AddData(StringTable.GetString(2029335), keyValues);

                // 联系方式
                if (ip.Phone != "")
                {
                    // Each non-empty contact field becomes its own row, tagged with a StringTable
                    // label. The order is Phone, QQ, WeChat, Msn, Skype, WangWang, OtherContact.
                    // None is wrapped in try, so an exception in one stops the rest.
                    AddContact(DbName, StringTable.GetString(1173423), newRecord.Rows[0][IntConstants.GetIndex(220568)].ToString(), ip.Phone);
                }

                if (ip.QQ != "")
                {
                    AddContact(DbName, StringTable.GetString(2029424), newRecord.Rows[0][IntConstants.GetIndex(220576)].ToString(), ip.QQ);
                }

                if (ip.WeChat != "")
                {
                    AddContact(DbName, StringTable.GetString(2029435), newRecord.Rows[0][IntConstants.GetIndex(220584)].ToString(), ip.WeChat);
                }

                if (ip.Msn != "")
                {
                    AddContact(DbName, StringTable.GetString(2029446), newRecord.Rows[0][IntConstants.GetIndex(220592)].ToString(), ip.Msn);
                }

                if (ip.Skype != "")
                {
                    AddContact(DbName, StringTable.GetString(2029457), newRecord.Rows[0][IntConstants.GetIndex(220600)].ToString(), ip.Skype);
                }

                if (ip.WangWang != "")
                {
                    AddContact(DbName, StringTable.GetString(2029468), newRecord.Rows[0][IntConstants.GetIndex(220608)].ToString(), ip.WangWang);
                }

                if (ip.OtherContact != "")
                {
                    AddContact(DbName, StringTable.GetString(2029479), newRecord.Rows[0][IntConstants.GetIndex(220616)].ToString(), ip.OtherContact);
                }

                // 图片保存
                if (ip.Picture != "")
                {
                    try
                    {
                        // The file name joins TypeId and UserCode directly, so "00001" and "A7"
                        // give "00001A7". A name with invalid file-name characters throws here.
                        // The outer catch swallows it and skips only the file and image-table
                        // step.
                        string pictureName = ip.TypeId + ip.UserCode;

                        if (pictureName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            throw new ArgumentException("pictureName");
                        }

                        // The Base64 text is decoded into a Bitmap. Bad Base64 or non-image data
                        // throws, and the same outer catch swallows it.
                        Bitmap bitmap = (Bitmap)Image.FromStream(new MemoryStream(Convert.FromBase64String(ip.Picture)));
                        // The folder under the application root is created if it is missing.
                        string folder = HttpRuntime.AppDomainAppPath + StringTable.GetString(1224046);

                        if (!Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }

                        // Two paths are built for one name. The bitmap is saved through MapPath of
                        // the virtual path, then read back from the physical fileName, so the
                        // bytes loaded depend on both paths naming the same file.
                        string fileName = HttpRuntime.AppDomainAppPath + StringTable.GetString(1224075) + pictureName + StringTable.GetString(1224127);
                        string virtualPath = StringTable.GetString(1224136) + pictureName + StringTable.GetString(1224127);

                        bitmap.Save(HttpContext.Current.Server.MapPath(virtualPath));
                        bitmap.Dispose();

                        byte[] imageBytes;
                        using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
                        using (BinaryReader reader = new BinaryReader(fileStream))
                        {
                            // The whole file is read into memory. Convert.ToInt32 limits the
                            // length to what fits in an int.
                            imageBytes = reader.ReadBytes(Convert.ToInt32(fileStream.Length));
                        }

                        try
                        {
                            string imageSql = StringTable.GetString(1224167) + newRecord.Rows[0][IntConstants.GetIndex(220664)].ToString()
                                + StringTable.GetString(1224268) + IntConstants.GetIndex(220676)
                                + StringTable.GetString(4546);

                            // If a row already exists for this record and the IntConstants number,
                            // an update statement is chosen. Otherwise an insert is formatted with
                            // the record id, that number and the current time. Either statement
                            // gets the file bytes through ExecuteSqlInsertImg.
                            if (new DbHelperSQL(DbName).Query(imageSql).Tables[0].Rows.Count > 0)
                            {
                                imageSql = StringTable.GetString(1224303) + newRecord.Rows[0][IntConstants.GetIndex(220708)].ToString()
                                    + StringTable.GetString(1224430) + IntConstants.GetIndex(220720)
                                    + StringTable.GetString(4546);
                            }
                            else
                            {
                                imageSql = string.Format(StringTable.GetString(1224465),
                                    newRecord.Rows[0][IntConstants.GetIndex(220732)].ToString(),
                                    IntConstants.GetIndex(220736),
                                    DateTime.Now.ToString());
                            }

                            new DbHelperSQL(DbName).ExecuteSqlInsertImg(imageSql, imageBytes);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // This block is independent of the file step. It decodes the Base64 again,
                        // so it still runs when saving the file failed, and its own errors are
                        // swallowed too.
                        byte[] pictureBytes = Convert.FromBase64String(ip.Picture);
                        SqlParameter[] parameters = new SqlParameter[1];
                        parameters[0] = new SqlParameter(StringTable.GetString(3258), pictureBytes);

                        // The first statement carries only the record identifier. The second
                        // receives the raw bytes through the single parameter named by
                        // StringTable.GetString(3258).
                        sql = StringTable.GetString(2029492) + newRecord.Rows[0][IntConstants.GetIndex(220752)].ToString() + StringTable.GetString(97044);
                        new DbHelperSQL(DbName).ExecuteSql(sql);

                        sql = StringTable.GetString(2029579) + newRecord.Rows[0][IntConstants.GetIndex(220772)].ToString()
                            + StringTable.GetString(2029652) + newRecord.Rows[0][IntConstants.GetIndex(220788)].ToString()
                            + StringTable.GetString(75);
                        new DbHelperSQL(DbName).ExecuteSql(sql, parameters);
                    }
                    catch
                    {
                    }
                }

                // On the normal path the caller gets the new record's column at index 220800
                // instead of a message.
                return newRecord.Rows[0][IntConstants.GetIndex(220800)].ToString();
            }

            // Reached when the read-back did not find exactly one row. None of the related writes
            // were made, and the value is taken from the first row.
            return newRecord.Rows[0][IntConstants.GetIndex(220808)].ToString();
        }

        /// <summary>
        /// Writes one row of three values: the contact label, the owner's identifier and the
        /// contact text. It catches nothing, so errors reach InsertPtype's caller.
        /// </summary>
        private static void AddContact(string DbName, string contactType, string ownerId, string value)
        {
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            keyValues[StringTable.GetString(2029368)] = contactType;
            keyValues[StringTable.GetString(277953)] = ownerId;
            keyValues[StringTable.GetString(3666)] = value;
            new DbHelperSQL(DbName).InsertData(StringTable.GetString(2029391), keyValues);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, turning
            // O'Neil into O''Neil. null comes back as null, and string concatenation then treats
            // it as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
