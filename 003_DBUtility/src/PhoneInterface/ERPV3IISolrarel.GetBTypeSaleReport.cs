/*
 * Builds one SQL text for the business-dealings report summarised by trading unit, then runs it
 * and returns the resulting table. The text is assembled by concatenating fragments fetched from
 * StringTable with caller values, each of which is passed through EscapeSql first.
 * GetBTypeSaleReport first refreshes the permission values through getUserPower. It then derives
 * optional pieces from SortID, the KTypeID_ and STypeID_ lists, BTypeID_ and those permission
 * values, and splices them into fixed positions of the query. The finished text goes to the
 * database named by DbName.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        #region R4 业务往来统计表（往来单位汇总）
        public override DataTable GetBTypeSaleReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, 
            string ETypeID, string BTypeID_, int j,string UserId , string PNum, string BNum, string DTypeID_,string ENum, int NotZreo)
        {
            // PNum, BNum and ENum are passed by reference, so the branches below test whatever
            // getUserPower leaves in them, not necessarily the caller's arguments. KNum, ANum and
            // SNum are class members passed to the same call.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            StringBuilder sp = new StringBuilder();
             // where3 stays empty unless the trimmed SortID equals one of six table strings. A
             // match selects its own fragment, which is appended at the very end of the query,
             // after every other filter.
             string sWaiXie6 = "", sWaiXie7 = "", where3 = "";
             // A null SortID skips all six comparisons and leaves where3 empty.
             if (SortID != null)
             {
                 if (SortID.Trim() == StringTable.GetString(12982))
                 {
                     where3 = StringTable.GetString(1256633);
                 }
                 else if (SortID.Trim() == StringTable.GetString(14008))
                 {
                     where3 = StringTable.GetString(1256718);
                 }
                 else if (SortID.Trim() == StringTable.GetString(14197))
                 {
                     where3 = StringTable.GetString(1256803);
                 }
                 else if (SortID.Trim() == StringTable.GetString(889))
                 {
                     where3 = StringTable.GetString(1256894);
                 }
                 else if (SortID.Trim() == StringTable.GetString(1217111))
                 {
                     where3 = StringTable.GetString(1256983);
                 }
                 else if (SortID.Trim() == StringTable.GetString(677))
                 {
                     where3 = StringTable.GetString(1257074);
                 }
             }
            string sWaiXie4 = "", sWaiXie5 = "", where7 = "", where8 = "";
            string where10, where11, where12;
            if (KTypeID_.ToString().Trim() == "")
            { where7 = StringTable.GetString(1334897) + EscapeSql(KTypeID_) + StringTable.GetString(472134);
            }
            else
            {
                // Tracing "a,b,c": "a" gets the opening prefix, "b" gets the middle prefix and
                // separating suffix, and "c" gets the middle prefix with the closing suffix, so
                // the pieces join into one condition over all three ids. Split does not trim, so a
                // space after a comma stays part of the next id.
                string[] kTypes = KTypeID_.Split(new char[] { ',' });
                for (int k = 0; k < kTypes.Length; k++)
                {
                    if (k == 0)
                    { where7 = where7 + StringTable.GetString(1319527) + EscapeSql(kTypes[k]) + StringTable.GetString(102952); }
                    else if (k == kTypes.Length - 1)
                    { where7 = where7 + StringTable.GetString(1319576) + EscapeSql(kTypes[k]) + StringTable.GetString(1228787); }
                    else
                    { where7 = where7 + StringTable.GetString(1319576) + EscapeSql(kTypes[k]) + StringTable.GetString(472134); }
                }
            }
            if (STypeID_.ToString().Trim() == "")
            {
                where8 = StringTable.GetString(1319478) + EscapeSql(STypeID_) + StringTable.GetString(472134);
            }
            else if (!STypeID_.Equals(StringTable.GetString(64)))
            {
                where8 = StringTable.GetString(1319478) + EscapeSql(STypeID_) + StringTable.GetString(472134);
            }
            else
            {
                string[] sTypes = STypeID_.Split(new char[] { ',' });
                for (int k = 0; k < sTypes.Length; k++)
                {
                    if (k == 0)
                    { where8 = where8 + StringTable.GetString(1319619) + EscapeSql(sTypes[k]) + StringTable.GetString(472134); }
                    else if (k == sTypes.Length - 1)
                    { where8 = where8 + StringTable.GetString(1319668) + EscapeSql(sTypes[k]) + StringTable.GetString(1228787); }
                    else
                    { where8 = where8 + StringTable.GetString(1319668) + EscapeSql(sTypes[k]) + StringTable.GetString(472134); }
                }
            }
            where10 = "";
            // When BTypeID_ equals this table string, j is forced to 0. j is written into the text
            // right after BTypeID_ in three places (fr1, fr4 and fr5), so all of them see 0 for
            // that id.
            if (BTypeID_ == StringTable.GetString(28256))
            {
                j = 0;
            }
            where11 = "";
            where12 = "";
            // For a UserId matching this table string, fixed fragments fill sWaiXie6 and sWaiXie7.
            // where10, where11, where12, sWaiXie4 and sWaiXie5 all stay empty, so no UserId text
            // enters the query.
            if (UserId == StringTable.GetString(38804))
            {
                sWaiXie6 = StringTable.GetString(1334975);
                sWaiXie7 = StringTable.GetString(1334996);
            }
            else
            {
                // where11 and where12 are set whenever BNum or PNum differs from table string
                // 12982. The else below sets them when BNum differs, and the else-if further down
                // sets them when only PNum differs. They stay empty only when both match.
                if (BNum == StringTable.GetString(12982))
                {
                    sWaiXie6 = StringTable.GetString(1334975);
                }
                else
                {
                    sWaiXie6 = StringTable.GetString(1335029);
                    where10 = StringTable.GetString(1335156) + EscapeSql(UserId) + StringTable.GetString(4546);
                    where11 = StringTable.GetString(1961398);
                    where12 = StringTable.GetString(1961515) + EscapeSql(UserId) + StringTable.GetString(3626);
                }
                if (PNum == StringTable.GetString(12982))
                {
                    sWaiXie7 = StringTable.GetString(1334996);
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    sWaiXie7 = StringTable.GetString(1335189) + EscapeSql(UserId) + StringTable.GetString(150322);
                    where11 = StringTable.GetString(1961398);
                    where12 = StringTable.GetString(1961515) + EscapeSql(UserId) + StringTable.GetString(3626);
                }
                else
                {
                    // This branch embeds UserId twice, between three fixed pieces. string.Concat
                    // joins the array in order.
                    string[] fr = new string[]{StringTable.GetString(1335335), EscapeSql(UserId), StringTable.GetString(1335565), EscapeSql(UserId), StringTable.GetString(150322)};
                    sWaiXie7 = string.Concat(fr);
                }
                // ENum decides whether sWaiXie5 carries a UserId condition. On a match sWaiXie4
                // takes fragment 195092 and sWaiXie5 stays empty.
                if (ENum == StringTable.GetString(12982))
                {
                    sWaiXie4 = StringTable.GetString(195092);
                }
                else
                {
                    sWaiXie4 = StringTable.GetString(1335602);
                    sWaiXie5 = StringTable.GetString(1335717) + EscapeSql(UserId) + StringTable.GetString(3626);
                }
            }
            // Fragments are appended in a fixed order, and each computed piece lands where the
            // surrounding fixed text expects it. Moving or dropping an Append changes the query's
            // structure, not just one filter.
            sp.Append(StringTable.GetString(1335752));
            sp.Append(StringTable.GetString(1335898));
            sp.Append(StringTable.GetString(1336028));
            sp.Append(StringTable.GetString(1336428));
            sp.Append(StringTable.GetString(1336848));
            sp.Append(StringTable.GetString(1337268));
            sp.Append(StringTable.GetString(1337542));
            sp.Append(StringTable.GetString(1337718));
            sp.Append(StringTable.GetString(1337980));
            // j is boxed into the object array, and string.Concat writes it as its decimal text,
            // e.g. 0 becomes "0".
            object[] fr1 = new object[]{StringTable.GetString(1334322), sWaiXie6, StringTable.GetString(1338164), EscapeSql(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(1338259)};
            sp.Append(string.Concat(fr1));
            sp.Append(StringTable.GetString(1338352));
            // sWaiXie4 and where11 precede one fixed fragment and sWaiXie7 follows it. When any of
            // these is empty, the neighbouring fixed pieces simply join directly.
            string[] fr2 = new string[]{StringTable.GetString(1338650), sWaiXie4, where11, StringTable.GetString(1338691), sWaiXie7, StringTable.GetString(195092)};
            sp.Append(string.Concat(fr2));
            // sWaiXie5 and where12 are either both empty or both hold UserId conditions, depending
            // on the ENum and BNum/PNum branches above.
            sp.Append(StringTable.GetString(1338728) + sWaiXie5 + where12);
            sp.Append(StringTable.GetString(1338922));
            // BeginDate, EndDate, DTypeID_ and PTypeID_ are spliced in as text with no parsing
            // here. where7 and where8 follow directly after them.
            string[] fr3 = new string[]{StringTable.GetString(1339045), EscapeSql(BeginDate), StringTable.GetString(1324267), EscapeSql(EndDate), StringTable.GetString(1339084), EscapeSql(DTypeID_), StringTable.GetString(1339131), EscapeSql(PTypeID_), StringTable.GetString(1324400), where7, where8};
            sp.Append(string.Concat(fr3));
            object[] fr4 = new object[]{StringTable.GetString(1324411), EscapeSql(ETypeID), StringTable.GetString(1339180), EscapeSql(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(1339291)};
            sp.Append(string.Concat(fr4));
            object[] fr5 = new object[]{StringTable.GetString(1339300), EscapeSql(BTypeID_), StringTable.GetString(1287715), j, StringTable.GetString(192957)};
            sp.Append(string.Concat(fr5));
            sp.Append(StringTable.GetString(1339393));
            // sWaiXie6 is inserted a second time, so this part of the query uses the same
            // permission choice as the part built at fr1.
            sp.Append(StringTable.GetString(1328378) + sWaiXie6 + StringTable.GetString(1339645));
            sp.Append(StringTable.GetString(1339674));
            sp.Append(StringTable.GetString(1339836));
            sp.Append(StringTable.GetString(1340112));
            sp.Append(StringTable.GetString(1340244));
            // The date range appears again here, so both parts of the query are limited to the
            // same BeginDate–EndDate window.
            sp.Append(StringTable.GetString(1340371) + EscapeSql(BeginDate) + StringTable.GetString(1340456) + EscapeSql(EndDate) + StringTable.GetString(3626));
            sp.Append(StringTable.GetString(1340499));
            sp.Append(StringTable.GetString(1340552));
            // BTypeID_ is inserted twice in this fragment and twice more in fr6, so one id value
            // drives every trading-unit condition in the text.
            sp.Append(StringTable.GetString(1340677) + EscapeSql(BTypeID_) + StringTable.GetString(1340740) + EscapeSql(BTypeID_) + StringTable.GetString(97044));
            sp.Append(StringTable.GetString(1340773));
            sp.Append(StringTable.GetString(1340872));
            // where10, which is non-empty only when BNum differs from table string 12982, comes
            // before where3, so the SortID fragment is always the last text in the query.
            string[] fr6 = new string[]{StringTable.GetString(1340955), EscapeSql(BTypeID_), StringTable.GetString(1340998), EscapeSql(BTypeID_), StringTable.GetString(1341033), where10, where3};
            sp.Append(string.Concat(fr6));
            // getDataBase picks the target database by DbName. dt is handed over together with the
            // SQL text, and whatever QueryDataTable returns is what the caller receives.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sp.ToString(), dt);
        }
        #endregion


    }
}
