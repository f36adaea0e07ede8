/*
 * Assembles one SQL query text from the caller's filter values and runs it against the database
 * picked by DbName, returning the filled DataTable. Most text filters go through EscapeSql.
 * Fuchsia.Load fills the PNum…ENum fields for the given user. IsBusiness then chooses between a
 * single-block query and a multi-block query. Every fixed fragment comes from StringTable entries
 * and is joined with the filters in a StringBuilder. Several locals are first used to build inner
 * subquery strings and are then reset before the outer blocks read them, so the order of the steps
 * matters.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using System.Web;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// IsBusiness must not be null, because it is trimmed unconditionally below. SortID may be
        /// null, which just leaves the ordering suffix empty. STypeID_ is not read by this method.
        /// </summary>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_,
            string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate,
            string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // These escaped values are concatenated straight into the query text further down.
            // SortID, IsBusiness, ZT and DJTQ are only compared against table entries, not
            // escaped, although ZT is also concatenated into gys.
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            ETypeID2_ = EscapeSql(ETypeID2_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            BillCode = EscapeSql(BillCode);
            BillType = EscapeSql(BillType);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            // Load receives UserID before it is escaped. It writes the six number fields through
            // ref, so any value they held before this call is replaced.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // From here on every use of UserID in the query text is the escaped form.
            UserID = EscapeSql(UserID);
            JHBeginDate = EscapeSql(JHBeginDate);
            JHEndDate = EscapeSql(JHEndDate);
            PTypeID_ = EscapeSql(PTypeID_);

            // BNum, KNum and ENum are overwritten with table entry 12982 right after the load, and
            // 12982 is also the value the BNum and PNum tests below compare against. Only PNum
            // keeps what Fuchsia.Load put there.
            BNum = StringTable.GetString(12982);
            KNum = StringTable.GetString(12982);
            ENum = StringTable.GetString(12982);

            StringBuilder sb = new StringBuilder();

            // s_orderbyname ends the query text in both branches. If SortID matches none of the
            // three entries, or is null, it stays empty and no ordering fragment is added.
            string s_orderbyname = "";
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    s_orderbyname = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    s_orderbyname = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    s_orderbyname = StringTable.GetString(1395881);
                }
            }

            // s_top101join and BBCondition are never reassigned in this method, so wherever they
            // appear they add nothing to the text.
            string s_top101join = "";
            string BBCondition = "";
            string s_top101biao = "";
            string s_top101biao2 = "";
            string s_sqlwhere2 = "";
            string gys = "";
            string XLtop101flag = "";
            string pifatongji = "";
            string XLtop101biao = "";
            string XLtop101where = "";
            string KuCunCondition = "";
            string DJTQ_Condition = "";

            // pifatongji wraps BillType between two fixed fragments only when BillType is
            // non-empty. The same value is reused in every block of both branches.
            if (BillType != "")
            {
                pifatongji = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }

            DataTable dt;
            // This is the single-block branch, taken when the trimmed IsBusiness equals entry
            // 1198847. Any other value, including an unmatched one, falls to the multi-block
            // branch.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string s_sqlwhere = "";
                string s_sqlwhere1 = "";
                // s_sqlwhere1 is built only when PTypeID_ is non-empty, otherwise it stays "". For
                // example, PTypeID_ = "" leaves the slot between entries 195092 and 2572426 in the
                // final block empty.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // A UserID equal to entry 28256 takes fixed where/table fragments and adds no
                    // per-user condition. Other users depend on the BNum and PNum comparisons.
                    if (UserID == StringTable.GetString(28256))
                    {
                        XLtop101where = StringTable.GetString(195092);
                        XLtop101biao = StringTable.GetString(3600);
                    }
                    else
                    {
                        // BNum was just set to entry 12982, so this comparison sees the value from
                        // the reassignment above, not the loaded one.
                        if (BNum == StringTable.GetString(12982))
                        {
                            XLtop101where = StringTable.GetString(195092);
                        }

                        // PNum keeps its loaded value. Only when it differs from entry 12982 is a
                        // per-user condition with UserID appended to s_sqlwhere.
                        if (PNum == StringTable.GetString(12982))
                        {
                            XLtop101biao = StringTable.GetString(195092);
                        }
                        else
                        {
                            XLtop101biao = StringTable.GetString(1660747);
                            // s_sqlwhere is read twice: inside s_sqlwhere1 just below, and again
                            // on its own in the formatNBAX block.
                            s_sqlwhere = string.Concat(s_sqlwhere, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
                        }
                    }

                    // This captures the current XLtop101biao and XLtop101where into s_sqlwhere1,
                    // which must happen before both are overwritten further down in this branch.
                    string[] formatBaob = new string[] { StringTable.GetString(1543539), XLtop101biao, StringTable.GetString(2189800), s_top101join, XLtop101where, StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(2569336), DTypeID_, StringTable.GetString(2569385), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(3626), BBCondition, StringTable.GetString(2190063), EndDate, StringTable.GetString(2610140), s_sqlwhere, StringTable.GetString(2190094) };
                    s_sqlwhere1 = string.Concat(formatBaob);
                }
                // s_sqlwhere2 gets a date range only when both JH dates are non-empty. For
                // example, JHBeginDate set with JHEndDate = "" leaves it empty.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        string[] formatJpiaoOve = new string[] { StringTable.GetString(2188764), JHBeginDate, StringTable.GetString(2188797), JHEndDate, StringTable.GetString(75) };
                        s_sqlwhere2 = string.Concat(formatJpiaoOve);
                    }
                }

                // An empty ZT leaves gys empty. A ZT equal to entry 39499 uses one pair of
                // wrapping fragments, and any other ZT uses the other pair.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        gys = string.Concat(StringTable.GetString(2569517), ZT, StringTable.GetString(2569550));
                    }
                    else
                    {
                        gys = string.Concat(StringTable.GetString(2569623), ZT, StringTable.GetString(2569658));
                    }
                }
                // XLtop101flag carries ETypeID2_ only when DJTQ equals entry 39499. Otherwise it
                // stays empty in the outer query.
                if (DJTQ == StringTable.GetString(39499))
                {
                    XLtop101flag = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // These resets switch XLtop101where and XLtop101biao from their subquery values to
                // the outer query's values, and clear KuCunCondition and DJTQ_Condition. The
                // subquery text captured above is unaffected.
                XLtop101where = StringTable.GetString(2569729);
                KuCunCondition = "";
                XLtop101biao = StringTable.GetString(2569818);
                DJTQ_Condition = "";

                // The outer query is appended in a fixed order, and each array below interleaves
                // fixed fragments with filter values. Reordering the elements changes the SQL.
                sb.Append(StringTable.GetString(2610189));
                sb.Append(StringTable.GetString(2570986));
                sb.Append(StringTable.GetString(1450524));
                sb.Append(string.Concat(StringTable.GetString(2571500), s_top101join, StringTable.GetString(2610635)));
                string[] formatSSSS = new string[] { StringTable.GetString(45231), XLtop101where, XLtop101biao, StringTable.GetString(2572043), XLtop101flag, BBCondition, StringTable.GetString(1451224), BTypeID_, StringTable.GetString(1324400) };
                sb.Append(string.Concat(formatSSSS));
                string[] formatYuju = new string[] { StringTable.GetString(1546638), KTypeID_, StringTable.GetString(2079060), ETypeID_, StringTable.GetString(2572195), DTypeID_, StringTable.GetString(102952) };
                sb.Append(string.Concat(formatYuju));
                string[] formatQue = new string[] { StringTable.GetString(2572242), BillCode, StringTable.GetString(102952), pifatongji, StringTable.GetString(2572283), Comment, StringTable.GetString(102952), s_sqlwhere2, gys };
                sb.Append(string.Concat(formatQue));
                string[] formatNBAX = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(2572328), s_sqlwhere };
                sb.Append(string.Concat(formatNBAX));
                // s_sqlwhere1, which holds the inner subquery or "", is placed near the end,
                // followed by the ordering fragment.
                string[] formatWYFP = new string[] { StringTable.GetString(2611025), KuCunCondition, DJTQ_Condition, StringTable.GetString(195092), s_sqlwhere1, StringTable.GetString(2572426), s_orderbyname };
                sb.Append(string.Concat(formatWYFP));
            }
            else
            {
                // sqlwhere1 starts at entry 1547421 and is replaced when IsBusiness matches entry
                // 1198824 or 1198805. It is used in the subqueries and in all outer blocks.
                string sqlwhere1 = StringTable.GetString(1547421);
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    sqlwhere1 = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    sqlwhere1 = StringTable.GetString(12982);
                }

                // When PTypeID_ is non-empty, the two subquery strings may be built here. They
                // stay empty if IsBusiness matches neither 1198824 nor 1198805.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    if (UserID == StringTable.GetString(28256))
                    {
                        XLtop101where = StringTable.GetString(195092);
                        XLtop101biao = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            XLtop101where = StringTable.GetString(195092);
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            XLtop101biao = StringTable.GetString(195092);
                        }
                        else
                        {
                            XLtop101biao = StringTable.GetString(1660747);
                            // In this branch the per-user UserID condition goes into
                            // KuCunCondition rather than s_sqlwhere. It is read only by the
                            // subquery arrays below, before KuCunCondition is cleared.
                            KuCunCondition = string.Concat(KuCunCondition, StringTable.GetString(1397023), UserID, StringTable.GetString(3626));
                        }
                    }

                    // This sets sqlwhere1 to the same value as the earlier check for this
                    // IsBusiness entry, and builds s_top101biao with two repeated filter sections
                    // plus the s_top101biao2 variant.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        sqlwhere1 = StringTable.GetString(14008);
                        string[] format1216 = new string[] { StringTable.GetString(2572811), XLtop101biao, StringTable.GetString(1547923), s_top101join, XLtop101where, StringTable.GetString(2386718), sqlwhere1, StringTable.GetString(2385665), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(2569336), DTypeID_, StringTable.GetString(2572922), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1408475), KuCunCondition, BBCondition, StringTable.GetString(1544032), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate,
                            StringTable.GetString(2573138), XLtop101biao, StringTable.GetString(1547923), s_top101join, XLtop101where, StringTable.GetString(2386718), sqlwhere1, StringTable.GetString(2385665), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(2569336), DTypeID_, StringTable.GetString(2573272), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1408475), KuCunCondition, BBCondition, StringTable.GetString(1544032), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(2386396) };
                        s_top101biao = string.Concat(format1216);
                        string[] format1216b = new string[] { StringTable.GetString(2573504), XLtop101biao, StringTable.GetString(1547923), s_top101join, XLtop101where, StringTable.GetString(2386718), sqlwhere1, StringTable.GetString(2573617), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(2569336), DTypeID_, StringTable.GetString(2573664), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1408475), KuCunCondition, BBCondition, StringTable.GetString(1544032), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(2573838) };
                        s_top101biao2 = string.Concat(format1216b);
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        sqlwhere1 = StringTable.GetString(12982);
                        // For the other IsBusiness entry, the two subqueries share most fragments
                        // and differ only in the pieces around PTypeID_ and BillCode.
                        string[] format1217 = new string[] { StringTable.GetString(1548842), XLtop101biao, StringTable.GetString(1547923), s_top101join, XLtop101where, StringTable.GetString(2386718), sqlwhere1, StringTable.GetString(2385665), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(2569336), DTypeID_, StringTable.GetString(2573885), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1408475), KuCunCondition, BBCondition, StringTable.GetString(1544032), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(2573838) };
                        s_top101biao = string.Concat(format1217);
                        string[] format1217b = new string[] { StringTable.GetString(1548842), XLtop101biao, StringTable.GetString(1547923), s_top101join, XLtop101where, StringTable.GetString(2386718), sqlwhere1, StringTable.GetString(2573617), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(2569336), DTypeID_, StringTable.GetString(2573664), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1408475), KuCunCondition, BBCondition, StringTable.GetString(1544032), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(2573838) };
                        s_top101biao2 = string.Concat(format1217b);
                    }
                }

                // The same DJTQ rule as in the single-block branch: ETypeID2_ is included only
                // when DJTQ equals entry 39499.
                if (DJTQ == StringTable.GetString(39499))
                {
                    XLtop101flag = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // The resets come after the subquery strings are finished, so the outer blocks get
                // the outer where/table fragments and empty KuCunCondition and DJTQ_Condition.
                XLtop101where = StringTable.GetString(2569729);
                KuCunCondition = "";
                XLtop101biao = StringTable.GetString(2569818);
                DJTQ_Condition = "";

                // This is the first outer block. It ends by inserting s_top101biao, which is empty
                // when PTypeID_ is empty or IsBusiness matched neither subquery entry.
                sb.Append(StringTable.GetString(1407331));
                sb.Append(StringTable.GetString(2574555));
                sb.Append(StringTable.GetString(2570986));
                sb.Append(StringTable.GetString(2611102));
                sb.Append(string.Concat(StringTable.GetString(1550270), s_top101join, StringTable.GetString(2575355)));
                sb.Append(string.Concat(StringTable.GetString(45231), XLtop101where, StringTable.GetString(45231)));
                string[] formatInitLib = new string[] { StringTable.GetString(45231), XLtop101biao, StringTable.GetString(2575543), BTypeID_, StringTable.GetString(2575691), DTypeID_, StringTable.GetString(472134) };
                sb.Append(string.Concat(formatInitLib));
                string[] formatXSPJ = new string[] { StringTable.GetString(1550539), sqlwhere1, StringTable.GetString(2611452), KTypeID_, StringTable.GetString(472134), XLtop101flag, StringTable.GetString(2575817), ETypeID_, StringTable.GetString(102952) };
                sb.Append(string.Concat(formatXSPJ));
                string[] formatXYBH = new string[] { StringTable.GetString(2572242), BillCode, StringTable.GetString(102952), pifatongji, BBCondition, StringTable.GetString(2572283), Comment, StringTable.GetString(102952) };
                sb.Append(string.Concat(formatXYBH));
                string[] formatDJBH = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(4546) };
                sb.Append(string.Concat(formatDJBH));
                string[] formatXSPJ1 = new string[] { StringTable.GetString(2575864), KuCunCondition, DJTQ_Condition, s_top101biao, StringTable.GetString(1634868) };
                sb.Append(string.Concat(formatXSPJ1));

                // The middle block is appended only when PTypeID_ is empty, which is exactly the
                // case where both subquery strings are empty.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    sb.Append(StringTable.GetString(2574555));
                    sb.Append(StringTable.GetString(2576138));
                    sb.Append(StringTable.GetString(2611102));
                    sb.Append(string.Concat(StringTable.GetString(1551903), s_top101join, StringTable.GetString(2576570)));
                    string[] formatBDBH = new string[] { StringTable.GetString(45231), XLtop101where, StringTable.GetString(2575543), BTypeID_, StringTable.GetString(2575691), DTypeID_, StringTable.GetString(472134) };
                    sb.Append(string.Concat(formatBDBH));
                    string[] formatBDBH1 = new string[] { StringTable.GetString(1550539), sqlwhere1, StringTable.GetString(2611452), KTypeID_, StringTable.GetString(472134), XLtop101flag, StringTable.GetString(2575817), ETypeID_, StringTable.GetString(102952) };
                    sb.Append(string.Concat(formatBDBH1));
                    string[] formatBDBH2 = new string[] { StringTable.GetString(2572242), BillCode, StringTable.GetString(102952), pifatongji, BBCondition, StringTable.GetString(2572283), Comment, StringTable.GetString(102952) };
                    sb.Append(string.Concat(formatBDBH2));
                    string[] formatBDBH3 = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(2576762) };
                    sb.Append(string.Concat(formatBDBH3));
                    sb.Append(string.Concat(StringTable.GetString(2611533), KuCunCondition, StringTable.GetString(2230881)));
                }

                // The last block always follows. It carries s_top101biao2 after the date range,
                // and the ordering fragment closes the whole text.
                sb.Append(StringTable.GetString(2611683));
                sb.Append(StringTable.GetString(2570986));
                sb.Append(StringTable.GetString(2611102));
                sb.Append(string.Concat(StringTable.GetString(2577407), s_top101join, StringTable.GetString(2577486)));
                string[] formatSPLD = new string[] { StringTable.GetString(45231), XLtop101biao, StringTable.GetString(2575543), BTypeID_, StringTable.GetString(2572195), DTypeID_, StringTable.GetString(102952) };
                sb.Append(string.Concat(formatSPLD));
                string[] formatSPLD1 = new string[] { StringTable.GetString(1550539), sqlwhere1, StringTable.GetString(2611452), KTypeID_, StringTable.GetString(472134), XLtop101flag, StringTable.GetString(2575817), ETypeID_, StringTable.GetString(102952) };
                sb.Append(string.Concat(formatSPLD1));
                string[] formatSPLD2 = new string[] { StringTable.GetString(2572242), BillCode, StringTable.GetString(102952), pifatongji, BBCondition, StringTable.GetString(2572283), Comment, StringTable.GetString(102952) };
                sb.Append(string.Concat(formatSPLD2));
                string[] formatSPLD3 = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(3626), s_top101biao2 };
                sb.Append(string.Concat(formatSPLD3));
                sb.Append(string.Concat(StringTable.GetString(2612035), DJTQ_Condition, StringTable.GetString(45231)));
                // s_orderbyname is empty when SortID matched no entry, so only the fixed fragment
                // 2577842 is appended.
                sb.Append(StringConcatenator3.Concat(StringTable.GetString(2577842), s_orderbyname));
            }

            // A fresh DataTable is passed in for the query to fill, and the query call's return
            // value is what the method returns.
            dt = new DataTable();

            // DbName selects the database, and the StringBuilder is converted to text once, here,
            // after every block has been appended.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sb), dt);
        }
    }
}
