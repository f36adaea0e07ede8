/*
 * Registers a VIP card and reads sign data for a date range against a database chosen per call
 * with DbHelperSQL.getDataBase(DbName). InsertVipCard turns an InsertVip request into a
 * named-parameter dictionary and runs a stored procedure. When the procedure gives no usable row,
 * it queries directly by OtherID and CardID, then returns the value it found or one of two fixed
 * StringTable strings. GetBtypeSignData escapes every caller string, builds SQL text from fixed
 * fragments plus optional filters, and returns the resulting table. The two methods share no
 * state.
 */
using DBUtility;
using Model;
using Support;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {

        /// <summary>
        /// Returns a single value read from the database on success. It returns the StringTable
        /// 1445721 string when nothing usable was found, and the StringTable 3519 string when any
        /// exception reaches the outer catch.
        /// </summary>
        public override string InsertVipCard(string DbName, InsertVip back)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                Dictionary<string, object> execParam = new Dictionary<string, object>();
                DataTable dataTable = new DataTable();
                // This starting value never survives, because both branches below overwrite num
                // based on whether StartDate equals a fixed StringTable value.
                int num = IntConstants.GetIndex(144984);
                if (back.StartDate == StringTable.GetString(1445094))
                {
                    num = IntConstants.GetIndex(144988);
                }
                else
                {
                    num = IntConstants.GetIndex(144992);
                }
                // Every key and most fixed values come from StringTable. Several values are
                // derived from back by helper classes, and CardID is stored both as is and after
                // SingletonHolder131.Convert.
                Holder0542.Set(dictionary, StringTable.GetString(1429019), VipModelMapper.Get(back));
                Holder0542.Set(dictionary, StringTable.GetString(1445097), StringTable.GetString(1445110));
                Holder0542.Set(dictionary, StringTable.GetString(1445117), StringTable.GetString(3519));
                Holder0542.Set(dictionary, StringTable.GetString(1445136), back.OtherID);
                Holder0542.Set(dictionary, StringTable.GetString(1445159), back.CardID);
                Holder0542.Set(dictionary, StringTable.GetString(1445170), SingletonHolder131.Convert(back.CardID));
                Holder0542.Set(dictionary, StringTable.GetString(1236126), CardTypeExtractor.Get(back));
                Holder0542.Set(dictionary, StringTable.GetString(234937), SharedHolder031.Get(back));
                Holder0542.Set(dictionary, StringTable.GetString(1445183), VipPhoneReader.Get(back));
                // int.Parse throws on a null, non-numeric or out-of-range Amounts. The outer catch
                // turns that into the fallback string before any database call is made.
                Holder0542.Set(dictionary, StringTable.GetString(1445198), int.Parse(back.Amounts));
                Holder0542.Set(dictionary, StringTable.GetString(1445213), num);
                Holder0542.Set(dictionary, StringTable.GetString(1445222), back.CardSort);
                Holder0542.Set(dictionary, StringTable.GetString(1445241), back.Name);
                Holder0542.Set(dictionary, StringTable.GetString(1445250), back.Mobile);
                // These keys are sent with empty strings rather than being left out of the
                // dictionary.
                Holder0542.Set(dictionary, StringTable.GetString(1445261), "");
                Holder0542.Set(dictionary, StringTable.GetString(1445280), "");
                Holder0542.Set(dictionary, StringTable.GetString(1445293), back.Department);
                Holder0542.Set(dictionary, StringTable.GetString(1445308), StringTable.GetString(39499));
                Holder0542.Set(dictionary, StringTable.GetString(29375), back.Tag);
                Holder0542.Set(dictionary, StringTable.GetString(1445327), StringTable.GetString(39499));
                Holder0542.Set(dictionary, StringTable.GetString(1445348), StringTable.GetString(39499));
                Holder0542.Set(dictionary, StringTable.GetString(1445367), StringTable.GetString(12982));
                Holder0542.Set(dictionary, StringTable.GetString(1445376), StringTable.GetString(39499));
                Holder0542.Set(dictionary, StringTable.GetString(1445385), "");
                Holder0542.Set(dictionary, StringTable.GetString(1227504), SentinelHolder055.Get(back));
                Holder0542.Set(dictionary, StringTable.GetString(1445402), IntConstants.GetIndex(144996));
                Holder0542.Set(dictionary, StringTable.GetString(1445417), StringTable.GetString(39499));
                Holder0542.Set(dictionary, StringTable.GetString(1445442), StringTable.GetString(39499));
                Holder0542.Set(dictionary, StringTable.GetString(1445465), IntConstants.GetIndex(145000));
                Holder0542.Set(dictionary, StringTable.GetString(1445494), IntConstants.GetIndex(145004));
                Holder0542.Set(dictionary, StringTable.GetString(1445519), StringTable.GetString(39499));
                // If the procedure call throws, dataTable keeps the empty table created earlier.
                // Its row count is then checked as usual, so the lookup below can still supply the
                // result.
                try
                {
                    dataTable = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(1445538), dataTable, dictionary));
                }
                catch
                {

                }
                string result = "";
                // Only with enough rows is the procedure's own cell used, trimmed; otherwise the
                // record is looked up directly.
                if (dataTable.Rows.Count > IntConstants.GetIndex(145008))
                {
                    result = dataTable.Rows[IntConstants.GetIndex(145012)][IntConstants.GetIndex(145016)].ToString().Trim();
                }
                else
                {
                    // OtherID and CardID pass through EscapeSql before they are spliced between
                    // the fixed fragments of the lookup text.
                    string[] textBuilder = new string[5];
                    textBuilder[0] = StringTable.GetString(1445581);
                    textBuilder[1] = EscapeSql(back.OtherID);
                    textBuilder[2] = StringTable.GetString(1445694);
                    textBuilder[3] = EscapeSql(back.CardID);
                    textBuilder[4] = StringTable.GetString(3626);
                    string where = string.Concat(textBuilder);
                    DataTable dataTable2 = DbHelperSQL.getDataBase(DbName).Query(where).Tables[IntConstants.GetIndex(145044)];
                    if (dataTable2.Rows.Count > IntConstants.GetIndex(145048))
                    {
                        // This value is not trimmed here, but the blank check below trims it, so a
                        // whitespace-only cell still counts as not found.
                        result = dataTable2.Rows[IntConstants.GetIndex(145052)][IntConstants.GetIndex(145056)].ToString();
                    }
                    else
                    {
                        result = "";
                    }
                }
                // An empty result from either path returns the not-found string, and dataTable is
                // not disposed on that return.
                if (result.Trim() == "")
                {
                    string source = StringTable.GetString(1445721);
                    return source;
                }
                dataTable.Dispose();
                return result;
            }
            catch
            {

            }
            // Reached only when an exception escapes the try block, for example from int.Parse or
            // the lookup query.
            string source2 = StringTable.GetString(3519);
            return source2;
        }

        /// <summary>
        /// Returns the table produced by one SQL text whose date range, employee filter and Btype
        /// filter depend on which arguments are non-empty.
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            // All five arguments are escaped first, so every later splice and every comparison
            // with "" uses the escaped values.
            BeginTime = EscapeSql(BeginTime);
            EndTime = EscapeSql(EndTime);
            EtypeId = EscapeSql(EtypeId);
            BtypeId = EscapeSql(BtypeId);
            loginid = EscapeSql(loginid);
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            string text = "";
            string text2 = "";
            string text3 = "";
            // With an empty loginid, text2 stays empty and only the date range plus an optional
            // Btype filter apply.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    // Example: loginid "7" and EtypeId "7" take this branch, which inserts loginid
                    // twice and also the EtypeId condition held in text3.
                    if (EtypeId == loginid)
                    {
                        text3 = string.Concat(StringTable.GetString(1190223), EtypeId, StringTable.GetString(3626));
                        string[] textBuilder = new string[7];
                        textBuilder[0] = StringTable.GetString(1445734);
                        textBuilder[1] = loginid;
                        textBuilder[2] = StringTable.GetString(1445777);
                        textBuilder[3] = loginid;
                        textBuilder[4] = StringTable.GetString(3626);
                        textBuilder[5] = text3;
                        textBuilder[6] = StringTable.GetString(99769);
                        text2 = string.Concat(textBuilder);
                    }
                    else
                    {
                        text3 = string.Concat(StringTable.GetString(1190223), EtypeId, StringTable.GetString(3626));
                        string[] textBuilder2 = new string[5];
                        textBuilder2[0] = StringTable.GetString(1445945);
                        textBuilder2[1] = loginid;
                        textBuilder2[2] = StringTable.GetString(3626);
                        textBuilder2[3] = text3;
                        textBuilder2[4] = StringTable.GetString(99948);
                        text2 = string.Concat(textBuilder2);
                    }
                }
                else
                {
                    // EtypeId is empty here, so text3 is still "" and contributes nothing. Only
                    // loginid is inserted, twice, around a different middle fragment.
                    string[] textBuilder3 = new string[7];
                    textBuilder3[0] = StringTable.GetString(1445734);
                    textBuilder3[1] = loginid;
                    textBuilder3[2] = StringTable.GetString(1446113);
                    textBuilder3[3] = loginid;
                    textBuilder3[4] = StringTable.GetString(3626);
                    textBuilder3[5] = text3;
                    textBuilder3[6] = StringTable.GetString(100129);
                    text2 = string.Concat(textBuilder3);
                }
            }
            // Repeats the loginid test so that a fixed fragment is added to text whenever an
            // employee filter was built.
            if (loginid != "")
            {
                text = StringConcatenator3.Concat(text, StringTable.GetString(195092));
            }
            // BtypeId is wrapped between two fixed fragments and added after the login fragment,
            // so text always puts login before Btype.
            if (BtypeId != "")
            {
                text = string.Concat(text, StringTable.GetString(1446277), BtypeId, StringTable.GetString(75));
            }
            // Append returns the same StringBuilder, so these variables all refer to
            // stringBuilder, and the fragments accumulate in call order.
            StringBuilder textBuilder4 = stringBuilder.Append(StringTable.GetString(1446308));
            StringBuilder textBuilder5 = stringBuilder.Append(StringTable.GetString(1447548));
            StringBuilder target = stringBuilder;
            // The final fragment places BeginTime and EndTime first, then text, then text2, so the
            // filter order matches how they were built above.
            string[] textBuilder6 = new string[8];
            textBuilder6[0] = StringTable.GetString(1447635);
            textBuilder6[1] = BeginTime;
            textBuilder6[2] = StringTable.GetString(1447702);
            textBuilder6[3] = EndTime;
            textBuilder6[4] = StringTable.GetString(3626);
            textBuilder6[5] = text;
            textBuilder6[6] = text2;
            textBuilder6[7] = StringTable.GetString(1447765);
            StringBuilder textBuilder7 = target.Append(string.Concat(textBuilder6));
            // The text is produced by SingletonHolder116.ToText and run against the database named
            // by DbName, with the empty dataTable passed along to receive the rows.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), dataTable);
        }
    }
}
