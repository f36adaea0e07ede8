/*
 * Adds a member record through a single parameterized query and returns a string read from its
 * result. InsertVipCard fills one dictionary with fields from the Model.InsertVip argument, fixed
 * table strings, two current-time stamps, a hash of the password and an encrypted copy of the card
 * ID, then passes it to PridaDex.Query on the connection MySqlDbHelper gives for DbName. When that
 * query returns no rows, a second lookup by OtherID and CardID supplies the value instead, and an
 * optional Base64 card image is stored against it. Any exception is swallowed and mapped to a
 * fixed return string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Support;


namespace DBUtility.PhoneInterface
{
    partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 新增会员
        /// </summary>
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                // Dictionary.Add throws on a duplicate key, so every StringTable key below must be
                // distinct; a repeated key would jump to the outer catch and return the string at
                // the end.
                var parameter = new Dictionary<string, object>();
                var dt = new DataTable();
                parameter.Add(StringTable.GetString(2048193), StringTable.GetString(39499));
                parameter.Add(StringTable.GetString(2048206), back.CardID);
                parameter.Add(StringTable.GetString(2048227), back.Name);
                parameter.Add(StringTable.GetString(2048246), back.CardSort);
                parameter.Add(StringTable.GetString(2048263), back.Department);
                var dictionary2 = parameter;
                var key = StringTable.GetString(2048280);
                // DateTime.Now is read again before the second stamp, so the two formatted times
                // can differ if the clock ticks between the reads.
                var dt2 = DateTime.Now;
                dictionary2.Add(key, dt2.ToString(StringTable.GetString(94773)));
                parameter.Add(StringTable.GetString(1235589), back.LoginID);
                parameter.Add(StringTable.GetString(2048303), back.StartDate);
                parameter.Add(StringTable.GetString(2048310), back.Mobile);
                parameter.Add(StringTable.GetString(2048329), back.Address);
                parameter.Add(StringTable.GetString(29375), back.Tag);
                parameter.Add(StringTable.GetString(2048350), StringTable.GetString(39499));
                parameter.Add(StringTable.GetString(2048371), StringTable.GetString(39499));
                parameter.Add(StringTable.GetString(2048394), StringTable.GetString(39499));
                parameter.Add(StringTable.GetString(2048411), StringTable.GetString(39499));
                // Only the hashed value s is added to the parameters; the plain Password is never
                // stored.
                var s = AES.MD5Encrypt(back.Password, IntConstants.GetIndex(229508));
                parameter.Add(StringTable.GetString(1186102), s);
                parameter.Add(StringTable.GetString(1554685), "");
                parameter.Add(StringTable.GetString(1554700), "");
                parameter.Add(StringTable.GetString(1554715), "");
                parameter.Add(StringTable.GetString(1554730), "");
                parameter.Add(StringTable.GetString(1554745), "");
                parameter.Add(StringTable.GetString(2048424), back.StaffID);
                parameter.Add(StringTable.GetString(2048441), back.OtherID);
                parameter.Add(StringTable.GetString(2048454), back.Amounts);
                var dictionary3 = parameter;
                var key2 = StringTable.GetString(2048467);
                dt2 = DateTime.Now;
                dictionary3.Add(key2, dt2.ToString(StringTable.GetString(94773)));
                parameter.Add(StringTable.GetString(2048484), StringTable.GetString(12982));
                parameter.Add(StringTable.GetString(2048495), StringTable.GetString(2048514));
                // The card ID goes in twice, plain under one key and through MeldeTra.Encrypt
                // under this one.
                parameter.Add(StringTable.GetString(2048535), MeldeTra.Encrypt(back.CardID));
                parameter.Add(StringTable.GetString(2048552), StringTable.GetString(39499));
                parameter.Add(StringTable.GetString(2048577), StringTable.GetString(39499));
                parameter.Add(StringTable.GetString(96891), "");
                parameter.Add(StringTable.GetString(2048596), "");
                parameter.Add(StringTable.GetString(2048611), "");
                parameter.Add(StringTable.GetString(2048638), "");
                parameter.Add(StringTable.GetString(2048655), "");
                parameter.Add(StringTable.GetString(2048680), StringTable.GetString(14008));
                // StartDate is also sent under a second key.
                parameter.Add(StringTable.GetString(2048707), back.StartDate);
                parameter.Add(StringTable.GetString(2048722), "");
                parameter.Add(StringTable.GetString(2048745), "");
                parameter.Add(StringTable.GetString(2048768), "");
                parameter.Add(StringTable.GetString(2048791), "");
                parameter.Add(StringTable.GetString(2048814), "");
                try
                {
                    // The catch only rethrows, so a query failure still ends in the outer catch
                    // and the final return.
                    dt = PridaDex.Query(MySqlDbHelper.Get(DbName), StringTable.GetString(2048837), dt, parameter);
                }
                catch
                {
                    throw;
                }

                var dictionary = string.Empty;
                // Only the first column of the first row is used, trimmed, as the result.
                if (dt.Rows.Count > 0)
                {
                    dictionary = dt.Rows[0][0].HStr().Trim();
                }
                else
                {
                    // The fallback text is built by concatenation, with OtherID and CardID each
                    // passed through EscapeSql before insertion.
                    var sql = string.Concat(new string[]
                    {
                        StringTable.GetString(2048868),
                        EscapeSql(back.OtherID),
                        StringTable.GetString(2048957),
                        EscapeSql(back.CardID),
                        StringTable.GetString(3626)
                    });
                    // Only the first table of the returned DataSet is read.
                    var dt3 = PridaDex.Query(MySqlDbHelper.Get(DbName), sql).Tables[0];
                    if (dt3.Rows.Count > 0)
                    {
                        dictionary = dt3.Rows[0][0].HStr();
                        if (!string.IsNullOrEmpty(back.CardFace))
                        {
                            // An invalid Base64 string throws FormatException, which the outer
                            // catch turns into the final return value even though the first query
                            // has already run.
                            byte[] bytes = Convert.FromBase64String(back.CardFace);
                            var stream = new MemoryStream(bytes);
                            // Reading the whole stream back yields the same bytes that were
                            // decoded.
                            bytes = new BinaryReader(stream).ReadBytes(Convert.ToInt32(stream.Length));
                            var updateSql = string.Format(StringTable.GetString(2048994), dictionary, StringTable.GetString(2049085));
                            PridaDex.ExecuteSqlInsertImg(MySqlDbHelper.Get(DbName), updateSql, bytes);
                        }
                    }
                    else
                    {
                        dictionary = "";
                    }
                }
                // Both branches meet here; an empty or whitespace-only value counts as no result.
                if (dictionary.Trim() == "")
                {
                    return StringTable.GetString(1445721);
                }
                // ClearDataTableRef runs only on this success path; the early return above skips
                // it.
                FentaZa.ClearDataTableRef(dt);
                return dictionary;
            }
            catch
            {
            }
            // Reached only after an exception, since every other path returns earlier.
            return StringTable.GetString(3519);
        }
    }
}
