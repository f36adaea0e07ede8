/*
 * Builds one SQL text for a goods purchase, sales and stock network report, runs it against the
 * company database named by DbName, and returns the rows as a DataTable. The SQL is assembled in a
 * StringBuilder from fragments fetched from StringTable by numeric key, with the caller's filter
 * values spliced in after EscapeSqlText doubles their single quotes. First the caller's permission
 * values are loaded through getUserPower and three of them are forced to "0". Then one of two
 * query shapes is written: a single block when IsBusiness is "调拨业务", otherwise three similar
 * blocks followed by a sort clause chosen from SortID.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 标准6（一步28库 + 油气8库）开单系统商品进销存网络报表(6.6版)
    /// </summary>
    internal partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// 网络报表(单位)
        /// </summary>
        /// <param name="DbName">公司编号</param>
        /// <param name="SortID">业务排序类型ID</param>
        /// <param name="STypeID_">单号类型过滤</param>
        /// <param name="IsBusiness">业务类型</param>
        /// <param name="BTypeID_">经营方式</param>
        /// <param name="ETypeID_">业务状态</param>
        /// <param name="ETypeID2_">对账状态</param>
        /// <param name="KTypeID_">仓位</param>
        /// <param name="DTypeID_">数据类型</param>
        /// <param name="BillCode">单号</param>
        /// <param name="BillType">单据类型</param>
        /// <param name="Comment">摘要</param>
        /// <param name="BeginDate">业务开始日期</param>
        /// <param name="EndDate">业务结束日期</param>
        /// <param name="JHBeginDate">进货开始日期</param>
        /// <param name="JHEndDate">进货结束日期</param>
        /// <param name="ZT">业务状态</param>
        /// <param name="DJTQ">对账</param>
        /// <param name="UserID">管理员ID</param>
        /// <param name="PTypeID_">商品</param>
        /// <returns></returns>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Each permission value starts from the instance field of the same name and is passed
            // by ref, so getUserPower can replace it for this call without changing the fields.
            string PNum = this.PNum, BNum = this.BNum, KNum = this.KNum, ANum = this.ANum, SNum = this.SNum, ENum = this.ENum;
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These three overrides run after the lookup, so whatever getUserPower returned for
            // BNum, KNum and ENum is discarded; BNum is "0" in every later test.
            BNum = "0";
            KNum = "0";
            ENum = "0";

            // Every Append below adds to this one buffer in order, so moving a line changes the
            // SQL text it produces.
            StringBuilder oPar = new StringBuilder();
            // Stays empty when SortID is null or is not "0", "1" or "2" after trimming; it is only
            // appended in the non-transfer branch, at the very end.
            string sSortID = "";
            if (SortID != null)
            {
                if (SortID.Trim().ToString() == "0")
                {
                    sSortID = StringTable.GetString(1256803);
                }
                else if (SortID.Trim().ToString() == "1")
                {
                    sSortID = StringTable.GetString(1256894);
                }
                else if (SortID.Trim().ToString() == "2")
                {
                    sSortID = StringTable.GetString(1395881);
                }
            }

            // Neither of these two strings is given a value in this method; they are concatenated
            // into the SQL as they are.
            string sUPJDW = "";
            string sUPLDW = "";
            string sExtread = "";
            // An exact, case-sensitive match with no trimming; a null IsBusiness fails this test
            // and goes to the else branch, where IsBusiness.Trim() would throw.
            if (IsBusiness == "调拨业务")
            {
                // A null STypeID_ throws here. Blank or whitespace-only input uses the same
                // single-value fragments as one ID, with the untrimmed text inside them.
                if (STypeID_.ToString().Trim() == "")
                {
                    sExtread = StringTable.GetString(2057918) + EscapeSqlText(STypeID_) + StringTable.GetString(472134);
                }
                else
                {
                    // Split keeps empty entries, so "a," gives two items, "a" and an empty one,
                    // and takes the multi-value path.
                    string[] sSTypeIDs = STypeID_.Split(new char[] { ',' });
                    if (sSTypeIDs.Length == 1)
                    {
                        sExtread = StringTable.GetString(2057918) + EscapeSqlText(STypeID_) + StringTable.GetString(472134);
                    }
                    else
                    {
                        int intnum = 0;
                        // Each item is wrapped in one of three fragment pairs by its position. For
                        // "a,b,c": a gets the first-item opener, b gets the middle opener and the
                        // shared closer, and c gets the middle opener with the last-item closer
                        // 1228787.
                        while (intnum < sSTypeIDs.Length)
                        {
                            if (intnum == 0)
                            {
                                // The first item uses opener 2057965, which differs from the
                                // single-value opener 2057918, so a one-item list does not go
                                // through this loop.
                                sExtread = sExtread + StringTable.GetString(2057965) + EscapeSqlText(sSTypeIDs[intnum]) + StringTable.GetString(472134);
                            }
                            else if (intnum == sSTypeIDs.Length - 1)
                            {
                                // With exactly two items, the second one is both a later item and
                                // the last one, so it takes this last-item branch.
                                sExtread = sExtread + StringTable.GetString(2058014) + EscapeSqlText(sSTypeIDs[intnum]) + StringTable.GetString(1228787);
                            }
                            else
                            {
                                sExtread = sExtread + StringTable.GetString(2058014) + EscapeSqlText(sSTypeIDs[intnum]) + StringTable.GetString(472134);
                            }

                            intnum = intnum + 1;
                        }
                    }
                }

                string strUUbusiness = "";
                string strUUfee = "";
                // BNum was set to "0" above, so this is always taken and strUUbusiness becomes the
                // quoted "*" literal; strUUfee stays empty.
                if (BNum == "0")
                {
                    strUUbusiness = "'*'";
                }

                // The transfer report is a single SQL block; it uses no date, bill type,
                // reconciliation or sort input.
                oPar.Append(StringTable.GetString(2076760));
                oPar.Append(StringTable.GetString(2077010));
                oPar.Append(StringTable.GetString(2077198));
                oPar.Append(StringTable.GetString(2077422));
                oPar.Append(StringTable.GetString(2077664));
                oPar.Append(StringTable.GetString(2077717));
                oPar.Append(StringTable.GetString(2077971));
                oPar.Append(StringTable.GetString(2078072));
                oPar.Append(StringTable.GetString(2078312) + sUPJDW + StringTable.GetString(2078435) + strUUbusiness + StringTable.GetString(2078609));
                oPar.Append(StringTable.GetString(2078749));
                oPar.Append(StringTable.GetString(2078806));
                // The type-ID filter list built above closes this line, after the BTypeID_
                // condition.
                oPar.Append(StringTable.GetString(2078998) + EscapeSqlText(BTypeID_) + StringTable.GetString(1324400) + sUPLDW + strUUfee + sExtread);
                // The store, status and data-type IDs are each escaped and placed between fixed
                // fragments.
                oPar.Append(StringTable.GetString(2079015) + EscapeSqlText(KTypeID_) + StringTable.GetString(2079060) + EscapeSqlText(ETypeID_) + StringTable.GetString(1986988) + EscapeSqlText(DTypeID_) + StringTable.GetString(1324400));
                oPar.Append(StringTable.GetString(2079109) + EscapeSqlText(BillCode) + StringTable.GetString(2079154) + EscapeSqlText(Comment) + StringTable.GetString(1324400));
            }
            else
            {
                string sDJTQ = "";
                string sBillType = "";
                string sExtraFilter = "";
                string strUUbusiness = "";
                string strUUfee = "";
                string sExtraWhere = "";
                // This default is always replaced by the three-way test on IsBusiness below, since
                // one of its branches always runs.
                string sIsBusiness = StringTable.GetString(1401925);
                // A null BillType is not equal to "", so it also enters here; EscapeSqlText(null)
                // returns null, which concatenates as nothing, leaving the two fragments with no
                // value between them.
                if (BillType != "")
                {
                    sBillType = StringTable.GetString(1543058) + EscapeSqlText(BillType) + StringTable.GetString(75);
                }

                // Same type-ID list building as in the transfer branch, with the same fragment
                // keys and the same result for the same input.
                if (STypeID_.ToString().Trim() == "")
                {
                    sExtread = StringTable.GetString(2057918) + EscapeSqlText(STypeID_) + StringTable.GetString(472134);
                }
                else
                {
                    string[] sSTypeIDs = STypeID_.Split(new char[] { ',' });
                    if (sSTypeIDs.Length == 1)
                    {
                        sExtread = StringTable.GetString(2057918) + EscapeSqlText(STypeID_) + StringTable.GetString(472134);
                    }
                    else
                    {
                        int intnum = 0;
                        while (intnum < sSTypeIDs.Length)
                        {
                            if (intnum == 0)
                            {
                                sExtread = sExtread + StringTable.GetString(2057965) + EscapeSqlText(sSTypeIDs[intnum]) + StringTable.GetString(472134);
                            }
                            else if (intnum == sSTypeIDs.Length - 1)
                            {
                                sExtread = sExtread + StringTable.GetString(2058014) + EscapeSqlText(sSTypeIDs[intnum]) + StringTable.GetString(1228787);
                            }
                            else
                            {
                                sExtread = sExtread + StringTable.GetString(2058014) + EscapeSqlText(sSTypeIDs[intnum]) + StringTable.GetString(472134);
                            }

                            intnum = intnum + 1;
                        }
                    }
                }

                // Maps the trimmed IsBusiness to the value placed after fragment 1408348: "*业务类型"
                // gives fragment 14008, "全部业务" gives the literal "0", and any other text gives
                // fragment 1401934.
                if (IsBusiness.Trim() == "*业务类型")
                {
                    sIsBusiness = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == "全部业务")
                {
                    sIsBusiness = "0";
                }
                else
                {
                    sIsBusiness = StringTable.GetString(1401934);
                }

                // The reconciliation filter, with ETypeID2_ escaped inside it, is added only for
                // the exact text "未对账"; for any other DJTQ value sDJTQ stays empty and ETypeID2_
                // is not used.
                if (DJTQ == "未对账")
                {
                    sDJTQ = StringTable.GetString(1549464) + EscapeSqlText(ETypeID2_) + StringTable.GetString(3626);
                }
                // Always true here as well because of the override above; strUUbusiness takes
                // fragment 2017261 and is written only into the first block.
                if (BNum == "0")
                {
                    strUUbusiness = StringTable.GetString(2017261);
                    strUUfee = "";
                }

                // First of three blocks. All three repeat the same filters on type, status,
                // reconciliation, store, bill code, bill type, comment and business date range,
                // but their opening fragments differ.
                oPar.Append(StringTable.GetString(1407331));
                oPar.Append(StringTable.GetString(2229248));
                oPar.Append(StringTable.GetString(2229614));
                oPar.Append(StringTable.GetString(2079881));
                oPar.Append(StringTable.GetString(2079990));
                oPar.Append(StringTable.GetString(2229920) + sExtraFilter + StringTable.GetString(2080373));
                oPar.Append(StringTable.GetString(1408155));
                oPar.Append(StringTable.GetString(2229957) + sUPJDW + StringTable.GetString(2230026));
                oPar.Append(StringTable.GetString(2230550));
                oPar.Append(StringTable.GetString(2230609));
                oPar.Append(StringTable.GetString(2230777));
                oPar.Append(strUUbusiness + StringTable.GetString(45231));
                // Only this first block appends strUUfee; the two later blocks go straight from
                // the type ID to the extra filters.
                oPar.Append(StringTable.GetString(1408348) + sIsBusiness + StringTable.GetString(2021223) + EscapeSqlText(BTypeID_) + StringTable.GetString(1324400) + strUUfee + sExtraWhere + sUPLDW);
                oPar.Append(StringTable.GetString(1401128) + EscapeSqlText(ETypeID_) + StringTable.GetString(102952) + sDJTQ + StringTable.GetString(1546638) + EscapeSqlText(KTypeID_) + StringTable.GetString(102952) + sExtread);
                oPar.Append(StringTable.GetString(2230836) + EscapeSqlText(BillCode) + StringTable.GetString(102952) + sBillType + StringTable.GetString(1408533) + EscapeSqlText(Comment) + StringTable.GetString(102952));
                // BeginDate and EndDate are inserted as escaped text between fixed fragments;
                // their format is not checked here.
                oPar.Append(StringTable.GetString(1546783) + EscapeSqlText(BeginDate) + StringTable.GetString(1544110) + EscapeSqlText(EndDate) + StringTable.GetString(2195836));

                // Second block, joined to the first by fragment 2230881; it changes the opening
                // fragments and the fragment after the sUPJDW insertion.
                oPar.Append(StringTable.GetString(2230881));
                oPar.Append(StringTable.GetString(2229248));
                oPar.Append(StringTable.GetString(2230908));
                oPar.Append(StringTable.GetString(2079881));
                oPar.Append(StringTable.GetString(2079990));
                oPar.Append(StringTable.GetString(2231216) + sExtraFilter + StringTable.GetString(2080373));
                oPar.Append(StringTable.GetString(1408155));
                oPar.Append(StringTable.GetString(2229957) + sUPJDW + StringTable.GetString(2231251));
                oPar.Append(StringTable.GetString(2231771));
                oPar.Append(StringTable.GetString(2230609));
                oPar.Append(StringTable.GetString(2231828));
                oPar.Append(StringTable.GetString(1408348) + sIsBusiness + StringTable.GetString(2021223) + EscapeSqlText(BTypeID_) + StringTable.GetString(1324400) + sExtraWhere + sUPLDW);
                oPar.Append(StringTable.GetString(1401128) + EscapeSqlText(ETypeID_) + StringTable.GetString(102952) + sDJTQ + StringTable.GetString(1546638) + EscapeSqlText(KTypeID_) + StringTable.GetString(102952) + sExtread);
                oPar.Append(StringTable.GetString(2230836) + EscapeSqlText(BillCode) + StringTable.GetString(102952) + sBillType + StringTable.GetString(1408533) + EscapeSqlText(Comment) + StringTable.GetString(102952));
                oPar.Append(StringTable.GetString(1546783) + EscapeSqlText(BeginDate) + StringTable.GetString(1544110) + EscapeSqlText(EndDate) + StringTable.GetString(2195836));

                // Third block, joined with the same fragment 2230881; it reuses the second block's
                // filter lines but has its own openers.
                oPar.Append(StringTable.GetString(2230881));
                oPar.Append(StringTable.GetString(2229248));
                oPar.Append(StringTable.GetString(2231970));
                oPar.Append(StringTable.GetString(2232262));
                oPar.Append(StringTable.GetString(2079990));
                oPar.Append(StringTable.GetString(2232355) + sExtraFilter + StringTable.GetString(2080373));
                oPar.Append(StringTable.GetString(1408155));
                oPar.Append(StringTable.GetString(2229957) + sUPJDW + StringTable.GetString(2232394));
                oPar.Append(StringTable.GetString(2231771));
                oPar.Append(StringTable.GetString(2230609));
                oPar.Append(StringTable.GetString(2231828));
                oPar.Append(StringTable.GetString(1408348) + sIsBusiness + StringTable.GetString(2021223) + EscapeSqlText(BTypeID_) + StringTable.GetString(1324400) + sExtraWhere + sUPLDW);
                oPar.Append(StringTable.GetString(1401128) + EscapeSqlText(ETypeID_) + StringTable.GetString(102952) + sDJTQ + StringTable.GetString(1546638) + EscapeSqlText(KTypeID_) + StringTable.GetString(102952) + sExtread);
                oPar.Append(StringTable.GetString(2230836) + EscapeSqlText(BillCode) + StringTable.GetString(102952) + sBillType + StringTable.GetString(1408533) + EscapeSqlText(Comment) + StringTable.GetString(102952));
                oPar.Append(StringTable.GetString(1546783) + EscapeSqlText(BeginDate) + StringTable.GetString(1544110) + EscapeSqlText(EndDate) + StringTable.GetString(2195836));
                // The sort fragment comes last, after the third block. When SortID matched none of
                // the known codes, only fragment 2232918 is appended, with nothing after it.
                oPar.Append(StringTable.GetString(2232918) + sSortID);
            }

            // A new, empty table is passed to the query helper, and the helper's result is what
            // this method returns.
            DataTable tabx = new DataTable();
            // The connection string is looked up by DbName, so the same SQL text runs against
            // whichever company database the caller names.
            return DbHelperSQL.Query(DBCall.GetDBOpenString(DbName), oPar.ToString(), tabx);
        }

        /// <summary>
        /// Doubles each single quote so a value cannot close the quoted SQL literal it is placed
        /// in; for example, "a'b" becomes "a''b".
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Null comes back as null, which string concatenation treats as empty. Other
            // characters are left as they are.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
