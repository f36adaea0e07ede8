/*
 * Builds one SQL query from about twenty filter strings and the caller's permission settings, runs
 * it against the named database and returns the result table. getUserPower must run first, because
 * the values it fills decide which join and where fragments restrict rows by business unit, store,
 * product and employee. The query text is assembled from StringTable entries looked up by number,
 * with the caller's values placed between them after their single quotes are doubled. IsBusiness
 * chooses between two query shapes, SortID chooses the trailing order clause, and
 * DBHelp.GetDataTable runs the finished text.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web;

using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;

using System.Web.Caching;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
        /// <summary>
        /// Every argument is a string, including the dates. Empty filters are passed on into the
        /// text unchanged, so the query fragments around them decide what an empty value matches.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Fills PNum, BNum, KNum, ANum, SNum and ENum by ref for this user. They are members
            // rather than locals, so the values stay on the instance after the call. The
            // permission tests below read them, so this call must stay ahead of them.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // Doubles each single quote so a value placed inside a quoted SQL literal keeps its
            // quotes, e.g. O'Neil becomes O''Neil. A null value is left null. SortID, IsBusiness,
            // ZT and DJTQ are only compared and never concatenated, so they are not touched.
            if (UserID != null) UserID = UserID.Replace("'", "''");
            if (ETypeID2_ != null) ETypeID2_ = ETypeID2_.Replace("'", "''");
            if (PTypeID_ != null) PTypeID_ = PTypeID_.Replace("'", "''");
            if (ETypeID_ != null) ETypeID_ = ETypeID_.Replace("'", "''");
            if (DTypeID_ != null) DTypeID_ = DTypeID_.Replace("'", "''");
            if (BTypeID_ != null) BTypeID_ = BTypeID_.Replace("'", "''");
            if (KTypeID_ != null) KTypeID_ = KTypeID_.Replace("'", "''");
            if (BillCode != null) BillCode = BillCode.Replace("'", "''");
            if (Comment != null) Comment = Comment.Replace("'", "''");
            if (BeginDate != null) BeginDate = BeginDate.Replace("'", "''");
            if (EndDate != null) EndDate = EndDate.Replace("'", "''");
            if (BillType != null) BillType = BillType.Replace("'", "''");
            if (JHBeginDate != null) JHBeginDate = JHBeginDate.Replace("'", "''");
            if (JHEndDate != null) JHEndDate = JHEndDate.Replace("'", "''");

            // Collects the final query piece by piece. Both branches append to it, and only its
            // complete text is sent to the database.
            StringBuilder mysql = new StringBuilder();
            string sortWhere = "";
            // A null or unmatched SortID leaves sortWhere empty, so the query has no explicit
            // ordering. The comparison trims SortID but not the AppConst values.
            if (SortID != null)
            {
                if (SortID.Trim().CompareTo(AppConst.ShangKeFaHuo.ToString()) == 0)
                {
                    // The aliases ib, ibc and ss5 used in these three orderings must exist in
                    // whichever query text sortWhere is appended to. The first two differ only in
                    // whether BillNumberC comes from ib or ibc.
                    sortWhere = " order by ib.BillDate,p.PTypeName, ib.BillNumberC ";
                }
                else if (SortID.Trim().CompareTo(AppConst.KeShangTuiHuo.ToString()) == 0)
                {
                    sortWhere = " order by ib.BillDate,p.PTypeName, ibc.BillNumberC ";
                }
                else if (SortID.Trim().CompareTo(AppConst.KuCunShangLiangJian.ToString()) == 0)
                {
                    sortWhere = " Order By ss5.BillDate, p.PTypeName, ss5.BillNumberC ";
                }
            }

            // These fragments are filled in by the permission checks and the ZT and DJTQ tests.
            // Where a test adds nothing they stay empty and leave the query unchanged.
            string ETypeJoinC = "";
            string ETypeWhereC = "";
            string ZTWhereC = "";
            string ETypeID2WhereC = string.Empty;
            string BillType1 = "";

            // Only an exact empty string skips the filter. A null BillType still passes this test,
            // and concatenating null adds nothing between the quotes.
            if (BillType != "")
            {
                // Uses SQL Server's xml value() to read the first /Root/BillType node from
                // Att_XML. IsNull turns a missing node into an empty string, so bills without that
                // node match only an empty BillType. For example, A'B has already become A''B and
                // appears as N'A''B'.
                BillType1 = " And (IsNull(ib.Att_XML.value('(/Root/BillType)[1]','nvarchar(50)'), '') = N'" + BillType + "') ";
            }

            // Holds an optional product-level subquery. It stays empty when PTypeID_ is exactly
            // empty, so no product filter is added.
            string PTypeQueryC = "";
            DataTable DS;
            // The first shape uses the ib alias and a single query section. Every other IsBusiness
            // value falls to the else branch, which has its own variants. IsBusiness must not be
            // null, because Trim is called on it.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string ETypeWhereC_C = "";
                string ETypeJoinC_C = "";
                string UserNameC_C = "";
                // A null PTypeID_ also passes this test, because it is not equal to the empty
                // string.
                if (PTypeID_ != "")
                {
                    // A UserID matching this StringTable entry gets the unrestricted join and no
                    // where fragments. Every other user goes through the BNum, KNum, PNum and ENum
                    // checks below.
                    if (UserID == StringTable.GetString(38804))
                    {
                        ETypeJoinC_C = StringTable.GetString(195092);
                        UserNameC_C = StringTable.GetString(3600);
                    }
                    else
                    {
                        // When BNum equals the StringTable entry 12982, no business-unit
                        // restriction is added. Otherwise a restricted join is chosen and a where
                        // clause is built that contains UserID.
                        if (BNum == StringTable.GetString(12982))
                        {
                            ETypeJoinC_C = StringTable.GetString(195092);
                        }
                        else
                        {
                            ETypeJoinC_C = StringTable.GetString(1543095);
                            ETypeWhereC_C = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                            // This KNum refinement runs only inside the restricted-BNum path. It
                            // swaps the join for the 1543208 variant but keeps the same where
                            // text. The else branch below handles BNum and KNum independently.
                            if (KNum != StringTable.GetString(12982))
                            {
                                ETypeJoinC_C = StringTable.GetString(1543208);
                                ETypeWhereC_C = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                            }
                        }
                        // A restricted PNum appends a product condition containing UserID to
                        // ETypeWhereC_C, so it adds to any business-unit condition already there.
                        if (PNum == StringTable.GetString(12982))
                        {
                            UserNameC_C = StringTable.GetString(195092);
                        }
                        else
                        {
                            UserNameC_C = StringTable.GetString(1543426);
                            ETypeWhereC_C = ETypeWhereC_C + StringTable.GetString(1397023) + UserID + StringTable.GetString(4546);
                        }
                        // ENum fills the outer ETypeJoinC and ETypeWhereC. Both are written into
                        // PTypeQueryC below and then recomputed for the main query.
                        if (ENum == StringTable.GetString(12982))
                        {
                            ETypeJoinC = "";
                        }
                        else
                        {
                            ETypeJoinC = StringTable.GetString(1397058);
                            ETypeWhereC = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }

                    // Captures the current permission fragments and every filter value into the
                    // product subquery. Later changes to ETypeJoinC and ETypeJoinC_C do not affect
                    // it. DTypeID_, BillCode, BTypeID_, KTypeID_, Comment and the two dates are
                    // repeated here so the subquery applies the same filters as the main query.
                    PTypeQueryC = StringTable.GetString(1543539) + UserNameC_C + StringTable.GetString(1543658) + ETypeJoinC + ETypeJoinC_C
                        + StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_
                        + StringTable.GetString(1543837) + DTypeID_ + StringTable.GetString(1543892) + BillCode
                        + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1408475) + ETypeWhereC_C + ETypeWhereC
                        + StringTable.GetString(1544032) + Comment + StringTable.GetString(1544075) + BeginDate
                        + StringTable.GetString(1544110) + EndDate + StringTable.GetString(3626) + StringTable.GetString(1544141);
                }
                // Only two ZT values add a condition. Any other value, and an empty one, leaves
                // ZTWhereC empty. This status filter exists only in the first query shape.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        ZTWhereC = StringTable.GetString(1544221);
                    }
                    else if (ZT == StringTable.GetString(12982))
                    {
                        ZTWhereC = StringTable.GetString(1544302);
                    }
                }
                // Clears the fragments that the subquery already used, so the main query's
                // permission joins are rebuilt from scratch. ETypeWhereC is not cleared here, but
                // the same ENum test below sets it again for non-matching users.
                ETypeJoinC = "";
                ETypeJoinC_C = "";
                ETypeWhereC_C = "";
                if (UserID == StringTable.GetString(38804))
                {
                    ETypeJoinC_C = StringTable.GetString(195092);
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        ETypeJoinC_C = StringTable.GetString(195092);
                    }
                    else
                    {
                        ETypeJoinC_C = StringTable.GetString(1543095);
                        ETypeWhereC_C = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                        // Unlike the subquery version, a restricted KNum here extends the where
                        // clause with a second UserID condition instead of reusing the shorter
                        // text.
                        if (KNum != StringTable.GetString(12982))
                        {
                            ETypeJoinC_C = StringTable.GetString(1543208);
                            ETypeWhereC_C = StringTable.GetString(1396840) + UserID + StringTable.GetString(1544385) + UserID + StringTable.GetString(3626);
                        }
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        ETypeJoinC = "";
                    }
                    else
                    {
                        ETypeJoinC = StringTable.GetString(1397058);
                        ETypeWhereC = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }
                // Appends the fixed head of the first query shape, then the permission joins, then
                // the bill filters. Each filter value sits between two StringTable fragments that
                // supply its surrounding SQL.
                mysql.Append(StringTable.GetString(1544534));
                mysql.Append(StringTable.GetString(1544960));
                mysql.Append(StringTable.GetString(1618387));
                mysql.Append(StringTable.GetString(1754650) + ETypeJoinC + ETypeJoinC_C + StringTable.GetString(1546123));
                mysql.Append(StringTable.GetString(1546397));
                mysql.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952));
                mysql.Append(StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1546681) + DTypeID_ + StringTable.GetString(102952));
                // ETypeWhereC and BillType1 are added immediately after the bill code condition,
                // before the Comment condition.
                mysql.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(1546736) + BillCode + StringTable.GetString(102952)
                    + ETypeWhereC + BillType1 + StringTable.GetString(1544032) + Comment + StringTable.GetString(1408475));
                // Adds the date range, then the product subquery, ZT condition and business-unit
                // and store conditions. When PTypeQueryC is empty, only the permission filters
                // follow the dates.
                mysql.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate
                    + StringTable.GetString(1546812) + PTypeQueryC + ZTWhereC + ETypeWhereC_C);
                // The closing fragment goes before sortWhere, so the order clause is always the
                // last text.
                mysql.Append(StringTable.GetString(6021) + sortWhere);
            }
            else
            {
                // Defaults to entry 1547421 and is replaced below only for the two IsBusiness
                // values that are tested. Any other value keeps this default.
                string KTypeValueC = StringTable.GetString(1547421);
                string UserNameC2 = "";
                string ETypeJoinC_C2 = "";
                string KTypeJoinC = "";
                string BTypeJoinC = "";
                string BTypeWhereC = "";
                string KTypeWhereC = "";
                // Every fragment of the second shape is built from the same permission values, but
                // the text differs from the first shape's: for example it uses 1547438 and 1547553
                // for the joins and 1396577 for the where clause.
                if (PTypeID_ != "")
                {
                    string ETypeWhereC_C2 = "";
                    if (UserID == StringTable.GetString(38804))
                    {
                        ETypeJoinC_C2 = StringTable.GetString(195092);
                        UserNameC2 = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            ETypeJoinC_C2 = StringTable.GetString(195092);
                        }
                        else
                        {
                            ETypeJoinC_C2 = StringTable.GetString(1547438);
                            ETypeWhereC_C2 = StringTable.GetString(1396577) + UserID + StringTable.GetString(4546);
                            if (KNum != StringTable.GetString(12982))
                            {
                                ETypeJoinC_C2 = StringTable.GetString(1547553);
                                // With KNum also restricted, the where clause holds UserID twice
                                // and closes with a different fragment (21808) than the BNum-only
                                // case (4546).
                                ETypeWhereC_C2 = StringTable.GetString(1396577) + UserID + StringTable.GetString(1544385) + UserID + StringTable.GetString(21808);
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            UserNameC2 = StringTable.GetString(195092);
                        }
                        else
                        {
                            UserNameC2 = StringTable.GetString(1543426);
                            ETypeWhereC_C2 = ETypeWhereC_C2 + StringTable.GetString(1547777) + UserID + StringTable.GetString(151464);
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            ETypeJoinC = "";
                        }
                        else
                        {
                            ETypeJoinC = StringTable.GetString(1397058);
                            ETypeWhereC = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }
                    // When IsBusiness matches neither of these two entries, PTypeQueryC stays
                    // empty even though PTypeID_ is set, so no product filter is added.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        // Repeats the same filter block three times behind three different
                        // connecting fragments (1547814, 1548141, 1548465), each with identical
                        // permission and filter values. A new filter parameter must be added to
                        // all three.
                        PTypeQueryC = StringTable.GetString(1547814) + UserNameC2 + StringTable.GetString(1547923) + ETypeJoinC + ETypeJoinC_C2
                            + StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_ + StringTable.GetString(1547944) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate + StringTable.GetString(151464) + ETypeWhereC_C2 + ETypeWhereC
                            + StringTable.GetString(1548141) + UserNameC2 + StringTable.GetString(1547923) + ETypeJoinC + ETypeJoinC_C2
                            + StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_ + StringTable.GetString(1548285) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate + StringTable.GetString(151464) + ETypeWhereC_C2 + ETypeWhereC
                            + StringTable.GetString(1548465) + UserNameC2 + StringTable.GetString(1547923) + ETypeJoinC + ETypeJoinC_C2
                            + StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_ + StringTable.GetString(1548611) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate + StringTable.GetString(151464) + ETypeWhereC_C2 + ETypeWhereC
                            + StringTable.GetString(1548787);
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        // The single-block variant for the other IsBusiness value. Apart from its
                        // opening, bill code and closing fragments, its filter sequence matches
                        // the blocks above.
                        PTypeQueryC = StringTable.GetString(1548842) + UserNameC2 + StringTable.GetString(1547923) + ETypeJoinC + ETypeJoinC_C2
                            + StringTable.GetString(1543689) + PTypeID_ + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_ + StringTable.GetString(1548951) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate + StringTable.GetString(151464) + ETypeWhereC_C2 + ETypeWhereC
                            + StringTable.GetString(1549377);
                    }
                }
                // KTypeValueC is spliced before the store condition in both query sections below,
                // so it changes store matching for each IsBusiness value.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    KTypeValueC = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    KTypeValueC = StringTable.GetString(12982);
                }
                // Only a DJTQ equal to this entry adds the ETypeID2_ condition. Otherwise
                // ETypeID2WhereC stays empty and ETypeID2_ is ignored.
                if (DJTQ == StringTable.GetString(39499))
                {
                    ETypeID2WhereC = StringTable.GetString(1549464) + ETypeID2_ + StringTable.GetString(3626);
                }
                // This user gets the unrestricted business-unit and store joins and no where
                // fragments. ETypeJoinC and ETypeWhereC keep whatever values they already have.
                if (UserID == StringTable.GetString(38804))
                {
                    BTypeJoinC = StringTable.GetString(1450117);
                    BTypeWhereC = "";
                    KTypeJoinC = StringTable.GetString(1549497);
                    KTypeWhereC = "";
                }
                else
                {
                    // Here BNum and KNum are tested separately, so a user can be restricted on
                    // stores without being restricted on business units, unlike the first shape.
                    if (BNum == StringTable.GetString(12982))
                    {
                        BTypeJoinC = StringTable.GetString(1450117);
                        BTypeWhereC = "";
                    }
                    else
                    {
                        BTypeJoinC = StringTable.GetString(1549582);
                        BTypeWhereC = StringTable.GetString(1396840) + UserID + StringTable.GetString(151464);
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        KTypeJoinC = StringTable.GetString(1549497);
                        KTypeWhereC = "";
                    }
                    else
                    {
                        KTypeJoinC = StringTable.GetString(1549778);
                        KTypeWhereC = StringTable.GetString(1399160) + UserID + StringTable.GetString(4546);
                    }
                    // These assignments repeat the ENum logic from the product block. They set the
                    // values again even when that block did not run.
                    if (ENum == StringTable.GetString(12982))
                    {
                        ETypeJoinC = "";
                    }
                    else
                    {
                        ETypeJoinC = StringTable.GetString(1397058);
                        ETypeWhereC = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }
                // Builds the first section of the second shape: a fixed head, then the employee
                // join, then the business-unit and store joins.
                mysql.Append(StringTable.GetString(1407331));
                mysql.Append(StringTable.GetString(1549966));
                mysql.Append(StringTable.GetString(1544960));
                mysql.Append(StringTable.GetString(1618387));
                mysql.Append(StringTable.GetString(1550270) + ETypeJoinC + StringTable.GetString(1550345) + BTypeJoinC + KTypeJoinC + StringTable.GetString(1550438));
                mysql.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952) + ETypeWhereC);
                // KTypeValueC goes directly before KTypeID_, so the store filter depends on both
                // the IsBusiness choice and the requested store.
                mysql.Append(StringTable.GetString(1550539) + KTypeValueC + StringTable.GetString(1550564) + KTypeID_
                    + StringTable.GetString(1546681) + DTypeID_ + StringTable.GetString(102952));
                mysql.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + ETypeID2WhereC
                    + StringTable.GetString(1550613) + BillCode + StringTable.GetString(1550656) + BillType1
                    + StringTable.GetString(1544032) + Comment + StringTable.GetString(102952) + BTypeWhereC + KTypeWhereC);
                // The product subquery follows the date range and is closed by entry 3600. When
                // PTypeID_ was not empty, this section is the whole body.
                mysql.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate
                    + StringTable.GetString(1550701) + PTypeQueryC + StringTable.GetString(3600));
                // Only an exactly empty PTypeID_ adds this second section. It repeats every filter
                // and permission fragment, but uses different text around DTypeID_ and a different
                // closing after the dates.
                if (PTypeID_ == "")
                {
                    mysql.Append(StringTable.GetString(1551051));
                    mysql.Append(StringTable.GetString(1551381));
                    mysql.Append(StringTable.GetString(1618387));
                    // Uses the same ETypeJoinC, BTypeJoinC and KTypeJoinC as the first section, so
                    // both sections apply identical permission restrictions.
                    mysql.Append(StringTable.GetString(1551903) + ETypeJoinC + StringTable.GetString(1551980) + BTypeJoinC + KTypeJoinC + StringTable.GetString(1550438));
                    mysql.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952) + ETypeWhereC);
                    mysql.Append(StringTable.GetString(1550539) + KTypeValueC + StringTable.GetString(1550564) + KTypeID_
                        + StringTable.GetString(1552071) + DTypeID_ + StringTable.GetString(472134));
                    mysql.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(102952) + ETypeID2WhereC
                        + StringTable.GetString(1550613) + BillCode + StringTable.GetString(1550656) + BillType1
                        + StringTable.GetString(1544032) + Comment + StringTable.GetString(102952) + BTypeWhereC + KTypeWhereC);
                    mysql.Append(StringTable.GetString(1546783) + BeginDate + StringTable.GetString(1544110) + EndDate + StringTable.GetString(1749570));
                }
                // The closing fragment and sortWhere end both layouts of the second shape.
                mysql.Append(StringTable.GetString(1552288) + sortWhere);
            }
            DS = new DataTable();
            // Strips comment text from DbName with Common.TakeOutComment, runs the assembled SQL
            // and returns the DataTable that DBHelp.GetDataTable produces, using the new DS table
            // as the one to fill.
            return DBHelp.GetDataTable(Common.TakeOutComment(DbName), mysql.ToString(), DS);
        }
    }
}
