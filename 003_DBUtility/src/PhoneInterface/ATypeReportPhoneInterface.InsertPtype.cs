/*
 * Registers a new record from a JSON request and then fills in rows that depend on it. InsertPtype
 * deserializes the body into an InsertP and runs two duplicate-style count checks, returning a
 * looked-up message when either count exceeds its threshold. Otherwise it derives a code and a
 * state, then calls a stored procedure with a large parameter dictionary. It then looks the new
 * row up by two request values. When the expected row count comes back, it writes a linked row,
 * amount and list updates, one row per non-empty extra value, and an optional base64 image stored
 * both on disk and in the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Model.JsonClass;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class ATypeReportPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// Every database call here goes through DbHelperSQL.getDataBase(DbName), so all reads and
        /// writes hit the one database named by DbName. The result is either a rejection message
        /// from StringTable or a cell read from the row found after the stored procedure runs.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            DataTable resultTable = new DataTable();
            // Type.GetTypeFromHandle(typeof(InsertP).TypeHandle) yields the same Type as
            // typeof(InsertP), so this is a plain typed deserialization of BelratorValue followed
            // by a cast.
            InsertP insertP = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Both pre-checks share this one try. An exception in the first check, such as
            // int.Parse failing on a non-numeric cell, also skips the second, and the insert then
            // goes ahead unchecked.
            try
            {
                // The first check only runs when the Holder0923 value is non-empty.
                if (SingletonHolder116.ToText(Holder0923.Get(insertP)) != "")
                {
                    // Doubling single quotes lets the value sit inside a quoted SQL literal, so an
                    // input of O'Neil becomes O''Neil in the query text.
                    string orderQuery = string.Concat(StringTable.GetString(2027741), SingletonHolder116.ToText(Holder0923.Get(insertP)).Replace("'", "''"), StringTable.GetString(4546));
                    // The query's cell is parsed as an integer and compared with a threshold from
                    // IntConstants. A larger count ends the method early with a fixed message and
                    // nothing is written.
                    if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(orderQuery).Tables[IntConstants.GetIndex(233328)].Rows[IntConstants.GetIndex(233332)][IntConstants.GetIndex(233336)].ToString()) > IntConstants.GetIndex(233340))
                    {
                        return StringTable.GetString(2027848);
                    }
                }
                // The second check uses the InsertOriginReader value. It follows the same pattern
                // as the first: escape the value, count, and compare.
                if (SingletonHolder116.ToText(InsertOriginReader.Get(insertP)) != "")
                {
                    string originQuery = string.Concat(StringTable.GetString(2027863), SingletonHolder116.ToText(InsertOriginReader.Get(insertP)).Replace("'", "''"), StringTable.GetString(151464));
                    if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(originQuery).Tables[IntConstants.GetIndex(233344)].Rows[IntConstants.GetIndex(233348)][IntConstants.GetIndex(233352)].ToString()) > IntConstants.GetIndex(233356))
                    {
                        return StringTable.GetString(2027958);
                    }
                }
            }
            catch
            {
            }
            string code = "";
            string tableName = "";
            // The InstanceHolder027 value selects one of three table names. If it matches none of
            // them, tableName stays empty and is still spliced into the query below.
            if (InstanceHolder027.Get(insertP) == StringTable.GetString(12982))
            {
                tableName = StringTable.GetString(2027985);
            }
            else if (InstanceHolder027.Get(insertP) == StringTable.GetString(14008))
            {
                tableName = StringTable.GetString(2027990);
            }
            else if (InstanceHolder027.Get(insertP) == StringTable.GetString(14197))
            {
                tableName = StringTable.GetString(2028007);
            }
            // The query is the looked-up prefix, then tableName, then a looked-up suffix. The
            // first table of the result is where code is read from.
            DataTable codeTable = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), tableName, StringTable.GetString(75))).Tables[IntConstants.GetIndex(233360)];
            // Code falls back to the StringTable 12982 value in two cases: the query returns no
            // rows beyond the threshold, or the chosen cell is empty. Otherwise the cell's text is
            // used as is.
            if (codeTable.Rows.Count > IntConstants.GetIndex(233364))
            {
                if (codeTable.Rows[IntConstants.GetIndex(233368)][IntConstants.GetIndex(233372)].ToString() != "")
                {
                    code = codeTable.Rows[IntConstants.GetIndex(233376)][IntConstants.GetIndex(233380)].ToString();
                }
                else
                {
                    code = StringTable.GetString(12982);
                }
            }
            else
            {
                code = StringTable.GetString(12982);
            }
            // State starts at the StringTable 39499 value, and only the branches below replace it.
            string state = StringTable.GetString(39499);
            if (SingletonHolder116.ToText(SingletonHolder039.Get(insertP)).Trim() == "")
            {
                TypeSetter.Set(insertP, StringTable.GetString(12982));
            }
            if (SingletonHolder116.ToText(FieldAccessor2.Get(insertP)).Trim() == "")
            {
                TypeSetter2.Set(insertP, StringTable.GetString(12982));
            }
            // Both values compared here are raw and untrimmed. If both equal the 12982 value,
            // state becomes the 14197 value. If only the SingletonHolder039 value does, state
            // becomes the 14008 value. If only the FieldAccessor2 value does, state becomes the
            // 12982 value. If neither does, state keeps the 39499 default.
            if (SingletonHolder039.Get(insertP) == StringTable.GetString(12982))
            {
                if (FieldAccessor2.Get(insertP) == StringTable.GetString(12982))
                {
                    state = StringTable.GetString(14197);
                }
                else
                {
                    state = StringTable.GetString(14008);
                }
            }
            else if (FieldAccessor2.Get(insertP) == StringTable.GetString(12982))
            {
                state = StringTable.GetString(12982);
            }
            // Each Put adds one named parameter for the stored procedure called below, and the key
            // names come from StringTable. Some entries copy request values, while others are
            // fixed StringTable values or empty strings.
            Holder0542.Put(parameters, StringTable.GetString(1235337), SentinelHolder085.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1226544), StringTable.GetString(2028123));
            Holder0542.Put(parameters, StringTable.GetString(29112), AlphaHolder.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1226581), AddressAccessor.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(29095), Holder0923.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1226590), ContactNameAccessor.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1226607), Holder0152.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1226616), Holder022.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554190), Holder072.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554201), InstanceHolder022.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1226644), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(1226663), FaxNumberAccessor.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554300), FieldAccessor.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554319), AddressGetter.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554338), InstanceHolder25.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554357), Holder104.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028134), (Holder0893.Get(insertP) == "") ? StringTable.GetString(39499) : Holder0893.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028157), (Holder1383.Get(insertP) == "") ? StringTable.GetString(39499) : Holder1383.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554236), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(1554255), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(1554270), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(29375), Holder0942.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(1554287), AddressAccessor.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028174), InsertOriginReader.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028189), Holder065.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028212), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028237), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(2028256), code);
            Holder0542.Put(parameters, StringTable.GetString(2028273), state);
            Holder0542.Put(parameters, StringTable.GetString(2028282), "");
            Holder0542.Put(parameters, StringTable.GetString(2028297), "");
            Holder0542.Put(parameters, StringTable.GetString(2028314), "");
            Holder0542.Put(parameters, StringTable.GetString(2028327), "");
            Holder0542.Put(parameters, StringTable.GetString(2028344), "");
            Holder0542.Put(parameters, StringTable.GetString(2028353), "");
            Holder0542.Put(parameters, StringTable.GetString(2028364), "");
            Holder0542.Put(parameters, StringTable.GetString(2028373), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028390), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028409), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028428), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(3875), "");
            Holder0542.Put(parameters, StringTable.GetString(2028447), StringTable.GetString(2028464));
            // These two entries send the values read through SingletonHolder039 and FieldAccessor2
            // after the blank defaults above were applied.
            Holder0542.Put(parameters, StringTable.GetString(2028485), SingletonHolder039.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028508), FieldAccessor2.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028529), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(2028538), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(2028547), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(2028556), StringTable.GetString(39499));
            string dateKey = StringTable.GetString(2028565);
            DateTime now = DateTime.Now;
            // The current time is formatted with a StringTable pattern, passing now by ref, and
            // sent as a string parameter rather than a DateTime.
            Holder0542.Put(parameters, dateKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
            Holder0542.Put(parameters, StringTable.GetString(96339), AmountValueReader.Get(insertP));
            Holder0542.Put(parameters, StringTable.GetString(2028584), StringTable.GetString(14197));
            Holder0542.Put(parameters, StringTable.GetString(1554685), "");
            Holder0542.Put(parameters, StringTable.GetString(1554700), "");
            Holder0542.Put(parameters, StringTable.GetString(1554715), "");
            Holder0542.Put(parameters, StringTable.GetString(1554730), "");
            Holder0542.Put(parameters, StringTable.GetString(1554745), "");
            Holder0542.Put(parameters, StringTable.GetString(2028605), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(2028626), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028641), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028658), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028671), StringTable.GetString(12982));
            Holder0542.Put(parameters, StringTable.GetString(2028690), "");
            Holder0542.Put(parameters, StringTable.GetString(2028715), "");
            Holder0542.Put(parameters, StringTable.GetString(2028740), "");
            Holder0542.Put(parameters, StringTable.GetString(2028765), "");
            Holder0542.Put(parameters, StringTable.GetString(2028790), "");
            Holder0542.Put(parameters, StringTable.GetString(2028815), "");
            Holder0542.Put(parameters, StringTable.GetString(2028840), "");
            Holder0542.Put(parameters, StringTable.GetString(2028865), "");
            Holder0542.Put(parameters, StringTable.GetString(2028890), StringTable.GetString(39499));
            Holder0542.Put(parameters, StringTable.GetString(2028905), StringTable.GetString(39499));
            // RunProcedure receives the procedure name, the empty resultTable and the full
            // parameter dictionary. Its return value goes through ProcedureExecutor.Execute and is
            // stored back into resultTable.
            resultTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2028922), resultTable, parameters));
            // The lookup query is built from alternating StringTable fragments and quote-escaped
            // values from Holder0923 and AlphaHolder, in that order.
            string[] queryParts = new string[IntConstants.GetIndex(233384)];
            queryParts[IntConstants.GetIndex(233388)] = StringTable.GetString(1227818);
            queryParts[IntConstants.GetIndex(233392)] = SingletonHolder116.ToText(Holder0923.Get(insertP)).Replace("'", "''");
            queryParts[IntConstants.GetIndex(233396)] = StringTable.GetString(1227901);
            queryParts[IntConstants.GetIndex(233400)] = SingletonHolder116.ToText(AlphaHolder.Get(insertP)).Replace("'", "''");
            queryParts[IntConstants.GetIndex(233404)] = StringTable.GetString(3626);
            string query = string.Concat(queryParts);
            DataTable recordTable = DbHelperSQL.getDataBase(DbName).Query(query).Tables[IntConstants.GetIndex(233408)];
            if (recordTable.Rows.Count == IntConstants.GetIndex(233412))
            {
                string[] checkParts = new string[IntConstants.GetIndex(233416)];
                checkParts[IntConstants.GetIndex(233420)] = StringTable.GetString(2027863);
                checkParts[IntConstants.GetIndex(233424)] = EscapeSql(recordTable.Rows[IntConstants.GetIndex(233428)][IntConstants.GetIndex(233432)].ToString());
                checkParts[IntConstants.GetIndex(233436)] = StringTable.GetString(2028941);
                checkParts[IntConstants.GetIndex(233440)] = EscapeSql(recordTable.Rows[IntConstants.GetIndex(233444)][IntConstants.GetIndex(233448)].ToString());
                checkParts[IntConstants.GetIndex(233452)] = StringTable.GetString(4546);
                string statement = string.Concat(checkParts);
                // The linked row is inserted only while the count is at or below the threshold, so
                // repeated calls for the same row do not add it again once that count is exceeded.
                if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(statement).Tables[IntConstants.GetIndex(233456)].Rows[IntConstants.GetIndex(233460)][IntConstants.GetIndex(233464)].ToString()) <= IntConstants.GetIndex(233468))
                {
                    try
                    {
                        // A fresh dictionary keeps the stored-procedure parameters out of this
                        // Insert, so only the keys listed here are sent.
                        parameters = new Dictionary<string, object>();
                        Holder0542.Put(parameters, StringTable.GetString(2028256), code);
                        Holder0542.Put(parameters, StringTable.GetString(2028972), recordTable.Rows[IntConstants.GetIndex(233472)][IntConstants.GetIndex(233476)].ToString());
                        Holder0542.Put(parameters, StringTable.GetString(2028273), state);
                        Holder0542.Put(parameters, StringTable.GetString(2028174), InsertOriginReader.Get(insertP));
                        Holder0542.Put(parameters, StringTable.GetString(2028485), (SingletonHolder116.ToText(SingletonHolder039.Get(insertP)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SingletonHolder039.Get(insertP)));
                        Holder0542.Put(parameters, StringTable.GetString(2028508), (FieldAccessor2.Get(insertP) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FieldAccessor2.Get(insertP)));
                        Holder0542.Put(parameters, StringTable.GetString(2028690), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028715), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028740), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028765), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028790), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028815), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028840), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(2028865), StringTable.GetString(39499));
                        Holder0542.Put(parameters, StringTable.GetString(1554116), "");
                        Holder0542.Put(parameters, StringTable.GetString(7168), "");
                        Holder0542.Put(parameters, StringTable.GetString(1226590), "");
                        Holder0542.Put(parameters, StringTable.GetString(3607), "");
                        // This Insert has its own try, so a failure here does not stop the amount
                        // and list updates that follow.
                        DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2028987), parameters);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // The AmountValueReader value goes into the statement text as is, without
                    // quote doubling, and is followed by a row cell. The statement runs through
                    // ExecuteSql.
                    string[] amountParts = new string[IntConstants.GetIndex(233480)];
                    amountParts[IntConstants.GetIndex(233484)] = StringTable.GetString(2030281);
                    amountParts[IntConstants.GetIndex(233488)] = AmountValueReader.Get(insertP);
                    amountParts[IntConstants.GetIndex(233492)] = StringTable.GetString(2030336);
                    amountParts[IntConstants.GetIndex(233496)] = recordTable.Rows[IntConstants.GetIndex(233500)][IntConstants.GetIndex(233504)].ToString();
                    amountParts[IntConstants.GetIndex(233508)] = StringTable.GetString(75);
                    string amountQuery = string.Concat(amountParts);
                    DbHelperSQL.getDataBase(DbName).ExecuteSql(amountQuery);
                    if (SingletonHolder039.Get(insertP).Trim().Length > IntConstants.GetIndex(233512))
                    {
                        // When the value contains the StringTable 64 separator, it is split on a
                        // single char taken from IntConstants. One update then runs per item, so a
                        // value with two separators produces three statements.
                        if (SingletonHolder039.Get(insertP).Contains(StringTable.GetString(64)))
                        {
                            string values = SingletonHolder039.Get(insertP);
                            char[] separators = new char[IntConstants.GetIndex(233516)];
                            separators[IntConstants.GetIndex(233520)] = (char)IntConstants.GetIndex(233524);
                            string[] items = values.Split(separators);
                            int index = IntConstants.GetIndex(233528);
                            // Each pass escapes one item, fetches a helper and runs one
                            // ExecuteNonQuery. Empty items left by adjacent separators are still
                            // sent.
                            while (index < (int)items.Length)
                            {
                                DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                string[] updateParts = new string[IntConstants.GetIndex(233532)];
                                updateParts[IntConstants.GetIndex(233536)] = StringTable.GetString(2345488);
                                updateParts[IntConstants.GetIndex(233540)] = recordTable.Rows[IntConstants.GetIndex(233544)][IntConstants.GetIndex(233548)].ToString();
                                updateParts[IntConstants.GetIndex(233552)] = StringTable.GetString(13738);
                                updateParts[IntConstants.GetIndex(233556)] = SingletonHolder116.ToText(items[index]).Replace("'", "''");
                                updateParts[IntConstants.GetIndex(233560)] = StringTable.GetString(21909);
                                helper.ExecuteNonQuery(string.Concat(updateParts));
                                index += IntConstants.GetIndex(233564);
                            }
                        }
                        else
                        {
                            // A value without the separator is sent whole as a single update,
                            // using the same prefix and suffix as each item in the loop.
                            DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                            string[] updateParts = new string[IntConstants.GetIndex(233568)];
                            updateParts[IntConstants.GetIndex(233572)] = StringTable.GetString(2345488);
                            updateParts[IntConstants.GetIndex(233576)] = recordTable.Rows[IntConstants.GetIndex(233580)][IntConstants.GetIndex(233584)].ToString();
                            updateParts[IntConstants.GetIndex(233588)] = StringTable.GetString(13738);
                            updateParts[IntConstants.GetIndex(233592)] = SingletonHolder116.ToText(SingletonHolder039.Get(insertP)).Replace("'", "''");
                            updateParts[IntConstants.GetIndex(233596)] = StringTable.GetString(21909);
                            helper.ExecuteNonQuery(string.Concat(updateParts));
                        }
                    }
                }
                catch
                {
                }
                // The FieldAccessor2 list gets its own try and the same split-or-single logic,
                // with a different StringTable prefix. A failure in the SingletonHolder039 updates
                // therefore does not block these.
                try
                {
                    if (FieldAccessor2.Get(insertP).Trim().Length > IntConstants.GetIndex(233600))
                    {
                        if (FieldAccessor2.Get(insertP).Contains(StringTable.GetString(64)))
                        {
                            string values = FieldAccessor2.Get(insertP);
                            char[] separators = new char[IntConstants.GetIndex(233604)];
                            separators[IntConstants.GetIndex(233608)] = (char)IntConstants.GetIndex(233612);
                            string[] items = values.Split(separators);
                            int index = IntConstants.GetIndex(233616);
                            while (index < (int)items.Length)
                            {
                                DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                string[] updateParts = new string[IntConstants.GetIndex(233620)];
                                updateParts[IntConstants.GetIndex(233624)] = StringTable.GetString(2345609);
                                updateParts[IntConstants.GetIndex(233628)] = recordTable.Rows[IntConstants.GetIndex(233632)][IntConstants.GetIndex(233636)].ToString();
                                updateParts[IntConstants.GetIndex(233640)] = StringTable.GetString(13738);
                                updateParts[IntConstants.GetIndex(233644)] = SingletonHolder116.ToText(items[index]).Replace("'", "''");
                                updateParts[IntConstants.GetIndex(233648)] = StringTable.GetString(97044);
                                helper.ExecuteNonQuery(string.Concat(updateParts));
                                index += IntConstants.GetIndex(233652);
                            }
                        }
                        else
                        {
                            DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                            string[] updateParts = new string[IntConstants.GetIndex(233656)];
                            updateParts[IntConstants.GetIndex(233660)] = StringTable.GetString(2345609);
                            updateParts[IntConstants.GetIndex(233664)] = recordTable.Rows[IntConstants.GetIndex(233668)][IntConstants.GetIndex(233672)].ToString();
                            updateParts[IntConstants.GetIndex(233676)] = StringTable.GetString(13738);
                            updateParts[IntConstants.GetIndex(233680)] = SingletonHolder116.ToText(FieldAccessor2.Get(insertP)).Replace("'", "''");
                            updateParts[IntConstants.GetIndex(233684)] = StringTable.GetString(21909);
                            helper.ExecuteNonQuery(string.Concat(updateParts));
                        }
                    }
                }
                catch
                {
                }
                // A single-entry dictionary keyed by the StringTable 17660 value holds the row
                // cell. It is written with InsertTable rather than Insert.
                parameters = new Dictionary<string, object>();
                Holder0542.Put(parameters, StringTable.GetString(17660), recordTable.Rows[IntConstants.GetIndex(233688)][IntConstants.GetIndex(233692)].ToString());
                DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), parameters);
                // Each of the eight optional values below becomes its own row in the same target
                // table. A row holds a fixed kind string, the found row's cell and the value, and
                // is written only when the value is not "". A null value still passes the != ""
                // test.
                if (Holder0893.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(1173423));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233696)][IntConstants.GetIndex(233700)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), Holder0893.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (FieldAccessor.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2029424));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233704)][IntConstants.GetIndex(233708)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), FieldAccessor.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (AddressGetter.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2029435));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233712)][IntConstants.GetIndex(233716)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), AddressGetter.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (InstanceHolder25.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2029446));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233720)][IntConstants.GetIndex(233724)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), InstanceHolder25.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (Holder104.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2029457));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233728)][IntConstants.GetIndex(233732)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), Holder104.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (CountryGetter.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2029468));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233736)][IntConstants.GetIndex(233740)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), CountryGetter.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (SharedSlot134.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2030910));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233744)][IntConstants.GetIndex(233748)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), SharedSlot134.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (CreditLimitAccessor.Get(insertP) != "")
                {
                    parameters = new Dictionary<string, object>();
                    Holder0542.Put(parameters, StringTable.GetString(2029368), StringTable.GetString(2029479));
                    Holder0542.Put(parameters, StringTable.GetString(277953), recordTable.Rows[IntConstants.GetIndex(233752)][IntConstants.GetIndex(233756)].ToString());
                    Holder0542.Put(parameters, StringTable.GetString(3666), CreditLimitAccessor.Get(insertP));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), parameters);
                }
                if (SingletonHolder052.Get(insertP) != "")
                {
                    try
                    {
                        Bitmap image = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(SingletonHolder052.Get(insertP))));
                        string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        // Directory.CreateDirectory also creates any missing parent folders. The
                        // Exists check means it runs only when the folder is absent.
                        if (!Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }
                        // filePath is assembled from BaseDirectory, a StringTable fragment,
                        // FileNamePart of the AlphaHolder and Holder0923 values, and an extension
                        // fragment. The save below builds its own path from fileName.
                        string[] pathParts = new string[IntConstants.GetIndex(233760)];
                        pathParts[IntConstants.GetIndex(233764)] = AppDomain.CurrentDomain.BaseDirectory;
                        pathParts[IntConstants.GetIndex(233768)] = StringTable.GetString(1224075);
                        pathParts[IntConstants.GetIndex(233772)] = FileNamePart(AlphaHolder.Get(insertP));
                        pathParts[IntConstants.GetIndex(233776)] = FileNamePart(Holder0923.Get(insertP));
                        pathParts[IntConstants.GetIndex(233780)] = StringTable.GetString(1224127);
                        string filePath = string.Concat(pathParts);
                        string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(AlphaHolder.Get(insertP)), FileNamePart(Holder0923.Get(insertP)), StringTable.GetString(1224127));
                        // The bitmap is saved to BaseDirectory combined with fileName, then
                        // disposed before the file at filePath is opened for reading.
                        image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                        image.Dispose();
                        byte[] imageBytes;
                        // The file is opened with a FileMode taken from IntConstants. The stream
                        // is disposed when the using block ends.
                        using (FileStream stream = new FileStream(filePath, (FileMode)IntConstants.GetIndex(233784)))
                        {
                            imageBytes = new byte[checked((int)Sage.LengthOf(stream))];
                            // The byte count comes from Sage.LengthOf(stream). The checked cast on
                            // the line above throws OverflowException for files longer than
                            // int.MaxValue bytes, and the outer catch absorbs it.
                            imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.LengthOf(stream)));
                        }
                        try
                        {
                            // This query checks whether a stored image row already exists for the
                            // found row under a constant flag from IntConstants. A row count above
                            // the threshold switches to the update statement.
                            object[] sqlParts = new object[IntConstants.GetIndex(233788)];
                            sqlParts[IntConstants.GetIndex(233792)] = StringTable.GetString(1224167);
                            sqlParts[IntConstants.GetIndex(233796)] = recordTable.Rows[IntConstants.GetIndex(233800)][IntConstants.GetIndex(233804)].ToString();
                            sqlParts[IntConstants.GetIndex(233808)] = StringTable.GetString(1224268);
                            sqlParts[IntConstants.GetIndex(233812)] = IntConstants.GetIndex(233816);
                            sqlParts[IntConstants.GetIndex(233820)] = StringTable.GetString(4546);
                            string sql = string.Concat(sqlParts);
                            if (DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(233824)].Rows.Count > IntConstants.GetIndex(233828))
                            {
                                object[] updateParts = new object[IntConstants.GetIndex(233832)];
                                updateParts[IntConstants.GetIndex(233836)] = StringTable.GetString(1224303);
                                updateParts[IntConstants.GetIndex(233840)] = recordTable.Rows[IntConstants.GetIndex(233844)][IntConstants.GetIndex(233848)].ToString();
                                updateParts[IntConstants.GetIndex(233852)] = StringTable.GetString(1224430);
                                updateParts[IntConstants.GetIndex(233856)] = IntConstants.GetIndex(233860);
                                updateParts[IntConstants.GetIndex(233864)] = StringTable.GetString(4546);
                                sql = string.Concat(updateParts);
                            }
                            else
                            {
                                // With no existing row, the insert text comes from
                                // SqlFormatter.Format. It fills a template with the row id, the
                                // flag and the current time formatted by DateFormatter, after
                                // reusing and refreshing now.
                                string template = StringTable.GetString(1224465);
                                string recordId = recordTable.Rows[IntConstants.GetIndex(233868)][IntConstants.GetIndex(233872)].ToString();
                                object flag = IntConstants.GetIndex(233876);
                                now = DateTime.Now;
                                sql = SqlFormatter.Format(template, recordId, flag, DateFormatter.Format(ref now));
                            }
                            // The image bytes go to ExecuteNonQuery next to the SQL, so the chosen
                            // update or insert can bind them as a binary value.
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql, imageBytes);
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
                        // The base64 value is decoded again and bound to a SqlParameter whose name
                        // comes from StringTable, so these bytes never appear in the SQL text.
                        byte[] rawBytes = Convert.FromBase64String(SingletonHolder052.Get(insertP));
                        SqlParameter[] sqlParameters = new SqlParameter[IntConstants.GetIndex(233880)];
                        sqlParameters[IntConstants.GetIndex(233884)] = ParameterFactory.Create(StringTable.GetString(3258), rawBytes);
                        statement = string.Concat(StringTable.GetString(2029492), recordTable.Rows[IntConstants.GetIndex(233888)][IntConstants.GetIndex(233892)].ToString(), StringTable.GetString(97044));
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(statement);
                        string[] insertParts = new string[IntConstants.GetIndex(233896)];
                        insertParts[IntConstants.GetIndex(233900)] = StringTable.GetString(2029579);
                        insertParts[IntConstants.GetIndex(233904)] = recordTable.Rows[IntConstants.GetIndex(233908)][IntConstants.GetIndex(233912)].ToString();
                        insertParts[IntConstants.GetIndex(233916)] = StringTable.GetString(2029652);
                        insertParts[IntConstants.GetIndex(233920)] = recordTable.Rows[IntConstants.GetIndex(233924)][IntConstants.GetIndex(233928)].ToString();
                        insertParts[IntConstants.GetIndex(233932)] = StringTable.GetString(75);
                        statement = string.Concat(insertParts);
                        DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(statement), sqlParameters);
                    }
                    catch
                    {
                    }
                }
                // After the follow-up writes, the method returns a cell of the found row. A
                // failure in any of the writes that have their own try does not change this
                // result.
                return recordTable.Rows[IntConstants.GetIndex(233936)][IntConstants.GetIndex(233940)].ToString();
            }
            // This path is reached when the lookup count differs from the expected one. No
            // follow-up writes run, and the method still reads a cell from recordTable.
            return recordTable.Rows[IntConstants.GetIndex(233944)][IntConstants.GetIndex(233948)].ToString();
        }
    }
}
