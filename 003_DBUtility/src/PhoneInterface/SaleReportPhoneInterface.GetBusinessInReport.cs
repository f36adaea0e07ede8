/*
 * Builds one SQL statement for a report out of StringTable fragments and the caller's filter
 * values, runs it against the database named by DbName, and returns the resulting DataTable.
 * getUserPower runs first and fills the permission values PNum, BNum and KNum, and those values
 * decide which fragments are used. IsBusiness then picks one of two query shapes. The first shape
 * matches StringTable entry 1198847. The second also chooses strBusiness and one of three Where_
 * variants, and it is the only shape that appends the whereDJTQ condition and the strOrder sort
 * fragment. Every piece is joined in a fixed order by string.Concat or a StringBuilder, so the
 * order of fragments and values decides the final text.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Takes every filter as a string and builds the whole statement as text. Values are placed
        /// directly between fixed StringTable fragments, so a changed value changes the SQL itself.
        /// The caller's SortID, IsBusiness and DJTQ choose branches rather than being embedded.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Must run before any permission check below, because PNum, BNum and KNum are only
            // compared after this ref call has set them. ANum and SNum are filled here but not
            // read in this method.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Each filter value is passed through SqlText before it is concatenated, and the
            // result replaces the parameter. All later uses, in both branches, therefore see the
            // processed value. UserID is not replaced here; it goes through SqlText again at each
            // place it is embedded.
            BillCode = SqlText(BillCode); Comment = SqlText(Comment); BeginDate = SqlText(BeginDate); EndDate = SqlText(EndDate);
            BillType = SqlText(BillType); ZT = SqlText(ZT); JHBeginDate = SqlText(JHBeginDate); JHEndDate = SqlText(JHEndDate); PTypeID_ = SqlText(PTypeID_); ETypeID_ = SqlText(ETypeID_); ETypeID2_ = SqlText(ETypeID2_); DTypeID_ = SqlText(DTypeID_); BTypeID_ = SqlText(BTypeID_); KTypeID_ = SqlText(KTypeID_);
            StringBuilder sb = new StringBuilder();
            string strOrder = "";
            // strOrder stays empty when SortID is null or its trimmed text matches none of
            // StringTable entries 14197, 889 and 1217111. Each match selects a different fragment.
            // strOrder is appended only in the second branch, at the very end of the statement.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    strOrder = StringTable.GetString(2143070);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    strOrder = StringTable.GetString(2143161);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    strOrder = StringTable.GetString(1395881);
                }
            }
            string where1 = "";
            string where2 = "";
            ENum = StringTable.GetString(12982);
            // An exact, untrimmed comparison with entry 1198847 selects the first query shape. Any
            // other IsBusiness value, including one with surrounding spaces, falls through to the
            // else branch.
            if (IsBusiness == StringTable.GetString(1198847))
            {
                string WhereZT = "";
                // The ZT condition is added only when ZT is non-blank; an empty or whitespace ZT
                // contributes nothing.
                if (!string.IsNullOrWhiteSpace(ZT))
                {
                    WhereZT = StringTable.GetString(2188733) + ZT + StringTable.GetString(3626);
                }
                // The JH date range is added only when both JHBeginDate and JHEndDate are
                // non-empty; if only one is given, no date condition is written. The array keeps
                // the ZT part first, so the range follows it, for example WhereZT + fragment
                // 2188764 + begin + fragment 2188797 + end + fragment 75.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        string[] lstParms = new string[6];
                        lstParms[0] = WhereZT;
                        lstParms[1] = StringTable.GetString(2188764);
                        lstParms[2] = JHBeginDate;
                        lstParms[3] = StringTable.GetString(2188797);
                        lstParms[4] = JHEndDate;
                        lstParms[5] = StringTable.GetString(75);
                        WhereZT = string.Concat(lstParms);
                    }
                }
                string Where_Type = "";
                // Where_Type is built only for a non-empty BillType, wrapping it between entries
                // 1543058 and 75; otherwise it stays empty wherever it is inserted.
                if (BillType != "")
                {
                    Where_Type = StringTable.GetString(1543058) + BillType + StringTable.GetString(75);
                }

                string where5 = "";
                string where6 = "";
                // where5 is built in two appends, a BNum part then a KNum part, and each part is
                // either a fixed fragment or a fragment carrying UserID. Example: if BNum equals
                // entry 12982 and KNum does not, where5 = fragment 195092 + fragment 2383927 +
                // UserID + fragment 3626.
                if (BNum == StringTable.GetString(12982))
                {
                    where5 = StringTable.GetString(195092);
                }
                else
                {
                    where5 = where5 + StringTable.GetString(2383777) + SqlText(UserID) + StringTable.GetString(3626);
                }
                if (KNum == StringTable.GetString(12982))
                {
                    where5 = where5 + StringTable.GetString(45231);
                }
                else
                {
                    where5 = where5 + StringTable.GetString(2383927) + SqlText(UserID) + StringTable.GetString(3626);
                }
                string where7 = "";
                string where10 = "";
                string where9 = "";
                string Where_ = "";
                // where10 defaults to the unrestricted fragment 195092 when PNum equals entry
                // 12982, and to a UserID-bound fragment otherwise. The block below may still
                // replace it when a PTypeID_ filter is present.
                if (PNum == StringTable.GetString(12982))
                {
                    where10 = StringTable.GetString(195092);
                }
                else
                {
                    where10 = StringTable.GetString(2192294) + SqlText(UserID) + StringTable.GetString(3626);
                }
                // With a non-blank PTypeID_, where7 and where10 are recomputed. A UserID equal to
                // entry 28256 gets fixed fragments 195092 and 3600, whatever the permission values
                // are. Other users get a where7 that depends on BNum and a where10 that uses
                // fragment 2255247 instead of 2192294.
                if (!string.IsNullOrWhiteSpace(PTypeID_))
                {
                    if (UserID == StringTable.GetString(28256))
                    {
                        where7 = StringTable.GetString(195092);
                        where10 = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            where7 = StringTable.GetString(195092);
                        }
                        else
                        {
                            where7 = StringTable.GetString(2189209) + SqlText(UserID) + StringTable.GetString(3626);
                            // When both BNum and KNum differ from entry 12982, this five-part text
                            // replaces the one-UserID where7 just built. The new text embeds
                            // UserID twice, between fragments 2254995, 2189611 and 4546.
                            if (KNum != StringTable.GetString(12982))
                            {
                                string[] lstParms = new string[5];
                                lstParms[0] = StringTable.GetString(2254995);
                                lstParms[1] = SqlText(UserID);
                                lstParms[2] = StringTable.GetString(2189611);
                                lstParms[3] = SqlText(UserID);
                                lstParms[4] = StringTable.GetString(4546);
                                where7 = string.Concat(lstParms);
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            where10 = StringTable.GetString(195092);
                        }
                        else
                        {
                            where10 = StringTable.GetString(2255247) + SqlText(UserID) + StringTable.GetString(3626);
                        }
                    }
                }

                // Where_ interleaves 14 fixed fragments with the permission parts where10 and
                // where7 and the filters PTypeID_, ETypeID_, DTypeID_, BillCode, BTypeID_,
                // KTypeID_, Comment, BeginDate, Where_Type and EndDate. Each fragment must close
                // the value before it and open the next one, so slots cannot be reordered
                // independently.
                string[] lstParms_ = new string[29];
                lstParms_[0] = StringTable.GetString(1543539);
                lstParms_[1] = where10;
                lstParms_[2] = StringTable.GetString(2189800);
                lstParms_[3] = where1;
                lstParms_[4] = where7;
                lstParms_[5] = StringTable.GetString(1543689);
                lstParms_[6] = PTypeID_;
                lstParms_[7] = StringTable.GetString(1543784);
                lstParms_[8] = ETypeID_;
                lstParms_[9] = StringTable.GetString(2189835);
                lstParms_[10] = DTypeID_;
                lstParms_[11] = StringTable.GetString(2384069);
                lstParms_[12] = BillCode;
                lstParms_[13] = StringTable.GetString(1449586);
                lstParms_[14] = BTypeID_;
                lstParms_[15] = StringTable.GetString(1397803);
                lstParms_[16] = KTypeID_;
                lstParms_[17] = StringTable.GetString(1397850);
                lstParms_[18] = Comment;
                lstParms_[19] = StringTable.GetString(1544075);
                lstParms_[20] = BeginDate;
                lstParms_[21] = StringTable.GetString(3626);
                lstParms_[22] = Where_Type;
                lstParms_[23] = where2;
                lstParms_[24] = StringTable.GetString(2190063);
                lstParms_[25] = EndDate;
                lstParms_[26] = StringTable.GetString(3626);
                lstParms_[27] = where9;
                lstParms_[28] = StringTable.GetString(2190094);
                Where_ = string.Concat(lstParms_);

                // Fixed fragments open the statement and come before any filter; the permission
                // text where5 is the first variable part inserted after them.
                sb.Append(StringTable.GetString(2384327));
                sb.Append(StringTable.GetString(2077010));
                sb.Append(StringTable.GetString(2077198));
                sb.Append(StringTable.GetString(2077422));
                sb.Append(StringTable.GetString(2077664));
                sb.Append(StringTable.GetString(2190919));
                sb.Append(StringTable.GetString(2191177));
                sb.Append(StringTable.GetString(2078072));
                string[] lstParms1 = new string[5];
                lstParms1[0] = StringTable.GetString(2078312);
                lstParms1[1] = where1;
                lstParms1[2] = StringTable.GetString(2384633);
                lstParms1[3] = where5;
                lstParms1[4] = StringTable.GetString(2384728);
                sb.Append(string.Concat(lstParms1));
                sb.Append(StringTable.GetString(2384872));
                sb.Append(StringTable.GetString(2078806));
                // Where_ is inserted as a whole after the BTypeID_ and Where_Type pieces, so the
                // filters it carries appear a second time in the text alongside the direct filters
                // that follow.
                string[] lstParms2 = new string[7];
                lstParms2[0] = StringTable.GetString(2078998);
                lstParms2[1] = BTypeID_;
                lstParms2[2] = StringTable.GetString(1324400);
                lstParms2[3] = Where_Type;
                lstParms2[4] = where2;
                lstParms2[5] = where6;
                lstParms2[6] = Where_;
                sb.Append(string.Concat(lstParms2));
                // The date bounds and the K, E and D type filters are written directly here,
                // separate from their copies inside Where_.
                string[] lstParms3 = new string[11];
                lstParms3[0] = StringTable.GetString(1546783);
                lstParms3[1] = BeginDate;
                lstParms3[2] = StringTable.GetString(1544110);
                lstParms3[3] = EndDate;
                lstParms3[4] = StringTable.GetString(2385010);
                lstParms3[5] = KTypeID_;
                lstParms3[6] = StringTable.GetString(2079060);
                lstParms3[7] = ETypeID_;
                lstParms3[8] = StringTable.GetString(1986988);
                lstParms3[9] = DTypeID_;
                lstParms3[10] = StringTable.GetString(1324400);
                sb.Append(string.Concat(lstParms3));
                // WhereZT is the last piece of this branch's statement, so the ZT and JH date
                // conditions come at the end, and nothing follows them.
                string[] lstParms4 = new string[6];
                lstParms4[0] = StringTable.GetString(2079109);
                lstParms4[1] = BillCode;
                lstParms4[2] = StringTable.GetString(2191763);
                lstParms4[3] = Comment;
                lstParms4[4] = StringTable.GetString(1324400);
                lstParms4[5] = WhereZT;
                sb.Append(string.Concat(lstParms4));
            }
            else
            {
                // This initial value is always replaced by the three-way choice just below,
                // because each IsBusiness outcome assigns strBusiness.
                string strBusiness = StringTable.GetString(1401925);
                string whereDJTQ = "";
                string Where_Type = "";
                if (BillType != "")
                {
                    Where_Type = StringTable.GetString(1543058) + BillType + StringTable.GetString(75);
                }
                // IsBusiness is trimmed here, unlike the first comparison. A trimmed value of
                // entry 1198824 or 1198805 selects entry 14008 or 12982. Anything else selects
                // entry 1401934 and leaves Where_ empty further down.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    strBusiness = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    strBusiness = StringTable.GetString(12982);
                }
                else
                {
                    strBusiness = StringTable.GetString(1401934);
                }
                // ETypeID2_ is used only when DJTQ equals entry 39499; otherwise whereDJTQ is
                // empty and ETypeID2_ is ignored.
                if (DJTQ == StringTable.GetString(39499))
                {
                    whereDJTQ = StringTable.GetString(1549464) + ETypeID2_ + StringTable.GetString(3626);
                }
                string where8 = "";
                string where9 = "";
                // This is the same two-part permission build as where5, using different fragments.
                // When KNum differs from entry 12982, the UserID part closes with entry 2385349
                // instead of 3626.
                if (BNum == StringTable.GetString(12982))
                {
                    where8 = StringTable.GetString(195092);
                }
                else
                {
                    where8 = where8 + StringTable.GetString(2385057) + SqlText(UserID) + StringTable.GetString(3626);
                }
                if (KNum == StringTable.GetString(12982))
                {
                    where8 = where8 + StringTable.GetString(1398681);
                }
                else
                {
                    where8 = where8 + StringTable.GetString(2385205) + SqlText(UserID) + StringTable.GetString(2385349);
                }
                string where11 = "";
                string where10 = "";
                string Where_ = "";
                string where13 = "";
                if (PNum == StringTable.GetString(12982))
                {
                    where10 = StringTable.GetString(195092);
                }
                else
                {
                    where10 = StringTable.GetString(2192294) + SqlText(UserID) + StringTable.GetString(3626);
                }
                // This mirrors the PTypeID_ block of the first branch but fills where11. It tests
                // for a non-empty string rather than non-blank text, and its single-UserID form
                // closes with entry 4546.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == StringTable.GetString(28256))
                    {
                        where11 = StringTable.GetString(195092);
                        where10 = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            where11 = StringTable.GetString(195092);
                        }
                        else
                        {
                            where11 = StringTable.GetString(2189209) + SqlText(UserID) + StringTable.GetString(4546);
                            if (KNum != StringTable.GetString(12982))
                            {
                                string[] lstParms2 = new string[5];
                                lstParms2[0] = StringTable.GetString(2189357);
                                lstParms2[1] = SqlText(UserID);
                                lstParms2[2] = StringTable.GetString(1544385);
                                lstParms2[3] = SqlText(UserID);
                                lstParms2[4] = StringTable.GetString(4546);
                                where11 = string.Concat(lstParms2);
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            where10 = StringTable.GetString(195092);
                        }
                        else
                        {
                            where10 = StringTable.GetString(2255247) + SqlText(UserID) + StringTable.GetString(3626);
                        }
                    }
                }
                // The entry 1198824 case builds a 30-part Where_ that includes PTypeID_ and
                // strBusiness. It then appends entry 2245376 in every case, after the optional
                // extension below.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    strBusiness = StringTable.GetString(14008);
                    string[] lstParms3 = new string[30];
                    lstParms3[0] = StringTable.GetString(2385442);
                    lstParms3[1] = where10;
                    lstParms3[2] = StringTable.GetString(2385557);
                    lstParms3[3] = where1;
                    lstParms3[4] = where11;
                    lstParms3[5] = StringTable.GetString(2385580);
                    lstParms3[6] = strBusiness;
                    lstParms3[7] = StringTable.GetString(2385665);
                    lstParms3[8] = PTypeID_;
                    lstParms3[9] = StringTable.GetString(2385710);
                    lstParms3[10] = ETypeID_;
                    lstParms3[11] = StringTable.GetString(2189835);
                    lstParms3[12] = DTypeID_;
                    lstParms3[13] = StringTable.GetString(2385761);
                    lstParms3[14] = BillCode;
                    lstParms3[15] = StringTable.GetString(1449586);
                    lstParms3[16] = BTypeID_;
                    lstParms3[17] = StringTable.GetString(2386263);
                    lstParms3[18] = KTypeID_;
                    lstParms3[19] = StringTable.GetString(2386312);
                    lstParms3[20] = Comment;
                    lstParms3[21] = StringTable.GetString(102952);
                    lstParms3[22] = Where_Type;
                    lstParms3[23] = where13;
                    lstParms3[24] = where2;
                    lstParms3[25] = StringTable.GetString(2386369);
                    lstParms3[26] = BeginDate;
                    lstParms3[27] = StringTable.GetString(1544110);
                    lstParms3[28] = EndDate;
                    lstParms3[29] = StringTable.GetString(2386396);
                    Where_ = string.Concat(lstParms3);
                    // When PTypeID_ is blank, a second block without any PTypeID_ slot is appended
                    // after the first one. lstParms4[0] carries the earlier Where_, so the 30-part
                    // text remains in front.
                    if (string.IsNullOrWhiteSpace(PTypeID_))
                    {
                        string[] lstParms4 = new string[27];
                        lstParms4[0] = Where_;
                        lstParms4[1] = StringTable.GetString(2386449);
                        lstParms4[2] = where1;
                        lstParms4[3] = where11;
                        lstParms4[4] = StringTable.GetString(2385580);
                        lstParms4[5] = strBusiness;
                        lstParms4[6] = StringTable.GetString(2386572);
                        lstParms4[7] = ETypeID_;
                        lstParms4[8] = StringTable.GetString(2189835);
                        lstParms4[9] = DTypeID_;
                        lstParms4[10] = StringTable.GetString(2386621);
                        lstParms4[11] = BillCode;
                        lstParms4[12] = StringTable.GetString(1449586);
                        lstParms4[13] = BTypeID_;
                        lstParms4[14] = StringTable.GetString(2386263);
                        lstParms4[15] = KTypeID_;
                        lstParms4[16] = StringTable.GetString(2386312);
                        lstParms4[17] = Comment;
                        lstParms4[18] = StringTable.GetString(102952);
                        lstParms4[19] = Where_Type;
                        lstParms4[20] = where13;
                        lstParms4[21] = where2;
                        lstParms4[22] = StringTable.GetString(2386369);
                        lstParms4[23] = BeginDate;
                        lstParms4[24] = StringTable.GetString(1544110);
                        lstParms4[25] = EndDate;
                        lstParms4[26] = StringTable.GetString(2386396);
                        Where_ = string.Concat(lstParms4);
                    }
                    Where_ = Where_ + StringTable.GetString(2245376);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    strBusiness = StringTable.GetString(12982);
                    string[] lstParms5 = new string[30];
                    lstParms5[0] = StringTable.GetString(1548842);
                    lstParms5[1] = where10;
                    lstParms5[2] = StringTable.GetString(1547923);
                    lstParms5[3] = where1;
                    lstParms5[4] = where11;
                    lstParms5[5] = StringTable.GetString(2386718);
                    lstParms5[6] = strBusiness;
                    lstParms5[7] = StringTable.GetString(2385665);
                    lstParms5[8] = PTypeID_;
                    lstParms5[9] = StringTable.GetString(1543784);
                    lstParms5[10] = ETypeID_;
                    lstParms5[11] = StringTable.GetString(2189835);
                    lstParms5[12] = DTypeID_;
                    lstParms5[13] = StringTable.GetString(2386801);
                    lstParms5[14] = BillCode;
                    lstParms5[15] = StringTable.GetString(1449586);
                    lstParms5[16] = BTypeID_;
                    lstParms5[17] = StringTable.GetString(1397803);
                    lstParms5[18] = KTypeID_;
                    lstParms5[19] = StringTable.GetString(1408475);
                    lstParms5[20] = Where_Type;
                    lstParms5[21] = where13;
                    lstParms5[22] = where2;
                    lstParms5[23] = StringTable.GetString(1544032);
                    lstParms5[24] = Comment;
                    lstParms5[25] = StringTable.GetString(1544075);
                    lstParms5[26] = BeginDate;
                    lstParms5[27] = StringTable.GetString(1544110);
                    lstParms5[28] = EndDate;
                    lstParms5[29] = StringTable.GetString(2386396);
                    Where_ = string.Concat(lstParms5);
                }

                // Fixed fragments open the second query shape. where8 and where1 are spliced
                // between fragments at 414 and 416, before the business and type filters.
                sb.Append(StringTable.GetString(2229248));
                sb.Append(StringTable.GetString(2387341));
                sb.Append(StringTable.GetString(2387649));
                sb.Append(StringTable.GetString(2387821));
                sb.Append(StringTable.GetString(2388269) + where8 + StringTable.GetString(2080373));
                sb.Append(StringTable.GetString(1408155));
                sb.Append(StringTable.GetString(2229957) + where1 + StringTable.GetString(2388399));
                sb.Append(StringTable.GetString(2388500));
                sb.Append(StringTable.GetString(2080953));
                sb.Append(StringTable.GetString(2230609));
                sb.Append(StringTable.GetString(2389006));
                // strBusiness and BTypeID_ are embedded here directly; strBusiness also appears
                // inside Where_ for the first two IsBusiness cases.
                string[] lstParms6 = new string[7];
                lstParms6[0] = StringTable.GetString(1408348);
                lstParms6[1] = strBusiness;
                lstParms6[2] = StringTable.GetString(2021223);
                lstParms6[3] = BTypeID_;
                lstParms6[4] = StringTable.GetString(2389065);
                lstParms6[5] = where2;
                lstParms6[6] = where9;
                sb.Append(string.Concat(lstParms6));
                // whereDJTQ sits between the ETypeID_ filter and the KTypeID_ filter, and Where_
                // follows last; when both are empty, only their surrounding fragments remain.
                string[] lstParms7 = new string[8];
                lstParms7[0] = StringTable.GetString(1401128);
                lstParms7[1] = ETypeID_;
                lstParms7[2] = StringTable.GetString(102952);
                lstParms7[3] = whereDJTQ;
                lstParms7[4] = StringTable.GetString(1546638);
                lstParms7[5] = KTypeID_;
                lstParms7[6] = StringTable.GetString(1324400);
                lstParms7[7] = Where_;
                sb.Append(string.Concat(lstParms7));
                string[] lstParms8 = new string[7];
                lstParms8[0] = StringTable.GetString(2195793);
                lstParms8[1] = BillCode;
                lstParms8[2] = StringTable.GetString(102952);
                lstParms8[3] = Where_Type;
                lstParms8[4] = StringTable.GetString(1408533);
                lstParms8[5] = Comment;
                lstParms8[6] = StringTable.GetString(102952);
                sb.Append(string.Concat(lstParms8));
                // strOrder is the final piece of the statement, so any sort fragment chosen from
                // SortID ends the text; when it is empty, the statement ends with fragment
                // 2389152.
                string[] lstParms9 = new string[6];
                lstParms9[0] = StringTable.GetString(1546783);
                lstParms9[1] = BeginDate;
                lstParms9[2] = StringTable.GetString(1544110);
                lstParms9[3] = EndDate;
                lstParms9[4] = StringTable.GetString(2389152);
                lstParms9[5] = strOrder;
                sb.Append(string.Concat(lstParms9));
            }
            // Both branches end here. The assembled text and DbName go to GetDataTable, and its
            // table is returned as the report result.
            return this.GetDataTable(sb.ToString(), DbName);
        }
    }
}
