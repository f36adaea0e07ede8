/*
 * Handles an update request that arrives as JSON. BelratorValue is deserialized into
 * Model.JsonClass.UpdatePFZ, and every statement then runs against the database picked by
 * DbHelperSQL.getDataBase(DbName). The steps run in a fixed order: three guard queries that can
 * end the call early with a StringTable message, conditional direct updates, an optional
 * procedure-driven update, and the main stored-procedure call with a large parameter dictionary.
 * After that comes a record lookup whose row drives the follow-up inserts, split-value statements,
 * attachment rows and image storage. Many follow-up steps sit in empty catch blocks, so their
 * failures do not stop the method. Failures in the guards and the main call reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// The result is one of three StringTable strings: 2027848 or 2029906 from the guard
        /// checks, or 1179186 once the whole flow finishes. The early returns both happen before
        /// any ExecuteNonQuery or procedure call, so a request rejected by a guard writes nothing.
        /// Every step reads the request only through the static getter classes applied to
        /// updatePFZ. Values derived early (text, defaultValue, fieldState, fieldFlag) are consumed
        /// later by the main procedure call and the follow-up insert.
        /// </summary>
        public override string UpdatePtypeFZ(string DbName, string BelratorValue)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            DataTable dtRet = new DataTable();
            // Deserialization runs outside the try, so malformed JSON throws straight from
            // Newtonsoft.Json to the caller. A JSON literal null gives a null updatePFZ, which
            // every later getter then receives.
            Model.JsonClass.UpdatePFZ updatePFZ = (Model.JsonClass.UpdatePFZ)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UpdatePFZ));
            // This one dictionary variable is filled for the main procedure and then reassigned to
            // a fresh instance before each later InsertTable or Insert call. Each of those calls
            // therefore sees only the keys put in just before it.
            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            try
            {
                // First guard query. StringTable fragments are joined with the IdFormatter and
                // StringConverter values, each passed through EscapeSql. The first table's cell at
                // the IntConstants-given row and column is then parsed as an int.
                string sql = string.Concat(new string[]
                {
                    StringTable.GetString(2029717),
                    EscapeSql(IdFormatter.Get(updatePFZ)),
                    StringTable.GetString(2028941),
                    EscapeSql(StringConverter.Get(updatePFZ)),
                    StringTable.GetString(3626)
                });
                // The table index comes from IntConstants.GetIndex, like every row, column and
                // threshold in this method. The query result is read positionally, not by column
                // name.
                DataTable dataTable = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(223004)];
                // If the query returns no rows, the Rows indexer throws. A non-numeric cell makes
                // int.Parse throw. Either exception reaches the outer catch and is rethrown. Only
                // a parsed count above the IntConstants threshold returns the message.
                if (int.Parse(dataTable.Rows[IntConstants.GetIndex(223008)][IntConstants.GetIndex(223012)].ToString()) > IntConstants.GetIndex(223016))
                {
                    return StringTable.GetString(2027848);
                }
                // text stays empty unless the lookup below finds a row. It is later sent to the
                // main procedure under StringTable.GetString(2029887), the same name used here to
                // read the column, so the value passes through under one name.
                string text = "";
                // This lookup is keyed only by the StringConverter value, the value most
                // statements in this method use as their key.
                sql = string.Concat(StringTable.GetString(2029816), EscapeSql(StringConverter.Get(updatePFZ)), StringTable.GetString(3626));
                dataTable = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(223020)];
                if (dataTable.Rows.Count > IntConstants.GetIndex(223024))
                {
                    text = dataTable.Rows[IntConstants.GetIndex(223028)][StringTable.GetString(2029887)].ToString();
                }
                // Third guard: the StringConverter value fills both slots, and the query ends with
                // fragment 4546 instead of 3626. The same 2027863 prefix is reused later with the
                // looked-up record cell in the first slot.
                sql = string.Concat(new string[]
                {
                    StringTable.GetString(2027863),
                    EscapeSql(StringConverter.Get(updatePFZ)),
                    StringTable.GetString(2028941),
                    EscapeSql(StringConverter.Get(updatePFZ)),
                    StringTable.GetString(4546)
                });
                dataTable = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(223060)];
                // Same parse-and-compare pattern as the first guard, with its own IntConstants
                // row, column and threshold. It returns StringTable.GetString(2029906) when
                // exceeded.
                if (int.Parse(dataTable.Rows[IntConstants.GetIndex(223064)][IntConstants.GetIndex(223068)].ToString()) > IntConstants.GetIndex(223072))
                {
                    return StringTable.GetString(2029906);
                }
                // Three optional direct updates follow. Each runs only when its source value,
                // normalized by SingletonHolder116.ToText, is non-empty. Each is keyed by the
                // StringConverter value through the shared 2029978 fragment. They run before the
                // main procedure, so that call sees their effects.
                if (SingletonHolder116.ToText(IdFormatter.Get(updatePFZ)) != "")
                {
                    sql = string.Concat(new string[]
                    {
                        StringTable.GetString(2029921),
                        EscapeSql(IdFormatter.Get(updatePFZ)),
                        StringTable.GetString(2029978),
                        EscapeSql(StringConverter.Get(updatePFZ)),
                        StringTable.GetString(3626)
                    });
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                }
                // Same shape as the previous update, with the SharedHolder142 value and its own
                // leading fragment 2030015.
                if (SingletonHolder116.ToText(SharedHolder142.Get(updatePFZ)) != "")
                {
                    sql = string.Concat(new string[]
                    {
                        StringTable.GetString(2030015),
                        EscapeSql(SharedHolder142.Get(updatePFZ)),
                        StringTable.GetString(2029978),
                        EscapeSql(StringConverter.Get(updatePFZ)),
                        StringTable.GetString(3626)
                    });
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                }
                // Same shape again, with the InstanceHolder018 value and fragment 2030072. That
                // value is also passed to the main procedure and the follow-up insert under key
                // 2028174.
                if (SingletonHolder116.ToText(InstanceHolder018.Get(updatePFZ)) != "")
                {
                    sql = string.Concat(new string[]
                    {
                        StringTable.GetString(2030072),
                        EscapeSql(InstanceHolder018.Get(updatePFZ)),
                        StringTable.GetString(2029978),
                        EscapeSql(StringConverter.Get(updatePFZ)),
                        StringTable.GetString(3626)
                    });
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                }
                // This block is optional work. Any failure is swallowed and the method carries on
                // to the main procedure. Such failures include a procedure error, an empty result
                // table, or an exception from the update.
                try
                {
                    parameters = new Dictionary<string, object>();
                    // Two parameters are put through Holder0542.Put under StringTable keys: one
                    // fixed string and one empty string.
                    Holder0542.Put(parameters, StringTable.GetString(1174317), StringTable.GetString(1226557));
                    Holder0542.Put(parameters, StringTable.GetString(1174345), "");
                    DataTable procTable = new DataTable();
                    // The table returned through ProcedureExecutor.GetTable is what the next
                    // statement reads. The cell at the IntConstants row and column must exist, or
                    // the indexer throws into the empty catch.
                    procTable = ProcedureExecutor.GetTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1174364), procTable, parameters));
                    // The procedure's cell goes into the SQL text as returned, with no EscapeSql
                    // step. The request key is escaped and wrapped by fragments 1174458 and
                    // 1173964.
                    sql = string.Concat(new string[]
                    {
                        StringTable.GetString(2030127),
                        procTable.Rows[IntConstants.GetIndex(223160)][IntConstants.GetIndex(223164)].ToString(),
                        StringTable.GetString(1174458),
                        EscapeSql(StringConverter.Get(updatePFZ)),
                        StringTable.GetString(1173964)
                    });
                    DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                }
                catch
                {
                }
                // defaultValue and typeKey are derived here. typeKey picks a lookup row, and
                // defaultValue ends up in the main procedure parameters under 2030190 and in the
                // follow-up insert under 2028256.
                string defaultValue = "";
                string typeKey = "";
                // Three-way mapping on the Verbena value. If it equals
                // StringTable.GetString(12982), typeKey becomes 2027985. If it equals 14008,
                // typeKey becomes 2027990. If it equals 14197, typeKey becomes 2028007. Any other
                // value leaves typeKey empty, and the query below still runs with that empty key.
                if (Verbena.Get(updatePFZ) == StringTable.GetString(12982))
                {
                    typeKey = StringTable.GetString(2027985);
                }
                else if (Verbena.Get(updatePFZ) == StringTable.GetString(14008))
                {
                    typeKey = StringTable.GetString(2027990);
                }
                else if (Verbena.Get(updatePFZ) == StringTable.GetString(14197))
                {
                    typeKey = StringTable.GetString(2028007);
                }
                // typeKey is joined without EscapeSql. It only ever holds one of the three
                // StringTable strings above or the empty string, and is closed by fragment 75.
                DataTable typeTable = DbHelperSQL.getDataBase(DbName).Query(string.Concat(StringTable.GetString(2028024), typeKey, StringTable.GetString(75))).Tables[IntConstants.GetIndex(223180)];
                // defaultValue falls back to StringTable.GetString(12982) in two cases: when no
                // row comes back, and when the selected cell converts to an empty string. Only a
                // non-empty cell is used as is.
                if (typeTable.Rows.Count > IntConstants.GetIndex(223184))
                {
                    if (typeTable.Rows[IntConstants.GetIndex(223188)][IntConstants.GetIndex(223192)].ToString() != "")
                    {
                        defaultValue = typeTable.Rows[IntConstants.GetIndex(223196)][IntConstants.GetIndex(223200)].ToString();
                    }
                    else
                    {
                        defaultValue = StringTable.GetString(12982);
                    }
                }
                else
                {
                    defaultValue = StringTable.GetString(12982);
                }
                // fieldState is sent to the main procedure under key 2028212. The Length calls
                // below read the raw getter values, before the blank normalization further down.
                string fieldState = StringTable.GetString(12982);
                if (FirstFieldGetter.Get(updatePFZ).Length == 0)
                {
                    if (SecondFieldGetter.Get(updatePFZ).Length == 0)
                    {
                        fieldState = StringTable.GetString(12982);
                    }
                    else
                    {
                        fieldState = StringTable.GetString(12982);
                    }
                }
                else if (SecondFieldGetter.Get(updatePFZ).Length == 0)
                {
                    fieldState = StringTable.GetString(12982);
                }
                else
                {
                    fieldState = StringTable.GetString(12982);
                }
                // Worked cases, after blanks are replaced below. Both fields equal to 12982 gives
                // fieldFlag 14197. First equal but second not gives 14008. First not equal but
                // second equal gives 12982. Neither equal keeps the starting 39499.
                string fieldFlag = StringTable.GetString(39499);
                // A first value that is blank after ToText and Trim is overwritten on the request
                // object with StringTable.GetString(12982) through SingletonHolder010.Set. The
                // comparisons below read FirstFieldGetter again, so they run after this step.
                if (SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)).Trim() == "")
                {
                    SingletonHolder010.Set(updatePFZ, StringTable.GetString(12982));
                }
                // Same normalization for the second value, through Holder1133.Set, so an all-space
                // second value is treated like the 12982 value in the flag logic.
                if (SingletonHolder116.ToText(SecondFieldGetter.Get(updatePFZ)).Trim() == "")
                {
                    Holder1133.Set(updatePFZ, StringTable.GetString(12982));
                }
                // This comparison runs after the setters above. Moving it earlier would change how
                // blank inputs map to fieldFlag.
                if (FirstFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
                {
                    if (SecondFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
                    {
                        fieldFlag = StringTable.GetString(14197);
                    }
                    else
                    {
                        fieldFlag = StringTable.GetString(14008);
                    }
                }
                else if (SecondFieldGetter.Get(updatePFZ) == StringTable.GetString(12982))
                {
                    fieldFlag = StringTable.GetString(12982);
                }
                // Builds the 72-entry parameter dictionary for the main procedure. The values come
                // from request getters, fixed StringTable strings, IntConstants values and the
                // locally derived text, defaultValue, fieldState and fieldFlag. A failure here or
                // in the procedure is rethrown.
                try
                {
                    Holder0542.Put(dictionary, StringTable.GetString(248932), StringConverter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1226544), StringTable.GetString(2028123));
                    Holder0542.Put(dictionary, StringTable.GetString(29112), SharedHolder142.Get(updatePFZ));
                    // The ParameterGetter value is sent twice, here and again under key 1554287.
                    Holder0542.Put(dictionary, StringTable.GetString(1226581), ParameterGetter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(29095), IdFormatter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1226590), ExtraFieldGetter1.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1226607), SentinelHolder135.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1226616), ExtraFieldGetter2.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554190), ExtraFieldGetter3.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554201), ExtraFieldGetter4.Get(updatePFZ));
                    // This key gets the fixed StringTable.GetString(12982) value rather than a
                    // request field.
                    Holder0542.Put(dictionary, StringTable.GetString(1226644), StringTable.GetString(12982));
                    Holder0542.Put(dictionary, StringTable.GetString(1226663), SentinelHolder130.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554300), SharedHolder078.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554319), Holder003.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554338), FourthFileNameGetter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554357), FifthFileNameGetter.Get(updatePFZ));
                    // Both this entry and the next test only Holder0222. When it is empty, both
                    // get StringTable.GetString(39499). Otherwise this entry gets Holder0222 and
                    // the next gets Holder0353.
                    Holder0542.Put(dictionary, StringTable.GetString(2028134), Holder0222.Get(updatePFZ) == "" ? StringTable.GetString(39499) : Holder0222.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(2028157), Holder0222.Get(updatePFZ) == "" ? StringTable.GetString(39499) : Holder0353.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554236), IntConstants.GetIndex(223204));
                    Holder0542.Put(dictionary, StringTable.GetString(1554255), IntConstants.GetIndex(223208));
                    Holder0542.Put(dictionary, StringTable.GetString(1554270), IntConstants.GetIndex(223212));
                    Holder0542.Put(dictionary, StringTable.GetString(29375), Holder019.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(1554287), ParameterGetter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(2028174), InstanceHolder018.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(2028189), Holder1042.Get(updatePFZ));
                    // Locally derived values are passed here and below: fieldState, fieldFlag,
                    // defaultValue, then the two normalized field values and text.
                    Holder0542.Put(dictionary, StringTable.GetString(2028212), fieldState);
                    Holder0542.Put(dictionary, StringTable.GetString(2028237), IntConstants.GetIndex(223216));
                    Holder0542.Put(dictionary, StringTable.GetString(2028273), fieldFlag);
                    Holder0542.Put(dictionary, StringTable.GetString(2028297), IntConstants.GetIndex(223220));
                    Holder0542.Put(dictionary, StringTable.GetString(2028314), IntConstants.GetIndex(223224));
                    Holder0542.Put(dictionary, StringTable.GetString(2028327), IntConstants.GetIndex(223228));
                    Holder0542.Put(dictionary, StringTable.GetString(2028344), IntConstants.GetIndex(223232));
                    Holder0542.Put(dictionary, StringTable.GetString(2030190), defaultValue);
                    Holder0542.Put(dictionary, StringTable.GetString(2028353), IntConstants.GetIndex(223236));
                    Holder0542.Put(dictionary, StringTable.GetString(2028364), IntConstants.GetIndex(223240));
                    Holder0542.Put(dictionary, StringTable.GetString(2028373), IntConstants.GetIndex(223244));
                    Holder0542.Put(dictionary, StringTable.GetString(2028390), IntConstants.GetIndex(223248));
                    Holder0542.Put(dictionary, StringTable.GetString(2028409), IntConstants.GetIndex(223252));
                    Holder0542.Put(dictionary, StringTable.GetString(2028428), IntConstants.GetIndex(223256));
                    Holder0542.Put(dictionary, StringTable.GetString(2030207), IntConstants.GetIndex(223260));
                    Holder0542.Put(dictionary, StringTable.GetString(2028447), StringTable.GetString(2028464));
                    // These read the request after the blank normalization, so a blank input
                    // arrives as StringTable.GetString(12982).
                    Holder0542.Put(dictionary, StringTable.GetString(2028485), FirstFieldGetter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(2028508), SecondFieldGetter.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(2028529), IntConstants.GetIndex(223264));
                    Holder0542.Put(dictionary, StringTable.GetString(2028538), IntConstants.GetIndex(223268));
                    Holder0542.Put(dictionary, StringTable.GetString(2028547), IntConstants.GetIndex(223272));
                    Holder0542.Put(dictionary, StringTable.GetString(2028556), IntConstants.GetIndex(223276));
                    Holder0542.Put(dictionary, StringTable.GetString(2029887), text);
                    // Five keys receive empty strings.
                    Holder0542.Put(dictionary, StringTable.GetString(1554685), "");
                    Holder0542.Put(dictionary, StringTable.GetString(1554700), "");
                    Holder0542.Put(dictionary, StringTable.GetString(1554715), "");
                    Holder0542.Put(dictionary, StringTable.GetString(1554730), "");
                    Holder0542.Put(dictionary, StringTable.GetString(1554745), "");
                    // The SentinelHolder035 value is sent here and is also written by the update
                    // right after the procedure call.
                    Holder0542.Put(dictionary, StringTable.GetString(96339), SentinelHolder035.Get(updatePFZ));
                    Holder0542.Put(dictionary, StringTable.GetString(2028584), IntConstants.GetIndex(223280));
                    Holder0542.Put(dictionary, StringTable.GetString(2028605), IntConstants.GetIndex(223284));
                    Holder0542.Put(dictionary, StringTable.GetString(2028626), IntConstants.GetIndex(223288));
                    Holder0542.Put(dictionary, StringTable.GetString(2028641), IntConstants.GetIndex(223292));
                    Holder0542.Put(dictionary, StringTable.GetString(2028658), IntConstants.GetIndex(223296));
                    Holder0542.Put(dictionary, StringTable.GetString(2028671), IntConstants.GetIndex(223300));
                    Holder0542.Put(dictionary, StringTable.GetString(2028690), IntConstants.GetIndex(223304));
                    Holder0542.Put(dictionary, StringTable.GetString(2028715), IntConstants.GetIndex(223308));
                    Holder0542.Put(dictionary, StringTable.GetString(2028740), IntConstants.GetIndex(223312));
                    Holder0542.Put(dictionary, StringTable.GetString(2028765), IntConstants.GetIndex(223316));
                    Holder0542.Put(dictionary, StringTable.GetString(2028790), IntConstants.GetIndex(223320));
                    Holder0542.Put(dictionary, StringTable.GetString(2028815), IntConstants.GetIndex(223324));
                    Holder0542.Put(dictionary, StringTable.GetString(2028840), IntConstants.GetIndex(223328));
                    Holder0542.Put(dictionary, StringTable.GetString(2028865), IntConstants.GetIndex(223332));
                    Holder0542.Put(dictionary, StringTable.GetString(2030230), IntConstants.GetIndex(223336));
                    Holder0542.Put(dictionary, StringTable.GetString(2028890), StringTable.GetString(39499));
                    Holder0542.Put(dictionary, StringTable.GetString(2028905), StringTable.GetString(39499));
                    Holder0542.Put(dictionary, StringTable.GetString(2030255), StringTable.GetString(39499));
                    // Runs procedure 2030262 with the dictionary. dtRet takes the table returned
                    // through ProcedureExecutor.GetTable.
                    dtRet = ProcedureExecutor.GetTable(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2030262), dtRet, dictionary));
                    // After the procedure, writes the SentinelHolder035 value for the row keyed by
                    // the StringConverter value, joined from fragments 2030281, 2030336 and 75.
                    string updateSql = string.Concat(new string[]
                    {
                        StringTable.GetString(2030281),
                        EscapeSql(SentinelHolder035.Get(updatePFZ)),
                        StringTable.GetString(2030336),
                        EscapeSql(StringConverter.Get(updatePFZ)),
                        StringTable.GetString(75)
                    });
                    DbHelperSQL.getDataBase(DbName).ExecuteSql(updateSql);
                }
                catch
                {
                    // Unlike the empty catch blocks, this one passes the exception on. A failure
                    // of the main procedure or its update ends the call with an exception, not the
                    // success string.
                    throw;
                }
                // Looks up the record by the IdFormatter and SharedHolder142 values. Cells of its
                // row supply the record key embedded in every statement that follows.
                string recordSql = string.Concat(new string[]
                {
                    StringTable.GetString(1227818),
                    EscapeSql(IdFormatter.Get(updatePFZ)),
                    StringTable.GetString(1227901),
                    EscapeSql(SharedHolder142.Get(updatePFZ)),
                    StringTable.GetString(3626)
                });
                DataTable recordTable = DbHelperSQL.getDataBase(DbName).Query(recordSql).Tables[IntConstants.GetIndex(223388)];
                // The follow-up work runs only when the row count equals the IntConstants value.
                // Any other count skips straight to the success string, and the earlier writes
                // stay in place.
                if (recordTable.Rows.Count == IntConstants.GetIndex(223392))
                {
                    // Reuses the third guard's fragments, but puts the record cell where that
                    // guard put the StringConverter value.
                    string countSql = string.Concat(new string[]
                    {
                        StringTable.GetString(2027863),
                        recordTable.Rows[IntConstants.GetIndex(223408)][IntConstants.GetIndex(223412)].ToString(),
                        StringTable.GetString(2028941),
                        EscapeSql(StringConverter.Get(updatePFZ)),
                        StringTable.GetString(4546)
                    });
                    // The insert into 2028987 happens only when the parsed count is at or below
                    // the threshold. Any insert failure is swallowed.
                    if (int.Parse(DbHelperSQL.getDataBase(DbName).Query(countSql).Tables[IntConstants.GetIndex(223428)].Rows[IntConstants.GetIndex(223432)][IntConstants.GetIndex(223436)].ToString()) <= IntConstants.GetIndex(223440))
                    {
                        try
                        {
                            dictionary = new Dictionary<string, object>();
                            // defaultValue and fieldFlag are reused here so this row matches what
                            // the main procedure received.
                            Holder0542.Put(dictionary, StringTable.GetString(2028256), defaultValue);
                            Holder0542.Put(dictionary, StringTable.GetString(2028972), recordTable.Rows[IntConstants.GetIndex(223444)][IntConstants.GetIndex(223448)].ToString());
                            Holder0542.Put(dictionary, StringTable.GetString(2028273), fieldFlag);
                            Holder0542.Put(dictionary, StringTable.GetString(2028174), InstanceHolder018.Get(updatePFZ));
                            // Empty after ToText becomes StringTable.GetString(12982). Otherwise
                            // the normalized value is used.
                            Holder0542.Put(dictionary, StringTable.GetString(2028485), SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)) == "" ? StringTable.GetString(12982) : SingletonHolder116.ToText(FirstFieldGetter.Get(updatePFZ)));
                            // The emptiness test reads the raw SecondFieldGetter value, while the
                            // chosen value is normalized through ToText.
                            Holder0542.Put(dictionary, StringTable.GetString(2028508), SecondFieldGetter.Get(updatePFZ) == "" ? StringTable.GetString(12982) : SingletonHolder116.ToText(SecondFieldGetter.Get(updatePFZ)));
                            // Eight keys that took IntConstants values in the main procedure call
                            // take StringTable.GetString(39499) here.
                            Holder0542.Put(dictionary, StringTable.GetString(2028690), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028715), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028740), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028765), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028790), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028815), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028840), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(2028865), StringTable.GetString(39499));
                            Holder0542.Put(dictionary, StringTable.GetString(1554116), "");
                            Holder0542.Put(dictionary, StringTable.GetString(7168), "");
                            Holder0542.Put(dictionary, StringTable.GetString(1226590), "");
                            Holder0542.Put(dictionary, StringTable.GetString(3607), "");
                            DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2028987), dictionary);
                        }
                        catch
                        {
                        }
                    }
                    // Statements for the first field. They run only when its trimmed length
                    // exceeds the IntConstants value. Any failure in the split or the statements
                    // is swallowed.
                    try
                    {
                        if (FirstFieldGetter.Get(updatePFZ).Trim().Length > IntConstants.GetIndex(223452))
                        {
                            // The presence test uses StringTable.GetString(64), but the split
                            // below uses a char cast from IntConstants.GetIndex(223464). These are
                            // two separate lookups.
                            if (FirstFieldGetter.Get(updatePFZ).Contains(StringTable.GetString(64)))
                            {
                                string firstField = FirstFieldGetter.Get(updatePFZ);
                                char[] separators = new char[] { (char)IntConstants.GetIndex(223464) };
                                string[] firstValues = firstField.Split(separators);
                                // The loop's start index and step both come from IntConstants.
                                // Each visited piece gets its own statement, built around the
                                // request key, the piece twice, and the record cell.
                                int index = IntConstants.GetIndex(223468);
                                while (index < firstValues.Length)
                                {
                                    // A fresh DbHelperSQL is fetched for each piece, and each
                                    // ExecuteNonQuery runs on its own. A failure partway leaves
                                    // earlier pieces written and skips the rest.
                                    DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                    string[] parts = new string[]
                                    {
                                        StringTable.GetString(2030369),
                                        EscapeSql(StringConverter.Get(updatePFZ)),
                                        StringTable.GetString(2030446),
                                        EscapeSql(SingletonHolder116.ToText(firstValues[index])),
                                        StringTable.GetString(2030477),
                                        recordTable.Rows[IntConstants.GetIndex(223500)][IntConstants.GetIndex(223504)].ToString(),
                                        StringTable.GetString(13738),
                                        EscapeSql(SingletonHolder116.ToText(firstValues[index])),
                                        StringTable.GetString(21909)
                                    };
                                    db.ExecuteNonQuery(string.Concat(parts));
                                    index += IntConstants.GetIndex(223520);
                                }
                            }
                            else
                            {
                                // Single-value form for input without the separator. It uses
                                // leading fragment 2030602 instead of 2030369, with the whole
                                // field value in both value slots.
                                DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                string[] parts = new string[]
                                {
                                    StringTable.GetString(2030602),
                                    EscapeSql(StringConverter.Get(updatePFZ)),
                                    StringTable.GetString(2030446),
                                    EscapeSql(FirstFieldGetter.Get(updatePFZ)),
                                    StringTable.GetString(2030477),
                                    recordTable.Rows[IntConstants.GetIndex(223552)][IntConstants.GetIndex(223556)].ToString(),
                                    StringTable.GetString(13738),
                                    EscapeSql(FirstFieldGetter.Get(updatePFZ)),
                                    StringTable.GetString(21909)
                                };
                                db.ExecuteNonQuery(string.Concat(parts));
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Same structure for the second field, with its own fragments 2084227,
                        // 2030760 and 2030789, and separate IntConstants for separator, start and
                        // step.
                        if (SecondFieldGetter.Get(updatePFZ).Trim().Length > IntConstants.GetIndex(223572))
                        {
                            if (SecondFieldGetter.Get(updatePFZ).Contains(StringTable.GetString(64)))
                            {
                                string secondField = SecondFieldGetter.Get(updatePFZ);
                                char[] separators = new char[] { (char)IntConstants.GetIndex(223584) };
                                string[] secondValues = secondField.Split(separators);
                                int index = IntConstants.GetIndex(223588);
                                while (index < secondValues.Length)
                                {
                                    DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                    string[] parts = new string[]
                                    {
                                        StringTable.GetString(2084227),
                                        EscapeSql(StringConverter.Get(updatePFZ)),
                                        StringTable.GetString(2030760),
                                        EscapeSql(SingletonHolder116.ToText(secondValues[index])),
                                        StringTable.GetString(2030789),
                                        recordTable.Rows[IntConstants.GetIndex(223620)][IntConstants.GetIndex(223624)].ToString(),
                                        StringTable.GetString(13738),
                                        EscapeSql(SingletonHolder116.ToText(secondValues[index])),
                                        StringTable.GetString(21909)
                                    };
                                    db.ExecuteNonQuery(string.Concat(parts));
                                    index += IntConstants.GetIndex(223640);
                                }
                            }
                            else
                            {
                                // The single-value form for the second field differs from the
                                // per-piece form in two places: it starts with 2084304 and uses
                                // 2084379 before the record cell.
                                DbHelperSQL db = DbHelperSQL.getDataBase(DbName);
                                string[] parts = new string[]
                                {
                                    StringTable.GetString(2084304),
                                    EscapeSql(StringConverter.Get(updatePFZ)),
                                    StringTable.GetString(2030760),
                                    EscapeSql(SecondFieldGetter.Get(updatePFZ)),
                                    StringTable.GetString(2084379),
                                    recordTable.Rows[IntConstants.GetIndex(223672)][IntConstants.GetIndex(223676)].ToString(),
                                    StringTable.GetString(13738),
                                    EscapeSql(SecondFieldGetter.Get(updatePFZ)),
                                    StringTable.GetString(21909)
                                };
                                db.ExecuteNonQuery(string.Concat(parts));
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Attachment rows. A row holding the request key goes into 2029335. Then, for
                    // each non-empty file value, a row goes into 2029391 with a kind string, the
                    // key and the value. All of this shares one try, so the first failure skips
                    // the remaining inserts.
                    try
                    {
                        dictionary = new Dictionary<string, object>();
                        Holder0542.Put(dictionary, StringTable.GetString(17660), StringConverter.Get(updatePFZ));
                        DbHelperSQL.getDataBase(DbName).InsertTable(StringTable.GetString(2029335), dictionary);
                        // Each attachment check compares the raw getter value with the empty
                        // string, so a null value is not treated as empty here.
                        if (Holder0222.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(1173423));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), Holder0222.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (SharedHolder078.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029424));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), SharedHolder078.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (Holder003.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029435));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), Holder003.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (FourthFileNameGetter.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029446));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), FourthFileNameGetter.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (FifthFileNameGetter.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029457));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), FifthFileNameGetter.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (InstanceHolder01.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            // The InstanceHolder01 value and the EighthFileNameGetter value both
                            // use kind string 2029468. Two rows with the same kind can be inserted
                            // for one request.
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029468));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), InstanceHolder01.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (EighthFileNameGetter.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029468));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), EighthFileNameGetter.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                        if (Holder1273.Get(updatePFZ) != "")
                        {
                            dictionary = new Dictionary<string, object>();
                            Holder0542.Put(dictionary, StringTable.GetString(2029368), StringTable.GetString(2029479));
                            Holder0542.Put(dictionary, StringTable.GetString(277953), StringConverter.Get(updatePFZ));
                            Holder0542.Put(dictionary, StringTable.GetString(3666), Holder1273.Get(updatePFZ));
                            DbHelperSQL.getDataBase(DbName).Insert(StringTable.GetString(2029391), dictionary);
                        }
                    }
                    catch
                    {
                    }
                    // Image handling runs only when the Holder1023 value is non-empty. It is
                    // treated as Base64 and stored two ways, each in its own try: through a file
                    // written to disk, and directly from the decoded bytes.
                    if (Holder1023.Get(updatePFZ) != "")
                    {
                        try
                        {
                            // Convert.FromBase64String throws FormatException on invalid Base64.
                            // That exception, or a failed image load, lands in the catch
                            // (Exception) below and skips the whole file path.
                            Bitmap bitmap = (Bitmap)ScopedHolder045.Load(new MemoryStream(Convert.FromBase64String(Holder1023.Get(updatePFZ))));
                            // The folder under the application base directory is created when
                            // absent, so the save below does not fail for a missing directory.
                            string folder = string.Concat(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString(1224046));
                            if (!Directory.Exists(folder))
                            {
                                Directory.CreateDirectory(folder);
                            }
                            // The file is saved under BaseDirectory plus fileName and read back
                            // from filePath. The two paths share the same name parts and the
                            // 1224127 suffix but differ in prefix (1224075 and 1224136). The
                            // readback finds the saved file only if those prefixes lead to the
                            // same location.
                            string filePath = string.Concat(new string[]
                            {
                                AppDomain.CurrentDomain.BaseDirectory,
                                StringTable.GetString(1224075),
                                FileNamePart(SharedHolder142.Get(updatePFZ)),
                                FileNamePart(IdFormatter.Get(updatePFZ)),
                                StringTable.GetString(1224127)
                            });
                            string fileName = string.Concat(StringTable.GetString(1224136), FileNamePart(SharedHolder142.Get(updatePFZ)), FileNamePart(IdFormatter.Get(updatePFZ)), StringTable.GetString(1224127));
                            bitmap.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName));
                            // The bitmap is disposed before the file is reopened, so the stream
                            // below can open the saved file. Dispose is skipped if Save throws.
                            bitmap.Dispose();
                            // The FileMode is an IntConstants value cast to the enum.
                            FileStream stream = new FileStream(filePath, (FileMode)IntConstants.GetIndex(223716));
                            byte[] imageBytes;
                            using (stream)
                            using (var reader = StreamReaderFactory.Create(stream))
                            {
                                // The array allocated first is replaced by what ReadBytes returns.
                                // The byte count is Sage.GetLength for the stream, converted with
                                // Convert.ToInt32.
                                imageBytes = new byte[Sage.GetLength(stream)];
                                imageBytes = reader.ReadBytes(Convert.ToInt32(Sage.GetLength(stream)));
                            }
                            try
                            {
                                // Checks for an existing image row for this record and the
                                // IntConstants kind. A match selects an update statement;
                                // otherwise an insert is built.
                                string imageSql = string.Concat(new object[]
                                {
                                    StringTable.GetString(1224167),
                                    recordTable.Rows[IntConstants.GetIndex(223732)][IntConstants.GetIndex(223736)].ToString(),
                                    StringTable.GetString(1224268),
                                    IntConstants.GetIndex(223748),
                                    StringTable.GetString(4546)
                                });
                                if (DbHelperSQL.getDataBase(DbName).Query(imageSql).Tables[IntConstants.GetIndex(223756)].Rows.Count > IntConstants.GetIndex(223760))
                                {
                                    imageSql = string.Concat(new object[]
                                    {
                                        StringTable.GetString(1224303),
                                        recordTable.Rows[IntConstants.GetIndex(223776)][IntConstants.GetIndex(223780)].ToString(),
                                        StringTable.GetString(1224430),
                                        IntConstants.GetIndex(223792),
                                        StringTable.GetString(4546)
                                    });
                                }
                                else
                                {
                                    // The insert text comes from SqlFormatter.Build with the
                                    // prefix, the record cell, the kind constant and the current
                                    // local time formatted by DateFormatter.ToText.
                                    string insertPrefix = StringTable.GetString(1224465);
                                    string recordId = recordTable.Rows[IntConstants.GetIndex(223800)][IntConstants.GetIndex(223804)].ToString();
                                    object imageKind = IntConstants.GetIndex(223808);
                                    DateTime now = DateTime.Now;
                                    imageSql = SqlFormatter.Build(insertPrefix, recordId, imageKind, DateFormatter.ToText(ref now));
                                }
                                // The image bytes go to ExecuteNonQuery as a separate argument
                                // alongside the SQL text. Any failure is swallowed.
                                DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(imageSql, imageBytes);
                            }
                            catch
                            {
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // This second storage path decodes the Base64 again independently, so it
                        // still runs when the file-based path failed.
                        try
                        {
                            byte[] imageData = Convert.FromBase64String(Holder1023.Get(updatePFZ));
                            SqlParameter[] sqlParameters = new SqlParameter[]
                            {
                                ParameterFactory.Create(StringTable.GetString(3258), imageData)
                            };
                            // The first statement embeds the record cell between fragments 2029492
                            // and 97044 and runs without parameters.
                            sql = string.Concat(StringTable.GetString(2029492), recordTable.Rows[IntConstants.GetIndex(223820)][IntConstants.GetIndex(223824)].ToString(), StringTable.GetString(97044));
                            DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(sql);
                            // The second statement embeds the record cell in two places. The
                            // decoded bytes travel as the SqlParameter named
                            // StringTable.GetString(3258), not as SQL text.
                            sql = string.Concat(new string[]
                            {
                                StringTable.GetString(2029579),
                                recordTable.Rows[IntConstants.GetIndex(223840)][IntConstants.GetIndex(223844)].ToString(),
                                StringTable.GetString(2029652),
                                recordTable.Rows[IntConstants.GetIndex(223856)][IntConstants.GetIndex(223860)].ToString(),
                                StringTable.GetString(75)
                            });
                            DbHelperSQL.getDataBase(DbName).ExecuteSql(SingletonHolder116.ToText(sql), sqlParameters);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
                // Bare throw passes on the original exception and stack trace, so guard-query
                // failures, main-procedure failures and record-lookup failures reach the caller.
                throw;
            }
            // Reached whenever no exception escaped. That includes the case where the record
            // lookup count did not match and the follow-up steps were skipped, and the case where
            // swallowed blocks failed.
            return StringTable.GetString(1179186);
        }
    }
}
