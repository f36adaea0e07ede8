/*
 * Builds and runs the dealer business report as an override on SaleReportPhoneInterface, inside a
 * partial PhoneReportService2. It loads shared ref fields through Fuchsia.Load, pins three of them
 * to one StringTable entry, passes most text filters through EscapeSql, then assembles query text
 * in a StringBuilder from StringTable entries with filter values spliced between them. IsBusiness
 * picks one of two layouts: a single block, or three blocks of near-identical shape plus a closing
 * fragment carrying a SortID-based choice. The text runs against the database named by DbName and
 * the filled DataTable is returned.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class PhoneReportService2 : SaleReportPhoneInterface
    {
        /// <summary>
        /// Only some parameters reach the query: STypeID_, JHBeginDate, JHEndDate, ZT and PTypeID_
        /// are not read in this body, and BeginDate, EndDate, BillType, DJTQ, ETypeID2_ and SortID
        /// only matter on the non-IsBusiness-match path.
        /// </summary>
        public override System.Data.DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // PNum, BNum, KNum, ANum, SNum and ENum are fields shared with the rest of the class
            // and are passed by ref, so Load may replace them before the lines below read them.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // BNum, KNum and ENum are overwritten right after Load with the same entry the later
            // checks compare against, so those checks see whatever this lookup returns rather than
            // what Load produced.
            BNum = StringTable.GetString(12982);
            KNum = StringTable.GetString(12982);
            ENum = StringTable.GetString(12982);
            // Every value spliced into the query text below goes through EscapeSql first, except
            // SortID and IsBusiness, which only pick among StringTable entries and are never
            // concatenated in.
            BillCode = EscapeSql(BillCode);
            Comment = EscapeSql(Comment);
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            ETypeID2_ = EscapeSql(ETypeID2_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            BillType = EscapeSql(BillType);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            StringBuilder strSql = new StringBuilder();
            // Stays empty unless SortID, once trimmed, equals one of three entries; a null SortID
            // skips the tests and leaves it empty. It is only appended on the non-matching
            // IsBusiness path.
            string strShiJiLP = "";
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    strShiJiLP = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    strShiJiLP = StringTable.GetString(1256894);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    strShiJiLP = StringTable.GetString(1395881);
                }
            }
            string strShengJi = "";
            string strNames = "";
            DataTable ds;
            // Plain equality without Trim, so a padded or null IsBusiness falls through to the
            // else branch.
            if (IsBusiness == StringTable.GetString(1198847))
            {
                string strSunType1 = "";
                string strSunType2 = "";
                // With BNum pinned above, this adds the extra fragment into the first block's
                // middle concat; strSunType2 stays empty on this path.
                if (BNum == StringTable.GetString(12982))
                {
                    strSunType1 = StringTable.GetString(195092);
                }

                // Fragments are appended in a fixed order; reordering them changes the query text
                // itself, since each entry continues where the previous one stopped.
                strSql.Append(StringTable.GetString(2076760));
                strSql.Append(StringTable.GetString(2077010));
                strSql.Append(StringTable.GetString(2077198));
                strSql.Append(StringTable.GetString(2077422));
                strSql.Append(StringTable.GetString(2077664));
                strSql.Append(StringTable.GetString(2077717));
                strSql.Append(StringTable.GetString(2077971));
                strSql.Append(StringTable.GetString(2078072));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2078312),
                    strShengJi,
                    StringTable.GetString(2078435),
                    strSunType1,
                    StringTable.GetString(2078609)
                }));
                strSql.Append(StringTable.GetString(2078749));
                strSql.Append(StringTable.GetString(2078806));
                // BTypeID_ sits between two entries; strNames and strSunType2 are empty on this
                // path, so only the closing entry follows the ID.
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2078998),
                    BTypeID_,
                    StringTable.GetString(1324400),
                    strNames,
                    strSunType2
                }));
                // KTypeID_, ETypeID_ and DTypeID_ are spliced in that order, each framed by its
                // own entry.
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2079015),
                    KTypeID_,
                    StringTable.GetString(2079060),
                    ETypeID_,
                    StringTable.GetString(1986988),
                    DTypeID_,
                    StringTable.GetString(1324400)
                }));
                // BillCode and Comment close the single-block query; BeginDate and EndDate are not
                // used on this path.
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2079109),
                    BillCode,
                    StringTable.GetString(2079154),
                    Comment,
                    StringTable.GetString(1324400)
                }));
            }
            else
            {
                string Account = StringTable.GetString(1401925);
                string strETypeID2 = "";
                string strBillType = "";
                string strKAmount = "";
                string strBAmount = "";
                string strSunType1 = "";
                string strSunType2 = "";
                // An empty BillType leaves strBillType empty so no bill-type fragment is emitted;
                // otherwise the escaped value is wrapped between two entries.
                if (BillType != "")
                {
                    strBillType = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
                }
                // IsBusiness must be non-null here because Trim is called on it; its trimmed value
                // maps to one of three Account entries, with the last entry as the fallback for
                // any other value.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    Account = StringTable.GetString(14008);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    Account = StringTable.GetString(12982);
                }
                else
                {
                    Account = StringTable.GetString(1401934);
                }
                // Only when DJTQ matches does ETypeID2_ get wrapped into a fragment; otherwise
                // strETypeID2 stays empty and the second employee filter drops out of all three
                // blocks.
                if (DJTQ == StringTable.GetString(39499))
                {
                    strETypeID2 = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // Because BNum and KNum were pinned after Load, these tests compare against the
                // value they were just given, so strBAmount and strKAmount receive their fragments
                // whenever the lookup returns the same text both times.
                if (BNum == StringTable.GetString(12982))
                {
                    strBAmount = StringTable.GetString(2017261);
                    strSunType1 = "";
                }
                if (KNum == StringTable.GetString(12982))
                {
                    strKAmount = StringTable.GetString(1398681);
                    strSunType2 = "";
                }

                // First of three blocks; each repeats the Account, ID, bill and date filters so
                // all three apply the same conditions.
                strSql.Append(StringTable.GetString(1407331));
                strSql.Append(StringTable.GetString(2079207));
                strSql.Append(StringTable.GetString(2079573));
                strSql.Append(StringTable.GetString(2079881));
                strSql.Append(StringTable.GetString(2079990));
                // strKAmount is framed identically in all three blocks, so the KNum choice affects
                // each block the same way.
                strSql.Append(string.Concat(StringTable.GetString(2080340), strKAmount, StringTable.GetString(2080373)));
                strSql.Append(StringTable.GetString(1408155));
                strSql.Append(string.Concat(StringTable.GetString(2080464), strShengJi, StringTable.GetString(2080535)));
                strSql.Append(StringTable.GetString(2080953));
                strSql.Append(StringTable.GetString(2081008));
                // strBAmount follows this entry directly with no closing entry of its own; the
                // next concat starts with the Account section.
                strSql.Append(StringTable.GetString(2081172) + strBAmount);
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1408348),
                    Account,
                    StringTable.GetString(2021223),
                    BTypeID_,
                    StringTable.GetString(1324400),
                    strSunType1,
                    strSunType2,
                    strNames
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401128),
                    ETypeID_,
                    StringTable.GetString(102952),
                    strETypeID2,
                    StringTable.GetString(1546638),
                    KTypeID_,
                    StringTable.GetString(1324400)
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2081328),
                    BillCode,
                    StringTable.GetString(102952),
                    strBillType,
                    StringTable.GetString(1408533),
                    Comment,
                    StringTable.GetString(102952)
                }));
                // Escaped BeginDate and EndDate bound this block; the closing entry differs per
                // block and joins it to the next one.
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(2081371)
                }));

                // Second block reuses most of the first block's entries but swaps a few and, in
                // its Account concat, leaves out strSunType1 and strBAmount.
                strSql.Append(StringTable.GetString(2079207));
                strSql.Append(StringTable.GetString(2081649));
                strSql.Append(StringTable.GetString(2079881));
                strSql.Append(StringTable.GetString(2079990));
                strSql.Append(string.Concat(StringTable.GetString(2080340), strKAmount, StringTable.GetString(2080373)));
                strSql.Append(StringTable.GetString(1408155));
                strSql.Append(string.Concat(StringTable.GetString(2081923), strShengJi, StringTable.GetString(2081996)));
                strSql.Append(StringTable.GetString(2082508));
                strSql.Append(StringTable.GetString(2082567));
                strSql.Append(StringTable.GetString(2082735));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1408348),
                    Account,
                    StringTable.GetString(2021223),
                    BTypeID_,
                    StringTable.GetString(1324400),
                    strSunType2,
                    strNames
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401128),
                    ETypeID_,
                    StringTable.GetString(102952),
                    strETypeID2,
                    StringTable.GetString(1546638),
                    KTypeID_,
                    StringTable.GetString(1324400)
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2081328),
                    BillCode,
                    StringTable.GetString(102952),
                    strBillType,
                    StringTable.GetString(1408533),
                    Comment,
                    StringTable.GetString(102952)
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(2082798)
                }));

                // Third block mirrors the first block's shape, including strBAmount and
                // strSunType1, with different opening and closing entries.
                strSql.Append(StringTable.GetString(2083034));
                strSql.Append(StringTable.GetString(2083420));
                strSql.Append(StringTable.GetString(2079881));
                strSql.Append(StringTable.GetString(2079990));
                strSql.Append(string.Concat(StringTable.GetString(2080340), strKAmount, StringTable.GetString(2080373)));
                strSql.Append(StringTable.GetString(1408155));
                strSql.Append(string.Concat(StringTable.GetString(2080464), strShengJi, StringTable.GetString(2083728)));
                strSql.Append(StringTable.GetString(2080953));
                strSql.Append(StringTable.GetString(2081008));
                strSql.Append(StringTable.GetString(2081172) + strBAmount);
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1408348),
                    Account,
                    StringTable.GetString(2021223),
                    BTypeID_,
                    StringTable.GetString(1324400),
                    strSunType1,
                    strSunType2,
                    strNames
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1401128),
                    ETypeID_,
                    StringTable.GetString(102952),
                    strETypeID2,
                    StringTable.GetString(1546638),
                    KTypeID_,
                    StringTable.GetString(1324400)
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(2081328),
                    BillCode,
                    StringTable.GetString(102952),
                    strBillType,
                    StringTable.GetString(1408533),
                    Comment,
                    StringTable.GetString(102952)
                }));
                strSql.Append(string.Concat(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(2084146)
                }));
                // Closing fragment; strShiJiLP from the SortID check lands between two entries,
                // and an empty value leaves just those two entries joined.
                strSql.Append(string.Concat(StringTable.GetString(1993363), strShiJiLP, StringTable.GetString(195092)));
            }

            // A new DataTable is handed to QueryDataTable along with the finished text, and its
            // return value becomes the result.
            ds = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), ds);
        }
    }
}
