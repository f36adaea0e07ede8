/*
 * Builds one long query text for a report from twenty string arguments and passes it to
 * DbHelperSQL.getDataBase(DbName).QueryDataTable, returning that call's DataTable.
 * GetBusinessInReport first has Fuchsia.Load set six per-user members (PNum, BNum, KNum, ANum,
 * SNum, ENum). It then escapes most of the text arguments and picks one of two assembly paths by
 * the trimmed IsBusiness value. Each path chooses join and filter fragments from StringTable
 * entries, the escaped arguments and those loaded members, then appends them into one
 * StringBuilder in a set order. Fragments left empty simply vanish from the concatenations, so
 * optional filters are switched off by leaving them empty.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Derives from DRABEVOOrTop107 and overrides only GetBusinessInReport, so that override is the
    /// whole of this class's own behaviour.
    /// </summary>
    public class DRABEVOOrTop120 : DRABEVOOrTop107
    {
        /// <summary>
        /// Empty body; the base constructor runs implicitly before it, as C# requires, and no state
        /// of this class is set up here.
        /// </summary>
        public DRABEVOOrTop120()
        {
        }

        /// <summary>
        /// Returns whatever QueryDataTable produces for the assembled text. Empty BillType,
        /// JHBeginDate/JHEndDate, ZT and PTypeID_ switch off their optional parts, while the other
        /// filter values are always spliced into their slots, even when empty. IsBusiness must not
        /// be null, because Trim is called on it directly and would throw a NullReferenceException.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName,
                                                      string SortID,
                                                      string STypeID_,
                                                      string IsBusiness,
                                                      string BTypeID_,
                                                      string ETypeID_,
                                                      string ETypeID2_,
                                                      string KTypeID_,
                                                      string DTypeID_,
                                                      string BillCode,
                                                      string BillType,
                                                      string Comment,
                                                      string BeginDate,
                                                      string EndDate,
                                                      string JHBeginDate,
                                                      string JHEndDate,
                                                      string ZT,
                                                      string DJTQ,
                                                      string UserID,
                                                      string PTypeID_)
        {
            // Runs before any comparison, because BNum, KNum, PNum and ENum are passed by
            // reference and later compared with StringTable.GetString(12982) in every join
            // decision. Moving this call later would make those checks read the values the members
            // held before the call. Load receives the raw UserID; only afterwards is UserID
            // replaced by its escaped form.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These fourteen assignments replace each argument by its EscapeSqlText result before
            // anything is concatenated. The later UserID comparisons with
            // StringTable.GetString(28256) therefore compare the escaped text, not the value Load
            // saw.
            UserID = EscapeSqlText(UserID);
            ETypeID2_ = EscapeSqlText(ETypeID2_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            ETypeID_ = EscapeSqlText(ETypeID_);
            DTypeID_ = EscapeSqlText(DTypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            BillCode = EscapeSqlText(BillCode);
            Comment = EscapeSqlText(Comment);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            BillType = EscapeSqlText(BillType);
            JHBeginDate = EscapeSqlText(JHBeginDate);
            JHEndDate = EscapeSqlText(JHEndDate);

            // Collects the final query text. It is only ever appended to, so the order of the
            // Append calls below is exactly the order of the text sent to QueryDataTable.
            StringBuilder sCondition = new StringBuilder();

            // Holds the ordering fragment appended last in both paths. It stays empty when SortID
            // is non-empty but matches none of the three recognised values.
            String sAcendingString2 = "";

            // SortID is normalised with ToText and Trim, then compared with three StringTable
            // entries in turn, and the first match picks the fragment. For example, a SortID that
            // trims to StringTable.GetString(889) yields StringTable.GetString(1256894).
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    sAcendingString2 = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    sAcendingString2 = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    sAcendingString2 = StringTable.GetString(1395881);
                }
            }
            // Runs even when SortID is null. A trimmed text equal to "", or any exception raised
            // by ToText or Trim, sets the fallback StringTable.GetString(1395936), so a missing or
            // blank SortID still gets an ordering fragment.
            try
            {
                if (SingletonHolder116.ToText(SortID).Trim() == "")
                {
                    sAcendingString2 = StringTable.GetString(1395936);
                }
            }
            catch
            {
                sAcendingString2 = StringTable.GetString(1395936);
            }

            // Every fragment starts empty and is filled only by the branches that need it; an
            // untouched fragment adds nothing when concatenated. sInnerQuery and sInnerQuery2 are
            // used only by the second path, and sFirstFilter and sSecondFilter by both.
            string sEmpJoin = "";
            string sEmpFilter = "";
            string sInnerQuery = "";
            string sInnerQuery2 = "";
            string sUpdateTimeFilter = "";
            string sStateFilter = "";
            string sDJTQFilter = "";
            string sBillTypeFilter = "";
            string sSecondJoin = "";
            string sFirstJoin = "";
            string sFirstFilter = "";
            string sSecondFilter = "";

            // An empty BillType leaves sBillTypeFilter empty, so no bill type clause appears.
            // Otherwise the escaped value is wrapped between StringTable.GetString(1543058) and
            // GetString(75), and the result is placed in the bill segment of whichever path runs.
            if (BillType != "")
            {
                sBillTypeFilter = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }

            // Only assigned just before the query runs; both branches below do nothing but build
            // text.
            DataTable dt;
            // A trimmed IsBusiness equal to StringTable.GetString(1198847) takes this first path:
            // one outer query that may embed a sub-query. Any other value takes the else path,
            // which builds up to three appended segments and optional inner queries.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                // Both locals belong to this path. sRightFilter is filled only inside the PTypeID_
                // block but is also appended to the outer date segment, so with an empty PTypeID_
                // both stay empty and drop out of the text.
                string sRightFilter = "";
                string sSubQuery = "";

                // The sub-query is built only for a non-empty PTypeID_. The join and emp fragments
                // chosen here are copied into sSubQuery when it is concatenated, so later
                // reassigning sFirstJoin, sSecondJoin or sEmpJoin for the outer query does not
                // change it.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // For a UserID equal to StringTable.GetString(28256), both joins take constant
                    // fragments and no right filter is added. For any other user the joins depend
                    // on the loaded BNum, KNum and PNum.
                    if (UserID == StringTable.GetString(28256))
                    {
                        sFirstJoin = StringTable.GetString(195092);
                        sSecondJoin = StringTable.GetString(3600);
                    }
                    else
                    {
                        // A BNum equal to StringTable.GetString(12982) keeps the plain join.
                        // Otherwise a join with a UserID clause is used. When KNum also differs
                        // from that value, the join is swapped again and sRightFilter is rebuilt
                        // to hold the first clause followed by a second one that quotes UserID
                        // twice.
                        if (BNum == StringTable.GetString(12982))
                        {
                            sFirstJoin = StringTable.GetString(195092);
                        }
                        else
                        {
                            sFirstJoin = StringTable.GetString(1543095);
                            sRightFilter = string.Concat(StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                sFirstJoin = StringTable.GetString(1543208);
                                // Arrays here are sized and indexed through IntConstants.GetIndex.
                                // string.Concat joins the elements in array order and treats any
                                // unset null slot as empty, so the slot indices, not the order of
                                // these assignment lines, decide the order of the text.
                                string[] rightParts = new string[IntConstants.GetIndex(248784)];
                                rightParts[IntConstants.GetIndex(248788)] = sRightFilter;
                                rightParts[IntConstants.GetIndex(248792)] = StringTable.GetString(1396577);
                                rightParts[IntConstants.GetIndex(248796)] = UserID;
                                rightParts[IntConstants.GetIndex(248800)] = StringTable.GetString(2189611);
                                rightParts[IntConstants.GetIndex(248804)] = UserID;
                                rightParts[IntConstants.GetIndex(248808)] = StringTable.GetString(4546);
                                sRightFilter = string.Concat(rightParts);
                            }
                        }

                        // PNum decides the second join. When PNum differs from
                        // StringTable.GetString(12982), another UserID clause is appended to
                        // whatever sRightFilter already holds. With both BNum and PNum different,
                        // the filter therefore carries clauses from both checks.
                        if (PNum == StringTable.GetString(12982))
                        {
                            sSecondJoin = StringTable.GetString(195092);
                        }
                        else
                        {
                            sSecondJoin = StringTable.GetString(1543426);
                            sRightFilter = string.Concat(sRightFilter, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
                        }
                    }

                    // This ENum check sits outside the UserID test, so the emp join and its UserID
                    // filter are set even for the UserID equal to StringTable.GetString(28256).
                    // Those values also carry into the outer query, because the later block for
                    // that UserID never touches sEmpJoin or sEmpFilter.
                    if (ENum == StringTable.GetString(12982))
                    {
                        sEmpJoin = "";
                    }
                    else
                    {
                        sEmpJoin = StringTable.GetString(1397058);
                        sEmpFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }

                    // Interleaves constant StringTable pieces with the two joins, sEmpJoin and the
                    // escaped PTypeID_, ETypeID_, DTypeID_, BillCode, BTypeID_, KTypeID_, Comment,
                    // BeginDate and EndDate, plus sEmpFilter and sRightFilter. The result is
                    // appended near the end of the outer query, just before the ordering fragment.
                    string[] subQueryParts = new string[IntConstants.GetIndex(248812)];
                    subQueryParts[IntConstants.GetIndex(248816)] = StringTable.GetString(1543539);
                    subQueryParts[IntConstants.GetIndex(248820)] = sSecondJoin;
                    subQueryParts[IntConstants.GetIndex(248824)] = StringTable.GetString(2189800);
                    subQueryParts[IntConstants.GetIndex(248828)] = sEmpJoin;
                    subQueryParts[IntConstants.GetIndex(248832)] = sFirstJoin;
                    subQueryParts[IntConstants.GetIndex(248836)] = StringTable.GetString(1543689);
                    subQueryParts[IntConstants.GetIndex(248840)] = PTypeID_;
                    subQueryParts[IntConstants.GetIndex(248844)] = StringTable.GetString(1543784);
                    subQueryParts[IntConstants.GetIndex(248848)] = ETypeID_;
                    subQueryParts[IntConstants.GetIndex(248852)] = StringTable.GetString(2569336);
                    subQueryParts[IntConstants.GetIndex(248856)] = DTypeID_;
                    subQueryParts[IntConstants.GetIndex(248860)] = StringTable.GetString(2569385);
                    subQueryParts[IntConstants.GetIndex(248864)] = BillCode;
                    subQueryParts[IntConstants.GetIndex(248868)] = StringTable.GetString(1449586);
                    subQueryParts[IntConstants.GetIndex(248872)] = BTypeID_;
                    subQueryParts[IntConstants.GetIndex(248876)] = StringTable.GetString(1397803);
                    subQueryParts[IntConstants.GetIndex(248880)] = KTypeID_;
                    subQueryParts[IntConstants.GetIndex(248884)] = StringTable.GetString(1548086);
                    subQueryParts[IntConstants.GetIndex(248888)] = Comment;
                    subQueryParts[IntConstants.GetIndex(248892)] = StringTable.GetString(1544075);
                    subQueryParts[IntConstants.GetIndex(248896)] = BeginDate;
                    subQueryParts[IntConstants.GetIndex(248900)] = StringTable.GetString(3626);
                    subQueryParts[IntConstants.GetIndex(248904)] = sEmpFilter;
                    subQueryParts[IntConstants.GetIndex(248908)] = StringTable.GetString(2190063);
                    subQueryParts[IntConstants.GetIndex(248912)] = EndDate;
                    subQueryParts[IntConstants.GetIndex(248916)] = StringTable.GetString(2644444);
                    subQueryParts[IntConstants.GetIndex(248920)] = sRightFilter;
                    subQueryParts[IntConstants.GetIndex(248924)] = StringTable.GetString(2190094);
                    sSubQuery = string.Concat(subQueryParts);
                }

                // The second date range applies only when both JHBeginDate and JHEndDate are
                // non-empty. With just one of them set, sUpdateTimeFilter stays empty and no
                // clause for that range is added.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        string[] updateParts = new string[IntConstants.GetIndex(248928)];
                        updateParts[IntConstants.GetIndex(248932)] = StringTable.GetString(2188764);
                        updateParts[IntConstants.GetIndex(248936)] = JHBeginDate;
                        updateParts[IntConstants.GetIndex(248940)] = StringTable.GetString(2188797);
                        updateParts[IntConstants.GetIndex(248944)] = JHEndDate;
                        updateParts[IntConstants.GetIndex(248948)] = StringTable.GetString(75);
                        sUpdateTimeFilter = string.Concat(updateParts);
                    }
                }

                // A non-empty ZT becomes a state clause with ZT placed in the middle. A ZT equal
                // to StringTable.GetString(39499) uses the 2569517/2569550 wrapper; any other
                // non-empty value uses the 2569623/2569658 wrapper.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        sStateFilter = string.Concat(StringTable.GetString(2569517), ZT, StringTable.GetString(2569550));
                    }
                    else
                    {
                        sStateFilter = string.Concat(StringTable.GetString(2569623), ZT, StringTable.GetString(2569658));
                    }
                }

                // Only a DJTQ equal to StringTable.GetString(39499) adds the clause built around
                // ETypeID2_. Any other DJTQ leaves sDJTQFilter empty, and ETypeID2_ then never
                // reaches the text.
                if (DJTQ == StringTable.GetString(39499))
                {
                    sDJTQFilter = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }

                // Chooses the join and filter fragments again, this time for the outer query,
                // overwriting the sub-query's choices. For the UserID equal to
                // StringTable.GetString(28256), both joins take constant fragments and both
                // filters are cleared.
                if (UserID == StringTable.GetString(28256))
                {
                    sFirstJoin = StringTable.GetString(2569729);
                    sFirstFilter = "";
                    sSecondJoin = StringTable.GetString(2569818);
                    sSecondFilter = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        sFirstJoin = StringTable.GetString(2569729);
                        sFirstFilter = "";
                    }
                    else
                    {
                        // In this outer join the UserID is embedded in the join fragment itself,
                        // not only in a filter.
                        sFirstJoin = string.Concat(StringTable.GetString(2569905), UserID, StringTable.GetString(3626));
                        // sFirstFilter is still empty whenever this path gets here, so the
                        // concatenation yields just this one UserID clause.
                        sFirstFilter = string.Concat(sFirstFilter, StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                    }

                    // KNum decides the outer second join. A value equal to
                    // StringTable.GetString(12982) keeps the constant join with no filter;
                    // otherwise a join plus a UserID filter built from the 2570325 and 3626 pieces
                    // is used.
                    if (KNum == StringTable.GetString(12982))
                    {
                        sSecondJoin = StringTable.GetString(2569818);
                        sSecondFilter = "";
                    }
                    else
                    {
                        sSecondJoin = StringTable.GetString(2570133);
                        sSecondFilter = string.Concat(StringTable.GetString(2570325), UserID, StringTable.GetString(3626));
                    }

                    // Repeats the ENum test used above. sEmpFilter is only ever written when ENum
                    // differs, so it is non-empty exactly when sEmpJoin is, which keeps the pair
                    // consistent.
                    if (ENum == StringTable.GetString(12982))
                    {
                        sEmpJoin = "";
                    }
                    else
                    {
                        sEmpJoin = StringTable.GetString(1397058);
                        sEmpFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }

                // Constant opening of the outer query, made of three StringTable pieces and
                // appended before any text that depends on the arguments.
                sCondition.Append(StringTable.GetString(2570362));
                sCondition.Append(StringTable.GetString(2570986));
                sCondition.Append(StringTable.GetString(1986114));

                // Emp segment: sEmpJoin and sEmpFilter sit between constant pieces. When ENum
                // equals StringTable.GetString(12982) both are empty, and only the constant pieces
                // remain.
                string[] empParts = new string[IntConstants.GetIndex(248952)];
                empParts[IntConstants.GetIndex(248956)] = StringTable.GetString(2571500);
                empParts[IntConstants.GetIndex(248960)] = sEmpJoin;
                empParts[IntConstants.GetIndex(248964)] = StringTable.GetString(2571648);
                empParts[IntConstants.GetIndex(248968)] = sEmpFilter;
                empParts[IntConstants.GetIndex(248972)] = StringTable.GetString(2571737);
                sCondition.Append(string.Concat(empParts));

                // Join segment: sFirstJoin and sSecondJoin go into adjacent slots with nothing
                // between them, then come sDJTQFilter and the escaped BTypeID_.
                string[] joinParts = new string[IntConstants.GetIndex(248976)];
                joinParts[IntConstants.GetIndex(248980)] = StringTable.GetString(45231);
                joinParts[IntConstants.GetIndex(248984)] = sFirstJoin;
                joinParts[IntConstants.GetIndex(248988)] = sSecondJoin;
                joinParts[IntConstants.GetIndex(248992)] = StringTable.GetString(2572043);
                joinParts[IntConstants.GetIndex(248996)] = sDJTQFilter;
                joinParts[IntConstants.GetIndex(249000)] = StringTable.GetString(1451224);
                joinParts[IntConstants.GetIndex(249004)] = BTypeID_;
                joinParts[IntConstants.GetIndex(249008)] = StringTable.GetString(1324400);
                sCondition.Append(string.Concat(joinParts));

                // KTypeID_, ETypeID_ and DTypeID_ are inserted between constant pieces
                // unconditionally. Unlike BillType or PTypeID_, an empty value here does not
                // remove its surrounding pieces.
                string[] typeParts = new string[IntConstants.GetIndex(249012)];
                typeParts[IntConstants.GetIndex(249016)] = StringTable.GetString(1546638);
                typeParts[IntConstants.GetIndex(249020)] = KTypeID_;
                typeParts[IntConstants.GetIndex(249024)] = StringTable.GetString(2079060);
                typeParts[IntConstants.GetIndex(249028)] = ETypeID_;
                typeParts[IntConstants.GetIndex(249032)] = StringTable.GetString(2572195);
                typeParts[IntConstants.GetIndex(249036)] = DTypeID_;
                typeParts[IntConstants.GetIndex(249040)] = StringTable.GetString(102952);
                sCondition.Append(string.Concat(typeParts));

                // Bill segment: BillCode and Comment go into their slots, and the optional
                // sBillTypeFilter, sUpdateTimeFilter and sStateFilter are slotted in as well. Any
                // that were left empty add nothing.
                string[] billParts = new string[IntConstants.GetIndex(249044)];
                billParts[IntConstants.GetIndex(249048)] = StringTable.GetString(2572242);
                billParts[IntConstants.GetIndex(249052)] = BillCode;
                billParts[IntConstants.GetIndex(249056)] = StringTable.GetString(102952);
                billParts[IntConstants.GetIndex(249060)] = sBillTypeFilter;
                billParts[IntConstants.GetIndex(249064)] = StringTable.GetString(2572283);
                billParts[IntConstants.GetIndex(249068)] = Comment;
                billParts[IntConstants.GetIndex(249072)] = StringTable.GetString(102952);
                billParts[IntConstants.GetIndex(249076)] = sUpdateTimeFilter;
                billParts[IntConstants.GetIndex(249080)] = sStateFilter;
                sCondition.Append(string.Concat(billParts));

                // Date range, followed by sRightFilter. That filter is non-empty only when
                // PTypeID_ was given, the UserID differs from StringTable.GetString(28256), and
                // BNum or PNum differs from StringTable.GetString(12982).
                string[] dateParts = new string[IntConstants.GetIndex(249084)];
                dateParts[IntConstants.GetIndex(249088)] = StringTable.GetString(1546783);
                dateParts[IntConstants.GetIndex(249092)] = BeginDate;
                dateParts[IntConstants.GetIndex(249096)] = StringTable.GetString(1544110);
                dateParts[IntConstants.GetIndex(249100)] = EndDate;
                dateParts[IntConstants.GetIndex(249104)] = StringTable.GetString(2572328);
                dateParts[IntConstants.GetIndex(249108)] = sRightFilter;
                sCondition.Append(string.Concat(dateParts));

                // Tail: the outer first and second filters, a constant piece, sSubQuery (empty for
                // an empty PTypeID_), another constant piece, and finally the ordering fragment
                // chosen from SortID.
                string[] tailParts = new string[IntConstants.GetIndex(249112)];
                tailParts[IntConstants.GetIndex(249116)] = StringTable.GetString(2644497);
                tailParts[IntConstants.GetIndex(249120)] = sFirstFilter;
                tailParts[IntConstants.GetIndex(249124)] = sSecondFilter;
                tailParts[IntConstants.GetIndex(249128)] = StringTable.GetString(195092);
                tailParts[IntConstants.GetIndex(249132)] = sSubQuery;
                tailParts[IntConstants.GetIndex(249136)] = StringTable.GetString(2572426);
                tailParts[IntConstants.GetIndex(249140)] = sAcendingString2;
                sCondition.Append(string.Concat(tailParts));
            }
            else
            {
                // sExtraJoin stays empty unless IsBusiness matches StringTable.GetString(1198824).
                // sBusinessFlag starts at StringTable.GetString(1547421) and is used in every
                // segment of this path.
                string sExtraJoin = "";
                string sBusinessFlag = StringTable.GetString(1547421);

                // Maps IsBusiness to the business flag. For example, a value trimming to
                // StringTable.GetString(1198824) gives flag StringTable.GetString(14008) plus the
                // extra join, one trimming to GetString(1198805) gives flag GetString(12982), and
                // any other value keeps the default flag.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    sBusinessFlag = StringTable.GetString(14008);
                    sExtraJoin = StringTable.GetString(2572441);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    sBusinessFlag = StringTable.GetString(12982);
                }

                // Inner queries are prepared only for a non-empty PTypeID_, and only when
                // IsBusiness is one of the two values tested below. For any other value, the joins
                // chosen here are set but sInnerQuery and sInnerQuery2 stay empty.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // Same join decisions as the first path, but the UserID clauses collect in
                    // sFirstFilter instead of sRightFilter. Here the ENum test sits inside the
                    // branch for other users, so the UserID equal to StringTable.GetString(28256)
                    // gets no emp join in the inner queries.
                    if (UserID == StringTable.GetString(28256))
                    {
                        sFirstJoin = StringTable.GetString(195092);
                        sSecondJoin = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            sFirstJoin = StringTable.GetString(195092);
                        }
                        else
                        {
                            sFirstJoin = StringTable.GetString(2572480);
                            // The first clause is closed with StringTable.GetString(4546) rather
                            // than 3626; the KNum branch below embeds it as the leading part of a
                            // longer filter.
                            sFirstFilter = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(4546));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                sFirstJoin = StringTable.GetString(2572591);
                                // Uses the same slot mechanism as rightParts: the earlier
                                // sFirstFilter comes first, followed by a clause quoting UserID
                                // twice, and the result replaces sFirstFilter.
                                string[] rightParts2 = new string[IntConstants.GetIndex(249144)];
                                rightParts2[IntConstants.GetIndex(249148)] = sFirstFilter;
                                rightParts2[IntConstants.GetIndex(249152)] = StringTable.GetString(1396577);
                                rightParts2[IntConstants.GetIndex(249156)] = UserID;
                                rightParts2[IntConstants.GetIndex(249160)] = StringTable.GetString(1544385);
                                rightParts2[IntConstants.GetIndex(249164)] = UserID;
                                rightParts2[IntConstants.GetIndex(249168)] = StringTable.GetString(4546);
                                sFirstFilter = string.Concat(rightParts2);
                            }
                        }

                        // When PNum differs from StringTable.GetString(12982), a further UserID
                        // clause is appended to sFirstFilter, so the filter can combine the BNum,
                        // KNum and PNum clauses.
                        if (PNum == StringTable.GetString(12982))
                        {
                            sSecondJoin = StringTable.GetString(195092);
                        }
                        else
                        {
                            sSecondJoin = StringTable.GetString(1543426);
                            sFirstFilter = string.Concat(sFirstFilter, StringTable.GetString(1397023), UserID, StringTable.GetString(3626));
                        }

                        if (ENum == StringTable.GetString(12982))
                        {
                            sEmpJoin = "";
                        }
                        else
                        {
                            sEmpJoin = StringTable.GetString(1397058);
                            sEmpFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }

                    // Reassigns the same flag value set earlier. sInnerQuery is built from two
                    // near-identical halves that repeat the joins, flag, type ids, bill code,
                    // filters, comment and date range, joined by the constant
                    // StringTable.GetString(2573138).
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        sBusinessFlag = StringTable.GetString(14008);

                        string[] orderParts = new string[IntConstants.GetIndex(249172)];
                        orderParts[IntConstants.GetIndex(249176)] = StringTable.GetString(2572811);
                        orderParts[IntConstants.GetIndex(249180)] = sSecondJoin;
                        orderParts[IntConstants.GetIndex(249184)] = StringTable.GetString(1547923);
                        orderParts[IntConstants.GetIndex(249188)] = sEmpJoin;
                        orderParts[IntConstants.GetIndex(249192)] = sFirstJoin;
                        orderParts[IntConstants.GetIndex(249196)] = StringTable.GetString(2386718);
                        orderParts[IntConstants.GetIndex(249200)] = sBusinessFlag;
                        orderParts[IntConstants.GetIndex(249204)] = StringTable.GetString(2385665);
                        orderParts[IntConstants.GetIndex(249208)] = PTypeID_;
                        orderParts[IntConstants.GetIndex(249212)] = StringTable.GetString(1543784);
                        orderParts[IntConstants.GetIndex(249216)] = ETypeID_;
                        orderParts[IntConstants.GetIndex(249220)] = StringTable.GetString(2569336);
                        orderParts[IntConstants.GetIndex(249224)] = DTypeID_;
                        orderParts[IntConstants.GetIndex(249228)] = StringTable.GetString(2572922);
                        orderParts[IntConstants.GetIndex(249232)] = BillCode;
                        orderParts[IntConstants.GetIndex(249236)] = StringTable.GetString(1449586);
                        orderParts[IntConstants.GetIndex(249240)] = BTypeID_;
                        orderParts[IntConstants.GetIndex(249244)] = StringTable.GetString(1397803);
                        orderParts[IntConstants.GetIndex(249248)] = KTypeID_;
                        orderParts[IntConstants.GetIndex(249252)] = StringTable.GetString(1408475);
                        orderParts[IntConstants.GetIndex(249256)] = sFirstFilter;
                        orderParts[IntConstants.GetIndex(249260)] = sEmpFilter;
                        orderParts[IntConstants.GetIndex(249264)] = StringTable.GetString(1544032);
                        orderParts[IntConstants.GetIndex(249268)] = Comment;
                        orderParts[IntConstants.GetIndex(249272)] = StringTable.GetString(1544075);
                        orderParts[IntConstants.GetIndex(249276)] = BeginDate;
                        orderParts[IntConstants.GetIndex(249280)] = StringTable.GetString(1544110);
                        orderParts[IntConstants.GetIndex(249284)] = EndDate;
                        orderParts[IntConstants.GetIndex(249288)] = StringTable.GetString(2573138);
                        orderParts[IntConstants.GetIndex(249292)] = sSecondJoin;
                        orderParts[IntConstants.GetIndex(249296)] = StringTable.GetString(1547923);
                        orderParts[IntConstants.GetIndex(249300)] = sEmpJoin;
                        orderParts[IntConstants.GetIndex(249304)] = sFirstJoin;
                        orderParts[IntConstants.GetIndex(249308)] = StringTable.GetString(2386718);
                        orderParts[IntConstants.GetIndex(249312)] = sBusinessFlag;
                        orderParts[IntConstants.GetIndex(249316)] = StringTable.GetString(2385665);
                        orderParts[IntConstants.GetIndex(249320)] = PTypeID_;
                        orderParts[IntConstants.GetIndex(249324)] = StringTable.GetString(1543784);
                        orderParts[IntConstants.GetIndex(249328)] = ETypeID_;
                        orderParts[IntConstants.GetIndex(249332)] = StringTable.GetString(2569336);
                        orderParts[IntConstants.GetIndex(249336)] = DTypeID_;
                        orderParts[IntConstants.GetIndex(249340)] = StringTable.GetString(2573272);
                        orderParts[IntConstants.GetIndex(249344)] = BillCode;
                        orderParts[IntConstants.GetIndex(249348)] = StringTable.GetString(1449586);
                        orderParts[IntConstants.GetIndex(249352)] = BTypeID_;
                        orderParts[IntConstants.GetIndex(249356)] = StringTable.GetString(1397803);
                        orderParts[IntConstants.GetIndex(249360)] = KTypeID_;
                        orderParts[IntConstants.GetIndex(249364)] = StringTable.GetString(1408475);
                        orderParts[IntConstants.GetIndex(249368)] = sFirstFilter;
                        orderParts[IntConstants.GetIndex(249372)] = sEmpFilter;
                        orderParts[IntConstants.GetIndex(249376)] = StringTable.GetString(1544032);
                        orderParts[IntConstants.GetIndex(249380)] = Comment;
                        orderParts[IntConstants.GetIndex(249384)] = StringTable.GetString(1544075);
                        orderParts[IntConstants.GetIndex(249388)] = BeginDate;
                        orderParts[IntConstants.GetIndex(249392)] = StringTable.GetString(1544110);
                        orderParts[IntConstants.GetIndex(249396)] = EndDate;
                        orderParts[IntConstants.GetIndex(249400)] = StringTable.GetString(2386396);
                        sInnerQuery = string.Concat(orderParts);

                        // sInnerQuery2 reuses the same joins and filters as sInnerQuery but opens
                        // with StringTable.GetString(2573504) and uses different constant pieces
                        // after the flag and after DTypeID_. It is appended in the last outer
                        // segment, while sInnerQuery goes in the first.
                        string[] orderParts2 = new string[IntConstants.GetIndex(249404)];
                        orderParts2[IntConstants.GetIndex(249408)] = StringTable.GetString(2573504);
                        orderParts2[IntConstants.GetIndex(249412)] = sSecondJoin;
                        orderParts2[IntConstants.GetIndex(249416)] = StringTable.GetString(1547923);
                        orderParts2[IntConstants.GetIndex(249420)] = sEmpJoin;
                        orderParts2[IntConstants.GetIndex(249424)] = sFirstJoin;
                        orderParts2[IntConstants.GetIndex(249428)] = StringTable.GetString(2386718);
                        orderParts2[IntConstants.GetIndex(249432)] = sBusinessFlag;
                        orderParts2[IntConstants.GetIndex(249436)] = StringTable.GetString(2573617);
                        orderParts2[IntConstants.GetIndex(249440)] = PTypeID_;
                        orderParts2[IntConstants.GetIndex(249444)] = StringTable.GetString(1543784);
                        orderParts2[IntConstants.GetIndex(249448)] = ETypeID_;
                        orderParts2[IntConstants.GetIndex(249452)] = StringTable.GetString(2569336);
                        orderParts2[IntConstants.GetIndex(249456)] = DTypeID_;
                        orderParts2[IntConstants.GetIndex(249460)] = StringTable.GetString(2573664);
                        orderParts2[IntConstants.GetIndex(249464)] = BillCode;
                        orderParts2[IntConstants.GetIndex(249468)] = StringTable.GetString(1449586);
                        orderParts2[IntConstants.GetIndex(249472)] = BTypeID_;
                        orderParts2[IntConstants.GetIndex(249476)] = StringTable.GetString(1397803);
                        orderParts2[IntConstants.GetIndex(249480)] = KTypeID_;
                        orderParts2[IntConstants.GetIndex(249484)] = StringTable.GetString(1408475);
                        orderParts2[IntConstants.GetIndex(249488)] = sFirstFilter;
                        orderParts2[IntConstants.GetIndex(249492)] = sEmpFilter;
                        orderParts2[IntConstants.GetIndex(249496)] = StringTable.GetString(1544032);
                        orderParts2[IntConstants.GetIndex(249500)] = Comment;
                        orderParts2[IntConstants.GetIndex(249504)] = StringTable.GetString(1544075);
                        orderParts2[IntConstants.GetIndex(249508)] = BeginDate;
                        orderParts2[IntConstants.GetIndex(249512)] = StringTable.GetString(1544110);
                        orderParts2[IntConstants.GetIndex(249516)] = EndDate;
                        orderParts2[IntConstants.GetIndex(249520)] = StringTable.GetString(2573838);
                        sInnerQuery2 = string.Concat(orderParts2);
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        sBusinessFlag = StringTable.GetString(12982);

                        string[] finishParts = new string[IntConstants.GetIndex(249524)];
                        finishParts[IntConstants.GetIndex(249528)] = StringTable.GetString(1548842);
                        finishParts[IntConstants.GetIndex(249532)] = sSecondJoin;
                        finishParts[IntConstants.GetIndex(249536)] = StringTable.GetString(1547923);
                        finishParts[IntConstants.GetIndex(249540)] = sEmpJoin;
                        finishParts[IntConstants.GetIndex(249544)] = sFirstJoin;
                        finishParts[IntConstants.GetIndex(249548)] = StringTable.GetString(2386718);
                        finishParts[IntConstants.GetIndex(249552)] = sBusinessFlag;
                        finishParts[IntConstants.GetIndex(249556)] = StringTable.GetString(2385665);
                        finishParts[IntConstants.GetIndex(249560)] = PTypeID_;
                        finishParts[IntConstants.GetIndex(249564)] = StringTable.GetString(1543784);
                        finishParts[IntConstants.GetIndex(249568)] = ETypeID_;
                        finishParts[IntConstants.GetIndex(249572)] = StringTable.GetString(2569336);
                        finishParts[IntConstants.GetIndex(249576)] = DTypeID_;
                        finishParts[IntConstants.GetIndex(249580)] = StringTable.GetString(2573885);
                        finishParts[IntConstants.GetIndex(249584)] = BillCode;
                        finishParts[IntConstants.GetIndex(249588)] = StringTable.GetString(1449586);
                        finishParts[IntConstants.GetIndex(249592)] = BTypeID_;
                        finishParts[IntConstants.GetIndex(249596)] = StringTable.GetString(1397803);
                        finishParts[IntConstants.GetIndex(249600)] = KTypeID_;
                        finishParts[IntConstants.GetIndex(249604)] = StringTable.GetString(1408475);
                        finishParts[IntConstants.GetIndex(249608)] = sFirstFilter;
                        finishParts[IntConstants.GetIndex(249612)] = sEmpFilter;
                        finishParts[IntConstants.GetIndex(249616)] = StringTable.GetString(1544032);
                        finishParts[IntConstants.GetIndex(249620)] = Comment;
                        finishParts[IntConstants.GetIndex(249624)] = StringTable.GetString(1544075);
                        finishParts[IntConstants.GetIndex(249628)] = BeginDate;
                        finishParts[IntConstants.GetIndex(249632)] = StringTable.GetString(1544110);
                        finishParts[IntConstants.GetIndex(249636)] = EndDate;
                        finishParts[IntConstants.GetIndex(249640)] = StringTable.GetString(2573838);
                        sInnerQuery = string.Concat(finishParts);

                        string[] finishParts2 = new string[IntConstants.GetIndex(249644)];
                        finishParts2[IntConstants.GetIndex(249648)] = StringTable.GetString(1548842);
                        finishParts2[IntConstants.GetIndex(249652)] = sSecondJoin;
                        finishParts2[IntConstants.GetIndex(249656)] = StringTable.GetString(1547923);
                        finishParts2[IntConstants.GetIndex(249660)] = sEmpJoin;
                        finishParts2[IntConstants.GetIndex(249664)] = sFirstJoin;
                        finishParts2[IntConstants.GetIndex(249668)] = StringTable.GetString(2386718);
                        finishParts2[IntConstants.GetIndex(249672)] = sBusinessFlag;
                        finishParts2[IntConstants.GetIndex(249676)] = StringTable.GetString(2573617);
                        finishParts2[IntConstants.GetIndex(249680)] = PTypeID_;
                        finishParts2[IntConstants.GetIndex(249684)] = StringTable.GetString(1543784);
                        finishParts2[IntConstants.GetIndex(249688)] = ETypeID_;
                        finishParts2[IntConstants.GetIndex(249692)] = StringTable.GetString(2569336);
                        finishParts2[IntConstants.GetIndex(249696)] = DTypeID_;
                        finishParts2[IntConstants.GetIndex(249700)] = StringTable.GetString(2573664);
                        finishParts2[IntConstants.GetIndex(249704)] = BillCode;
                        finishParts2[IntConstants.GetIndex(249708)] = StringTable.GetString(1449586);
                        finishParts2[IntConstants.GetIndex(249712)] = BTypeID_;
                        finishParts2[IntConstants.GetIndex(249716)] = StringTable.GetString(1397803);
                        finishParts2[IntConstants.GetIndex(249720)] = KTypeID_;
                        finishParts2[IntConstants.GetIndex(249724)] = StringTable.GetString(1408475);
                        finishParts2[IntConstants.GetIndex(249728)] = sFirstFilter;
                        finishParts2[IntConstants.GetIndex(249732)] = sEmpFilter;
                        finishParts2[IntConstants.GetIndex(249736)] = StringTable.GetString(1544032);
                        finishParts2[IntConstants.GetIndex(249740)] = Comment;
                        finishParts2[IntConstants.GetIndex(249744)] = StringTable.GetString(1544075);
                        finishParts2[IntConstants.GetIndex(249748)] = BeginDate;
                        finishParts2[IntConstants.GetIndex(249752)] = StringTable.GetString(1544110);
                        finishParts2[IntConstants.GetIndex(249756)] = EndDate;
                        finishParts2[IntConstants.GetIndex(249760)] = StringTable.GetString(2573838);
                        sInnerQuery2 = string.Concat(finishParts2);
                    }
                }

                // Same DJTQ rule as the first path: only StringTable.GetString(39499) adds the
                // ETypeID2_ clause, and it is used by every segment's type slot below.
                if (DJTQ == StringTable.GetString(39499))
                {
                    sDJTQFilter = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }

                // Chooses the fragments for the outer segments, overwriting the joins and
                // sFirstFilter that the inner queries have already copied. Unlike the first path,
                // sFirstFilter is assigned fresh here rather than appended to.
                if (UserID == StringTable.GetString(28256))
                {
                    sFirstJoin = StringTable.GetString(2569729);
                    sFirstFilter = "";
                    sSecondJoin = StringTable.GetString(2569818);
                    sSecondFilter = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        sFirstJoin = StringTable.GetString(2569729);
                        sFirstFilter = "";
                    }
                    else
                    {
                        sFirstJoin = StringTable.GetString(2574163);
                        sFirstFilter = string.Concat(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                    }

                    if (KNum == StringTable.GetString(12982))
                    {
                        sSecondJoin = StringTable.GetString(2569818);
                        sSecondFilter = "";
                    }
                    else
                    {
                        sSecondJoin = StringTable.GetString(2574361);
                        sSecondFilter = string.Concat(StringTable.GetString(1399160), UserID, StringTable.GetString(3626));
                    }

                    if (ENum == StringTable.GetString(12982))
                    {
                        sEmpJoin = "";
                    }
                    else
                    {
                        sEmpJoin = StringTable.GetString(1397058);
                        sEmpFilter = string.Concat(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }

                // Opening of the first segment. sFirstJoin is then appended between two copies of
                // StringTable.GetString(45231).
                sCondition.Append(StringTable.GetString(1407331));
                sCondition.Append(StringTable.GetString(2574555));
                sCondition.Append(StringTable.GetString(2570986));
                sCondition.Append(StringTable.GetString(2575001));
                sCondition.Append(string.Concat(StringTable.GetString(1550270), sEmpJoin, StringTable.GetString(2575355)));
                sCondition.Append(string.Concat(StringTable.GetString(45231), sFirstJoin, StringTable.GetString(45231)));

                // Second join, then the escaped BTypeID_ and DTypeID_, each between constant
                // pieces.
                string[] joinParts1 = new string[IntConstants.GetIndex(249764)];
                joinParts1[IntConstants.GetIndex(249768)] = StringTable.GetString(45231);
                joinParts1[IntConstants.GetIndex(249772)] = sSecondJoin;
                joinParts1[IntConstants.GetIndex(249776)] = StringTable.GetString(2575543);
                joinParts1[IntConstants.GetIndex(249780)] = BTypeID_;
                joinParts1[IntConstants.GetIndex(249784)] = StringTable.GetString(2575691);
                joinParts1[IntConstants.GetIndex(249788)] = DTypeID_;
                joinParts1[IntConstants.GetIndex(249792)] = StringTable.GetString(472134);
                sCondition.Append(string.Concat(joinParts1));

                // Type slot: the business flag closed by StringTable.GetString(4546), the extra
                // join (non-empty only for IsBusiness StringTable.GetString(1198824)), then
                // KTypeID_, sDJTQFilter and ETypeID_.
                string[] typeParts1 = new string[IntConstants.GetIndex(249796)];
                typeParts1[IntConstants.GetIndex(249800)] = StringTable.GetString(1550539);
                typeParts1[IntConstants.GetIndex(249804)] = sBusinessFlag;
                typeParts1[IntConstants.GetIndex(249808)] = StringTable.GetString(4546);
                typeParts1[IntConstants.GetIndex(249812)] = sExtraJoin;
                typeParts1[IntConstants.GetIndex(249816)] = StringTable.GetString(2575736);
                typeParts1[IntConstants.GetIndex(249820)] = KTypeID_;
                typeParts1[IntConstants.GetIndex(249824)] = StringTable.GetString(472134);
                typeParts1[IntConstants.GetIndex(249828)] = sDJTQFilter;
                typeParts1[IntConstants.GetIndex(249832)] = StringTable.GetString(2575817);
                typeParts1[IntConstants.GetIndex(249836)] = ETypeID_;
                typeParts1[IntConstants.GetIndex(249840)] = StringTable.GetString(102952);
                sCondition.Append(string.Concat(typeParts1));

                // In this path sEmpFilter follows the bill type filter inside the bill slot,
                // rather than sitting in its own emp segment as in the first path.
                string[] billParts1 = new string[IntConstants.GetIndex(249844)];
                billParts1[IntConstants.GetIndex(249848)] = StringTable.GetString(2572242);
                billParts1[IntConstants.GetIndex(249852)] = BillCode;
                billParts1[IntConstants.GetIndex(249856)] = StringTable.GetString(102952);
                billParts1[IntConstants.GetIndex(249860)] = sBillTypeFilter;
                billParts1[IntConstants.GetIndex(249864)] = sEmpFilter;
                billParts1[IntConstants.GetIndex(249868)] = StringTable.GetString(2572283);
                billParts1[IntConstants.GetIndex(249872)] = Comment;
                billParts1[IntConstants.GetIndex(249876)] = StringTable.GetString(102952);
                sCondition.Append(string.Concat(billParts1));

                // Date range of the first segment, closed by StringTable.GetString(4546).
                string[] dateParts1 = new string[IntConstants.GetIndex(249880)];
                dateParts1[IntConstants.GetIndex(249884)] = StringTable.GetString(1546783);
                dateParts1[IntConstants.GetIndex(249888)] = BeginDate;
                dateParts1[IntConstants.GetIndex(249892)] = StringTable.GetString(1544110);
                dateParts1[IntConstants.GetIndex(249896)] = EndDate;
                dateParts1[IntConstants.GetIndex(249900)] = StringTable.GetString(4546);
                sCondition.Append(string.Concat(dateParts1));

                // Closes the first segment with both outer filters and sInnerQuery, which is empty
                // unless PTypeID_ was given and IsBusiness was one of the two tested values.
                string[] innerParts1 = new string[IntConstants.GetIndex(249904)];
                innerParts1[IntConstants.GetIndex(249908)] = StringTable.GetString(2575864);
                innerParts1[IntConstants.GetIndex(249912)] = sFirstFilter;
                innerParts1[IntConstants.GetIndex(249916)] = sSecondFilter;
                innerParts1[IntConstants.GetIndex(249920)] = sInnerQuery;
                innerParts1[IntConstants.GetIndex(249924)] = StringTable.GetString(1634868);
                sCondition.Append(string.Concat(innerParts1));

                // The middle segment is appended only for an empty PTypeID_, so it never coexists
                // with inner query text, which exists only for a non-empty PTypeID_. It uses
                // different opening pieces, and its join slot holds sFirstJoin where the other two
                // segments hold sSecondJoin.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    sCondition.Append(StringTable.GetString(2574555));
                    sCondition.Append(StringTable.GetString(2576138));
                    sCondition.Append(StringTable.GetString(2575001));
                    sCondition.Append(string.Concat(StringTable.GetString(1551903), sEmpJoin, StringTable.GetString(2576570)));

                    string[] joinParts2 = new string[IntConstants.GetIndex(249928)];
                    joinParts2[IntConstants.GetIndex(249932)] = StringTable.GetString(45231);
                    joinParts2[IntConstants.GetIndex(249936)] = sFirstJoin;
                    joinParts2[IntConstants.GetIndex(249940)] = StringTable.GetString(2575543);
                    joinParts2[IntConstants.GetIndex(249944)] = BTypeID_;
                    joinParts2[IntConstants.GetIndex(249948)] = StringTable.GetString(2575691);
                    joinParts2[IntConstants.GetIndex(249952)] = DTypeID_;
                    joinParts2[IntConstants.GetIndex(249956)] = StringTable.GetString(472134);
                    sCondition.Append(string.Concat(joinParts2));

                    string[] typeParts2 = new string[IntConstants.GetIndex(249960)];
                    typeParts2[IntConstants.GetIndex(249964)] = StringTable.GetString(1550539);
                    typeParts2[IntConstants.GetIndex(249968)] = sBusinessFlag;
                    typeParts2[IntConstants.GetIndex(249972)] = StringTable.GetString(4546);
                    typeParts2[IntConstants.GetIndex(249976)] = sExtraJoin;
                    typeParts2[IntConstants.GetIndex(249980)] = StringTable.GetString(2575736);
                    typeParts2[IntConstants.GetIndex(249984)] = KTypeID_;
                    typeParts2[IntConstants.GetIndex(249988)] = StringTable.GetString(472134);
                    typeParts2[IntConstants.GetIndex(249992)] = sDJTQFilter;
                    typeParts2[IntConstants.GetIndex(249996)] = StringTable.GetString(2575817);
                    typeParts2[IntConstants.GetIndex(250000)] = ETypeID_;
                    typeParts2[IntConstants.GetIndex(250004)] = StringTable.GetString(102952);
                    sCondition.Append(string.Concat(typeParts2));

                    string[] billParts2 = new string[IntConstants.GetIndex(250008)];
                    billParts2[IntConstants.GetIndex(250012)] = StringTable.GetString(2572242);
                    billParts2[IntConstants.GetIndex(250016)] = BillCode;
                    billParts2[IntConstants.GetIndex(250020)] = StringTable.GetString(102952);
                    billParts2[IntConstants.GetIndex(250024)] = sBillTypeFilter;
                    billParts2[IntConstants.GetIndex(250028)] = sEmpFilter;
                    billParts2[IntConstants.GetIndex(250032)] = StringTable.GetString(2572283);
                    billParts2[IntConstants.GetIndex(250036)] = Comment;
                    billParts2[IntConstants.GetIndex(250040)] = StringTable.GetString(102952);
                    sCondition.Append(string.Concat(billParts2));

                    string[] dateParts2 = new string[IntConstants.GetIndex(250044)];
                    dateParts2[IntConstants.GetIndex(250048)] = StringTable.GetString(1546783);
                    dateParts2[IntConstants.GetIndex(250052)] = BeginDate;
                    dateParts2[IntConstants.GetIndex(250056)] = StringTable.GetString(1544110);
                    dateParts2[IntConstants.GetIndex(250060)] = EndDate;
                    dateParts2[IntConstants.GetIndex(250064)] = StringTable.GetString(2576762);
                    sCondition.Append(string.Concat(dateParts2));

                    // Ends the middle segment with sFirstFilter wrapped between
                    // StringTable.GetString(2576777) and GetString(2230881).
                    sCondition.Append(string.Concat(StringTable.GetString(2576777), sFirstFilter, StringTable.GetString(2230881)));
                }

                // The last segment is always appended. Its opening places sEmpJoin and sFirstJoin
                // together, and the second join follows in joinParts3.
                sCondition.Append(StringTable.GetString(2576963));
                sCondition.Append(StringTable.GetString(2570986));
                sCondition.Append(StringTable.GetString(2575001));
                sCondition.Append(string.Concat(StringTable.GetString(2577407), sEmpJoin, StringTable.GetString(2577486), sFirstJoin));

                string[] joinParts3 = new string[IntConstants.GetIndex(250068)];
                joinParts3[IntConstants.GetIndex(250072)] = StringTable.GetString(45231);
                joinParts3[IntConstants.GetIndex(250076)] = sSecondJoin;
                joinParts3[IntConstants.GetIndex(250080)] = StringTable.GetString(2575543);
                joinParts3[IntConstants.GetIndex(250084)] = BTypeID_;
                joinParts3[IntConstants.GetIndex(250088)] = StringTable.GetString(2572195);
                joinParts3[IntConstants.GetIndex(250092)] = DTypeID_;
                joinParts3[IntConstants.GetIndex(250096)] = StringTable.GetString(102952);
                sCondition.Append(string.Concat(joinParts3));

                // Same type slot layout as the other segments, so the flag, the extra join and the
                // DJTQ clause appear in every segment of this path.
                string[] typeParts3 = new string[IntConstants.GetIndex(250100)];
                typeParts3[IntConstants.GetIndex(250104)] = StringTable.GetString(1550539);
                typeParts3[IntConstants.GetIndex(250108)] = sBusinessFlag;
                typeParts3[IntConstants.GetIndex(250112)] = StringTable.GetString(4546);
                typeParts3[IntConstants.GetIndex(250116)] = sExtraJoin;
                typeParts3[IntConstants.GetIndex(250120)] = StringTable.GetString(2575736);
                typeParts3[IntConstants.GetIndex(250124)] = KTypeID_;
                typeParts3[IntConstants.GetIndex(250128)] = StringTable.GetString(472134);
                typeParts3[IntConstants.GetIndex(250132)] = sDJTQFilter;
                typeParts3[IntConstants.GetIndex(250136)] = StringTable.GetString(2575817);
                typeParts3[IntConstants.GetIndex(250140)] = ETypeID_;
                typeParts3[IntConstants.GetIndex(250144)] = StringTable.GetString(102952);
                sCondition.Append(string.Concat(typeParts3));

                string[] billParts3 = new string[IntConstants.GetIndex(250148)];
                billParts3[IntConstants.GetIndex(250152)] = StringTable.GetString(2572242);
                billParts3[IntConstants.GetIndex(250156)] = BillCode;
                billParts3[IntConstants.GetIndex(250160)] = StringTable.GetString(102952);
                billParts3[IntConstants.GetIndex(250164)] = sBillTypeFilter;
                billParts3[IntConstants.GetIndex(250168)] = sEmpFilter;
                billParts3[IntConstants.GetIndex(250172)] = StringTable.GetString(2572283);
                billParts3[IntConstants.GetIndex(250176)] = Comment;
                billParts3[IntConstants.GetIndex(250180)] = StringTable.GetString(102952);
                // Here sFirstFilter follows the bill pieces directly, while in the first segment
                // it is part of the closing filters.
                billParts3[IntConstants.GetIndex(250184)] = sFirstFilter;
                sCondition.Append(string.Concat(billParts3));

                // Date range, a constant piece, then sInnerQuery2, which is empty under the same
                // conditions as sInnerQuery.
                string[] dateParts3 = new string[IntConstants.GetIndex(250188)];
                dateParts3[IntConstants.GetIndex(250192)] = StringTable.GetString(1546783);
                dateParts3[IntConstants.GetIndex(250196)] = BeginDate;
                dateParts3[IntConstants.GetIndex(250200)] = StringTable.GetString(1544110);
                dateParts3[IntConstants.GetIndex(250204)] = EndDate;
                dateParts3[IntConstants.GetIndex(250208)] = StringTable.GetString(3626);
                dateParts3[IntConstants.GetIndex(250212)] = sInnerQuery2;
                sCondition.Append(string.Concat(dateParts3));

                // Adds sSecondFilter after the inner query, then the ordering fragment is appended
                // last through StringConcatenator3.Concat, as in the first path.
                sCondition.Append(string.Concat(StringTable.GetString(2577676), sSecondFilter, StringTable.GetString(45231)));
                sCondition.Append(StringConcatenator3.Concat(StringTable.GetString(2577842), sAcendingString2));
            }

            // A new empty DataTable is passed in, and the method returns whatever QueryDataTable
            // returns for the text and this table.
            dt = new DataTable();
            // sCondition is converted to text through SingletonHolder116.ToText before being
            // handed over. Nothing is appended after this point, so the StringBuilder content at
            // this moment is the whole query.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sCondition), dt);
        }
    }
}
