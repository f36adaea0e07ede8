/*
 * Builds one SQL text for a dealers' business report from the caller's filter strings, runs it
 * against the database named by DbName through DbHelperSQL.Query, and returns the resulting table.
 * It first loads the user's power codes into the inherited PNum, BNum, KNum, ANum, SNum and ENum
 * fields, then pins three of them to K5. When IsBusiness is "1" it assembles a single statement
 * from StringTable fragments. Otherwise it assembles three similar blocks that share one filter
 * string, then a closing fragment with an optional WHERE clause chosen by SortID. Caller values
 * placed inside quoted SQL literals have each single quote doubled before concatenation.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ATypeReportPhoneInterface:SaleReportPhoneInterface
    {
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness,
            string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_,
            string BillCode, string BillType, string Comment, string BeginDate, string EndDate,string JHBeginDate,string JHEndDate,string ZT,string DJTQ,
            string UserID,string PTypeID_)
        {
            // Fills the inherited power fields by reference for this database and user; the values
            // stay on the instance after the call.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // BNum, KNum and ENum are overwritten with K5 whatever getUserPower returned, so the
            // later BNum == "K5" tests always take their true branch.
            BNum = "K5";
            KNum = "K5";
            ENum = "K5";


            StringBuilder strSql = new StringBuilder();

            string sql5 = "";
            // A null SortID, or any value other than "1", "2" or "3", leaves sql5 empty, so no
            // extra WHERE clause is added. sql5 is only appended in the non-"1" branch, at the
            // very end of the query.
            if (SortID != null)
            {
                if (SortID.Trim() == "1")
                {
                    sql5 = "Where a.CSID IS NOT NULL";
                }
                else if (SortID.Trim() == "2")
                {
                    sql5 = "Where a.CSID IS NULL";
                }
                else if (SortID.Trim() == "3")
                {
                    sql5 = "Where a.CSID IS NULL AND (a.SellerID IS NULL OR a.SellerID = '') ";
                }
            }
            String sql6 = "";
            String sql7 = "";
            String sUnitName = "";

            // This is an exact comparison with "1", so " 1" with spaces falls through to the other
            // branch, where IsBusiness is trimmed before it is tested.
            if (IsBusiness == "1")
            {
                String sEUnitName;
                String sEUnitExtra;
                // An empty or all-blank STypeID_ becomes a quoted literal of itself followed by a
                // space, for example "" gives '' with a trailing space. A null STypeID_ throws
                // here.
                if (STypeID_.Trim() == "")
                {
                    sUnitName = "'" + STypeID_ + "' ";
                }
                else
                {

                    // A comma list becomes a comma-separated run of quoted literals, for example
                    // a,b'c,d gives 'a','b''c','d' followed by two spaces. A single value x gives
                    // 'x' followed by two spaces.
                    String[] sSell = STypeID_.Split(',');
                    if (sSell.Length == 1)
                    {
                        sUnitName = "'" + STypeID_.Replace("'", "''") + "'  ";
                    }
                    else
                    {
                        sUnitName = "";
                        for (int i = 0; i < sSell.Length; i++)
                        {
                            if (i == 0)
                            {
                                sUnitName = sUnitName + "'" + sSell[i].Replace("'", "''") + "'";
                            }
                            else if (i == sSell.Length - 1)
                            {
                                sUnitName = sUnitName + ",'" + sSell[i].Replace("'", "''") + "'  ";
                            }
                            else
                            {
                                sUnitName = sUnitName + ",'" + sSell[i].Replace("'", "''") + "'";
                            }

                        }
                    }
                }

                sEUnitName = "";
                sEUnitExtra = "";
                if (BNum == "K5")
                {
                    sEUnitName = "d.SUnitDM ,";
                }

                strSql.Append(StringTable.GetString(2076760)
                    + StringTable.GetString(2077010)
                    + StringTable.GetString(2077198)
                    + StringTable.GetString(2077422)
                    + StringTable.GetString(2077664)
                    + StringTable.GetString(2077717)
                    + StringTable.GetString(2077971)
                    + StringTable.GetString(2078072));
                strSql.Append(StringTable.GetString(2078312) + sql6 + StringTable.GetString(2078435) + sEUnitName + StringTable.GetString(2078609));
                strSql.Append(StringTable.GetString(2078749)
                    + StringTable.GetString(2078806));
                // The escaped BTypeID_ and the quoted unit list from STypeID_ are spliced between
                // fixed fragments, so the unit list must already be valid SQL literal text.
                strSql.Append(StringTable.GetString(2078998) + BTypeID_.Replace("'", "''") + StringTable.GetString(1324400) + sql7 + sEUnitExtra + sUnitName);
                strSql.Append(StringTable.GetString(2079015) + KTypeID_.Replace("'", "''")
                    + StringTable.GetString(2079060) + ETypeID_.Replace("'", "''")
                    + StringTable.GetString(1986988) + DTypeID_.Replace("'", "''")
                    + StringTable.GetString(1324400));
                strSql.Append(StringTable.GetString(2079109) + BillCode.Replace("'", "''")
                    + StringTable.GetString(2079154) + Comment.Replace("'", "''")
                    + StringTable.GetString(1324400));
            }
            else
            {
                string sSortID = "";
                string sEndDate = "Max(x.BillDate)";
                string sUnitDM = "";
                string sql9 = "";
                // An empty BillType adds no bill-type filter. BillType 11 gives " And
                // x.BillTypeID='11' ".
                if (BillType != "")
                {
                    sql9 = " And x.BillTypeID='" + BillType.Replace("'", "''") + "' ";
                }
                string sql10 = "";
                // The unit list is built the same way as in the IsBusiness "1" branch. It is later
                // embedded once in sFilter.
                if (STypeID_.Trim() == "")
                {
                    sUnitName = "'" + STypeID_ + "' ";
                }
                else
                {
                    String[] sSell = STypeID_.Split(',');
                    if (sSell.Length == 1)
                    {
                        sUnitName = "'" + STypeID_.Replace("'", "''") + "'  ";
                    }
                    else
                    {
                        sUnitName = "";
                        for (int i = 0; i < sSell.Length; i++)
                        {
                            if (i == 0)
                            {
                                sUnitName = sUnitName + "'" + sSell[i].Replace("'", "''") + "'";
                            }
                            else if (i == sSell.Length - 1)
                            {
                                sUnitName = sUnitName + ",'" + sSell[i].Replace("'", "''") + "'  ";
                            }
                            else
                            {
                                sUnitName = sUnitName + ",'" + sSell[i].Replace("'", "''") + "'";
                            }
                        }
                    }
                }
                // This picks the expression spliced in after fragment 1408348 in each of the three
                // blocks. "0" selects fragment 14008, a value equal to fragment 1198805 selects
                // the literal K5, and any other value selects fragment 1401934.
                if (IsBusiness.Trim() == "0")
                {
                    sEndDate = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    sEndDate = "K5";
                }
                else
                {
                    sEndDate = StringTable.GetString(1401934);
                }
                // The ETypeID2_ filter is applied only when DJTQ is exactly "1"; in every other
                // case ETypeID2_ is ignored.
                if (DJTQ == "1")
                {
                    sql10 = " And x.ETypeID2='" + ETypeID2_.Replace("'", "''") + "' ";
                }
                string sql11 = "";
                string sql12 = "";
                // Because BNum is K5, sql11 always adds an empty-string column aliased 进货日期. It is
                // spliced only into the first block, not the second or third.
                if (BNum == "K5")
                {
                    sql11 = ",'' AS 进货日期";
                    sql12 = "";
                }

                // The shared filter is built once and appended to all three blocks, so they
                // restrict by the same values. It covers ETypeID_, the optional ETypeID2_ clause,
                // KTypeID_, the unit list, BillCode, the optional bill type, Comment and the
                // BeginDate to EndDate range, in that order.
                string sFilter = StringTable.GetString(1401128) + ETypeID_.Replace("'", "''") + StringTable.GetString(102952)
                    + sql10
                    + StringTable.GetString(1546638) + KTypeID_.Replace("'", "''") + StringTable.GetString(102952)
                    + sUnitName
                    + StringTable.GetString(2081328) + BillCode.Replace("'", "''") + StringTable.GetString(102952)
                    + sql9
                    + StringTable.GetString(1408533) + Comment.Replace("'", "''") + StringTable.GetString(102952)
                    + StringTable.GetString(1546783) + BeginDate.Replace("'", "''")
                    + StringTable.GetString(1544110) + EndDate.Replace("'", "''")
                    + StringTable.GetString(2195836);

                // This is the first of three blocks. They follow the same pattern: a head made of
                // fragments, the sEndDate expression, the escaped BTypeID_ and the shared sFilter.
                // They differ only in some fragment ids and in the sql11 column.
                strSql.Append(StringTable.GetString(1407331)
                    + StringTable.GetString(2229248)
                    + StringTable.GetString(2229614)
                    + StringTable.GetString(2079881)
                    + StringTable.GetString(2079990)
                    + StringTable.GetString(2229920) + sSortID + StringTable.GetString(2080373)
                    + StringTable.GetString(1408155)
                    + StringTable.GetString(2229957) + sql6 + StringTable.GetString(2230026)
                    + StringTable.GetString(2230550)
                    + StringTable.GetString(2230609)
                    + StringTable.GetString(2230777)
                    + sql11 + StringTable.GetString(45231)
                    + StringTable.GetString(1408348) + sEndDate
                    + StringTable.GetString(2021223) + BTypeID_.Replace("'", "''")
                    + StringTable.GetString(1324400) + sql12 + sUnitDM + sql7
                    + sFilter);

                // This second block starts with fragment 2230881 instead of 1407331, joining it
                // onto the text of the first block.
                strSql.Append(StringTable.GetString(2230881)
                    + StringTable.GetString(2229248)
                    + StringTable.GetString(2230908)
                    + StringTable.GetString(2079881)
                    + StringTable.GetString(2079990)
                    + StringTable.GetString(2231216) + sSortID + StringTable.GetString(2080373)
                    + StringTable.GetString(1408155)
                    + StringTable.GetString(2229957) + sql6 + StringTable.GetString(2231251)
                    + StringTable.GetString(2231771)
                    + StringTable.GetString(2230609)
                    + StringTable.GetString(2231828)
                    + StringTable.GetString(1408348) + sEndDate
                    + StringTable.GetString(2021223) + BTypeID_.Replace("'", "''")
                    + StringTable.GetString(1324400) + sUnitDM + sql7
                    + sFilter);

                // The third block differs from the second mainly in fragments 2231970, 2232262,
                // 2232355 and 2232394.
                strSql.Append(StringTable.GetString(2230881)
                    + StringTable.GetString(2229248)
                    + StringTable.GetString(2231970)
                    + StringTable.GetString(2232262)
                    + StringTable.GetString(2079990)
                    + StringTable.GetString(2232355) + sSortID + StringTable.GetString(2080373)
                    + StringTable.GetString(1408155)
                    + StringTable.GetString(2229957) + sql6 + StringTable.GetString(2232394)
                    + StringTable.GetString(2231771)
                    + StringTable.GetString(2230609)
                    + StringTable.GetString(2231828)
                    + StringTable.GetString(1408348) + sEndDate
                    + StringTable.GetString(2021223) + BTypeID_.Replace("'", "''")
                    + StringTable.GetString(1324400) + sUnitDM + sql7
                    + sFilter);

                // The closing fragment is followed by the SortID clause, for example SortID "2"
                // appends "Where a.CSID IS NULL".
                strSql.Append(StringTable.GetString(2232918) + sql5);
            }

            DataTable dt = new DataTable();
            
            // The table returned by DbHelperSQL.Query is what this method returns. The local dt is
            // only passed in as an argument.
            return DbHelperSQL.Query(DbName, strSql.ToString(), dt);
        }
    }
}
