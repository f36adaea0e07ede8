/*
 * Registers a card record and returns the value that identifies it. InsertVipCard fills a
 * dictionary of named parameters from the Model.InsertVip fields. It also adds fixed table
 * strings, two current timestamps, a hashed password and a transformed card ID, then runs a stored
 * procedure on the database picked by DbName. If the procedure returns too few rows, a fallback
 * query built from OtherID and CardID looks the record up instead, and when CardFace is set its
 * decoded bytes are written against the value found. An empty result and any exception each map to
 * their own fixed string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class DefaultPhoneInterface : SaleReportPhoneInterface
    {
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                // Parameter names and many fixed values come from StringTable, so the procedure's
                // signature is only visible through those lookups; adding or reordering entries
                // here must match it.
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                DataTable dataTable = new DataTable();
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048193), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048206), back.CardID);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048227), back.Name);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048246), back.CardSort);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048263), back.Department);
                // DateTime.Now is read separately here and again before the later timestamp, so
                // the two formatted values can differ by the time spent between them.
                DateTime now = DateTime.Now;
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048280), ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(1235589), back.LoginID);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048303), back.StartDate);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048310), back.Mobile);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048329), back.Address);
                Holder0542.AddParameter(dictionary, StringTable.GetString(29375), back.Tag);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048350), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048371), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048394), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048411), StringTable.GetString(39499));
                // The password is never passed as given; it is hashed by Md5Hasher with a second
                // argument taken from IntConstants.
                Holder0542.AddParameter(dictionary, StringTable.GetString(1186102), Md5Hasher.Hash(back.Password, IntConstants.GetIndex(204960)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554685), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554700), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554715), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554730), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(1554745), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048424), back.StaffID);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048441), back.OtherID);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048454), back.Amounts);
                now = DateTime.Now;
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048467), ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048484), StringTable.GetString(12982));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048495), StringTable.GetString(2048514));
                // This entry carries the card ID after SingletonHolder131.Transform, alongside the
                // unchanged CardID added earlier.
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048535), SingletonHolder131.Transform(back.CardID));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048552), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048577), StringTable.GetString(39499));
                Holder0542.AddParameter(dictionary, StringTable.GetString(96891), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048596), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048611), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048638), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048655), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048680), StringTable.GetString(14008));
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048707), back.StartDate);
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048722), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048745), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048768), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048791), "");
                Holder0542.AddParameter(dictionary, StringTable.GetString(2048814), "");
                // The inner catch only rethrows, so a procedure failure still reaches the outer
                // catch and ends in the fixed string returned at the bottom.
                try
                {
                    // The empty dataTable and the filled dictionary go to RunProcedure, and its
                    // result is passed through ProcedureExecutor.Execute before replacing
                    // dataTable.
                    dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2048837), dataTable, dictionary));
                }
                catch { throw; }
                string text = "";

                // Row count and the cell read below are both chosen by IntConstants indices, not
                // literals, so the threshold and position depend on those entries.
                if (dataTable.Rows.Count > IntConstants.GetIndex(204964))
                {
                    text = dataTable.Rows[IntConstants.GetIndex(204968)][IntConstants.GetIndex(204972)].ToString().Trim();
                }
                else
                {
                    // The fallback query is assembled from five pieces: fixed StringTable
                    // fragments around OtherID and CardID, each passed through EscapeSqlText.
                    string[] obj = new string[IntConstants.GetIndex(204976)];
                    obj[IntConstants.GetIndex(204980)] = StringTable.GetString(2048868);
                    obj[IntConstants.GetIndex(204984)] = EscapeSqlText(back.OtherID);
                    obj[IntConstants.GetIndex(204988)] = StringTable.GetString(2048957);
                    obj[IntConstants.GetIndex(204992)] = EscapeSqlText(back.CardID);
                    obj[IntConstants.GetIndex(204996)] = StringTable.GetString(3626);
                    string query = string.Concat(obj);

                    // Query returns a DataSet; the table used is selected by another IntConstants
                    // index.
                    DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(query).Tables[IntConstants.GetIndex(205000)];

                    if (dataTable2.Rows.Count > IntConstants.GetIndex(205004))
                    {
                        text = dataTable2.Rows[IntConstants.GetIndex(205008)][IntConstants.GetIndex(205012)].ToString();
                        if (!string.IsNullOrEmpty(back.CardFace))
                        {
                            // Convert.FromBase64String throws FormatException on invalid text,
                            // which the outer catch absorbs, so a bad CardFace returns the failure
                            // string even though a record was found.
                            byte[] array = Convert.FromBase64String(back.CardFace);
                            MemoryStream stream = new MemoryStream(array);
                            // The bytes are read back out of a MemoryStream over the decoded
                            // array, with the length taken from Sage.GetLength, before being sent
                            // as the statement's byte argument.
                            array = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                            // The statement text embeds the looked-up value between two
                            // StringTable fragments.
                            string text2 = string.Concat(StringTable.GetString(2048994), text, StringTable.GetString(2049085));
                            int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(text2, array);
                        }
                    }
                    else
                    {
                        text = "";
                    }
                }
                // Whitespace-only values count as empty here, because text is trimmed before the
                // comparison.
                if (text.Trim() == "")
                {
                    return StringTable.GetString(1445721);
                }
                // dataTable is disposed only on this success path; the early return above and
                // exceptions skip it.
                dataTable.Dispose();
                return text;
            }
            catch
            {
            }
            // Reached only when an exception was caught, since every path through the try returns
            // before this.
            return StringTable.GetString(3519);
        }
    }
}
