/*
 * Registers a VIP card by running a stored procedure on the database named by DbName, with
 * parameters built from an InsertVip request, fixed table strings, current timestamps and a hashed
 * password. When the procedure returns rows, one trimmed cell becomes the result. When it returns
 * none, a lookup query built from the escaped OtherID and CardID fetches the value instead. If
 * that lookup finds a row and CardFace is set, the decoded image bytes are stored with an update
 * keyed on that value. A blank result and any exception each map to their own fixed return string.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService3 : SaleReportPhoneInterface
    {

        /// <summary>
        /// Returns the value read back after the insert, or one of two fixed strings from
        /// StringTable. Each database step resolves its connection again through
        /// DbHelperSQL.getDataBase(DbName).
        /// </summary>
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            try
            {
                // Int collects every procedure parameter keyed by name. Data starts as an empty
                // table and is handed to RunProcedure, which fills it.
                Dictionary<string, object> Int = new Dictionary<string, object>();
                DataTable Data = new DataTable();
                DateTime now;

                Holder0542.AddParameter(Int, StringTable.GetString(2048193), StringTable.GetString(39499));
                Holder0542.AddParameter(Int, StringTable.GetString(2048206), back.CardID);
                Holder0542.AddParameter(Int, StringTable.GetString(2048227), back.Name);
                Holder0542.AddParameter(Int, StringTable.GetString(2048246), back.CardSort);
                Holder0542.AddParameter(Int, StringTable.GetString(2048263), back.Department);
                // now is read here and again before the second timestamp. The two values are
                // formatted the same way but can differ if the clock moves between the reads.
                now = DateTime.Now;
                Holder0542.AddParameter(Int, StringTable.GetString(2048280), ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
                Holder0542.AddParameter(Int, StringTable.GetString(1235589), back.LoginID);
                Holder0542.AddParameter(Int, StringTable.GetString(2048303), back.StartDate);
                Holder0542.AddParameter(Int, StringTable.GetString(2048310), back.Mobile);
                Holder0542.AddParameter(Int, StringTable.GetString(2048329), back.Address);
                Holder0542.AddParameter(Int, StringTable.GetString(29375), back.Tag);
                Holder0542.AddParameter(Int, StringTable.GetString(2048350), StringTable.GetString(39499));
                Holder0542.AddParameter(Int, StringTable.GetString(2048371), StringTable.GetString(39499));
                Holder0542.AddParameter(Int, StringTable.GetString(2048394), StringTable.GetString(39499));
                Holder0542.AddParameter(Int, StringTable.GetString(2048411), StringTable.GetString(39499));
                // The password is passed only as the output of Md5Hasher.Hash, never as the raw
                // request value.
                Holder0542.AddParameter(Int, StringTable.GetString(1186102), Md5Hasher.Hash(back.Password, IntConstants.GetIndex(232800)));
                Holder0542.AddParameter(Int, StringTable.GetString(1554685), "");
                Holder0542.AddParameter(Int, StringTable.GetString(1554700), "");
                Holder0542.AddParameter(Int, StringTable.GetString(1554715), "");
                Holder0542.AddParameter(Int, StringTable.GetString(1554730), "");
                Holder0542.AddParameter(Int, StringTable.GetString(1554745), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048424), back.StaffID);
                Holder0542.AddParameter(Int, StringTable.GetString(2048441), back.OtherID);
                Holder0542.AddParameter(Int, StringTable.GetString(2048454), back.Amounts);
                now = DateTime.Now;
                Holder0542.AddParameter(Int, StringTable.GetString(2048467), ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
                Holder0542.AddParameter(Int, StringTable.GetString(2048484), StringTable.GetString(12982));
                Holder0542.AddParameter(Int, StringTable.GetString(2048495), StringTable.GetString(2048514));
                Holder0542.AddParameter(Int, StringTable.GetString(2048535), SingletonHolder131.Apply(back.CardID));
                Holder0542.AddParameter(Int, StringTable.GetString(2048552), StringTable.GetString(39499));
                Holder0542.AddParameter(Int, StringTable.GetString(2048577), StringTable.GetString(39499));
                Holder0542.AddParameter(Int, StringTable.GetString(96891), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048596), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048611), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048638), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048655), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048680), StringTable.GetString(14008));
                Holder0542.AddParameter(Int, StringTable.GetString(2048707), back.StartDate);
                Holder0542.AddParameter(Int, StringTable.GetString(2048722), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048745), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048768), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048791), "");
                Holder0542.AddParameter(Int, StringTable.GetString(2048814), "");

                try
                {
                    // Any exception from the procedure call is rethrown to the outer catch, which
                    // turns it into the fallback return at the end of the method.
                    Data = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2048837), Data, Int));
                }
                catch { throw; }

                string result = "";

                // When the procedure yields enough rows, the result is read from a single cell
                // chosen by index constants and trimmed.
                if (Data.Rows.Count > IntConstants.GetIndex(232804))
                {
                    result = Data.Rows[IntConstants.GetIndex(232808)][IntConstants.GetIndex(232812)].ToString().Trim();
                }
                else
                {
                    // The lookup SQL is five fixed and request fragments joined in array order.
                    // OtherID and CardID go through EscapeSql before they are concatenated into
                    // the text.
                    string[] ResultArray = new string[IntConstants.GetIndex(232816)];
                    ResultArray[IntConstants.GetIndex(232820)] = StringTable.GetString(2048868);
                    ResultArray[IntConstants.GetIndex(232824)] = EscapeSql(back.OtherID);
                    ResultArray[IntConstants.GetIndex(232828)] = StringTable.GetString(2048957);
                    ResultArray[IntConstants.GetIndex(232832)] = EscapeSql(back.CardID);
                    ResultArray[IntConstants.GetIndex(232836)] = StringTable.GetString(3626);
                    string sql = string.Concat(ResultArray);
                    DataTable cardTable = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(232840)];

                    if (cardTable.Rows.Count > IntConstants.GetIndex(232844))
                    {
                        // This value is not trimmed here. The blank check further down trims it,
                        // so a whitespace-only cell still counts as empty.
                        result = cardTable.Rows[IntConstants.GetIndex(232848)][IntConstants.GetIndex(232852)].ToString();

                        if (!string.IsNullOrEmpty(back.CardFace))
                        {
                            // A CardFace that is not valid base64 makes Convert.FromBase64String
                            // throw FormatException. The outer catch then returns the fallback
                            // string, even though the procedure has already run and the card row
                            // was found.
                            byte[] photo = Convert.FromBase64String(back.CardFace);
                            MemoryStream stream = new MemoryStream(photo);
                            photo = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                            // The update text is keyed on the escaped result. The image bytes go
                            // to ExecuteNonQuery as a separate argument rather than being joined
                            // into the SQL.
                            string update = string.Concat(StringTable.GetString(2048994), EscapeSql(result), StringTable.GetString(2049085));
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(update, photo);
                        }
                    }
                    else
                    {
                        // No matching card row leaves the result blank, which routes to the
                        // blank-result return below.
                        result = "";
                    }
                }

                // A blank result from either branch returns this fixed string without disposing
                // Data.
                if (result.Trim() == "")
                {
                    return StringTable.GetString(1445721);
                }
                else
                {
                    // Data is disposed only on the success path, just before the result is
                    // returned.
                    Data.Dispose();

                    return result;
                }
            }
            catch { }
            // This line is reached only after an exception has been swallowed by the outer catch.
            // Every normal path returns earlier.
            return StringTable.GetString(3519);
        }
    }
}
