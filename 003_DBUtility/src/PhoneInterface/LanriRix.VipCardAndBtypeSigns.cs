/*
 * Registers a VIP card and runs two filtered lookups against the database selected by DbName
 * through DbHelperSQL.getDataBase. The card method sends named parameters to a stored procedure
 * and returns a single string read from the result. The other two methods splice escaped caller
 * values between fixed StringTable fragments to build query text, and return the filled DataTable.
 * All SQL pieces come from StringTable.GetString and all array sizes and indexes from
 * IntConstants.GetIndex. The methods share no fields: each builds its own table and text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DBUtility;
using Model;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// Runs the insert procedure and returns a value read back from its output. If that output
        /// has too few rows, it looks the card up by OtherID and CardID instead. An empty answer
        /// returns one fixed string. Any exception, from the procedure, the lookup or parsing
        /// Amounts, is swallowed by the outer catch and returns a different fixed string, so
        /// callers can tell the outcomes apart only by the returned text.
        /// </summary>
        public override string InsertVipCard(string DbName, InsertVip back)
        {

            try
            {
                Dictionary<string, object> paramDict = new Dictionary<string, object>();//传给存储过程的参数   
                DataTable tab = new DataTable();

                // Values come from fields of back, from the CardTypeExtractor, SharedHolder031 and
                // SentinelHolder055 results on back, from fixed table strings, or are empty
                // strings. Each is keyed by a StringTable name.
                Holder0542.Add(paramDict, StringTable.GetString(2606968), StringTable.GetString(7942));
                Holder0542.Add(paramDict, StringTable.GetString(2606985), "");
                Holder0542.Add(paramDict, StringTable.GetString(2048441), back.OtherID);
                Holder0542.Add(paramDict, StringTable.GetString(2048280), CardTypeExtractor.Get(back));
                Holder0542.Add(paramDict, StringTable.GetString(2606998), SharedHolder031.Get(back));
                // Amounts bypasses Holder0542 and goes in as a boxed int. int.Parse throws on
                // null, non-numeric or out-of-range text such as "12.5" or "3000000000", and that
                // exception ends in the outer catch and its fixed return.
                paramDict.Add(StringTable.GetString(2607017), (object)int.Parse(back.Amounts));
                Holder0542.Add(paramDict, StringTable.GetString(2607038), StringTable.GetString(39499));
                Holder0542.Add(paramDict, StringTable.GetString(2048206), back.CardID);
                Holder0542.Add(paramDict, StringTable.GetString(2048263), back.Department);
                Holder0542.Add(paramDict, StringTable.GetString(2048227), back.Name);
                Holder0542.Add(paramDict, StringTable.GetString(2607057), back.CardSort);
                Holder0542.Add(paramDict, StringTable.GetString(2048310), back.Mobile);
                Holder0542.Add(paramDict, StringTable.GetString(29375), back.Tag);
                Holder0542.Add(paramDict, StringTable.GetString(1227504), SentinelHolder055.Get(back));
                Holder0542.Add(paramDict, StringTable.GetString(2607080), StringTable.GetString(39499));
                Holder0542.Add(paramDict, StringTable.GetString(2607097), StringTable.GetString(39499));
                Holder0542.Add(paramDict, StringTable.GetString(2607112), "");
                Holder0542.Add(paramDict, StringTable.GetString(2607133), StringTable.GetString(39499));
                Holder0542.Add(paramDict, StringTable.GetString(2607162), StringTable.GetString(39499));


                // The inner catch rethrows unchanged, so a procedure failure still reaches the
                // outer catch rather than falling through to the lookup.
                try
                {
                    // The raw procedure output is passed through ProcedureExecutor.Execute, and
                    // the result replaces the empty table created above.
                    tab = ProcedureExecutor.Execute(DbHelperSQL.getDataBase(DbName).RunProcedure(StringTable.GetString(2607181), tab, paramDict));
                }
                catch { throw; }
                string str = "";

                // When the procedure table has more rows than the configured threshold, the answer
                // is the trimmed cell at the configured row and column.
                if (tab.Rows.Count > IntConstants.GetIndex(245076))
                {
                    str = tab.Rows[IntConstants.GetIndex(245080)][IntConstants.GetIndex(245084)].ToString().Trim();
                }
                else
                {
                    // The lookup SQL interleaves fixed fragments with the escaped OtherID and
                    // CardID, so the card is located by both values together.
                    string[] strArr = new string[IntConstants.GetIndex(245088)];
                    strArr[IntConstants.GetIndex(245092)] = StringTable.GetString(2607226);
                    strArr[IntConstants.GetIndex(245096)] = EscapeSql(back.OtherID);
                    strArr[IntConstants.GetIndex(245100)] = StringTable.GetString(2607325);
                    strArr[IntConstants.GetIndex(245104)] = EscapeSql(back.CardID);
                    strArr[IntConstants.GetIndex(245108)] = StringTable.GetString(151464);
                    string sql = string.Concat(strArr);
                    // Only the table at the configured index of the returned set is read. In this
                    // path the cell is not trimmed, so surrounding whitespace stays in the
                    // returned value.
                    DataTable resultTab = DbHelperSQL.getDataBase(DbName).Query(sql).Tables[IntConstants.GetIndex(245112)];
                    if (resultTab.Rows.Count > IntConstants.GetIndex(245116))
                    {
                        str = resultTab.Rows[IntConstants.GetIndex(245120)][IntConstants.GetIndex(245124)].ToString();
                    }
                    else
                    {
                        str = "";
                    }
                }
                // A blank or whitespace-only result from either path maps to a fixed table string
                // instead of an empty return.
                if (str.Trim() == "")
                {
                    return StringTable.GetString(1445721);
                }
                tab.Dispose();
                return str;

            }
            catch { }
            // Reached only after an exception was caught, because every successful path returns
            // earlier.
            return StringTable.GetString(3519);


        }
        /// <summary>
        /// Builds one query text from a fixed head, the BeginTime and EndTime values, optional
        /// filters in value1 and the login-dependent fromStr. It runs that text with QueryDataTable
        /// into dt.
        /// </summary>
        public override DataTable GetBtypeSignData(string DbName, string BeginTime, string EndTime, string EtypeId, string BtypeId, string loginid)
        {
            DataTable dt = new DataTable();
            // All five inputs are escaped up front because each one is concatenated straight into
            // the SQL text below.
            BeginTime = EscapeSql(BeginTime);
            EndTime = EscapeSql(EndTime);
            EtypeId = EscapeSql(EtypeId);
            BtypeId = EscapeSql(BtypeId);
            loginid = EscapeSql(loginid);

            StringBuilder sb = new StringBuilder();
            string value1 = "";
            string fromStr = "";
            string JoinStr = "";
            // With an empty loginid, fromStr stays empty. Otherwise it takes one of three shapes:
            // EtypeId equal to loginid, EtypeId set to another id, or EtypeId empty.
            if (loginid != "")
            {
                if (EtypeId != "")
                {
                    if (EtypeId == loginid)
                    {
                        // Here JoinStr wraps EtypeId, which equals loginid, and loginid appears
                        // twice in the fragment ahead of JoinStr.
                        JoinStr = string.Concat(StringTable.GetString(1190223), EtypeId, StringTable.GetString(3626));
                        string[] strArr = new string[IntConstants.GetIndex(245128)];
                        strArr[IntConstants.GetIndex(245132)] = StringTable.GetString(1445734);
                        strArr[IntConstants.GetIndex(245136)] = loginid;
                        strArr[IntConstants.GetIndex(245140)] = StringTable.GetString(1445777);
                        strArr[IntConstants.GetIndex(245144)] = loginid;
                        strArr[IntConstants.GetIndex(245148)] = StringTable.GetString(3626);
                        strArr[IntConstants.GetIndex(245152)] = JoinStr;
                        strArr[IntConstants.GetIndex(245156)] = StringTable.GetString(1190457);
                        fromStr = string.Concat(strArr);
                    }
                    else
                    {
                        // A different EtypeId still gets its own JoinStr, but this fragment
                        // inserts loginid once and closes with a different tail string.
                        JoinStr = string.Concat(StringTable.GetString(1190223), EtypeId, StringTable.GetString(3626));
                        string[] strArr = new string[IntConstants.GetIndex(245160)];
                        strArr[IntConstants.GetIndex(245164)] = StringTable.GetString(1445945);
                        strArr[IntConstants.GetIndex(245168)] = loginid;
                        strArr[IntConstants.GetIndex(245172)] = StringTable.GetString(3626);
                        strArr[IntConstants.GetIndex(245176)] = JoinStr;
                        strArr[IntConstants.GetIndex(245180)] = StringTable.GetString(99948);
                        fromStr = string.Concat(strArr);
                    }
                }
                else
                {
                    // With no EtypeId, JoinStr is still empty at this point, so its slot adds
                    // nothing to fromStr.
                    string[] strArr2 = new string[IntConstants.GetIndex(245184)];
                    strArr2[IntConstants.GetIndex(245188)] = StringTable.GetString(2607362);
                    strArr2[IntConstants.GetIndex(245192)] = loginid;
                    strArr2[IntConstants.GetIndex(245196)] = StringTable.GetString(1446113);
                    strArr2[IntConstants.GetIndex(245200)] = loginid;
                    strArr2[IntConstants.GetIndex(245204)] = StringTable.GetString(3626);
                    strArr2[IntConstants.GetIndex(245208)] = JoinStr;
                    strArr2[IntConstants.GetIndex(245212)] = StringTable.GetString(1190457);
                    fromStr = string.Concat(strArr2);
                }

            }
            // The loginid filter is appended to value1 before the BtypeId filter. With both inputs
            // empty, value1 stays empty and adds nothing to the text.
            if (loginid != "")
            {
                value1 = StringConcatenator3.Concat(value1, StringTable.GetString(45231));
            }
            if (BtypeId != "")
            {
                value1 = string.Concat(value1, StringTable.GetString(2607403), BtypeId, StringTable.GetString(75));
            }

            sb.Append(StringTable.GetString(2607436));
            sb.Append(StringTable.GetString(1447548));
            // value1 sits after the EndTime fragment and before fromStr, so the filter text
            // precedes the login-dependent part in the final query.
            string[] strArr3 = new string[IntConstants.GetIndex(245216)];
            strArr3[IntConstants.GetIndex(245220)] = StringTable.GetString(1447635);
            strArr3[IntConstants.GetIndex(245224)] = BeginTime;
            strArr3[IntConstants.GetIndex(245228)] = StringTable.GetString(1447702);
            strArr3[IntConstants.GetIndex(245232)] = EndTime;
            strArr3[IntConstants.GetIndex(245236)] = StringTable.GetString(3626);
            strArr3[IntConstants.GetIndex(245240)] = value1;
            strArr3[IntConstants.GetIndex(245244)] = fromStr;
            strArr3[IntConstants.GetIndex(245248)] = StringTable.GetString(2608688);
            sb.Append(string.Concat(strArr3));

            // The builder's content is taken through SingletonHolder116.ToText and executed
            // against the database chosen by DbName.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sb), dt);
        }

        /// <summary>
        /// Collects optional filters in sql, wraps them between two fixed fragments and returns the
        /// query result in dt. A filter is added only when its escaped value, passed through
        /// SingletonHolder116.ToText, is not empty.
        /// </summary>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable dt = new DataTable();
            BTypeID = EscapeSql(BTypeID);
            UserID = EscapeSql(UserID);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            State = EscapeSql(State);
            string sql = "";
            // Filters are appended in a fixed order: BTypeID, UserID, date range, then State. With
            // all of them empty, sql is "" and the query holds only the two wrapping fragments.
            if (SingletonHolder116.ToText(BTypeID) != "")
            {
                sql = string.Concat(StringTable.GetString(1448039), BTypeID, StringTable.GetString(3626));
            }
            if (SingletonHolder116.ToText(UserID) != "")
            {
                sql = string.Concat(sql, StringTable.GetString(1448108), UserID, StringTable.GetString(3626));
            }

            // EndDate is read only inside this branch, so an end date paired with an empty
            // BeginDate adds no date filter. With BeginDate set, EndDate is inserted as given,
            // even when it is empty.
            if (SingletonHolder116.ToText(BeginDate) != "")
            {
                string[] strArr = new string[IntConstants.GetIndex(245252)];
                strArr[IntConstants.GetIndex(245256)] = sql;
                strArr[IntConstants.GetIndex(245260)] = StringTable.GetString(1448135);
                strArr[IntConstants.GetIndex(245264)] = BeginDate;
                strArr[IntConstants.GetIndex(245268)] = StringTable.GetString(1448170);
                strArr[IntConstants.GetIndex(245272)] = EndDate;
                strArr[IntConstants.GetIndex(245276)] = StringTable.GetString(4546);
                sql = string.Concat(strArr);
            }

            if (SingletonHolder116.ToText(State) != "")
            {
                sql = string.Concat(sql, StringTable.GetString(1448207), State, StringTable.GetString(3626));
            }
            // The accumulated filters are placed between a fixed head and tail to form the
            // complete query text.
            string where = string.Concat(StringTable.GetString(2608968), sql, StringTable.GetString(2609896));

            return DbHelperSQL.getDataBase(DbName).QueryDataTable(where, dt);
        }
    }
}
