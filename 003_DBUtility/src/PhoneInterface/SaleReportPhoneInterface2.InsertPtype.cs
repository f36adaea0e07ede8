/*
 * Turns a JSON request into database writes and returns a value taken from a stored procedure's
 * result. InsertPtype deserializes the request into an InsertP object and runs a text lookup
 * query. It then fills a parameter dictionary from request fields, empty strings and fixed table
 * strings, and calls a stored procedure with it. When the procedure returns rows and a second
 * lookup finds the expected row count, it reads a result cell and runs one or two non-query
 * statements built by string concatenation. QuoteSafe escapes each request or result value spliced
 * into those SQL texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Model.JsonClass;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2:BasePhoneInterface
    {
        /// <summary>
        /// Every query, procedure call and statement here runs against the database that DbName
        /// selects through DbHelperSQL.getDataBase. BelratorValue is the JSON request. The result
        /// is an empty string unless the whole conditional path below completes.
        /// </summary>
        public override string InsertPtype(string DbName, string BelratorValue)
        {
            // Stays empty when the procedure returns too few rows, when the check count differs
            // from the expected value, or when anything inside the try block throws.
            string means = "";
            Dictionary<string, object> record_weave = new Dictionary<string, object>();
            // Handed to RunProcedure, then replaced by whatever ProcedureExecutor.Execute returns.
            DataTable storage = new DataTable();
            // Malformed JSON throws here, before any try block, so the exception reaches the
            // caller. A JSON null literal deserializes to null, and the cast then yields a null
            // TickerT for every later Read call.
            InsertP TickerT = (InsertP)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, Type.GetTypeFromHandle(typeof(InsertP).TypeHandle));
            Dictionary<string, object> head_theoret = new Dictionary<string, object>();
            // Left empty when the lookup finds no rows. It feeds both a procedure parameter and
            // the head of the second follow-up statement.
            string sockersize_swings = "";

            // The lookup text is a fixed prefix, the escaped request value and a fixed suffix. The
            // same value is also passed to the procedure below.
            string TererminerRW_Selprogect_Cpsel_Wool = string.Concat(StringTable.GetString(2723532), QuoteSafe(SentinelHolder085.Read(TickerT)), StringTable.GetString(3626));

            // Only the result-set table at the index IntConstants supplies is read.
            DataTable accounting = DbHelperSQL.getDataBase(DbName).Query(TererminerRW_Selprogect_Cpsel_Wool).Tables[IntConstants.GetIndex(255632)];
            if (accounting.Rows.Count > IntConstants.GetIndex(255636))
            {
                // A DBNull cell becomes an empty string through ToString.
                sockersize_swings = accounting.Rows[IntConstants.GetIndex(255640)][IntConstants.GetIndex(255644)].ToString();
            }

            #region
            // Each Put pairs a key string with a value in head_theoret, and that dictionary
            // becomes the stored procedure's parameter set.
            Holder0542.Put(head_theoret, StringTable.GetString(2708163), sockersize_swings);
            Holder0542.Put(head_theoret, StringTable.GetString(1235337), SentinelHolder085.Read(TickerT));
            // This request value also filters the check query that gates the follow-up statements.
            Holder0542.Put(head_theoret, StringTable.GetString(29095), Holder0923.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(29112), AlphaHolder.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(1226581), AlphaHolder.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(1226590), ContactNameAccessor.Read(TickerT));
            // Some parameters are passed as empty strings rather than request data.
            Holder0542.Put(head_theoret, StringTable.GetString(2723637), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723654), "");
            // Many parameters share this same table string, so changing that one entry changes all
            // of them.
            Holder0542.Put(head_theoret, StringTable.GetString(1226616), StringTable.GetString(39499));
            // This request value also decides later whether the second follow-up statement runs.
            Holder0542.Put(head_theoret, StringTable.GetString(1554190), Holder072.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(1554201), InstanceHolder022.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(1226644), Holder0722.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(1554212), SharedSlot054.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(1226663), FaxNumberAccessor.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(2708222), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723673), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(1226713), "");
            Holder0542.Put(head_theoret, StringTable.GetString(281703), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723704), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723731), StringTable.GetString(39499));
            // The same value is spliced into the first follow-up statement, so both places read it
            // from the same accessor.
            Holder0542.Put(head_theoret, StringTable.GetString(1555145), InsertOriginReader.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(2708211), "");
            Holder0542.Put(head_theoret, StringTable.GetString(1226607), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723760), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723789), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723802), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723813), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723828), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723845), StringTable.GetString(12982));
            Holder0542.Put(head_theoret, StringTable.GetString(2723862), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723881), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723914), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2723941), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2098377), AddressAccessor.Read(TickerT));
            Holder0542.Put(head_theoret, StringTable.GetString(2723964), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723981), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2723996), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724021), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2708372), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724042), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724051), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724062), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724079), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724096), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724123), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724136), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2405779), StringTable.GetString(5324));
            Holder0542.Put(head_theoret, StringTable.GetString(2724149), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2724172), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2708398), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2708411), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2724189), StringTable.GetString(5324));
            Holder0542.Put(head_theoret, StringTable.GetString(2708429), "");
            Holder0542.Put(head_theoret, StringTable.GetString(2724218), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724233), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724252), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724293), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724298), StringTable.GetString(39499));
            Holder0542.Put(head_theoret, StringTable.GetString(2724321), StringTable.GetString(39499));
            #endregion

            // The procedure name comes from StringTable. The dictionary built above supplies its
            // parameters.
            storage = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2724346), storage, head_theoret));
            // The method goes on only when the procedure result has more rows than this constant.
            if (storage.Rows.Count > IntConstants.GetIndex(255648))
            {
                // Built the same way as the first lookup: fixed text around one escaped request
                // value.
                string checkSql = string.Concat(StringTable.GetString(1555221), QuoteSafe(Holder0923.Read(TickerT)), StringTable.GetString(3626));
                // An exact row-count match is required. Any other count returns the still-empty
                // result without writing anything.
                if (DbHelperSQL.getDataBase(DbName).Query(checkSql).Tables[IntConstants.GetIndex(255652)].Rows.Count == IntConstants.GetIndex(255656))
                {
                    // Only the result read and the two statements are guarded. Failures in the
                    // lookups or the procedure call propagate to the caller.
                    try
                    {
                        // The returned value is set before either statement runs, and the catch
                        // resets it if either statement fails.
                        means = storage.Rows[IntConstants.GetIndex(255660)][IntConstants.GetIndex(255664)].ToString();
                        // Fixed text and escaped values alternate in the slots. string.Concat
                        // treats any slot left null as empty.
                        string[] insertParts = new string[IntConstants.GetIndex(255668)];
                        insertParts[IntConstants.GetIndex(255672)] = StringTable.GetString(2724367);
                        // The procedure's result value is spliced in twice, here and again below.
                        insertParts[IntConstants.GetIndex(255676)] = QuoteSafe(means);
                        insertParts[IntConstants.GetIndex(255680)] = StringTable.GetString(2724541);
                        insertParts[IntConstants.GetIndex(255684)] = QuoteSafe(InsertOriginReader.Read(TickerT));
                        insertParts[IntConstants.GetIndex(255688)] = StringTable.GetString(2724666);
                        insertParts[IntConstants.GetIndex(255692)] = QuoteSafe(means);
                        insertParts[IntConstants.GetIndex(255696)] = StringTable.GetString(75);
                        string insertSql = string.Concat(insertParts);
                        // The method returns the procedure's value whatever affected-row count
                        // this call reports.
                        int insertCount = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(insertSql);
                        // Whitespace-only input counts as blank and skips the second statement. A
                        // null value makes Trim throw, and the catch turns that into an empty
                        // result.
                        if (Holder072.Read(TickerT).Trim() != "")
                        {
                            // Starts with the value found by the first lookup, followed by many
                            // request fields joined by fixed separator strings.
                            string[] detailParts = new string[IntConstants.GetIndex(255700)];
                            detailParts[IntConstants.GetIndex(255704)] = StringTable.GetString(2724737);
                            detailParts[IntConstants.GetIndex(255708)] = QuoteSafe(sockersize_swings);
                            detailParts[IntConstants.GetIndex(255712)] = StringTable.GetString(2725265);
                            detailParts[IntConstants.GetIndex(255716)] = QuoteSafe(FieldAccessor.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255720)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255724)] = QuoteSafe(AddressGetter.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255728)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255732)] = QuoteSafe(InstanceHolder25.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255736)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255740)] = QuoteSafe(Holder104.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255744)] = StringTable.GetString(2725272);
                            detailParts[IntConstants.GetIndex(255748)] = QuoteSafe(CountryGetter.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255752)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255756)] = QuoteSafe(SharedSlot134.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255760)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255764)] = QuoteSafe(InstanceHolder39.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255768)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255772)] = QuoteSafe(SingletonHolder032.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255776)] = StringTable.GetString(2725272);
                            detailParts[IntConstants.GetIndex(255780)] = QuoteSafe(InstanceHolder055.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255784)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255788)] = QuoteSafe(SingletonHolder026.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255792)] = StringTable.GetString(2725279);
                            detailParts[IntConstants.GetIndex(255796)] = QuoteSafe(InsertLineReader.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255800)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255804)] = QuoteSafe(Holder1383.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255808)] = StringTable.GetString(64);
                            detailParts[IntConstants.GetIndex(255812)] = QuoteSafe(Holder0893.Read(TickerT));
                            detailParts[IntConstants.GetIndex(255816)] = StringTable.GetString(2725314);
                            string detailSql = string.Concat(detailParts);
                            // Runs only after the first statement has executed. An exception here
                            // empties the result even though the first statement's changes have
                            // already been made.
                            int detailCount = DbHelperSQL.getDataBase(DbName).ExecuteNonQuery(detailSql);
                        }
                    }
                    catch
                    {
                        // Every exception from the block is absorbed, so the caller sees only an
                        // empty string and no error detail.
                        means = "";
                    }
                }
            }
            // A non-empty return means the procedure produced rows, the check count matched, and
            // no follow-up statement threw.
            return means;
        }

        /// <summary>
        /// Converts any value to text and doubles its single quotes before it is spliced between
        /// fixed SQL fragments.
        /// </summary>
        private static string QuoteSafe(object value)
        {
            // Convert.ToString returns an empty string for a null object, so a missing request
            // field is spliced in as nothing.
            string text = Convert.ToString(value);
            // Each single quote becomes two: for example, it's becomes it''s, which keeps a quote
            // inside a SQL string literal from ending the literal.
            return text == null ? null : text.Replace("'", "''");
        }
    }
}
