/*
 * Builds one report query as SQL text from fragments and runs it against the database named by
 * DbName, returning the resulting DataTable. GetBusinessInReport first loads the caller's
 * permission values into the class's PNum, BNum, KNum, ANum, SNum and ENum fields, then passes the
 * filter arguments through SqlText and picks a closing order fragment from SortID. IsBusiness
 * selects one of two query shapes. In each shape the permission values decide which join and where
 * fragments are spliced in, and a non-empty PTypeID_ adds a nested condition held in
 * strPowerWhere. Every SQL piece comes from StringTable by numeric key, so the finished text can
 * only be read by resolving those keys.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportPhone: ReportPhoneInterface
    {
        /// <summary>
        /// The arguments that shape the query are the ones passed through SqlText below, plus
        /// UserID, DbName and the switch values SortID, IsBusiness, ZT and DJTQ. The switch values
        /// are only compared against StringTable entries and are never spliced into the text.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Load has to run before anything else, because every permission branch below compares
            // PNum, BNum, KNum or ENum. It is given DbName and UserID, and the six values come
            // back through the ref parameters.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            StringBuilder strSql = new StringBuilder();

            // Each of these values is later concatenated straight into the SQL text, so each is
            // rewritten by SqlText before any other use. BillType is rewritten before the
            // comparisons below, so those comparisons see the processed text.
            BillType = SqlText(BillType);
            BTypeID_ = SqlText(BTypeID_);
            KTypeID_ = SqlText(KTypeID_);
            DTypeID_ = SqlText(DTypeID_);
            ETypeID_ = SqlText(ETypeID_);
            ETypeID2_ = SqlText(ETypeID2_);
            BillCode = SqlText(BillCode);
            Comment = SqlText(Comment);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            PTypeID_ = SqlText(PTypeID_);

            // PagerCode stays empty when SortID is null or matches none of the three keys. In that
            // case the final append of either shape ends with no order text after its fragment.
            string PagerCode = "";
            if (SortID != null)
            {
                // SortID goes through ToText and Trim before each exact, case-sensitive
                // comparison, so a value such as " x " matches the key "x" but "X" does not.
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    PagerCode = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    PagerCode = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    PagerCode = StringTable.GetString(1395881);
                }
            }

            string strJBRIDSql = "";
            string strJBRIDWhere = "";
            string strDJLX = "";
            string strZTWhere = "";
            string strDJTQWhere = string.Empty;
            string strBillTypeTypeName = "";
            // strBillTypeTypeName wraps the processed BillType between two fragments. An empty
            // BillType leaves it empty, so neither shape adds a bill-type condition.
            if (BillType != "")
            {
                strBillTypeTypeName = StringTable.GetString(1543058) + BillType + StringTable.GetString(75);
            }

            if (BillType == StringTable.GetString(2338))
            {
                BillType = StringTable.GetString(615);
            }
            if (BillType == StringTable.GetString(2341))
            {
                BillType = StringTable.GetString(639);
            }

            // strPowerWhere stays empty unless PTypeID_ is non-empty. In the second shape,
            // IsBusiness must also match one of two keys. When it is empty, only the surrounding
            // fragments reach the query.
            string strPowerWhere = "";

            DataTable dtbusiness;
            // Trim is called directly on IsBusiness, so a null value throws here. A trimmed value
            // equal to key 1198847 takes the first shape, and any other value, including empty,
            // takes the else branch.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string strBMIDWhere = "";
                string strBMIDSql = "";
                string strJBRIDName = "";
                // The nested condition is built only when PTypeID_, after ToText, is non-empty.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // A UserID equal to key 38804 gets fragment 195092 for the BMID join and
                    // fragment 3600 for strJBRIDName. It gets no per-user where text, so
                    // strBMIDWhere and strJBRIDWhere stay empty for it.
                    if (UserID == StringTable.GetString(38804))
                    {
                        strBMIDSql = StringTable.GetString(195092);
                        strJBRIDName = StringTable.GetString(3600);
                    }
                    else
                    {
                        // If BNum equals key 12982, only fragment 195092 is used and no where text
                        // is added. Otherwise a join fragment is used with a UserID condition, and
                        // if KNum also differs from 12982 a different join fragment replaces it
                        // while the where text is the same.
                        if (BNum == StringTable.GetString(12982))
                        {
                            strBMIDSql = StringTable.GetString(195092);
                        }
                        else
                        {
                            strBMIDSql = StringTable.GetString(1543095);
                            strBMIDWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                            if (KNum != StringTable.GetString(12982))
                            {
                                strBMIDSql = StringTable.GetString(1543208);
                                strBMIDWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                            }
                        }

                        // This PNum step appends to strBMIDWhere, so it must come after the BNum
                        // step that assigns strBMIDWhere; in the other order that assignment would
                        // overwrite the appended condition.
                        if (PNum == StringTable.GetString(12982))
                        {
                            strJBRIDName = StringTable.GetString(195092);
                        }
                        else
                        {
                            strJBRIDName = StringTable.GetString(1543426);
                            strBMIDWhere = strBMIDWhere + StringTable.GetString(1397023) + UserID + StringTable.GetString(4546);
                        }

                        // When ENum equals key 12982, strJBRIDWhere is left as it was, which is
                        // still empty at this point. Otherwise a join fragment and a UserID
                        // condition are both set.
                        if (ENum == StringTable.GetString(12982))
                        {
                            strJBRIDSql = "";
                        }
                        else
                        {
                            strJBRIDSql = StringTable.GetString(1397058);
                            strJBRIDWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }

                        if (ENum == StringTable.GetString(12982))
                        {
                            strJBRIDSql = "";
                        }
                        else
                        {
                            strJBRIDSql = StringTable.GetString(1397058);
                            strJBRIDWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }

                    string strExtend = "";
                    // The processed filters are interleaved between fixed fragments in a set
                    // order, so any change to a fragment key must keep its neighbouring value in
                    // place. For example, for the key-38804 UserID this expands with strJBRIDName
                    // as fragment 3600, an empty strJBRIDSql, fragment 195092 and no user where
                    // text.
                    strPowerWhere = StringTable.GetString(1543539) + strJBRIDName
                        + StringTable.GetString(1543658) + strJBRIDSql + strBMIDSql
                        + StringTable.GetString(1543689) + PTypeID_
                        + StringTable.GetString(1543784) + ETypeID_
                        + StringTable.GetString(1543837) + DTypeID_
                        + StringTable.GetString(1543892) + BillCode
                        + StringTable.GetString(1449586) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1408475) + strBMIDWhere + strJBRIDWhere
                        + StringTable.GetString(1544032) + Comment
                        + StringTable.GetString(1544075) + BeginDate
                        + StringTable.GetString(1544110) + EndDate
                        + StringTable.GetString(3626) + strExtend
                        + StringTable.GetString(1544141);
                }

                // A ZT matching neither key 39499 nor key 12982, or an empty ZT, leaves strZTWhere
                // empty.
                if (ZT != "")
                {
                    if (ZT == StringTable.GetString(39499))
                    {
                        strZTWhere = StringTable.GetString(1544221);
                    }
                    else if (ZT == StringTable.GetString(12982))
                    {
                        strZTWhere = StringTable.GetString(1544302);
                    }
                }

                // The permission fragments are recomputed here for the outer query, because the
                // values from the block above are already fixed inside strPowerWhere.
                // strJBRIDWhere is not cleared, but for the same UserID and ENum the steps below
                // give it the same value anyway.
                strJBRIDSql = "";
                strBMIDSql = "";
                strBMIDWhere = "";
                if (UserID == StringTable.GetString(38804))
                {
                    strBMIDSql = StringTable.GetString(195092);
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        strBMIDSql = StringTable.GetString(195092);
                    }
                    else
                    {
                        strBMIDSql = StringTable.GetString(1543095);
                        strBMIDWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                        if (KNum != StringTable.GetString(12982))
                        {
                            strBMIDSql = StringTable.GetString(1543208);
                            // Unlike the inner condition, when KNum differs from 12982 this outer
                            // where text carries UserID twice, joined by fragment 1544385.
                            strBMIDWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(1544385) + UserID + StringTable.GetString(3626);
                        }
                    }

                    if (ENum == StringTable.GetString(12982))
                    {
                        strJBRIDSql = "";
                    }
                    else
                    {
                        strJBRIDSql = StringTable.GetString(1397058);
                        strJBRIDWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }

                    if (ENum == StringTable.GetString(12982))
                    {
                        strJBRIDSql = "";
                    }
                    else
                    {
                        strJBRIDSql = StringTable.GetString(1397058);
                        strJBRIDWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }

                // The first shape is appended in this order: head fragments, then the joins from
                // the permission fragments, then the BTypeID_, KTypeID_/DTypeID_,
                // ETypeID_/BillCode/bill-type/Comment conditions, then the date range followed by
                // strPowerWhere, the ZT condition and the BMID where text.
                strSql.Append(StringTable.GetString(1544534));
                strSql.Append(StringTable.GetString(1544960));
                strSql.Append(StringTable.GetString(1545556));
                strSql.Append(StringTable.GetString(1618739) + strJBRIDSql + strBMIDSql + StringTable.GetString(1546123));
                strSql.Append(StringTable.GetString(1546397));
                strSql.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952));
                strSql.Append(StringTable.GetString(1546638) + KTypeID_
                    + StringTable.GetString(1546681) + DTypeID_
                    + StringTable.GetString(102952));
                strSql.Append(StringTable.GetString(1401128) + ETypeID_
                    + StringTable.GetString(1546736) + BillCode
                    + StringTable.GetString(102952) + strJBRIDWhere + strBillTypeTypeName
                    + StringTable.GetString(1544032) + Comment
                    + StringTable.GetString(1408475));
                strSql.Append(StringTable.GetString(1546783) + BeginDate
                    + StringTable.GetString(1544110) + EndDate
                    + StringTable.GetString(1546812) + strPowerWhere + strDJLX + strZTWhere + strBMIDWhere);
                // The order fragment comes last. With an empty PagerCode, only fragment 5762
                // closes the query.
                strSql.Append(StringTable.GetString(5762) + PagerCode);
            }
            else
            {
                // strSortIDs defaults to fragment 1547421 and is replaced below only when
                // IsBusiness matches key 1198824 or key 1198805.
                string strSortIDs = StringTable.GetString(1547421);
                string strJBRIDName = "";
                string strBMIDSql = "";
                string strStockSql = "";
                string strStoreSql = "";
                string strStoreWhere = "";
                string strStockWhere = "";
                // This uses the same permission logic as the first shape, but with its own
                // fragments. The BMID join is 1547438 or 1547553, the where text starts with
                // 1396577, and the PNum condition uses 1547777 and 151464.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    string strBMIDWhere = "";
                    if (UserID == StringTable.GetString(38804))
                    {
                        strBMIDSql = StringTable.GetString(195092);
                        strJBRIDName = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            strBMIDSql = StringTable.GetString(195092);
                        }
                        else
                        {
                            strBMIDSql = StringTable.GetString(1547438);
                            strBMIDWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(4546);
                            if (KNum != StringTable.GetString(12982))
                            {
                                strBMIDSql = StringTable.GetString(1547553);
                                strBMIDWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(1544385) + UserID + StringTable.GetString(21808);
                            }
                        }

                        if (PNum == StringTable.GetString(12982))
                        {
                            strJBRIDName = StringTable.GetString(195092);
                        }
                        else
                        {
                            strJBRIDName = StringTable.GetString(1543426);
                            strBMIDWhere = strBMIDWhere + StringTable.GetString(1547777) + UserID + StringTable.GetString(151464);
                        }

                        if (ENum == StringTable.GetString(12982))
                        {
                            strJBRIDSql = "";
                        }
                        else
                        {
                            strJBRIDSql = StringTable.GetString(1397058);
                            strJBRIDWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }

                    // Key 1198824 repeats the same filter sequence three times, and only the
                    // fragment before BillCode differs (1547944, 1548285, 1548611). Key 1198805
                    // builds a single block with 1548951. Any other IsBusiness leaves
                    // strPowerWhere empty even when PTypeID_ is set.
                    if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    {
                        strPowerWhere = StringTable.GetString(1547814) + strJBRIDName
                            + StringTable.GetString(1547923) + strJBRIDSql + strBMIDSql
                            + StringTable.GetString(1543689) + PTypeID_
                            + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_
                            + StringTable.GetString(1547944) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_
                            + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment
                            + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate
                            + StringTable.GetString(151464) + strBMIDWhere + strJBRIDWhere
                            + StringTable.GetString(1548141) + strJBRIDName
                            + StringTable.GetString(1547923) + strJBRIDSql + strBMIDSql
                            + StringTable.GetString(1543689) + PTypeID_
                            + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_
                            + StringTable.GetString(1548285) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_
                            + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment
                            + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate
                            + StringTable.GetString(151464) + strBMIDWhere + strJBRIDWhere
                            + StringTable.GetString(1548465) + strJBRIDName
                            + StringTable.GetString(1547923) + strJBRIDSql + strBMIDSql
                            + StringTable.GetString(1543689) + PTypeID_
                            + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_
                            + StringTable.GetString(1548611) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_
                            + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment
                            + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate
                            + StringTable.GetString(151464) + strBMIDWhere + strJBRIDWhere
                            + StringTable.GetString(1548787);
                    }
                    else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    {
                        strPowerWhere = StringTable.GetString(1548842) + strJBRIDName
                            + StringTable.GetString(1547923) + strJBRIDSql + strBMIDSql
                            + StringTable.GetString(1543689) + PTypeID_
                            + StringTable.GetString(1543784) + ETypeID_
                            + StringTable.GetString(1543837) + DTypeID_
                            + StringTable.GetString(1548951) + BillCode
                            + StringTable.GetString(1449586) + BTypeID_
                            + StringTable.GetString(1397803) + KTypeID_
                            + StringTable.GetString(1548086) + Comment
                            + StringTable.GetString(1544075) + BeginDate
                            + StringTable.GetString(1544110) + EndDate
                            + StringTable.GetString(151464) + strBMIDWhere + strJBRIDWhere
                            + StringTable.GetString(1549377);
                    }
                }

                // strSortIDs is chosen regardless of PTypeID_, so it is set even when the nested
                // condition above was skipped.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    strSortIDs = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    strSortIDs = StringTable.GetString(12982);
                }

                // Only a DJTQ equal to key 39499 brings ETypeID2_ into the query. Otherwise
                // strDJTQWhere stays empty and ETypeID2_ has no effect.
                if (DJTQ == StringTable.GetString(39499))
                {
                    strDJTQWhere = StringTable.GetString(1549464) + ETypeID2_ + StringTable.GetString(3626);
                }

                // For the key-38804 UserID, the store and stock fragments are 1450117 and 1549497
                // with no where text. For other users, BNum and KNum each choose separately here,
                // unlike the first shape, where KNum is looked at only when BNum differs from
                // 12982.
                if (UserID == StringTable.GetString(38804))
                {
                    strStoreSql = StringTable.GetString(1450117);
                    strStoreWhere = "";
                    strStockSql = StringTable.GetString(1549497);
                    strStockWhere = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        strStoreSql = StringTable.GetString(1450117);
                        strStoreWhere = "";
                    }
                    else
                    {
                        strStoreSql = StringTable.GetString(1549582);
                        strStoreWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(151464);
                    }

                    if (KNum == StringTable.GetString(12982))
                    {
                        strStockSql = StringTable.GetString(1549497);
                        strStockWhere = "";
                    }
                    else
                    {
                        strStockSql = StringTable.GetString(1549778);
                        strStockWhere = StringTable.GetString(1399160) + UserID + StringTable.GetString(4546);
                    }

                    // This runs only for users other than key 38804. If the PTypeID_ block already
                    // set strJBRIDWhere, it is set again to the same text.
                    if (ENum == StringTable.GetString(12982))
                    {
                        strJBRIDSql = "";
                    }
                    else
                    {
                        strJBRIDSql = StringTable.GetString(1397058);
                        strJBRIDWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }

                // In the first part of the second shape, the store and stock joins follow
                // strJBRIDSql. The store and stock where texts follow the Comment condition, and
                // strPowerWhere is placed after the date range and closed by fragment 3600.
                strSql.Append(StringTable.GetString(1407331));
                strSql.Append(StringTable.GetString(1549966));
                strSql.Append(StringTable.GetString(1544960));
                strSql.Append(StringTable.GetString(1545556));
                strSql.Append(StringTable.GetString(1550270) + strJBRIDSql
                    + StringTable.GetString(1550345) + strStoreSql + strStockSql
                    + StringTable.GetString(1550438));
                strSql.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952) + strJBRIDWhere);
                strSql.Append(StringTable.GetString(1550539) + strSortIDs
                    + StringTable.GetString(1550564) + KTypeID_
                    + StringTable.GetString(1546681) + DTypeID_
                    + StringTable.GetString(102952));
                strSql.Append(StringTable.GetString(1401128) + ETypeID_
                    + StringTable.GetString(102952) + strDJTQWhere
                    + StringTable.GetString(1550613) + BillCode
                    + StringTable.GetString(1550656) + strBillTypeTypeName
                    + StringTable.GetString(1544032) + Comment
                    + StringTable.GetString(102952) + strStoreWhere + strStockWhere);
                strSql.Append(StringTable.GetString(1546783) + BeginDate
                    + StringTable.GetString(1544110) + EndDate
                    + StringTable.GetString(1550701) + strPowerWhere
                    + StringTable.GetString(3600));

                // An empty PTypeID_ appends a second, near-identical part. It uses different head
                // fragments and wraps DTypeID_ with 1552071 and 472134, and it ends with 1619184
                // instead of strPowerWhere. When PTypeID_ is set, this part is omitted and the
                // PTypeID_ condition travels inside strPowerWhere.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    strSql.Append(StringTable.GetString(1551051));
                    strSql.Append(StringTable.GetString(1551381));
                    strSql.Append(StringTable.GetString(1545556));
                    strSql.Append(StringTable.GetString(1551903) + strJBRIDSql
                        + StringTable.GetString(1551980) + strStoreSql + strStockSql
                        + StringTable.GetString(1550438));
                    strSql.Append(StringTable.GetString(1546486) + BTypeID_ + StringTable.GetString(102952) + strJBRIDWhere);
                    strSql.Append(StringTable.GetString(1550539) + strSortIDs
                        + StringTable.GetString(1550564) + KTypeID_
                        + StringTable.GetString(1552071) + DTypeID_
                        + StringTable.GetString(472134));
                    strSql.Append(StringTable.GetString(1401128) + ETypeID_
                        + StringTable.GetString(102952) + strDJTQWhere
                        + StringTable.GetString(1550613) + BillCode
                        + StringTable.GetString(1550656) + strBillTypeTypeName
                        + StringTable.GetString(1544032) + Comment
                        + StringTable.GetString(102952) + strStoreWhere + strStockWhere);
                    strSql.Append(StringTable.GetString(1546783) + BeginDate
                        + StringTable.GetString(1544110) + EndDate
                        + StringTable.GetString(1619184));
                }

                // Both forms of the second shape end with fragment 1552288 followed by the order
                // text from PagerCode.
                strSql.Append(StringTable.GetString(1552288) + PagerCode);
            }

            // A new DataTable is created on every call and passed to QueryDataTable with the
            // builder's text from ToText. The method returns whatever QueryDataTable returns.
            dtbusiness = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dtbusiness);
        }
    }
}
