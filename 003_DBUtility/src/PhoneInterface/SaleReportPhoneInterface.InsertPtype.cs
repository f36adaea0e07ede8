/*
 * Deserializes a JSON payload into an InsertP object and writes it through a stored procedure and
 * a chain of follow-up statements, all run against the helper returned by
 * DbHelperSQL.getDataBase(DbName). Two optional count queries can end the call early with a fixed
 * text. Otherwise the method derives a referee id and a role value, gathers the procedure
 * parameters and runs the procedure. It then looks up a row by two of the input values, and cells
 * of that row, userTable, feed every later insert, update and image write. Many of those later
 * steps sit in empty catch blocks, so their failures do not change the value the method returns.
 */
using Model.JsonClass;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns either one of two fixed texts when an early count check trips, or a cell read
        /// from userTable. Several steps sit outside any try block and pass their exceptions to the
        /// caller: deserialization, the referee query, the procedure call, the lookup, the count
        /// query, int.Parse of its result, and the insert into the StringTable.GetString(2029335)
        /// table.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Starts empty and is handed to RunProcedure; the value that comes back through
            // ProcedureExecutor.Run replaces it.
            DataTable table = new DataTable();
            // Type.GetTypeFromHandle(typeof(InsertP).TypeHandle) gives the InsertP type itself, so
            // this is an ordinary typed deserialization; malformed JSON throws here, before any
            // try block, and reaches the caller.
            InsertP Data = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));
            // Rebuilt several times. It first carries the procedure parameters, then every later
            // insert assigns a new dictionary, so keys from an earlier statement never leak into
            // the next one.
            Dictionary<string, object> par = new Dictionary<string, object>();
            // Both count checks share this try. If a query, the row or cell access, or int.Parse
            // fails, the empty catch lets the method go on to the insert as though neither count
            // had passed its limit.
            try
            {
                // Runs only when the text form of Holder0923.Get(Data) is non-empty. The count
                // cell chosen by the IntConstants indexes is parsed and compared with
                // IntConstants.GetIndex(224072). A larger count returns the
                // StringTable.GetString(2087565) text before anything is written.
                if (SingletonHolder116.ToText(Holder0923.Get(Data)) != "")
                {
                    // The value goes through EscapeSql before being placed between the two fixed
                    // SQL fragments, because the statement is built by concatenation rather than
                    // with parameters.
                    string mobSql = string.Concat(StringTable.GetString(2027741), EscapeSql(SingletonHolder116.ToText(Holder0923.Get(Data))), StringTable.GetString(4546));
                    DataTable mobTable = DbHelperSQL.getDataBase(DbName).Query(mobSql).Tables[IntConstants.GetIndex(224060)];
                    if (int.Parse(mobTable.Rows[IntConstants.GetIndex(224064)][IntConstants.GetIndex(224068)].ToString()) > IntConstants.GetIndex(224072))
                    {
                        return StringTable.GetString(2087565);
                    }
                }
                // Same pattern for InsertOriginReader.Read(Data), returning the
                // StringTable.GetString(2027958) text instead. The emptiness test uses the ToText
                // form of the value, while the raw value is what gets escaped into the query.
                if (SingletonHolder116.ToText(InsertOriginReader.Read(Data)) != "")
                {
                    string nameSql = string.Concat(StringTable.GetString(2027863), EscapeSql(InsertOriginReader.Read(Data)), StringTable.GetString(151464));
                    DataTable nameTable = DbHelperSQL.getDataBase(DbName).Query(nameSql).Tables[IntConstants.GetIndex(224076)];
                    if (int.Parse(nameTable.Rows[IntConstants.GetIndex(224080)][IntConstants.GetIndex(224084)].ToString()) > IntConstants.GetIndex(224088))
                    {
                        return StringTable.GetString(2027958);
                    }
                }
            }
            catch
            {
            }
            // Both start empty. By the end of the referee lookup, refereeId is always set: either
            // to a non-empty cell from the query or to the StringTable.GetString(12982) default.
            string refereeId = "";
            string refereeKey = "";
            // Ordinal, case-sensitive string equality picks one of three fixed keys. Any other
            // value, including null, leaves refereeKey empty, and the referee query below still
            // runs with that empty key.
            if (InstanceHolder027.Get(Data) == StringTable.GetString(12982))
            {
                refereeKey = StringTable.GetString(2027985);
            }
            else if (InstanceHolder027.Get(Data) == StringTable.GetString(14008))
            {
                refereeKey = StringTable.GetString(2027990);
            }
            else if (InstanceHolder027.Get(Data) == StringTable.GetString(14197))
            {
                refereeKey = StringTable.GetString(2028007);
            }
            // The statement is built only from fixed StringTable texts and refereeKey, so no
            // request value enters this query text.
            DataTable refereeTable = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), refereeKey, StringTable.GetString(75))).Tables[IntConstants.GetIndex(224092)];
            // There are two fallbacks to the StringTable.GetString(12982) text: a row count not
            // above IntConstants.GetIndex(224096), or a chosen cell that reads as an empty string.
            if (refereeTable.Rows.Count > IntConstants.GetIndex(224096))
            {
                if (refereeTable.Rows[IntConstants.GetIndex(224100)][IntConstants.GetIndex(224104)].ToString() != "")
                {
                    refereeId = refereeTable.Rows[IntConstants.GetIndex(224108)][IntConstants.GetIndex(224112)].ToString();
                }
                else
                {
                    refereeId = StringTable.GetString(12982);
                }
            }
            else
            {
                refereeId = StringTable.GetString(12982);
            }
            // Stays StringTable.GetString(39499) unless one of the branches below matches.
            string roleValue = StringTable.GetString(39499);
            // A null or whitespace-only value, after ToText and Trim, makes TypeSetter.Set receive
            // Data and the StringTable.GetString(12982) text. This runs before the role decision
            // reads SingletonHolder039.Get(Data) again, so the order of these steps matters.
            // FieldAccessor2 and TypeSetter2 are handled the same way just below.
            if (SingletonHolder116.ToText(SingletonHolder039.Get(Data)).Trim() == "")
            {
                TypeSetter.Set(Data, StringTable.GetString(12982));
            }
            if (SingletonHolder116.ToText(FieldAccessor2.Get(Data)).Trim() == "")
            {
                TypeSetter2.Set(Data, StringTable.GetString(12982));
            }
            // Worked cases, writing D for the StringTable.GetString(12982) text. Both values equal
            // to D gives StringTable.GetString(14197). First equal to D and second anything else
            // gives StringTable.GetString(14008). First not D and second D gives D. Neither equal
            // to D keeps StringTable.GetString(39499).
            if (SingletonHolder039.Get(Data) == StringTable.GetString(12982))
            {
                if (FieldAccessor2.Get(Data) == StringTable.GetString(12982))
                {
                    roleValue = StringTable.GetString(14197);
                }
                else
                {
                    roleValue = StringTable.GetString(14008);
                }
            }
            else if (FieldAccessor2.Get(Data) == StringTable.GetString(12982))
            {
                roleValue = StringTable.GetString(12982);
            }
            // Each call adds one named procedure parameter. Names come from StringTable, and
            // values are Data fields, fixed texts or empty strings. AddressAccessor.Get(Data) is
            // supplied under two different names.
            Holder0542.Add(par, StringTable.GetString(1235337), SentinelHolder085.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1226544), StringTable.GetString(2028123));
            Holder0542.Add(par, StringTable.GetString(29112), AlphaHolder.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1226581), AddressAccessor.Get(Data));
            Holder0542.Add(par, StringTable.GetString(29095), Holder0923.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1226590), ContactNameAccessor.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1226607), Holder0152.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1226616), Holder022.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554190), Holder072.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554201), InstanceHolder022.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1226644), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(1226663), FaxNumberAccessor.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554300), FieldAccessor.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554319), AddressGetter.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554338), InstanceHolder25.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554357), Holder104.Get(Data));
            // Both entries depend on Holder0893.Get(Data). When it equals "", both get
            // StringTable.GetString(39499), so Holder1383.Get(Data) is passed only when Holder0893
            // has a value.
            Holder0542.Add(par, StringTable.GetString(2028134), (Holder0893.Get(Data) == "") ? StringTable.GetString(39499) : Holder0893.Get(Data));
            Holder0542.Add(par, StringTable.GetString(2028157), (Holder0893.Get(Data) == "") ? StringTable.GetString(39499) : Holder1383.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554236), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(1554255), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(1554270), StringTable.GetString(39499));
            Holder0542.Add(par, StringTable.GetString(29375), Holder0942.Get(Data));
            Holder0542.Add(par, StringTable.GetString(1554287), AddressAccessor.Get(Data));
            Holder0542.Add(par, StringTable.GetString(2028174), InsertOriginReader.Read(Data));
            Holder0542.Add(par, StringTable.GetString(2028189), Holder065.Get(Data));
            Holder0542.Add(par, StringTable.GetString(2028212), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028237), StringTable.GetString(39499));
            // The referee id and role value derived above enter the parameters here. The same two
            // keys are used again in the later insert into the StringTable.GetString(2028987)
            // table, where the role key gets StringTable.GetString(39499) instead.
            Holder0542.Add(par, StringTable.GetString(2028256), refereeId);
            Holder0542.Add(par, StringTable.GetString(2028273), roleValue);
            Holder0542.Add(par, StringTable.GetString(2028282), "");
            Holder0542.Add(par, StringTable.GetString(2028297), "");
            Holder0542.Add(par, StringTable.GetString(2028314), "");
            Holder0542.Add(par, StringTable.GetString(2028327), "");
            Holder0542.Add(par, StringTable.GetString(2028344), "");
            Holder0542.Add(par, StringTable.GetString(2028353), "");
            Holder0542.Add(par, StringTable.GetString(2028364), "");
            Holder0542.Add(par, StringTable.GetString(2028373), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028390), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028409), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028428), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(3875), "");
            Holder0542.Add(par, StringTable.GetString(2028447), StringTable.GetString(2028464));
            // These two keys receive the SingletonHolder039 and FieldAccessor2 values as read
            // after the blank-value step above.
            Holder0542.Add(par, StringTable.GetString(2028485), SingletonHolder039.Get(Data));
            Holder0542.Add(par, StringTable.GetString(2028508), FieldAccessor2.Get(Data));
            Holder0542.Add(par, StringTable.GetString(2028529), StringTable.GetString(39499));
            Holder0542.Add(par, StringTable.GetString(2028538), StringTable.GetString(39499));
            Holder0542.Add(par, StringTable.GetString(2028547), StringTable.GetString(39499));
            Holder0542.Add(par, StringTable.GetString(2028556), StringTable.GetString(39499));
            // The current local time is formatted by ScopedHolder101.Format with the
            // StringTable.GetString(94773) pattern. The variable now is passed by ref and is
            // refreshed again before the image insert.
            string dateKey = StringTable.GetString(2028565);
            DateTime now = DateTime.Now;
            Holder0542.Add(par, dateKey, ScopedHolder101.Format(ref now, StringTable.GetString(94773)));
            Holder0542.Add(par, StringTable.GetString(96339), AmountValueReader.Get(Data));
            Holder0542.Add(par, StringTable.GetString(2028584), StringTable.GetString(14197));
            Holder0542.Add(par, StringTable.GetString(1554685), "");
            Holder0542.Add(par, StringTable.GetString(1554700), "");
            Holder0542.Add(par, StringTable.GetString(1554715), "");
            Holder0542.Add(par, StringTable.GetString(1554730), "");
            Holder0542.Add(par, StringTable.GetString(1554745), "");
            Holder0542.Add(par, StringTable.GetString(2028605), StringTable.GetString(39499));
            Holder0542.Add(par, StringTable.GetString(2028626), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028641), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028658), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028671), StringTable.GetString(12982));
            Holder0542.Add(par, StringTable.GetString(2028690), "");
            Holder0542.Add(par, StringTable.GetString(2028715), "");
            Holder0542.Add(par, StringTable.GetString(2028740), "");
            Holder0542.Add(par, StringTable.GetString(2028765), "");
            Holder0542.Add(par, StringTable.GetString(2028790), "");
            Holder0542.Add(par, StringTable.GetString(2028815), "");
            Holder0542.Add(par, StringTable.GetString(2028840), "");
            Holder0542.Add(par, StringTable.GetString(2028865), "");
            // Runs the StringTable.GetString(2028922) procedure with every parameter gathered
            // above. The result of RunProcedure goes through ProcedureExecutor.Run and is stored
            // in table.
            table = ProcedureExecutor.Run(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2028922), table, par));
            // Builds the lookup from the escaped Holder0923 and AlphaHolder values. string.Concat
            // over a string array treats any slot left null as empty text.
            string[] lookupParts = new string[IntConstants.GetIndex(224116)];
            lookupParts[IntConstants.GetIndex(224120)] = StringTable.GetString(1227818);
            lookupParts[IntConstants.GetIndex(224124)] = EscapeSql(Holder0923.Get(Data));
            lookupParts[IntConstants.GetIndex(224128)] = StringTable.GetString(1227901);
            lookupParts[IntConstants.GetIndex(224132)] = EscapeSql(AlphaHolder.Get(Data));
            lookupParts[IntConstants.GetIndex(224136)] = StringTable.GetString(3626);
            string lookupSql = string.Concat(lookupParts);
            // This lookup takes place after the procedure, so the row it finds can be one the
            // procedure has just written. Its cells identify the row for every statement that
            // follows.
            DataTable userTable = DbHelperSQL.getDataBase(DbName).Query(lookupSql).Tables[IntConstants.GetIndex(224140)];
            // The follow-up writes run only when the lookup returns exactly
            // IntConstants.GetIndex(224144) rows. Any other count skips straight to the final
            // return.
            if (userTable.Rows.Count == IntConstants.GetIndex(224144))
            {
                // The count query reuses the StringTable.GetString(2027863) prefix from the early
                // check, but fills it with two userTable cells rather than with request values.
                string[] countParts = new string[IntConstants.GetIndex(224148)];
                countParts[IntConstants.GetIndex(224152)] = StringTable.GetString(2027863);
                countParts[IntConstants.GetIndex(224156)] = userTable.Rows[IntConstants.GetIndex(224160)][IntConstants.GetIndex(224164)].ToString();
                countParts[IntConstants.GetIndex(224168)] = StringTable.GetString(2028941);
                countParts[IntConstants.GetIndex(224172)] = userTable.Rows[IntConstants.GetIndex(224176)][IntConstants.GetIndex(224180)].ToString();
                countParts[IntConstants.GetIndex(224184)] = StringTable.GetString(4546);
                string extraSql = string.Concat(countParts);
                DataTable countTable = DbHelperSQL.getDataBase(DbName).Query(extraSql).Tables[IntConstants.GetIndex(224188)];
                // A count at or below IntConstants.GetIndex(224200) triggers the extra insert.
                // Above that limit, only the insert is skipped; the remaining follow-ups still
                // run.
                if (int.Parse(countTable.Rows[IntConstants.GetIndex(224192)][IntConstants.GetIndex(224196)].ToString()) <= IntConstants.GetIndex(224200))
                {
                    try
                    {
                        // A new dictionary drops the procedure parameters. refereeId is reused,
                        // the role key is set to StringTable.GetString(39499), and blank
                        // SingletonHolder039 or FieldAccessor2 values fall back to
                        // StringTable.GetString(12982). Any failure is swallowed, so it cannot
                        // stop the steps after it.
                        par = new Dictionary<string, object>();
                        Holder0542.Add(par, StringTable.GetString(2028256), refereeId);
                        Holder0542.Add(par, StringTable.GetString(2028972), userTable.Rows[IntConstants.GetIndex(224204)][IntConstants.GetIndex(224208)].ToString());
                        Holder0542.Add(par, StringTable.GetString(2028273), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028174), InsertOriginReader.Read(Data));
                        Holder0542.Add(par, StringTable.GetString(2028485), (SingletonHolder116.ToText(SingletonHolder039.Get(Data)) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(SingletonHolder039.Get(Data)));
                        Holder0542.Add(par, StringTable.GetString(2028508), (FieldAccessor2.Get(Data) == "") ? StringTable.GetString(12982) : SingletonHolder116.ToText(FieldAccessor2.Get(Data)));
                        Holder0542.Add(par, StringTable.GetString(2028690), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028715), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028740), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028765), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028790), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028815), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028840), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2028865), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084685), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084710), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084737), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084764), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084791), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084818), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084845), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(2084872), StringTable.GetString(39499));
                        Holder0542.Add(par, StringTable.GetString(1554116), "");
                        Holder0542.Add(par, StringTable.GetString(7168), "");
                        Holder0542.Add(par, StringTable.GetString(2085556), StringTable.GetString(39499));
                        // InsertTable receives the table name from StringTable and the dictionary;
                        // the keys become the inserted columns.
                        DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), par);
                    }
                    catch
                    {
                    }
                }
                // If SingletonHolder039.Get(Data) is null, Trim throws and the empty catch skips
                // this whole block. Statements are written only when the trimmed length exceeds
                // IntConstants.GetIndex(224212).
                try
                {
                    if (SingletonHolder039.Get(Data).Trim().Length > IntConstants.GetIndex(224212))
                    {
                        // When the value contains the StringTable.GetString(64) text, it is split
                        // on the single character given by IntConstants.GetIndex(224224), and one
                        // statement runs per piece the loop visits. Otherwise the whole untrimmed
                        // value goes into a single statement.
                        if (SingletonHolder039.Get(Data).Contains(StringTable.GetString(64)))
                        {
                            string source = SingletonHolder039.Get(Data);
                            char[] separators = new char[IntConstants.GetIndex(224216)];
                            separators[IntConstants.GetIndex(224220)] = (char)IntConstants.GetIndex(224224);
                            string[] parts = source.Split(separators);
                            // The loop starts at index IntConstants.GetIndex(224228) and steps by
                            // IntConstants.GetIndex(224264). Each piece passes through ToText and
                            // EscapeSql. A failing statement jumps to the catch, so later pieces
                            // are not written, but earlier ones stay written.
                            int index = IntConstants.GetIndex(224228);
                            while (index < (int)parts.Length)
                            {
                                DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                string[] sqlParts = new string[IntConstants.GetIndex(224232)];
                                sqlParts[IntConstants.GetIndex(224236)] = StringTable.GetString(2345488);
                                sqlParts[IntConstants.GetIndex(224240)] = userTable.Rows[IntConstants.GetIndex(224244)][IntConstants.GetIndex(224248)].ToString();
                                sqlParts[IntConstants.GetIndex(224252)] = StringTable.GetString(13738);
                                sqlParts[IntConstants.GetIndex(224256)] = EscapeSql(SingletonHolder116.ToText(parts[index]));
                                sqlParts[IntConstants.GetIndex(224260)] = StringTable.GetString(21909);
                                // Each statement is the StringTable.GetString(2345488) prefix, a
                                // userTable cell, StringTable.GetString(13738), the escaped piece
                                // and StringTable.GetString(21909), joined in that order.
                                helper.ExecuteNonQuery(string.Concat(sqlParts));
                                index += IntConstants.GetIndex(224264);
                            }
                        }
                        else
                        {
                            DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                            string[] sqlParts = new string[IntConstants.GetIndex(224268)];
                            sqlParts[IntConstants.GetIndex(224272)] = StringTable.GetString(2345488);
                            sqlParts[IntConstants.GetIndex(224276)] = userTable.Rows[IntConstants.GetIndex(224280)][IntConstants.GetIndex(224284)].ToString();
                            sqlParts[IntConstants.GetIndex(224288)] = StringTable.GetString(13738);
                            sqlParts[IntConstants.GetIndex(224292)] = EscapeSql(SingletonHolder039.Get(Data));
                            sqlParts[IntConstants.GetIndex(224296)] = StringTable.GetString(21909);
                            helper.ExecuteNonQuery(string.Concat(sqlParts));
                        }
                    }
                }
                catch
                {
                }
                // Mirrors the block above for FieldAccessor2.Get(Data), using the
                // StringTable.GetString(2345609) prefix. It has its own try, so a failure in the
                // previous block does not stop it.
                try
                {
                    if (FieldAccessor2.Get(Data).Trim().Length > IntConstants.GetIndex(224300))
                    {
                        if (FieldAccessor2.Get(Data).Contains(StringTable.GetString(64)))
                        {
                            string source = FieldAccessor2.Get(Data);
                            char[] separators = new char[IntConstants.GetIndex(224304)];
                            separators[IntConstants.GetIndex(224308)] = (char)IntConstants.GetIndex(224312);
                            string[] parts = source.Split(separators);
                            int index = IntConstants.GetIndex(224316);
                            while (index < (int)parts.Length)
                            {
                                DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                                string[] sqlParts = new string[IntConstants.GetIndex(224320)];
                                sqlParts[IntConstants.GetIndex(224324)] = StringTable.GetString(2345609);
                                sqlParts[IntConstants.GetIndex(224328)] = userTable.Rows[IntConstants.GetIndex(224332)][IntConstants.GetIndex(224336)].ToString();
                                sqlParts[IntConstants.GetIndex(224340)] = StringTable.GetString(13738);
                                sqlParts[IntConstants.GetIndex(224344)] = EscapeSql(SingletonHolder116.ToText(parts[index]));
                                sqlParts[IntConstants.GetIndex(224348)] = StringTable.GetString(21909);
                                helper.ExecuteNonQuery(string.Concat(sqlParts));
                                index += IntConstants.GetIndex(224352);
                            }
                        }
                        else
                        {
                            DbHelperSQL helper = DbHelperSQL.getDataBase(DbName);
                            string[] sqlParts = new string[IntConstants.GetIndex(224356)];
                            sqlParts[IntConstants.GetIndex(224360)] = StringTable.GetString(2345609);
                            sqlParts[IntConstants.GetIndex(224364)] = userTable.Rows[IntConstants.GetIndex(224368)][IntConstants.GetIndex(224372)].ToString();
                            sqlParts[IntConstants.GetIndex(224376)] = StringTable.GetString(13738);
                            sqlParts[IntConstants.GetIndex(224380)] = EscapeSql(FieldAccessor2.Get(Data));
                            sqlParts[IntConstants.GetIndex(224384)] = StringTable.GetString(21909);
                            helper.ExecuteNonQuery(string.Concat(sqlParts));
                        }
                    }
                }
                catch
                {
                }
                // This insert is outside any try. A failure here propagates to the caller, and
                // none of the writes after it happen.
                par = new Dictionary<string, object>();
                // The userTable cell is the only column given to the
                // StringTable.GetString(2029335) table.
                Holder0542.Add(par, StringTable.GetString(17660), userTable.Rows[IntConstants.GetIndex(224388)][IntConstants.GetIndex(224392)].ToString());
                DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), par);
                // This check and the seven after it each turn a value that is not "" into one row
                // of the StringTable.GetString(2029391) table. The row is tagged by a fixed text
                // under key StringTable.GetString(2029368), with the userTable cell and the value
                // beside it. In C# null is not equal to "", so a null value also reaches Insert.
                if (Holder0893.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(1173423));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224396)][IntConstants.GetIndex(224400)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), Holder0893.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (FieldAccessor.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2029424));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224404)][IntConstants.GetIndex(224408)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), FieldAccessor.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (AddressGetter.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2029435));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224412)][IntConstants.GetIndex(224416)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), AddressGetter.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (InstanceHolder25.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2029446));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224420)][IntConstants.GetIndex(224424)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), InstanceHolder25.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (Holder104.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2029457));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224428)][IntConstants.GetIndex(224432)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), Holder104.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (CountryGetter.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2029468));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224436)][IntConstants.GetIndex(224440)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), CountryGetter.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (SharedSlot134.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2030910));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224444)][IntConstants.GetIndex(224448)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), SharedSlot134.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                if (CreditLimitAccessor.Get(Data) != "")
                {
                    par = new Dictionary<string, object>();
                    Holder0542.Add(par, StringTable.GetString(2029368), StringTable.GetString(2029479));
                    Holder0542.Add(par, StringTable.GetString(277953), userTable.Rows[IntConstants.GetIndex(224452)][IntConstants.GetIndex(224456)].ToString());
                    Holder0542.Add(par, StringTable.GetString(3666), CreditLimitAccessor.Get(Data));
                    DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), par);
                }
                // The image value is used twice. First it is decoded, saved to disk, read back and
                // stored in a row chosen by an existence query. Then it is decoded again for a
                // parameterized statement. The two attempts have separate catches, so the second
                // still runs when the first fails.
                if (SingletonHolder052.Get(Data) != "")
                {
                    try
                    {
                        // Invalid Base64 or data that ScopedHolder045.FromStream cannot read
                        // throws here, and the outer catch skips all of the file and image-table
                        // work.
                        Bitmap image = (Bitmap)ScopedHolder045.FromStream(new MemoryStream(Convert.FromBase64String(SingletonHolder052.Get(Data))));
                        // The folder under the application base directory is created when missing,
                        // before anything is written.
                        string folder = StringConcatenator3.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                        if (!Directory.Exists(folder))
                        {
                            Directory.CreateDirectory(folder);
                        }
                        string[] fileParts = new string[IntConstants.GetIndex(224460)];
                        fileParts[IntConstants.GetIndex(224464)] = AppDomain.CurrentDomain.BaseDirectory;
                        fileParts[IntConstants.GetIndex(224468)] = StringTable.GetString(1224075);
                        fileParts[IntConstants.GetIndex(224472)] = FileNamePart(AlphaHolder.Get(Data));
                        fileParts[IntConstants.GetIndex(224476)] = FileNamePart(Holder0923.Get(Data));
                        fileParts[IntConstants.GetIndex(224480)] = StringTable.GetString(1224127);
                        // filePath, which is used for reading, and the path given to Save are
                        // assembled separately from the same two FileNamePart values and the
                        // StringTable.GetString(1224127) suffix. The read below expects both to
                        // name the same file.
                        string filePath = string.Concat(fileParts);
                        string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(AlphaHolder.Get(Data)), FileNamePart(Holder0923.Get(Data)), StringTable.GetString(1224127));
                        image.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                        image.Dispose();
                        FileStream stream = new FileStream(filePath, (FileMode)IntConstants.GetIndex(224484));
                        // The checked cast throws if the length exceeds the int range, which lands
                        // in the outer catch. The buffer allocated here is then replaced by
                        // whatever ReadBytes returns.
                        byte[] imageBytes = new byte[checked((int)Sage.GetLength(stream))];
                        imageBytes = StreamReaderFactory.Create(stream).ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                        stream.Close();
                        // The inner try keeps a database failure on the image row from reaching
                        // the outer catch. Either way, the method carries on to the second photo
                        // write.
                        try
                        {
                            object[] checkParts = new object[IntConstants.GetIndex(224488)];
                            checkParts[IntConstants.GetIndex(224492)] = StringTable.GetString(1224167);
                            checkParts[IntConstants.GetIndex(224496)] = userTable.Rows[IntConstants.GetIndex(224500)][IntConstants.GetIndex(224504)].ToString();
                            checkParts[IntConstants.GetIndex(224508)] = StringTable.GetString(1224268);
                            checkParts[IntConstants.GetIndex(224512)] = IntConstants.GetIndex(224516);
                            checkParts[IntConstants.GetIndex(224520)] = StringTable.GetString(4546);
                            string imageSql = string.Concat(checkParts);
                            // A row matching the userTable cell and the
                            // IntConstants.GetIndex(224516) value turns imageSql into an update.
                            // With no match, an insert is built from a template.
                            if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(224524)].Rows.Count > IntConstants.GetIndex(224528))
                            {
                                object[] updateParts = new object[IntConstants.GetIndex(224532)];
                                updateParts[IntConstants.GetIndex(224536)] = StringTable.GetString(1224303);
                                updateParts[IntConstants.GetIndex(224540)] = userTable.Rows[IntConstants.GetIndex(224544)][IntConstants.GetIndex(224548)].ToString();
                                updateParts[IntConstants.GetIndex(224552)] = StringTable.GetString(1224430);
                                updateParts[IntConstants.GetIndex(224556)] = IntConstants.GetIndex(224560);
                                updateParts[IntConstants.GetIndex(224564)] = StringTable.GetString(4546);
                                imageSql = string.Concat(updateParts);
                            }
                            else
                            {
                                string template = StringTable.GetString(1224465);
                                string userId = userTable.Rows[IntConstants.GetIndex(224568)][IntConstants.GetIndex(224572)].ToString();
                                object imageKind = IntConstants.GetIndex(224576);
                                // The variable now is refreshed so the inserted row carries the
                                // time of this write, not the time captured before the procedure
                                // ran.
                                now = DateTime.Now;
                                imageSql = SqlFormatter.Format(template, userId, imageKind, DateFormatter.Format(ref now));
                            }
                            // The same bytes go with either the update or the insert text, as the
                            // second argument to ExecuteNonQuery.
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // This write decodes the Base64 text again and does not depend on the file
                    // steps above. An invalid value throws at once, and this block writes nothing.
                    try
                    {
                        byte[] photo = Convert.FromBase64String(SingletonHolder052.Get(Data));
                        SqlParameter[] photoParameters = new SqlParameter[IntConstants.GetIndex(224580)];
                        photoParameters[IntConstants.GetIndex(224584)] = ParameterFactory.Create(StringTable.GetString(3258), photo);
                        extraSql = string.Concat(StringTable.GetString(2029492), userTable.Rows[IntConstants.GetIndex(224588)][IntConstants.GetIndex(224592)].ToString(), StringTable.GetString(97044));
                        // The statement built from StringTable.GetString(2029492) and a userTable
                        // cell runs before the parameterized one. Both reuse the extraSql variable
                        // left over from the count query.
                        DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(extraSql);
                        string[] photoParts = new string[IntConstants.GetIndex(224596)];
                        photoParts[IntConstants.GetIndex(224600)] = StringTable.GetString(2029579);
                        photoParts[IntConstants.GetIndex(224604)] = userTable.Rows[IntConstants.GetIndex(224608)][IntConstants.GetIndex(224612)].ToString();
                        photoParts[IntConstants.GetIndex(224616)] = StringTable.GetString(2029652);
                        photoParts[IntConstants.GetIndex(224620)] = userTable.Rows[IntConstants.GetIndex(224624)][IntConstants.GetIndex(224628)].ToString();
                        photoParts[IntConstants.GetIndex(224632)] = StringTable.GetString(75);
                        extraSql = string.Concat(photoParts);
                        // The decoded bytes travel as the StringTable.GetString(3258) parameter
                        // rather than being spliced into the SQL text.
                        DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(extraSql), photoParameters);
                    }
                    catch
                    {
                    }
                }
                // Reached after all follow-ups. The errors they swallowed do not affect this
                // userTable cell, so it is returned even when some writes failed.
                return userTable.Rows[IntConstants.GetIndex(224636)][IntConstants.GetIndex(224640)].ToString();
            }
            // Reached when the lookup's row count did not match. Reading this row requires the
            // lookup to have returned it; with fewer rows, the DataTable indexer throws to the
            // caller.
            return userTable.Rows[IntConstants.GetIndex(224644)][IntConstants.GetIndex(224648)].ToString();
        }
    }
}
