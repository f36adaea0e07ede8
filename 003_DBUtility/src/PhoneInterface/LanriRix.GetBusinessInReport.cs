/*
 * Builds one report query from the caller's filter arguments, runs it against the database chosen
 * by DbName, and returns the rows as a DataTable. Fuchsia.Load first fills per-user values such as
 * PNum, BNum, KNum and ENum, and these decide whether user-specific fragments join the query. The
 * method then picks the sort text and branches on IsBusiness. One IsBusiness value gives a single
 * query shape with an optional sub-filter; every other value gives a query of two or three
 * sections that can carry detail filters. The order of steps matters, because several filter
 * variables are copied into larger fragments and then reassigned for the outer query.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        /// <summary>
        /// All filter arguments are strings that go straight into the query text, and "" generally
        /// means "no filter". IsBusiness must not be null, since it is trimmed without a null
        /// check; BillType, ZT, JHBeginDate and JHEndDate are only compared with "", so a null one
        /// counts as set.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Must run first, because PNum, BNum, KNum and ENum are passed by ref and are read by
            // every branch below to decide whether UserID-based fragments are added.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder stringBuilder = new StringBuilder();
            // BillCode, Comment, BeginDate and EndDate go through SqlText here, before any
            // concatenation, so every later fragment that uses them gets the processed value.
            BillCode = SqlText(BillCode);
            Comment = SqlText(Comment);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            // Stays "" when SortID matches none of the three table entries below, so the query
            // then ends with no sort text appended.
            string sortText = "";
            // The first match wins because the checks are an else-if chain; with a null SortID the
            // whole chain is skipped.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    sortText = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    sortText = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    sortText = StringTable.GetString(1395881);
                }
            }
            // Runs after the chain, so a SortID of "0/1" replaces any value chosen above with
            // entry 1395936.
            try
            {
                if (SingletonHolder116.ToText(SortID).Trim() == "0/1")
                {
                    sortText = StringTable.GetString(1395936);
                }
            }
            catch
            {
                // If reading or comparing SortID throws, the sort falls back to the same text used
                // for "0/1", so the query still gets a sort.
                sortText = StringTable.GetString(1395936);
            }
            // These fragments start empty, so any one left unset by the branches below adds
            // nothing when it is concatenated into the query.
            string typeFilter = "";
            string typeUserFilter = "";
            string detailFilter = "";
            string detailFilter2 = "";
            string jhDateFilter = "";
            string statusFilter = "";
            string accountFilter = "";
            string billTypeFilter = "";
            string productFilter = "";
            string memberFilter = "";
            string memberUserFilter = "";
            string productUserFilter = "";
            // Only the empty string skips this. A null BillType still passes, and string.Concat
            // treats null as empty, so the result is the prefix and suffix with nothing between
            // them.
            if (BillType != "")
            {
                billTypeFilter = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }
            // Selects the single-shape query. Any other trimmed IsBusiness value goes to the else
            // branch, where entries 1198824 and 1198805 get extra handling.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                // userScope and subFilter are built only when PTypeID_ is non-empty. Otherwise
                // both stay "", and the query below gets neither the sub-filter nor a user scope.
                string userScope = "";
                string subFilter = "";
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // When UserID equals entry 28256, fixed member and product fragments are used
                    // and no UserID text is added to userScope.
                    if (UserID == StringTable.GetString(28256))
                    {
                        memberFilter = StringTable.GetString(195092);
                        productFilter = StringTable.GetString(3600);
                    }
                    else
                    {
                        // Each per-user value is compared with the same entry 12982. On a match
                        // that restriction is left out; otherwise a filter fragment plus a UserID
                        // clause is added to userScope.
                        if (BNum == StringTable.GetString(12982))
                        {
                            memberFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            memberFilter = StringTable.GetString(1543095);
                            userScope = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                            // When KNum does not match, the member fragment is replaced with a
                            // wider one, and a second UserID clause (UserID appears twice) is
                            // appended to the clause set just above.
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                memberFilter = StringTable.GetString(1543208);
                                userScope = string.Concat(new string[]
                                {
                                    userScope,
                                    StringTable.GetString(1396577),
                                    UserID,
                                    StringTable.GetString(2189611),
                                    UserID,
                                    StringTable.GetString(4546)
                                });
                            }
                        }
                        // The product restriction is decided separately from the member one, so
                        // userScope can end up with zero, one, two or three UserID clauses
                        // depending on BNum, KNum and PNum.
                        if (PNum == StringTable.GetString(12982))
                        {
                            productFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            productFilter = StringTable.GetString(1543426);
                            userScope = string.Concat(userScope, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
                        }
                    }
                    // This check sits outside the UserID test, so it also runs when UserID is
                    // entry 28256. The later reassignment for that UserID does not touch
                    // typeFilter or typeUserFilter, so the values set here carry into the outer
                    // query.
                    if (ENum == StringTable.GetString(12982))
                    {
                        typeFilter = "";
                    }
                    else
                    {
                        typeFilter = StringTable.GetString(1397058);
                        typeUserFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                    // Captures the current productFilter, typeFilter, memberFilter, typeUserFilter
                    // and userScope, together with every ID, the bill code, the comment and the
                    // date range. The outer-query code below reassigns the member and product
                    // filters, but subFilter keeps these first values.
                    subFilter = string.Concat(new string[]
                    {
                        StringTable.GetString(1543539),
                        productFilter,
                        StringTable.GetString(2189800),
                        typeFilter,
                        memberFilter,
                        StringTable.GetString(1543689),
                        PTypeID_,
                        StringTable.GetString(1543784),
                        ETypeID_,
                        StringTable.GetString(2569336),
                        DTypeID_,
                        StringTable.GetString(2569385),
                        BillCode,
                        StringTable.GetString(1449586),
                        BTypeID_,
                        StringTable.GetString(1397803),
                        KTypeID_,
                        StringTable.GetString(1548086),
                        Comment,
                        StringTable.GetString(1544075),
                        BeginDate,
                        StringTable.GetString(3626),
                        typeUserFilter,
                        StringTable.GetString(2190063),
                        EndDate,
                        StringTable.GetString(3626),
                        userScope,
                        StringTable.GetString(2190094)
                    });
                }
                // Both JH dates must be non-empty. For example, JHBeginDate set with JHEndDate ""
                // leaves jhDateFilter at "", so no JH date condition is added.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        jhDateFilter = string.Concat(new string[]
                        {
                            StringTable.GetString(2188764),
                            JHBeginDate,
                            StringTable.GetString(2188797),
                            JHEndDate,
                            StringTable.GetString(75)
                        });
                    }
                }
                // An empty ZT adds no status condition. Otherwise ZT is wrapped in one of two
                // fragment pairs, depending on whether it equals entry 39499.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        statusFilter = string.Concat(StringTable.GetString(2569517), ZT, StringTable.GetString(2569550));
                    }
                    else
                    {
                        statusFilter = string.Concat(StringTable.GetString(2569623), ZT, StringTable.GetString(2569658));
                    }
                }
                // The account condition uses ETypeID2_ and is added only when DJTQ equals entry
                // 39499; any other DJTQ leaves accountFilter at "".
                if (DJTQ == StringTable.GetString(39499))
                {
                    accountFilter = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // This reassigns the member and product filters for the outer query. It runs after
                // subFilter was built, so the new values reach only the outer fragments.
                if (UserID == StringTable.GetString(28256))
                {
                    memberFilter = StringTable.GetString(2569729);
                    memberUserFilter = "";
                    productFilter = StringTable.GetString(2569818);
                    productUserFilter = "";
                }
                else
                {
                    // Here memberUserFilter is still "" in this branch, so the concatenation gives
                    // just the one UserID clause.
                    if (BNum == StringTable.GetString(12982))
                    {
                        memberFilter = StringTable.GetString(2569729);
                        memberUserFilter = "";
                    }
                    else
                    {
                        memberFilter = string.Concat(StringTable.GetString(2569905), UserID, StringTable.GetString(3626));
                        memberUserFilter = string.Concat(memberUserFilter, StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                    }
                    // Uses KNum, not PNum, so the outer product restriction can differ from the
                    // one captured in subFilter, which was decided by PNum.
                    if (KNum == StringTable.GetString(12982))
                    {
                        productFilter = StringTable.GetString(2569818);
                        productUserFilter = "";
                    }
                    else
                    {
                        productFilter = StringTable.GetString(2570133);
                        productUserFilter = string.Concat(StringTable.GetString(2570325), UserID, StringTable.GetString(3626));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        typeFilter = "";
                    }
                    else
                    {
                        typeFilter = StringTable.GetString(1397058);
                        typeUserFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                // The outer query is appended piece by piece. Each empty filter variable simply
                // disappears, so the fixed table pieces must form valid text with or without it.
                stringBuilder.Append(StringTable.GetString(2570362));
                stringBuilder.Append(StringTable.GetString(2570986));
                stringBuilder.Append(StringTable.GetString(1986114));
                // typeFilter and typeUserFilter go together in one fragment, and both are empty
                // when ENum matched entry 12982 in every check above that ran.
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2571500),
                    typeFilter,
                    StringTable.GetString(2571648),
                    typeUserFilter,
                    StringTable.GetString(2571737)
                }));
                // The account condition is placed between the member/product filters and BTypeID_.
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(45231),
                    memberFilter,
                    productFilter,
                    StringTable.GetString(2572043),
                    accountFilter,
                    StringTable.GetString(1451224),
                    BTypeID_,
                    StringTable.GetString(1324400)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546638),
                    KTypeID_,
                    StringTable.GetString(2079060),
                    ETypeID_,
                    StringTable.GetString(2572195),
                    DTypeID_,
                    StringTable.GetString(102952)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2572242),
                    BillCode,
                    StringTable.GetString(102952),
                    billTypeFilter,
                    StringTable.GetString(2572283),
                    Comment,
                    StringTable.GetString(102952),
                    jhDateFilter,
                    statusFilter
                }));
                // userScope holds the UserID clauses collected while subFilter was built; when
                // PTypeID_ was empty it is "", and only the date range is added here.
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(2572328),
                    userScope
                }));
                // The outer user clauses come before subFilter, and sortText closes the query, so
                // a "" sortText leaves the query with no sort.
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2572343),
                    memberUserFilter,
                    productUserFilter,
                    StringTable.GetString(195092),
                    subFilter,
                    StringTable.GetString(2572426),
                    sortText
                }));
            }
            else
            {
                // Only IsBusiness entry 1198824 sets an out-date condition. Every other value
                // leaves it at "" in all sections of this branch.
                string outDateFilter = "";
                // Default data-type text. For example, an IsBusiness that matches neither 1198824
                // nor 1198805 keeps entry 1547421 here and also leaves detailFilter and
                // detailFilter2 empty.
                string dataTypeText = StringTable.GetString(1547421);
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    dataTypeText = StringTable.GetString(14008);
                    outDateFilter = StringTable.GetString(2572441);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    dataTypeText = StringTable.GetString(12982);
                }
                // As in the first branch, the detail-level member, product and type filters and
                // memberUserFilter are worked out only when PTypeID_ is non-empty.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    if (UserID == StringTable.GetString(28256))
                    {
                        memberFilter = StringTable.GetString(195092);
                        productFilter = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            memberFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            // This member fragment and memberUserFilter are used only inside
                            // detailFilter and detailFilter2; both are overwritten further down
                            // before the outer sections are built.
                            memberFilter = StringTable.GetString(2572480);
                            memberUserFilter = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(4546));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                memberFilter = StringTable.GetString(2572591);
                                // When KNum does not match, a second clause using UserID twice is
                                // appended after the BNum clause.
                                memberUserFilter = string.Concat(new string[]
                                {
                                    memberUserFilter,
                                    StringTable.GetString(1396577),
                                    UserID,
                                    StringTable.GetString(1544385),
                                    UserID,
                                    StringTable.GetString(4546)
                                });
                            }
                        }
                        // When PNum does not match, a product clause with UserID is appended to
                        // the same memberUserFilter, so one string carries the member and product
                        // restrictions for the detail filters.
                        if (PNum == StringTable.GetString(12982))
                        {
                            productFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            productFilter = StringTable.GetString(1543426);
                            memberUserFilter = string.Concat(memberUserFilter, StringTable.GetString(1397023), UserID, StringTable.GetString(3626));
                        }
                        // Unlike the first branch, this check sits inside the non-28256 path. For
                        // UserID entry 28256, typeFilter stays "" unless the later ENum check sets
                        // it.
                        if (ENum == StringTable.GetString(12982))
                        {
                            typeFilter = "";
                        }
                        else
                        {
                            typeFilter = StringTable.GetString(1397058);
                            typeUserFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    // Detail filters are built only for IsBusiness entries 1198824 and 1198805;
                    // any other value leaves both empty.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        dataTypeText = StringTable.GetString(14008);
                        // Repeats the same set of conditions twice, joined by entry 2573138. Both
                        // halves use identical arguments and differ only in the table pieces after
                        // DTypeID_ and at the end.
                        detailFilter = string.Concat(new string[]
                        {
                            StringTable.GetString(2572811),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2385665),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2572922),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573138),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2385665),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573272),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2386396)
                        });
                        // The second detail filter for entry 1198824 has one copy of the
                        // conditions and is used only in the last section of the query, while
                        // detailFilter goes into the first.
                        detailFilter2 = string.Concat(new string[]
                        {
                            StringTable.GetString(2573504),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2573617),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573664),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573838)
                        });
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        // Sets the same data-type text chosen before the PTypeID_ check, so the
                        // fragments built here and the outer sections use the same value.
                        dataTypeText = StringTable.GetString(12982);
                        // For entry 1198805 the two detail filters have the same argument slots
                        // and differ only in the table pieces after dataTypeText and DTypeID_.
                        detailFilter = string.Concat(new string[]
                        {
                            StringTable.GetString(1548842),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2385665),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573885),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573838)
                        });
                        detailFilter2 = string.Concat(new string[]
                        {
                            StringTable.GetString(1548842),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2573617),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573664),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573838)
                        });
                    }
                }
                // Same DJTQ rule as the first branch. accountFilter is appended in every section
                // of this query, so it restricts each of them.
                if (DJTQ == StringTable.GetString(39499))
                {
                    accountFilter = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // Runs after the detail filters were built, so these reassignments affect only the
                // outer sections, not detailFilter or detailFilter2.
                if (UserID == StringTable.GetString(28256))
                {
                    memberFilter = StringTable.GetString(2569729);
                    memberUserFilter = "";
                    productFilter = StringTable.GetString(2569818);
                    productUserFilter = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        memberFilter = StringTable.GetString(2569729);
                        memberUserFilter = "";
                    }
                    else
                    {
                        // memberUserFilter is reassigned here, not appended to, so the clauses
                        // collected for the detail filters are dropped from the outer sections.
                        memberFilter = StringTable.GetString(2574163);
                        memberUserFilter = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        productFilter = StringTable.GetString(2569818);
                        productUserFilter = "";
                    }
                    else
                    {
                        productFilter = StringTable.GetString(2574361);
                        productUserFilter = string.Concat(StringTable.GetString(1399160), UserID, StringTable.GetString(3626));
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        typeFilter = "";
                    }
                    else
                    {
                        typeFilter = StringTable.GetString(1397058);
                        typeUserFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                // First section of the query; it is always present in this branch, whatever
                // PTypeID_ holds.
                stringBuilder.Append(StringTable.GetString(1407331));
                stringBuilder.Append(StringTable.GetString(2574555));
                stringBuilder.Append(StringTable.GetString(2570986));
                stringBuilder.Append(StringTable.GetString(2575001));
                // typeFilter is empty when ENum matched entry 12982, and the table pieces around
                // it stay the same either way.
                stringBuilder.Append(string.Concat(StringTable.GetString(1550270), typeFilter, StringTable.GetString(2575355)));
                stringBuilder.Append(string.Concat(StringTable.GetString(45231), memberFilter, StringTable.GetString(45231)));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(45231),
                    productFilter,
                    StringTable.GetString(2575543),
                    BTypeID_,
                    StringTable.GetString(2575691),
                    DTypeID_,
                    StringTable.GetString(472134)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1550539),
                    dataTypeText,
                    StringTable.GetString(4546),
                    outDateFilter,
                    StringTable.GetString(2575736),
                    KTypeID_,
                    StringTable.GetString(472134),
                    accountFilter,
                    StringTable.GetString(2575817),
                    ETypeID_,
                    StringTable.GetString(102952)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2572242),
                    BillCode,
                    StringTable.GetString(102952),
                    billTypeFilter,
                    typeUserFilter,
                    StringTable.GetString(2572283),
                    Comment,
                    StringTable.GetString(102952)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(4546)
                }));
                // memberUserFilter and productUserFilter restrict the first section to UserID when
                // BNum or KNum did not match, and detailFilter follows them.
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2575864),
                    memberUserFilter,
                    productUserFilter,
                    detailFilter,
                    StringTable.GetString(1634868)
                }));
                // The middle section is appended only when PTypeID_ is empty, so the query has
                // three sections without a PTypeID_ and two with one.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    stringBuilder.Append(StringTable.GetString(2574555));
                    stringBuilder.Append(StringTable.GetString(2576138));
                    stringBuilder.Append(StringTable.GetString(2575001));
                    stringBuilder.Append(string.Concat(StringTable.GetString(1551903), typeFilter, StringTable.GetString(2576570)));
                    // The middle section uses memberFilter but neither productFilter nor
                    // productUserFilter, unlike the sections before and after it.
                    stringBuilder.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(45231),
                        memberFilter,
                        StringTable.GetString(2575543),
                        BTypeID_,
                        StringTable.GetString(2575691),
                        DTypeID_,
                        StringTable.GetString(472134)
                    }));
                    stringBuilder.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(1550539),
                        dataTypeText,
                        StringTable.GetString(4546),
                        outDateFilter,
                        StringTable.GetString(2575736),
                        KTypeID_,
                        StringTable.GetString(472134),
                        accountFilter,
                        StringTable.GetString(2575817),
                        ETypeID_,
                        StringTable.GetString(102952)
                    }));
                    stringBuilder.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(2572242),
                        BillCode,
                        StringTable.GetString(102952),
                        billTypeFilter,
                        typeUserFilter,
                        StringTable.GetString(2572283),
                        Comment,
                        StringTable.GetString(102952)
                    }));
                    stringBuilder.Append(string.Concat(new string[]
                    {
                        StringTable.GetString(1546783),
                        BeginDate,
                        StringTable.GetString(1544110),
                        EndDate,
                        StringTable.GetString(2576762)
                    }));
                    // Closes the middle section with the member user clause only; typeUserFilter
                    // was already added with the bill type above.
                    stringBuilder.Append(string.Concat(StringTable.GetString(2576777), memberUserFilter, StringTable.GetString(2230881)));
                }
                // The last section is always appended. Its join with the earlier sections comes
                // from table pieces 1634868, and 2230881 when the middle section is present.
                stringBuilder.Append(StringTable.GetString(2576963));
                stringBuilder.Append(StringTable.GetString(2570986));
                stringBuilder.Append(StringTable.GetString(2575001));
                stringBuilder.Append(string.Concat(StringTable.GetString(2577407), typeFilter, StringTable.GetString(2577486), memberFilter));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(45231),
                    productFilter,
                    StringTable.GetString(2575543),
                    BTypeID_,
                    StringTable.GetString(2572195),
                    DTypeID_,
                    StringTable.GetString(102952)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1550539),
                    dataTypeText,
                    StringTable.GetString(4546),
                    outDateFilter,
                    StringTable.GetString(2575736),
                    KTypeID_,
                    StringTable.GetString(472134),
                    accountFilter,
                    StringTable.GetString(2575817),
                    ETypeID_,
                    StringTable.GetString(102952)
                }));
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2572242),
                    BillCode,
                    StringTable.GetString(102952),
                    billTypeFilter,
                    typeUserFilter,
                    StringTable.GetString(2572283),
                    Comment,
                    StringTable.GetString(102952),
                    memberUserFilter
                }));
                // detailFilter2 follows the date range here. It is "" unless PTypeID_ was
                // non-empty and IsBusiness was entry 1198824 or 1198805.
                stringBuilder.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(3626),
                    detailFilter2
                }));
                stringBuilder.Append(string.Concat(StringTable.GetString(2577676), productUserFilter, StringTable.GetString(45231)));
                // sortText closes the query in this branch as well, and stays "" when SortID
                // matched nothing.
                stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(2577842), sortText));
            }
            // An empty table is passed in for QueryDataTable to use, and the method returns
            // whatever that call returns.
            DataTable result = new DataTable();
            // The database is chosen by DbName, the same name passed to Fuchsia.Load, and the
            // built query runs as a single text.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(stringBuilder), result);
        }
    }
}
