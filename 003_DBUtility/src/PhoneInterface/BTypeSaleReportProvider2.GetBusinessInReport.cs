/*
 * Builds one SQL text for a business report and runs it against the database chosen by DbName,
 * returning the rows as a DataTable. Fuchsia.Load first fills the PNum, BNum, KNum, ANum, SNum and
 * ENum fields, and the later branches compare these against string-table text to pick join and
 * filter fragments. A trimmed IsBusiness value chooses between two query layouts. Both layouts
 * splice the escaped caller values, the permission fragments and an optional sort clause into a
 * StringBuilder in a fixed order. The finished text goes to DbHelperSQL as a single query.
 */
using System;
using System.Data;
using System.Text;

using DBUtility;

using Model;

using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// Each filter parameter arrives as text and is concatenated straight into the SQL rather
        /// than bound as a parameter, so the order of the pieces appended below decides how the
        /// statement reads. IsBusiness must not be null, because it is trimmed before any check.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Must run before anything reads PNum, BNum, KNum or ENum, because they are passed by
            // ref and every permission branch below compares them with string-table text 12982.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder MSSQL = new StringBuilder();

            // Reassigns these ten values from EscapeSql before any of them is concatenated into
            // the query text; SortID, IsBusiness, ZT and DJTQ are only compared and never spliced.
            BillType = EscapeSql(BillType);
            BTypeID_ = EscapeSql(BTypeID_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            BillCode = EscapeSql(BillCode);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            PTypeID_ = EscapeSql(PTypeID_);

            // Stays empty unless SortID matches one of three texts; each layout then appends it
            // through StringConcatenator3.Concat as the last piece of the query.
            string Orders = "";

            if (SortID != null)
            {
                // Because this is an else-if chain, only the first matching text sets Orders, and
                // a SortID that matches none of them leaves Orders empty.
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    Orders = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    Orders = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    Orders = StringTable.GetString(1395881);
                }
            }

            string TotalName = "";
            string TotalName1 = "";
            string TotalName2 = "";
            string TotalName3 = "";
            string PriceType = string.Empty;
            string SaleMode = "";

            // SaleMode is built from the escaped BillType here, before the two reassignments
            // below, so those reassignments do not change SaleMode.
            if (BillType != "")
            {
                SaleMode = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }

            if (BillType == StringTable.GetString(2338))
            {
                BillType = StringTable.GetString(615);
            }
            if (BillType == StringTable.GetString(2341))
            {
                BillType = StringTable.GetString(639);
            }

            // Filled only when PTypeID_ converts to non-empty text; otherwise it is spliced in as
            // an empty string and adds nothing to the query.
            string UserAccess = "";

            // IsBusiness is trimmed before comparison, so surrounding spaces in the caller's value
            // do not change which layout is built.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string WhereFilter1 = "";

                string BA = "";
                string KA = "";

                // The fragments in this block feed only UserAccess; BA, KA and WhereFilter1 are
                // cleared again before the main query reuses those names.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // A UserID equal to text 38804 gets fixed BA and KA values and no
                    // UserID-bearing filter, so WhereFilter1 stays empty for it.
                    if (UserID == StringTable.GetString(38804))
                    {
                        BA = StringTable.GetString(195092);
                        KA = StringTable.GetString(3600);
                    }
                    else
                    {
                        // When BNum does not match text 12982, BA and WhereFilter1 are set from
                        // the BNum texts. A KNum that also does not match text 12982 then
                        // overwrites BA with text 1543208.
                        if (BNum == StringTable.GetString(12982))
                        {
                            BA = StringTable.GetString(195092);
                        }
                        else
                        {
                            BA = StringTable.GetString(1543095);
                            WhereFilter1 = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));

                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                BA = StringTable.GetString(1543208);
                                WhereFilter1 = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            }
                        }

                        // PNum appends to WhereFilter1 rather than replacing it, so the BNum and
                        // PNum conditions can both end up in the filter.
                        if (PNum == StringTable.GetString(12982))
                        {
                            KA = StringTable.GetString(195092);
                        }
                        else
                        {
                            KA = StringTable.GetString(1543426);
                            WhereFilter1 = string.Concat(WhereFilter1, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }

                        // When ENum does not match text 12982, both TotalName and the
                        // UserID-bearing TotalName1 are set; when it matches, TotalName1 keeps its
                        // earlier value.
                        if (ENum == StringTable.GetString(12982))
                        {
                            TotalName = "";
                        }
                        else
                        {
                            TotalName = StringTable.GetString(1397058);
                            TotalName1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }

                        if (ENum == StringTable.GetString(12982))
                        {
                            TotalName = "";
                        }
                        else
                        {
                            TotalName = StringTable.GetString(1397058);
                            TotalName1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }

                    // UserAccess is assembled in this exact order from fixed texts, the KA/BA
                    // fragments, the escaped filters, WhereFilter1 and TotalName1. string.Concat
                    // treats a null element as empty, so a null argument drops out of the text
                    // without throwing.
                    string[] strArray = new string[] { StringTable.GetString(1543539), KA, StringTable.GetString(1543658), TotalName, BA, StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1543892), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1408475), WhereFilter1, TotalName1, StringTable.GetString(1544032), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1776785) };
                    UserAccess = string.Concat(strArray);
                }

                // TotalName3 stays empty for an empty ZT or for any other text. The next block
                // runs after this one and overwrites TotalName3 for the same two values.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        TotalName3 = StringTable.GetString(1544186);
                    }
                    else if (ZT == StringTable.GetString(12982))
                    {
                        TotalName3 = StringTable.GetString(1544186);
                    }
                }

                // These assignments are the ones that last. For example, a ZT equal to text 39499
                // leaves TotalName3 as text 1544221, and a ZT equal to text 12982 leaves it as
                // text 1544302.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        TotalName3 = StringTable.GetString(1544221);
                    }
                    else if (ZT == StringTable.GetString(12982))
                    {
                        TotalName3 = StringTable.GetString(1544302);
                    }
                }

                // Clears the fragments so the main query's permission pieces are computed afresh
                // and do not carry over the values used for UserAccess. TotalName1 is not cleared.
                TotalName = "";
                BA = "";
                WhereFilter1 = "";
                KA = "";

                if (UserID == StringTable.GetString(38804))
                {
                    BA = StringTable.GetString(195092);
                    KA = StringTable.GetString(3600);
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        BA = StringTable.GetString(195092);
                    }
                    else
                    {
                        BA = StringTable.GetString(1543095);
                        WhereFilter1 = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));

                        // Unlike the UserAccess version, this filter concatenates UserID twice
                        // when both BNum and KNum fail to match text 12982.
                        if (!(KNum == StringTable.GetString(12982)))
                        {
                            BA = StringTable.GetString(1543208);
                            string[] strArray1 = new string[] { StringTable.GetString(1396840), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(3626) };
                            WhereFilter1 = string.Concat(strArray1);
                        }
                    }

                    if (PNum == StringTable.GetString(12982))
                    {
                        KA = StringTable.GetString(195092);
                    }
                    else
                    {
                        // A PNum that does not match text 12982 sets KA from a different text than
                        // the one used for UserAccess, and it adds nothing to WhereFilter1 here.
                        KA = StringTable.GetString(1544420);
                    }

                    if (ENum == StringTable.GetString(12982))
                    {
                        TotalName = "";
                    }
                    else
                    {
                        TotalName = StringTable.GetString(1397058);
                        TotalName1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }

                    if (ENum == StringTable.GetString(12982))
                    {
                        TotalName = "";
                    }
                    else
                    {
                        TotalName = StringTable.GetString(1397058);
                        TotalName1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }

                // The main statement is written as fixed texts with values between them, so the
                // appends must keep this order for the fragments to fall into the right clauses.
                MSSQL.Append(StringTable.GetString(1544534));
                MSSQL.Append(StringTable.GetString(1544960));
                MSSQL.Append(StringTable.GetString(1545556));
                // TotalName and BA are placed next to each other with no separator between them,
                // so each fragment has to carry its own joining text.
                MSSQL.Append(string.Concat(StringTable.GetString(1618739), TotalName, BA, StringTable.GetString(1546123)));
                MSSQL.Append(StringTable.GetString(1546397));
                MSSQL.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952)));

                string[] strArray2 = new string[] { StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952) };
                MSSQL.Append(string.Concat(strArray2));

                // TotalName1 and SaleMode are appended straight after the bill-code piece; each is
                // empty when its condition above was not met.
                string[] strArray3 = new string[] { StringTable.GetString(1401128), ETypeID_, StringTable.GetString(1546736), BillCode, StringTable.GetString(102952), TotalName1, SaleMode, StringTable.GetString(1544032), Comment, StringTable.GetString(1408475) };
                MSSQL.Append(string.Concat(strArray3));

                // The date range comes first, followed by UserAccess, TotalName2, TotalName3 and
                // WhereFilter1 in that order, so each of these that is set adds to the statement
                // after the dates.
                string[] strArray4 = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1546812), UserAccess, TotalName2, TotalName3, WhereFilter1 };
                MSSQL.Append(string.Concat(strArray4));

                // Orders is appended last; when it is empty, only the fixed text 6021 is appended.
                MSSQL.Append(StringConcatenator3.Concat(StringTable.GetString(6021), Orders));
            }
            else
            {
                // This is the default when IsBusiness matches neither text checked below; those
                // checks can replace it with text 14008 or text 12982.
                string ExtraWhere = StringTable.GetString(1547421);

                string PWhere = "";
                string BWhere = "";
                string KWhere = "";
                string BJoin = "";
                string BFilter = "";
                string KFilter = "";

                // This repeats the permission logic of the other layout with different texts, and
                // PWhere takes the role that KA plays there. It only affects UserAccess, which is
                // built solely when PTypeID_ has text.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    string WhereFilter1 = "";
                    if (UserID == StringTable.GetString(38804))
                    {
                        BWhere = StringTable.GetString(195092);
                        PWhere = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            BWhere = StringTable.GetString(195092);
                        }
                        else
                        {
                            BWhere = StringTable.GetString(1547438);
                            WhereFilter1 = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(4546));

                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                BWhere = StringTable.GetString(1547553);
                                // When KNum also fails to match, UserID appears twice in this
                                // filter, which then closes with text 21808 instead of text 4546.
                                string[] strArray5 = new string[] { StringTable.GetString(1396577), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(21808) };
                                WhereFilter1 = string.Concat(strArray5);
                            }
                        }

                        if (PNum == StringTable.GetString(12982))
                        {
                            PWhere = StringTable.GetString(195092);
                        }
                        else
                        {
                            PWhere = StringTable.GetString(1543426);
                            // The PNum condition is appended after any BNum and KNum condition, so
                            // a non-admin user with neither match gets both.
                            WhereFilter1 = string.Concat(WhereFilter1, StringTable.GetString(1547777), UserID, StringTable.GetString(151464));
                        }

                        if (ENum == StringTable.GetString(12982))
                        {
                            TotalName = "";
                        }
                        else
                        {
                            TotalName = StringTable.GetString(1397058);
                            TotalName1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }

                    // The three repeated groups share every filter value and differ only in their
                    // leading texts, so a change to one filter has to be made in all three groups.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        ExtraWhere = StringTable.GetString(14008);
                        string[] strArray6 = new string[]
                        {
                            StringTable.GetString(1547814), PWhere, StringTable.GetString(1547923), TotalName, BWhere, StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1547944), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), WhereFilter1, TotalName1,
                            StringTable.GetString(1548141), PWhere, StringTable.GetString(1547923), TotalName, BWhere, StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548285), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), WhereFilter1, TotalName1,
                            StringTable.GetString(1548465), PWhere, StringTable.GetString(1547923), TotalName, BWhere, StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548611), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), WhereFilter1, TotalName1,
                            StringTable.GetString(1548787)
                        };
                        UserAccess = string.Concat(strArray6);
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        ExtraWhere = StringTable.GetString(12982);
                        // This IsBusiness value gets a single group; for any other IsBusiness
                        // value, UserAccess stays empty even when PTypeID_ is set.
                        string[] strArray7 = new string[] { StringTable.GetString(1548842), PWhere, StringTable.GetString(1547923), TotalName, BWhere, StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_, StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548951), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), WhereFilter1, TotalName1, StringTable.GetString(1776834) };
                        UserAccess = string.Concat(strArray7);
                    }
                }

                // This is repeated outside the PTypeID_ check so that ExtraWhere follows
                // IsBusiness even when no UserAccess was built.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    ExtraWhere = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    ExtraWhere = StringTable.GetString(12982);
                }

                // PriceType is only set when DJTQ equals text 39499; otherwise it stays empty and
                // drops out of both statement sections.
                if (DJTQ == StringTable.GetString(39499))
                {
                    PriceType = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }

                // BJoin and KWhere always get a value here, unlike the empty defaults above.
                // BFilter and KFilter carry UserID only when BNum or KNum fails to match text
                // 12982.
                if (UserID == StringTable.GetString(38804))
                {
                    BJoin = StringTable.GetString(1450117);
                    BFilter = "";
                    KWhere = StringTable.GetString(1549497);
                    KFilter = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        BJoin = StringTable.GetString(1450117);
                        BFilter = "";
                    }
                    else
                    {
                        BJoin = StringTable.GetString(1549582);
                        BFilter = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(151464));
                    }

                    if (KNum == StringTable.GetString(12982))
                    {
                        KWhere = StringTable.GetString(1549497);
                        KFilter = "";
                    }
                    else
                    {
                        KWhere = StringTable.GetString(1549778);
                        KFilter = string.Concat(StringTable.GetString(1399160), UserID, StringTable.GetString(4546));
                    }

                    // This sets TotalName and TotalName1 again for the statement below. For text
                    // 38804 users they keep their empty initial values, because this block sits
                    // inside the else.
                    if (ENum == StringTable.GetString(12982))
                    {
                        TotalName = "";
                    }
                    else
                    {
                        TotalName = StringTable.GetString(1397058);
                        TotalName1 = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }

                MSSQL.Append(StringTable.GetString(1407331));
                MSSQL.Append(StringTable.GetString(1549966));
                MSSQL.Append(StringTable.GetString(1544960));
                MSSQL.Append(StringTable.GetString(1545556));

                // BJoin and KWhere are joined directly into the table section of the first
                // statement section, before the escaped BTypeID_ filter.
                string[] strArray8 = new string[] { StringTable.GetString(1550270), TotalName, StringTable.GetString(1550345), BJoin, KWhere, StringTable.GetString(1550438) };
                MSSQL.Append(string.Concat(strArray8));

                MSSQL.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), TotalName1));

                // ExtraWhere sits ahead of the warehouse and department filters, so the IsBusiness
                // choice above decides this condition in both statement sections.
                string[] strArray9 = new string[] { StringTable.GetString(1550539), ExtraWhere, StringTable.GetString(1550564), KTypeID_, StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952) };
                MSSQL.Append(string.Concat(strArray9));

                string[] strArray10 = new string[] { StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), PriceType, StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), SaleMode, StringTable.GetString(1544032), Comment, StringTable.GetString(102952), BFilter, KFilter };
                MSSQL.Append(string.Concat(strArray10));

                // UserAccess follows the date range and is then closed by text 3600; when PTypeID_
                // is empty, UserAccess is empty and only the closing text is added.
                string[] strArray11 = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1550701), UserAccess, StringTable.GetString(3600) };
                MSSQL.Append(string.Concat(strArray11));

                // The second section is appended only without a product filter. For example, an
                // empty PTypeID_ produces both sections, while a non-empty one produces the first
                // section plus UserAccess.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    MSSQL.Append(StringTable.GetString(1551051));
                    MSSQL.Append(StringTable.GetString(1551381));
                    MSSQL.Append(StringTable.GetString(1545556));

                    string[] strArray12 = new string[] { StringTable.GetString(1551903), TotalName, StringTable.GetString(1551980), BJoin, KWhere, StringTable.GetString(1550438) };
                    MSSQL.Append(string.Concat(strArray12));

                    MSSQL.Append(string.Concat(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), TotalName1));

                    // This uses a different text after KTypeID_ and a different closing text than
                    // the first section, so the two sections are not interchangeable.
                    string[] strArray13 = new string[] { StringTable.GetString(1550539), ExtraWhere, StringTable.GetString(1550564), KTypeID_, StringTable.GetString(1552071), DTypeID_, StringTable.GetString(472134) };
                    MSSQL.Append(string.Concat(strArray13));

                    string[] strArray14 = new string[] { StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), PriceType, StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), SaleMode, StringTable.GetString(1544032), Comment, StringTable.GetString(102952), BFilter, KFilter };
                    MSSQL.Append(string.Concat(strArray14));

                    string[] strArray15 = new string[] { StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1749570) };
                    MSSQL.Append(string.Concat(strArray15));
                }

                // The sort clause is appended after whichever sections were written, so it applies
                // to the combined result.
                MSSQL.Append(StringConcatenator3.Concat(StringTable.GetString(1552288), Orders));
            }

            DataTable pd = new DataTable();

            // The StringBuilder is turned into text and run against the database selected by
            // DbName; the returned table is what the caller receives.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(MSSQL), pd);
        }
    }
}
