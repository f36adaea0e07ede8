/*
 * Registers a VIP card by sending the request's fields, two current timestamps, a password hash
 * and fixed defaults to a stored procedure on the named database, then derives a result string. If
 * the procedure returns rows, the result is a cell read from them. Otherwise the code looks up a
 * value by a query built from OtherID and CardID and, when a card image is supplied, writes its
 * bytes with a command built around that value. A blank result maps to one string-table value and
 * any exception to another.
 */
namespace DBUtility.PhoneInterface
{
    internal partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        /// <summary>
        /// Any exception in the body, including a null back failing at its first field read, is
        /// swallowed by the outer catch and turned into the string-table value returned at the end,
        /// so callers never see an exception from this method.
        /// </summary>
        public override string InsertVipCard(string DbName, Model.InsertVip back)
        {
            try
            {
                // o gathers every procedure parameter; each key comes from the string table.
                // dataTable starts empty and is handed to RunProcedure.
                System.Collections.Generic.Dictionary<string, object> o = new System.Collections.Generic.Dictionary<string, object>();
                System.Collections.Generic.Dictionary<string, object> p = new System.Collections.Generic.Dictionary<string, object>();
                System.Data.DataTable dataTable = new System.Data.DataTable();
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048193), Support.StringTable.GetString(39499));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048206), back.CardID);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048227), back.Name);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048246), back.CardSort);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048263), back.Department);
                // t and s are the same dictionary as o, not copies, so their entries go into the
                // procedure call.
                System.Collections.Generic.Dictionary<string, object> t = o;
                string key = Support.StringTable.GetString(2048280);
                System.DateTime dateTime = System.DateTime.Now;
                // The current time is formatted with a string-table pattern; Format takes the
                // DateTime by ref.
                Support.Holder0542.AddParameter(t, key, Support.ScopedHolder101.Format(ref dateTime, Support.StringTable.GetString(94773)));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1235589), back.LoginID);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048303), back.StartDate);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048310), back.Mobile);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048329), back.Address);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(29375), back.Tag);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048350), Support.StringTable.GetString(39499));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048371), Support.StringTable.GetString(39499));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048394), Support.StringTable.GetString(39499));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048411), Support.StringTable.GetString(39499));
                // The password goes in only as a hash from Md5Hasher, with an index constant as
                // the second argument.
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1186102), Support.Md5Hasher.Hash(back.Password, Support.IntConstants.GetIndex(206004)));
                // These keys are present but carry empty strings.
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1554685), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1554700), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1554715), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1554730), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(1554745), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048424), back.StaffID);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048441), back.OtherID);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048454), back.Amounts);
                System.Collections.Generic.Dictionary<string, object> s = o;
                string key2 = Support.StringTable.GetString(2048467);
                // Now is read a second time, so the two timestamps can differ if the clock moves
                // between the calls.
                dateTime = System.DateTime.Now;
                Support.Holder0542.AddParameter(s, key2, Support.ScopedHolder101.Format(ref dateTime, Support.StringTable.GetString(94773)));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048484), Support.StringTable.GetString(12982));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048495), Support.StringTable.GetString(2048514));
                // CardID is sent a second time, this time after conversion by SingletonHolder131.
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048535), Support.SingletonHolder131.Convert(back.CardID));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048552), Support.StringTable.GetString(39499));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048577), Support.StringTable.GetString(39499));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(96891), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048596), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048611), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048638), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048655), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048680), Support.StringTable.GetString(14008));
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048707), back.StartDate);
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048722), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048745), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048768), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048791), "");
                Support.Holder0542.AddParameter(o, Support.StringTable.GetString(2048814), "");
                try
                {
                    // The table from RunProcedure goes through ProcedureExecutor.Execute, and its
                    // result replaces the empty dataTable.
                    dataTable = Support.ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(Support.StringTable.GetString(2048837), dataTable, o));
                }
                catch
                {
                    // The rethrow leaves the error to the outer catch, which returns the failure
                    // string.
                    throw;
                }
                string text = "";
                if (dataTable.Rows.Count > Support.IntConstants.GetIndex(206008))
                {
                    text = dataTable.Rows[Support.IntConstants.GetIndex(206012)][Support.IntConstants.GetIndex(206016)].ToString().Trim();
                }
                else
                {
                    // The query text joins five pieces: fixed text, escaped OtherID, fixed text,
                    // escaped CardID, fixed text. Only the two request values go through
                    // EscapeSql.
                    string[] array = new string[Support.IntConstants.GetIndex(206020)];
                    array[Support.IntConstants.GetIndex(206024)] = Support.StringTable.GetString(2048868);
                    array[Support.IntConstants.GetIndex(206028)] = EscapeSql(back.OtherID);
                    array[Support.IntConstants.GetIndex(206032)] = Support.StringTable.GetString(2048957);
                    array[Support.IntConstants.GetIndex(206036)] = EscapeSql(back.CardID);
                    array[Support.IntConstants.GetIndex(206040)] = Support.StringTable.GetString(3626);
                    string sQLWithOracleKeyWord = string.Concat(array);
                    // The table to read is picked from the returned DataSet by an index constant.
                    System.Data.DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(sQLWithOracleKeyWord).Tables[Support.IntConstants.GetIndex(206044)];
                    if (dataTable2.Rows.Count > Support.IntConstants.GetIndex(206048))
                    {
                        text = dataTable2.Rows[Support.IntConstants.GetIndex(206052)][Support.IntConstants.GetIndex(206056)].ToString();
                        // The image step runs only when the lookup found a row and CardFace is
                        // non-empty. Invalid base64 throws FormatException, which lands in the
                        // outer catch and returns the failure string even though the procedure has
                        // already run.
                        if (!string.IsNullOrEmpty(back.CardFace))
                        {
                            byte[] array2 = System.Convert.FromBase64String(back.CardFace);
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(array2);
                            // The decoded bytes are read back from a stream over them, for the
                            // full stream length.
                            array2 = Support.StreamReaderFactory.Create(stream).ReadBytes(System.Convert.ToInt32(Support.Sage.GetLength(stream)));
                            // The found value is placed between two fixed strings to build the
                            // command, and the image bytes are passed with it to ExecuteNonQuery.
                            string cmdText = string.Concat(Support.StringTable.GetString(2048994), text, Support.StringTable.GetString(2049085));
                            int num = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(cmdText, array2);
                        }
                    }
                    else
                    {
                        // When the lookup returns no row, the result is empty, which leads to the
                        // blank-result return below.
                        text = "";
                    }
                }
                // Only this check trims. A value from the lookup path keeps its whitespace, so "
                // 123 " passes the check and is returned as " 123 ". A value from the procedure
                // path was already trimmed.
                if (text.Trim() == "")
                {
                    return Support.StringTable.GetString(1445721);
                }
                // dataTable is disposed only on this success path.
                dataTable.Dispose();
                return text;
            }
            catch
            {
            }
            // This line is reached only after an exception was caught above.
            return Support.StringTable.GetString(3519);
        }
    }
}
