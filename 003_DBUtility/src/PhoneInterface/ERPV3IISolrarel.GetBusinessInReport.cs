/*
 * Builds and runs a document-report query for the phone interface and returns the rows as a
 * DataTable. The caller's permission flags are loaded first through getUserPower into instance
 * fields, and the text filters go through EscapeSqlText before they are joined with SQL fragments
 * taken from StringTable. SortID picks the view name placed at the end of the query. IsBusiness
 * picks one of two query shapes: receipt confirmation, or everything else. A non-empty PTypeID_
 * adds a product filter block, and the finished text runs against the database named by DbName.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// 查询单据报表
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {

            // Must run first. It fills PNum, BNum, KNum, ENum and the other flag fields by ref,
            // and every permission branch below compares those fields with
            // StringTable.GetString(12982). Because they are instance fields, the values come from
            // the latest call on this object.
            getUserPower(DbName, UserID, ref this.PNum, ref this.BNum, ref this.KNum, ref this.ANum, ref this.SNum, ref this.ENum);
            // Each text filter that is later spliced between table fragments is escaped here. The
            // reassigned values are the ones used from this point on.
            BTypeID_ = EscapeSqlText(BTypeID_);
            ETypeID_ = EscapeSqlText(ETypeID_);
            ETypeID2_ = EscapeSqlText(ETypeID2_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DTypeID_ = EscapeSqlText(DTypeID_);
            PTypeID_ = EscapeSqlText(PTypeID_);
            BillCode = EscapeSqlText(BillCode);
            BillType = EscapeSqlText(BillType);
            Comment = EscapeSqlText(Comment);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            JHBeginDate = EscapeSqlText(JHBeginDate);
            JHEndDate = EscapeSqlText(JHEndDate);
            ZT = EscapeSqlText(ZT);
            UserID = EscapeSqlText(UserID);

            StringBuilder StbSql = new StringBuilder();
            string Bill = "";
            // Maps a known SortID GUID, after trimming, to the view name that ends the query. A
            // non-empty SortID that matches none of them leaves Bill empty.
            if (SortID != null)
            {
                if (SortID.Trim() == "d866177e-cdf6-4e93-a4f6-054cde472261")
                    Bill = "selTSACBusinessOrderView";//采购单号
                else if (SortID.Trim() == "57628f84-b171-45d2-9f9d-f1d7151c3c88")
                    Bill = "selTSASaleOrderView";//销售单号
                else if (SortID.Trim() == "79412bff-a475-42a1-beaf-7f63485b32d9")
                    Bill = "selTSAReceiveChequeView";//收款单号
            }
            // Falls back to the general bill view when SortID is blank after trimming; for
            // example, " " gives selTSABillView. A null SortID makes Trim throw, and the catch
            // gives the same fallback.
            try
            {
                if (SortID.Trim() == "")
                    Bill = "selTSABillView";//单据报表
            }
            catch
            {
                Bill = "selTSABillView";//单据报表
            }
            // These filter fragments are shared by both query shapes. Each stays empty unless its
            // condition below fires, and an empty one adds nothing to the concatenated SQL.
            string peifang = "";
            string peifangWhere = "";
            string JHWhere = "";
            string SelGoodsState = "";
            string zdytj = string.Empty;
            string zdy12 = "";
            string KField = "";
            string BField = "";
            string BWhere = "";
            string KWhere = "";
            // zdy12 is built from BillType before the remapping below, so in the receipt branch it
            // keeps the raw code. The other branch rebuilds it from the remapped value. For
            // example, BillType "ZDCG" gives a zdy12 containing ZDCG here, but the other branch
            // replaces it with one containing SaleOrder.
            if (BillType != "")
            {//单据类型不为空
                zdy12 = StringTable.GetString(1396132) + BillType + StringTable.GetString(75);
            }
            // ZDCG becomes SaleOrder, ZDXS becomes BusinessOrder and ZDQT becomes ReceiptOrder.
            // Any other value passes through unchanged.
            if (BillType == "ZDCG")
            {
                BillType = "SaleOrder";//特殊处理 指定采购状态中的指定采购
            }
            if (BillType == "ZDXS")
            {
                BillType = "BusinessOrder";//特殊处理 指定销售状态中的指定销售
            }
            if (BillType == "ZDQT")
            {
                BillType = "ReceiptOrder";//特殊处理 指定其他状态中的指定其他
            }
            // Receipt-confirmation shape: one statement built from table fragments, with the
            // permission, date and state filters joined in and the view name Bill at the end.
            if (IsBusiness.Trim() == "收货确认")
            {
                string BState = "";
                string PState = "";
                string PTypeWhere = "";
                // The planned-date range is added only when both bounds are non-empty; a single
                // bound gives no JHWhere. JHWhere is assigned only in this branch, so it stays
                // empty in the other query shape.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        JHWhere = StringTable.GetString(1396310) + JHBeginDate + StringTable.GetString(1396349) + JHEndDate + StringTable.GetString(75);
                    }
                }
                // ZT, when given, becomes the goods-state condition SelGoodsState, which is later
                // placed next to JHWhere.
                if (ZT != "")
                {
                    SelGoodsState = StringTable.GetString(1396390) + ZT + StringTable.GetString(3626);
                }
                // DJTQ is compared without trimming. Only the exact text 任务单 adds the zdytj
                // clause, which is built from ETypeID2_.
                if (DJTQ == "任务单")
                {
                    zdytj = StringTable.GetString(1396425) + ETypeID2_ + StringTable.GetString(3626);
                }
                string UserWhere = "";
                // PTypeWhere is built only for a non-empty PTypeID_. Otherwise it stays empty and
                // adds nothing to the final filter.
                if (PTypeID_.ToString() != "")//验证PTypeID_参数是不是空值
                {
                    // User 38804 skips the permission checks and gets fixed BState and PState
                    // fragments, no UserWhere and no peifang fragments.
                    if (UserID == "38804")
                    {
                        BState = StringTable.GetString(195092);
                        PState = StringTable.GetString(3600);
                    }
                    else
                    {
                        // Each comparison with GetString(12982) decides whether a dimension gets a
                        // user filter. A match leaves that dimension unfiltered; any other value
                        // adds a fragment carrying UserID.
                        if (BNum == StringTable.GetString(12982))
                        {
                            BState = StringTable.GetString(195092);
                        }
                        else
                        {
                            BState = StringTable.GetString(1984000);
                            UserWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(3626);
                            // When KNum is also restricted, UserWhere is replaced rather than
                            // appended, with a clause naming UserID twice. This step must stay
                            // before the PNum step, which appends to UserWhere.
                            if (KNum != StringTable.GetString(12982))
                            {
                                BState = StringTable.GetString(1401955);
                                UserWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(1396875) + UserID + StringTable.GetString(4546);
                            }
                        }
                        // A restricted PNum appends its own user clause. With BNum and PNum
                        // restricted and KNum unrestricted, UserWhere ends up holding two clauses.
                        if (PNum == StringTable.GetString(12982))
                        {
                            PState = StringTable.GetString(195092);
                        }
                        else
                        {
                            PState = StringTable.GetString(1543426);
                            UserWhere = UserWhere + StringTable.GetString(1397023) + UserID + StringTable.GetString(4546);
                        }
                        // A restricted ENum adds the peifang fragment to the selected columns and
                        // a matching peifangWhere clause for UserID.
                        if (ENum == StringTable.GetString(12982))
                        {
                            peifang = "";
                        }
                        else
                        {
                            peifang = StringTable.GetString(1397058);
                            peifangWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }
                    // Joins the state fragments, the product ID and every escaped filter into one
                    // block. BeginDate and EndDate each appear twice, so both date comparisons use
                    // the same bounds.
                    PTypeWhere = StringTable.GetString(1397204) + peifang + BState + StringTable.GetString(1397344) + PState
                        + StringTable.GetString(1397379) + PTypeID_ + StringTable.GetString(1397496) + ETypeID_
                        + StringTable.GetString(472134) + JHWhere + SelGoodsState + peifangWhere + zdytj + UserWhere
                        + StringTable.GetString(1397551) + DTypeID_ + StringTable.GetString(1397596) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment + StringTable.GetString(1397905) + BeginDate
                        + StringTable.GetString(1397948) + EndDate + StringTable.GetString(1984123) + BeginDate
                        + StringTable.GetString(1984625) + EndDate + StringTable.GetString(1984664);
                }
                // Picks the column and filter fragments for the B and K dimensions of the
                // statement. This block runs whether or not PTypeID_ is set, so peifang and
                // peifangWhere are set here for every user other than 38804.
                if (UserID == "38804")
                {
                    BField = StringTable.GetString(1984729);
                    BWhere = "";
                    KField = StringTable.GetString(1398681);
                    KWhere = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        BField = StringTable.GetString(1984729);
                        BWhere = "";
                    }
                    else
                    {
                        BField = StringTable.GetString(1984820);
                        BWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(3626);
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        KField = StringTable.GetString(1398681);
                        KWhere = "";
                    }
                    else
                    {
                        KField = StringTable.GetString(1985026);
                        KWhere = StringTable.GetString(1407247) + UserID + StringTable.GetString(151464);
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        peifang = "";
                    }
                    else
                    {
                        peifang = StringTable.GetString(1397058);
                        peifangWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }
                // Appends the statement in its final textual order: the opening fragments, the
                // column list with peifang and KField, BField, then the filters, then the
                // restriction fragments and the view name.
                StbSql.Append(StringTable.GetString(1985214));
                StbSql.Append(StringTable.GetString(1985654));
                StbSql.Append(StringTable.GetString(1985872));
                StbSql.Append(StringTable.GetString(1986114));
                StbSql.Append(StringTable.GetString(1986468) + peifang + KField + StringTable.GetString(1400646));
                StbSql.Append(StringTable.GetString(45231) + BField + StringTable.GetString(1986796));
                // zdytj and peifangWhere sit inside this fragment pair. DTypeID_ is spliced into
                // this condition and into the next line's condition.
                StbSql.Append(StringTable.GetString(1401002) + zdytj + peifangWhere + StringTable.GetString(1401077) + BTypeID_ + StringTable.GetString(1986988) + DTypeID_ + StringTable.GetString(102952));
                StbSql.Append(StringTable.GetString(1410068) + ETypeID_ + StringTable.GetString(1397803) + KTypeID_ + StringTable.GetString(1987037) + DTypeID_ + StringTable.GetString(472134));
                StbSql.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(102952) + zdy12 + StringTable.GetString(1401259) + Comment + StringTable.GetString(102952));
                // The bill-date range always takes BeginDate and EndDate, even when they are
                // empty. JHWhere and SelGoodsState drop out when unset.
                StbSql.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(3626) + JHWhere + SelGoodsState + StringTable.GetString(1401378));
                StbSql.Append(StringTable.GetString(1987084));
                // BWhere, KWhere and PTypeWhere follow one another, and each is empty when its
                // condition did not fire. For user 38804 with no PTypeID_, only the fixed fragment
                // and Bill remain here.
                StbSql.Append(StringTable.GetString(1401830) + BWhere + KWhere + PTypeWhere + StringTable.GetString(195092) + Bill);
            }
            else
            {
                // Rebuilt from the remapped BillType, replacing the value computed before the
                // remap.
                if (BillType != "")
                {
                    zdy12 = StringTable.GetString(1396132) + BillType + StringTable.GetString(75);
                }
                string BState = "";
                string PState = "";
                string BillWhere = "";
                string BillWhere2 = "";
                // TypeName starts as one table string and is switched by IsBusiness. One value
                // gives 任务单; another gives the same string the permission flags are compared with.
                string TypeName = StringTable.GetString(1401925);
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    TypeName = "任务单";
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    TypeName = StringTable.GetString(12982);
                }
                // Same exact-match DJTQ rule as in the receipt branch.
                if (DJTQ == "任务单")
                {
                    zdytj = StringTable.GetString(1396425) + ETypeID2_ + StringTable.GetString(3626);
                }
                string BTypeWhere;
                // With a non-empty PTypeID_, BillWhere (three segments) and BillWhere2 (two
                // segments) carry the product filter into the first and last query parts.
                // Otherwise both stay empty.
                if (PTypeID_.ToString() != "")//验证PTypeID_参数是不是空值
                {
                    string UserWhere = "";
                    if (UserID == "38804")
                    {
                        BState = StringTable.GetString(195092);
                        PState = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            BState = StringTable.GetString(195092);
                        }
                        else
                        {
                            BState = StringTable.GetString(1984000);
                            UserWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(3626);
                            // Same replace-then-append order as in the receipt branch, but the
                            // closing fragment here and the PNum fragments below come from
                            // different table entries.
                            if (KNum != StringTable.GetString(12982))
                            {
                                BState = StringTable.GetString(1401955);
                                UserWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(1396875) + UserID + StringTable.GetString(151464);
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            PState = StringTable.GetString(195092);
                        }
                        else
                        {
                            PState = StringTable.GetString(1987300);
                            UserWhere = UserWhere + StringTable.GetString(1407247) + UserID + StringTable.GetString(4546);
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            peifang = "";
                        }
                        else
                        {
                            peifang = StringTable.GetString(1397058);
                            peifangWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }
                    // Each of the three segments repeats the same filters, with its own state
                    // fragments and TypeName. JHWhere is still empty in this branch.
                    BillWhere = StringTable.GetString(1402300) + peifang + BState + StringTable.GetString(1402440) + PState
                        + StringTable.GetString(1402469) + TypeName + StringTable.GetString(3626) + JHWhere + peifangWhere + zdy12 + UserWhere
                        + StringTable.GetString(1402673) + PTypeID_ + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_ + StringTable.GetString(1402826) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1402887) + Comment + StringTable.GetString(1402946) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(1987409) + peifang + BState + StringTable.GetString(1403641) + PState
                        + StringTable.GetString(1403668) + TypeName + StringTable.GetString(3626) + zdy12 + peifangWhere + JHWhere + UserWhere
                        + StringTable.GetString(1403791) + PTypeID_ + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_ + StringTable.GetString(1403910) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment + StringTable.GetString(1403969) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(1988023) + peifang + BState + StringTable.GetString(1404668) + PState
                        + StringTable.GetString(1404701) + TypeName + StringTable.GetString(3626) + JHWhere + peifangWhere + zdy12 + UserWhere
                        + StringTable.GetString(1403791) + PTypeID_ + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_ + StringTable.GetString(1403910) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment + StringTable.GetString(1403969) + BeginDate
                        + StringTable.GetString(1397948) + EndDate + StringTable.GetString(1988641);
                    // The second segment places PTypeID_ before TypeName, while the first segment
                    // places it after.
                    BillWhere2 = StringTable.GetString(1405302) + peifang + BState + StringTable.GetString(1405442) + PState
                        + StringTable.GetString(1405471) + TypeName + StringTable.GetString(3626) + zdy12 + peifangWhere + JHWhere + UserWhere
                        + StringTable.GetString(1402673) + PTypeID_ + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_ + StringTable.GetString(1402826) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_ + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1402887) + Comment + StringTable.GetString(1402946) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(1989155) + peifang + BState + StringTable.GetString(1406251) + PState
                        + StringTable.GetString(1406282) + PTypeID_ + StringTable.GetString(1406387) + TypeName
                        + StringTable.GetString(3626) + JHWhere + peifangWhere + zdy12 + UserWhere
                        + StringTable.GetString(1406422) + ETypeID_ + StringTable.GetString(1402775) + DTypeID_
                        + StringTable.GetString(1403910) + BillCode + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_ + StringTable.GetString(1397850) + Comment
                        + StringTable.GetString(1403969) + BeginDate + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(1989771);
                }
                // Same per-dimension selection as in the receipt branch, but the restricted BField
                // and both filter fragments come from different table entries.
                if (UserID == "38804")
                {
                    BField = StringTable.GetString(1984729);
                    BWhere = "";
                    KField = StringTable.GetString(1398681);
                    KWhere = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        BField = StringTable.GetString(1984729);
                        BWhere = "";
                    }
                    else
                    {
                        BField = StringTable.GetString(1990285);
                        BWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(3626);
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        KField = StringTable.GetString(1398681);
                        KWhere = "";
                    }
                    else
                    {
                        KField = StringTable.GetString(1985026);
                        KWhere = StringTable.GetString(1399160) + UserID + StringTable.GetString(3626);
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        peifang = "";
                    }
                    else
                    {
                        peifang = StringTable.GetString(1397058);
                        peifangWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }
                // BTypeWhere is used only in the last query part, and only when BTypeID_ is
                // non-blank. The other parts splice BTypeID_ into their own fragments whether or
                // not it is empty.
                BTypeWhere = "";
                if (BTypeID_.Trim() != "")
                {
                    BTypeWhere = StringTable.GetString(1407280) + BTypeID_ + StringTable.GetString(1324400);
                }
                // Builds up to three query parts. The first and last parts open with the same
                // fragment, and the first part is filtered by BWhere, KWhere and BillWhere.
                StbSql.Append(StringTable.GetString(1407331));
                StbSql.Append(StringTable.GetString(1990489));
                StbSql.Append(StringTable.GetString(1985654));
                StbSql.Append(StringTable.GetString(1985872));
                StbSql.Append(StringTable.GetString(1990835));
                StbSql.Append(StringTable.GetString(1991229) + peifang + KField + StringTable.GetString(1400646));
                StbSql.Append(StringTable.GetString(45231) + BField + StringTable.GetString(1991268));
                StbSql.Append(StringTable.GetString(1408348) + TypeName + StringTable.GetString(1991458) + BTypeID_ + StringTable.GetString(1986988) + DTypeID_ + StringTable.GetString(102952));
                StbSql.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(472134) + peifangWhere + zdy12 + StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1987037) + DTypeID_ + StringTable.GetString(472134));
                StbSql.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(1408488) + zdy12 + StringTable.GetString(1401259) + Comment + StringTable.GetString(102952));
                StbSql.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(1991513) + BWhere + KWhere + BillWhere + StringTable.GetString(1408826));
                // The middle part is added only when PTypeID_ is empty. It filters by BWhere
                // alone, has peifang but no KField in its columns, and uses zdytj where the first
                // part uses zdy12.
                if (PTypeID_.ToString() == "")
                {
                    StbSql.Append(StringTable.GetString(1990489));
                    StbSql.Append(StringTable.GetString(1991801));
                    StbSql.Append(StringTable.GetString(1992003));
                    StbSql.Append(StringTable.GetString(1990835));
                    StbSql.Append(StringTable.GetString(1407944) + peifang + StringTable.GetString(1992229));
                    StbSql.Append(StringTable.GetString(45231) + BField + StringTable.GetString(1991268));
                    StbSql.Append(StringTable.GetString(1408348) + TypeName + StringTable.GetString(1991458) + BTypeID_ + StringTable.GetString(1986988) + DTypeID_ + StringTable.GetString(102952));
                    StbSql.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(472134) + zdytj + peifangWhere + StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1987037) + DTypeID_ + StringTable.GetString(472134));
                    StbSql.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(1408488) + zdy12 + StringTable.GetString(1401259) + Comment + StringTable.GetString(102952));
                    StbSql.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(1992409) + BWhere + StringTable.GetString(1408826));
                }
                // The last part takes BTypeWhere, BillWhere2 and KWhere but no BWhere, then ends
                // with the view name Bill.
                StbSql.Append(StringTable.GetString(1990489));
                StbSql.Append(StringTable.GetString(1985654));
                StbSql.Append(StringTable.GetString(1985872));
                StbSql.Append(StringTable.GetString(1992615));
                StbSql.Append(StringTable.GetString(1991229) + peifang + KField + StringTable.GetString(1400646));
                StbSql.Append(StringTable.GetString(1992879) + BField);
                StbSql.Append(StringTable.GetString(1408348) + TypeName + StringTable.GetString(1993075) + DTypeID_ + StringTable.GetString(1324400) + BTypeWhere);
                StbSql.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(472134) + zdytj + peifangWhere + StringTable.GetString(1546638) + KTypeID_ + StringTable.GetString(1993126) + DTypeID_ + StringTable.GetString(102952));
                StbSql.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(1408488) + zdy12 + StringTable.GetString(1401259) + Comment + StringTable.GetString(102952));
                StbSql.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(1993175) + BillWhere2 + KWhere);
                StbSql.Append(StringTable.GetString(1993363) + Bill);
            }

            // An empty table is passed with the SQL text to the helper for DbName. The method
            // returns whatever QueryDataTable returns.
            DataTable Dts = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(StbSql.ToString(), Dts);
        }


    }
}
