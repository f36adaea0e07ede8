/*
 * Builds one SQL report query over dealer business records and returns its rows, filtered by the
 * caller's type IDs, bill code, bill type, comment, date ranges and an optional product ID. Every
 * piece of SQL text comes from StringTable and every array size and slot comes from IntConstants,
 * so the statement is assembled by joining table strings and escaped parameters in a fixed order.
 * The method first escapes inputs, picks a sort clause, loads per-user values through
 * Fuchsia.Load, and then lets IsBusiness choose one of two query shapes. The first shape is a
 * single query with an optional product union; the second is a multi-segment query whose middle
 * segment appears only when no product ID is given.
 */
using DBUtility.PhoneInterface;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {
        /// <summary>
        /// Returns the rows of the assembled query from the database named by DbName. Only
        /// BillType, ZT, JHBeginDate, JHEndDate and PTypeID_ are tested for emptiness before use;
        /// the other filter values are spliced in as given, after escaping. IsBusiness is trimmed
        /// without a null check, so a null value throws NullReferenceException. A null SortID only
        /// leaves the sort text empty.
        /// </summary>
        public override DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // These ten values pass through EscapeSql before any of them is placed into the query
            // text; UserID, the delivery dates and PTypeID_ are escaped further down, after the
            // load call.
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            ETypeID2_ = EscapeSql(ETypeID2_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            BillCode = EscapeSql(BillCode);
            BillType = EscapeSql(BillType);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            // Collects the final statement. Each branch appends its pieces in the order the SQL
            // needs them, so moving an Append changes the query itself.
            StringBuilder strSql = new StringBuilder();
            // Sort stays empty unless SortID matches one of three table strings; an empty Sort
            // leaves no ordering text at the end of the statement.
            string Sort = "";
            // Only SortID is null-checked here. It is converted with ToText and trimmed before
            // each comparison, so leading or trailing spaces do not block a match. The tests run
            // in order and the first match wins: a trimmed value equal to the second test string
            // gets the second clause, and a value matching none leaves Sort empty.
            if (SortID != null)
            {
                if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(14197))
                {
                    Sort = StringTable.GetString(1256803);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(889))
                {
                    Sort = StringTable.GetString(1256894);
                }
                else if (SingletonHolder116.ToText(SortID).Trim() == StringTable.GetString(1217111))
                {
                    Sort = StringTable.GetString(1395881);
                }
            }
            String sqlPJoinProjects = "";
            string sqlProjects = "";
            // Fills the per-user fields PNum, BNum, KNum, ANum, SNum and ENum through ref
            // arguments, using the database name and the UserID as received, before UserID is
            // escaped below.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // BNum, KNum and ENum are overwritten with the same table string right after loading,
            // so of the loaded values only PNum decides the permission branches further down.
            BNum = StringTable.GetString(12982);
            KNum = StringTable.GetString(12982);
            ENum = StringTable.GetString(12982);
            // UserID is escaped only after the load call, so the later comparison of UserID
            // against a table string compares the escaped form.
            UserID = EscapeSql(UserID);
            JHBeginDate = EscapeSql(JHBeginDate);
            JHEndDate = EscapeSql(JHEndDate);
            PTypeID_ = EscapeSql(PTypeID_);
            // strDate holds the optional delivery-date condition and strDateKP the optional status
            // condition. Only the business branch fills them, so in the other branch strDate is
            // inserted into its slots as an empty string.
            String strDate = "";
            String strDateKP = "";
            // strBalanceDate is filled in either branch when DJTQ matches its table string;
            // otherwise it goes into its slots as an empty string.
            String strBalanceDate = String.Empty;
            string sqlBrand = "";
            String strSubSql = "";
            String strMainSql = "";
            String tempSelAllowExp = "";
            String tempSelAllowExp2 = "";
            // The brand filter is built here from BillType before the remapping below. In the
            // business branch this filter therefore keeps the caller's value, while the other
            // branch rebuilds it after remapping.
            if (BillType != "")
            {
                sqlBrand = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
            }
            // The three remappings run in sequence, each seeing the result of the one before, so
            // their order matters if a replacement equals a later test value. A BillType matching
            // none of the tests is left as given.
            if (BillType == StringTable.GetString(2338))
            {
                BillType = StringTable.GetString(2215);
            }
            if (BillType == StringTable.GetString(2341))
            {
                BillType = StringTable.GetString(2222);
            }
            if (BillType == StringTable.GetString(805))
            {
                BillType = StringTable.GetString(2255);
            }
            // dt is only created just before the query runs; both branches below only append text
            // to strSql.
            DataTable dt;
            // The trimmed IsBusiness value equal to this table string selects the single-query
            // shape; any other value goes to the segmented shape, which tests IsBusiness again to
            // pick strFinished.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string sqlBDtlOrder = "";
                string sqlCDtlOrder = "";
                string strUnionSql = "";
                #region 交货
                // The delivery-date condition is built only when both JHBeginDate and JHEndDate
                // are non-empty; with either one empty, strDate stays empty and no delivery-date
                // condition reaches the query.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        // string.Concat joins the slots in array order, which is the order the
                        // GetIndex values give, and treats any slot left null as empty. The array
                        // size and the indices all come from IntConstants, so they must stay
                        // consistent or an IndexOutOfRangeException follows.
                        string[] strDateArr = new string[IntConstants.GetIndex(200520)];
                        strDateArr[IntConstants.GetIndex(200524)] = StringTable.GetString(1396310);
                        strDateArr[IntConstants.GetIndex(200528)] = JHBeginDate;
                        strDateArr[IntConstants.GetIndex(200532)] = StringTable.GetString(1396349);
                        strDateArr[IntConstants.GetIndex(200536)] = JHEndDate;
                        strDateArr[IntConstants.GetIndex(200540)] = StringTable.GetString(75);
                        strDate = string.Concat(strDateArr);
                    }
                }
                #endregion
                #region 状态
                // A non-empty ZT is wrapped between two table strings to form the status
                // condition; an empty ZT leaves strDateKP empty.
                if (ZT != "")
                {
                    strDateKP = string.Concat(StringTable.GetString(1396390), ZT, StringTable.GetString(3626));
                }
                // A matching DJTQ switches on the balance-date condition, which embeds ETypeID2_;
                // any other DJTQ value leaves strBalanceDate empty.
                if (DJTQ == StringTable.GetString(39499))
                {
                    strBalanceDate = string.Concat(StringTable.GetString(1396425), ETypeID2_, StringTable.GetString(3626));
                }
                #endregion
                // strA collects a condition on UserID and is extended only when UserID differs
                // from the compared table string and PNum differs from its table string.
                string strA = "";
                // The product union is built only when PTypeID_ is non-empty after ToText. With an
                // empty PTypeID_, strUnionSql stays empty and the statement ends with only Sort
                // after the fixed parts.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // One UserID value sets both order fragments directly and adds no user
                    // condition; every other user gets fragments chosen from BNum and PNum.
                    if (UserID == StringTable.GetString(38804))
                    {
                        sqlBDtlOrder = StringTable.GetString(195092);
                        sqlCDtlOrder = StringTable.GetString(3600);
                    }
                    else
                    {
                        // BNum was overwritten above with this same table string, so this branch
                        // is taken for every user reaching the else.
                        if (BNum == StringTable.GetString(12982))
                        {
                            sqlBDtlOrder = StringTable.GetString(195092);
                        }
                        // PNum comes from Fuchsia.Load, so this is the test that varies per user.
                        // Equal gives the plain fragment; different gives the alternative fragment
                        // plus a UserID condition appended to strA.
                        if (PNum == StringTable.GetString(12982))
                        {
                            sqlCDtlOrder = StringTable.GetString(195092);
                        }
                        else
                        {
                            sqlCDtlOrder = StringTable.GetString(1660747);
                            strA = string.Concat(strA, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }
                    }
                    // The union fragment interleaves table text with the two order fragments,
                    // PTypeID_, ETypeID_, the optional delivery, status and balance conditions,
                    // strA, and then DTypeID_, BillCode, BTypeID_, KTypeID_ and Comment. BeginDate
                    // and EndDate each appear twice, after separate table strings.
                    string[] strAArr = new string[IntConstants.GetIndex(200544)];
                    strAArr[IntConstants.GetIndex(200548)] = StringTable.GetString(1397204);
                    strAArr[IntConstants.GetIndex(200552)] = sqlPJoinProjects;
                    strAArr[IntConstants.GetIndex(200556)] = sqlBDtlOrder;
                    strAArr[IntConstants.GetIndex(200560)] = StringTable.GetString(1397344);
                    strAArr[IntConstants.GetIndex(200564)] = sqlCDtlOrder;
                    strAArr[IntConstants.GetIndex(200568)] = StringTable.GetString(1397379);
                    strAArr[IntConstants.GetIndex(200572)] = PTypeID_;
                    strAArr[IntConstants.GetIndex(200576)] = StringTable.GetString(1397496);
                    strAArr[IntConstants.GetIndex(200580)] = ETypeID_;
                    strAArr[IntConstants.GetIndex(200584)] = StringTable.GetString(472134);
                    strAArr[IntConstants.GetIndex(200588)] = strDate;
                    strAArr[IntConstants.GetIndex(200592)] = strDateKP;
                    strAArr[IntConstants.GetIndex(200596)] = sqlProjects;
                    strAArr[IntConstants.GetIndex(200600)] = strBalanceDate;
                    strAArr[IntConstants.GetIndex(200604)] = strA;
                    strAArr[IntConstants.GetIndex(200608)] = StringTable.GetString(1397551);
                    strAArr[IntConstants.GetIndex(200612)] = DTypeID_;
                    strAArr[IntConstants.GetIndex(200616)] = StringTable.GetString(1397596);
                    strAArr[IntConstants.GetIndex(200620)] = BillCode;
                    strAArr[IntConstants.GetIndex(200624)] = StringTable.GetString(1449586);
                    strAArr[IntConstants.GetIndex(200628)] = BTypeID_;
                    strAArr[IntConstants.GetIndex(200632)] = StringTable.GetString(1397803);
                    strAArr[IntConstants.GetIndex(200636)] = KTypeID_;
                    strAArr[IntConstants.GetIndex(200640)] = StringTable.GetString(1397850);
                    strAArr[IntConstants.GetIndex(200644)] = Comment;
                    strAArr[IntConstants.GetIndex(200648)] = StringTable.GetString(1397905);
                    strAArr[IntConstants.GetIndex(200652)] = BeginDate;
                    strAArr[IntConstants.GetIndex(200656)] = StringTable.GetString(1397948);
                    strAArr[IntConstants.GetIndex(200660)] = EndDate;
                    strAArr[IntConstants.GetIndex(200664)] = StringTable.GetString(2016803);
                    strAArr[IntConstants.GetIndex(200668)] = BeginDate;
                    strAArr[IntConstants.GetIndex(200672)] = StringTable.GetString(1544110);
                    strAArr[IntConstants.GetIndex(200676)] = EndDate;
                    strAArr[IntConstants.GetIndex(200680)] = StringTable.GetString(1984664);
                    strUnionSql = string.Concat(strAArr);
                }
                // strMainSql and strSubSql take fixed table strings, and both tempSelAllowExp
                // values are reset to empty before they are inserted.
                strMainSql = StringTable.GetString(2017261);
                tempSelAllowExp = "";
                strSubSql = StringTable.GetString(1398681);
                tempSelAllowExp2 = "";
                // The statement opens with four fixed table strings, then the sub-select text
                // around strSubSql and the main-select text around strMainSql.
                strSql.Append(StringTable.GetString(2017344));
                strSql.Append(StringTable.GetString(1985654));
                strSql.Append(StringTable.GetString(1985872));
                strSql.Append(StringTable.GetString(1450524));
                strSql.Append(string.Concat(StringTable.GetString(2017734), sqlPJoinProjects, strSubSql, StringTable.GetString(1400646)));
                strSql.Append(string.Concat(StringTable.GetString(45231), strMainSql, StringTable.GetString(1986796)));
                // Main filter: the balance-date condition and the project slot, then BTypeID_ and
                // DTypeID_, each between table strings.
                string[] strMainArr = new string[IntConstants.GetIndex(200684)];
                strMainArr[IntConstants.GetIndex(200688)] = StringTable.GetString(1401002);
                strMainArr[IntConstants.GetIndex(200692)] = strBalanceDate;
                strMainArr[IntConstants.GetIndex(200696)] = sqlProjects;
                strMainArr[IntConstants.GetIndex(200700)] = StringTable.GetString(1451224);
                strMainArr[IntConstants.GetIndex(200704)] = BTypeID_;
                strMainArr[IntConstants.GetIndex(200708)] = StringTable.GetString(1986988);
                strMainArr[IntConstants.GetIndex(200712)] = DTypeID_;
                strMainArr[IntConstants.GetIndex(200716)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strMainArr));
                // Adds conditions on ETypeID_, KTypeID_ and DTypeID_; DTypeID_ appears here a
                // second time after the main filter.
                string[] strEmpArr = new string[IntConstants.GetIndex(200720)];
                strEmpArr[IntConstants.GetIndex(200724)] = StringTable.GetString(1410068);
                strEmpArr[IntConstants.GetIndex(200728)] = ETypeID_;
                strEmpArr[IntConstants.GetIndex(200732)] = StringTable.GetString(1397803);
                strEmpArr[IntConstants.GetIndex(200736)] = KTypeID_;
                strEmpArr[IntConstants.GetIndex(200740)] = StringTable.GetString(1987037);
                strEmpArr[IntConstants.GetIndex(200744)] = DTypeID_;
                strEmpArr[IntConstants.GetIndex(200748)] = StringTable.GetString(472134);
                strSql.Append(string.Concat(strEmpArr));
                // Bill filters: BillCode, then the brand condition from sqlBrand, which is empty
                // when BillType was empty, then Comment.
                string[] strBillArr = new string[IntConstants.GetIndex(200752)];
                strBillArr[IntConstants.GetIndex(200756)] = StringTable.GetString(1401214);
                strBillArr[IntConstants.GetIndex(200760)] = BillCode;
                strBillArr[IntConstants.GetIndex(200764)] = StringTable.GetString(102952);
                strBillArr[IntConstants.GetIndex(200768)] = sqlBrand;
                strBillArr[IntConstants.GetIndex(200772)] = StringTable.GetString(1401259);
                strBillArr[IntConstants.GetIndex(200776)] = Comment;
                strBillArr[IntConstants.GetIndex(200780)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strBillArr));
                // Date range from BeginDate to EndDate, followed by the delivery-date and status
                // conditions; when both are empty, the range alone limits the rows.
                string[] strRangeArr = new string[IntConstants.GetIndex(200784)];
                strRangeArr[IntConstants.GetIndex(200788)] = StringTable.GetString(1401302);
                strRangeArr[IntConstants.GetIndex(200792)] = BeginDate;
                strRangeArr[IntConstants.GetIndex(200796)] = StringTable.GetString(1401339);
                strRangeArr[IntConstants.GetIndex(200800)] = EndDate;
                strRangeArr[IntConstants.GetIndex(200804)] = StringTable.GetString(3626);
                strRangeArr[IntConstants.GetIndex(200808)] = strDate;
                strRangeArr[IntConstants.GetIndex(200812)] = strDateKP;
                strRangeArr[IntConstants.GetIndex(200816)] = StringTable.GetString(1451267);
                strSql.Append(string.Concat(strRangeArr));
                strSql.Append(StringTable.GetString(1987084));
                // The tail adds the union fragment, which is empty without PTypeID_, and then
                // Sort, so Sort is always the final piece of this shape.
                string[] strOrderArr = new string[IntConstants.GetIndex(200820)];
                strOrderArr[IntConstants.GetIndex(200824)] = StringTable.GetString(1451415);
                strOrderArr[IntConstants.GetIndex(200828)] = tempSelAllowExp;
                strOrderArr[IntConstants.GetIndex(200832)] = tempSelAllowExp2;
                strOrderArr[IntConstants.GetIndex(200836)] = strUnionSql;
                strOrderArr[IntConstants.GetIndex(200840)] = StringTable.GetString(195092);
                strOrderArr[IntConstants.GetIndex(200844)] = Sort;
                strSql.Append(string.Concat(strOrderArr));
            }
            else
            {
                // Rebuilt after the BillType remapping, so in this branch the brand filter uses
                // the mapped value.
                if (BillType != "")
                {
                    sqlBrand = string.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
                }
                string sqlBAllow = "";
                string sqlCAllow = "";
                string strSaleSql = "";
                string strReturnSql = "";
                // strFinished defaults to one table string and is replaced when IsBusiness matches
                // either of two other values; it is inserted into every segment and every sale or
                // return block of this branch.
                string strFinished = StringTable.GetString(1401925);
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    strFinished = StringTable.GetString(39499);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    strFinished = StringTable.GetString(12982);
                }
                // Same rule as in the business branch: a matching DJTQ builds the balance-date
                // condition from ETypeID2_.
                if (DJTQ == StringTable.GetString(39499))
                {
                    strBalanceDate = string.Concat(StringTable.GetString(1396425), ETypeID2_, StringTable.GetString(3626));
                }
                // With a product ID, the sale and return fragments are built; without one, both
                // stay empty and the optional middle segment is appended further down instead.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    string strAllow = "";
                    // Permission fragments follow the same rule as the business branch. One UserID
                    // sets both directly; for everyone else, PNum decides whether a UserID
                    // condition goes into strAllow.
                    if (UserID == StringTable.GetString(38804))
                    {
                        sqlBAllow = StringTable.GetString(195092);
                        sqlCAllow = StringTable.GetString(3600);
                    }
                    else
                    {
                        // BNum was overwritten above with this same table string, so this branch
                        // is taken for every user reaching the else.
                        if (BNum == StringTable.GetString(12982))
                        {
                            sqlBAllow = StringTable.GetString(195092);
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            sqlCAllow = StringTable.GetString(195092);
                        }
                        else
                        {
                            sqlCAllow = StringTable.GetString(2018086);
                            strAllow = string.Concat(strAllow, StringTable.GetString(1407247), UserID, StringTable.GetString(4546));
                        }
                    }
                    // The sale fragment repeats one filter set in three blocks. Each block places
                    // the permission fragments, strFinished, the date, project, brand and user
                    // conditions, then PTypeID_, ETypeID_, DTypeID_, BillCode, BTypeID_, KTypeID_
                    // and Comment, and ends with the BeginDate to EndDate range.
                    string[] strSaleArr = new string[IntConstants.GetIndex(200848)];
                    strSaleArr[IntConstants.GetIndex(200852)] = StringTable.GetString(1402300);
                    strSaleArr[IntConstants.GetIndex(200856)] = sqlPJoinProjects;
                    strSaleArr[IntConstants.GetIndex(200860)] = sqlBAllow;
                    strSaleArr[IntConstants.GetIndex(200864)] = StringTable.GetString(1402440);
                    strSaleArr[IntConstants.GetIndex(200868)] = sqlCAllow;
                    strSaleArr[IntConstants.GetIndex(200872)] = StringTable.GetString(1402469);
                    strSaleArr[IntConstants.GetIndex(200876)] = strFinished;
                    strSaleArr[IntConstants.GetIndex(200880)] = StringTable.GetString(3626);
                    strSaleArr[IntConstants.GetIndex(200884)] = strDate;
                    strSaleArr[IntConstants.GetIndex(200888)] = sqlProjects;
                    strSaleArr[IntConstants.GetIndex(200892)] = sqlBrand;
                    strSaleArr[IntConstants.GetIndex(200896)] = strAllow;
                    strSaleArr[IntConstants.GetIndex(200900)] = StringTable.GetString(1402673);
                    strSaleArr[IntConstants.GetIndex(200904)] = PTypeID_;
                    strSaleArr[IntConstants.GetIndex(200908)] = StringTable.GetString(1402720);
                    strSaleArr[IntConstants.GetIndex(200912)] = ETypeID_;
                    strSaleArr[IntConstants.GetIndex(200916)] = StringTable.GetString(1402775);
                    strSaleArr[IntConstants.GetIndex(200920)] = DTypeID_;
                    strSaleArr[IntConstants.GetIndex(200924)] = StringTable.GetString(1402826);
                    strSaleArr[IntConstants.GetIndex(200928)] = BillCode;
                    strSaleArr[IntConstants.GetIndex(200932)] = StringTable.GetString(1449586);
                    strSaleArr[IntConstants.GetIndex(200936)] = BTypeID_;
                    strSaleArr[IntConstants.GetIndex(200940)] = StringTable.GetString(1397803);
                    strSaleArr[IntConstants.GetIndex(200944)] = KTypeID_;
                    strSaleArr[IntConstants.GetIndex(200948)] = StringTable.GetString(1402887);
                    strSaleArr[IntConstants.GetIndex(200952)] = Comment;
                    strSaleArr[IntConstants.GetIndex(200956)] = StringTable.GetString(1402946);
                    strSaleArr[IntConstants.GetIndex(200960)] = BeginDate;
                    strSaleArr[IntConstants.GetIndex(200964)] = StringTable.GetString(1397948);
                    strSaleArr[IntConstants.GetIndex(200968)] = EndDate;
                    // Second sale block: same filters, but the brand condition comes before the
                    // project and date slots, and different table strings sit around PTypeID_ and
                    // BillCode.
                    strSaleArr[IntConstants.GetIndex(200972)] = StringTable.GetString(2018209);
                    strSaleArr[IntConstants.GetIndex(200976)] = sqlPJoinProjects;
                    strSaleArr[IntConstants.GetIndex(200980)] = sqlBAllow;
                    strSaleArr[IntConstants.GetIndex(200984)] = StringTable.GetString(1403641);
                    strSaleArr[IntConstants.GetIndex(200988)] = sqlCAllow;
                    strSaleArr[IntConstants.GetIndex(200992)] = StringTable.GetString(1403668);
                    strSaleArr[IntConstants.GetIndex(200996)] = strFinished;
                    strSaleArr[IntConstants.GetIndex(201000)] = StringTable.GetString(3626);
                    strSaleArr[IntConstants.GetIndex(201004)] = sqlBrand;
                    strSaleArr[IntConstants.GetIndex(201008)] = sqlProjects;
                    strSaleArr[IntConstants.GetIndex(201012)] = strDate;
                    strSaleArr[IntConstants.GetIndex(201016)] = strAllow;
                    strSaleArr[IntConstants.GetIndex(201020)] = StringTable.GetString(1403791);
                    strSaleArr[IntConstants.GetIndex(201024)] = PTypeID_;
                    strSaleArr[IntConstants.GetIndex(201028)] = StringTable.GetString(1402720);
                    strSaleArr[IntConstants.GetIndex(201032)] = ETypeID_;
                    strSaleArr[IntConstants.GetIndex(201036)] = StringTable.GetString(1402775);
                    strSaleArr[IntConstants.GetIndex(201040)] = DTypeID_;
                    strSaleArr[IntConstants.GetIndex(201044)] = StringTable.GetString(1403910);
                    strSaleArr[IntConstants.GetIndex(201048)] = BillCode;
                    strSaleArr[IntConstants.GetIndex(201052)] = StringTable.GetString(1449586);
                    strSaleArr[IntConstants.GetIndex(201056)] = BTypeID_;
                    strSaleArr[IntConstants.GetIndex(201060)] = StringTable.GetString(1397803);
                    strSaleArr[IntConstants.GetIndex(201064)] = KTypeID_;
                    strSaleArr[IntConstants.GetIndex(201068)] = StringTable.GetString(1397850);
                    strSaleArr[IntConstants.GetIndex(201072)] = Comment;
                    strSaleArr[IntConstants.GetIndex(201076)] = StringTable.GetString(1403969);
                    strSaleArr[IntConstants.GetIndex(201080)] = BeginDate;
                    strSaleArr[IntConstants.GetIndex(201084)] = StringTable.GetString(1397948);
                    strSaleArr[IntConstants.GetIndex(201088)] = EndDate;
                    // Third sale block: same slot order as the first block, closed by its own
                    // table string.
                    strSaleArr[IntConstants.GetIndex(201092)] = StringTable.GetString(2018787);
                    strSaleArr[IntConstants.GetIndex(201096)] = sqlPJoinProjects;
                    strSaleArr[IntConstants.GetIndex(201100)] = sqlBAllow;
                    strSaleArr[IntConstants.GetIndex(201104)] = StringTable.GetString(1404668);
                    strSaleArr[IntConstants.GetIndex(201108)] = sqlCAllow;
                    strSaleArr[IntConstants.GetIndex(201112)] = StringTable.GetString(1404701);
                    strSaleArr[IntConstants.GetIndex(201116)] = strFinished;
                    strSaleArr[IntConstants.GetIndex(201120)] = StringTable.GetString(3626);
                    strSaleArr[IntConstants.GetIndex(201124)] = strDate;
                    strSaleArr[IntConstants.GetIndex(201128)] = sqlProjects;
                    strSaleArr[IntConstants.GetIndex(201132)] = sqlBrand;
                    strSaleArr[IntConstants.GetIndex(201136)] = strAllow;
                    strSaleArr[IntConstants.GetIndex(201140)] = StringTable.GetString(1403791);
                    strSaleArr[IntConstants.GetIndex(201144)] = PTypeID_;
                    strSaleArr[IntConstants.GetIndex(201148)] = StringTable.GetString(1402720);
                    strSaleArr[IntConstants.GetIndex(201152)] = ETypeID_;
                    strSaleArr[IntConstants.GetIndex(201156)] = StringTable.GetString(1402775);
                    strSaleArr[IntConstants.GetIndex(201160)] = DTypeID_;
                    strSaleArr[IntConstants.GetIndex(201164)] = StringTable.GetString(1403910);
                    strSaleArr[IntConstants.GetIndex(201168)] = BillCode;
                    strSaleArr[IntConstants.GetIndex(201172)] = StringTable.GetString(1449586);
                    strSaleArr[IntConstants.GetIndex(201176)] = BTypeID_;
                    strSaleArr[IntConstants.GetIndex(201180)] = StringTable.GetString(1397803);
                    strSaleArr[IntConstants.GetIndex(201184)] = KTypeID_;
                    strSaleArr[IntConstants.GetIndex(201188)] = StringTable.GetString(1397850);
                    strSaleArr[IntConstants.GetIndex(201192)] = Comment;
                    strSaleArr[IntConstants.GetIndex(201196)] = StringTable.GetString(1403969);
                    strSaleArr[IntConstants.GetIndex(201200)] = BeginDate;
                    strSaleArr[IntConstants.GetIndex(201204)] = StringTable.GetString(1397948);
                    strSaleArr[IntConstants.GetIndex(201208)] = EndDate;
                    strSaleArr[IntConstants.GetIndex(201212)] = StringTable.GetString(2019369);
                    strSaleSql = string.Concat(strSaleArr);
                    // The return fragment has two blocks. The first follows the sale layout with
                    // the brand condition before the project and date slots.
                    string[] strReturnArr = new string[IntConstants.GetIndex(201216)];
                    strReturnArr[IntConstants.GetIndex(201220)] = StringTable.GetString(1405302);
                    strReturnArr[IntConstants.GetIndex(201224)] = sqlPJoinProjects;
                    strReturnArr[IntConstants.GetIndex(201228)] = sqlBAllow;
                    strReturnArr[IntConstants.GetIndex(201232)] = StringTable.GetString(1405442);
                    strReturnArr[IntConstants.GetIndex(201236)] = sqlCAllow;
                    strReturnArr[IntConstants.GetIndex(201240)] = StringTable.GetString(1405471);
                    strReturnArr[IntConstants.GetIndex(201244)] = strFinished;
                    strReturnArr[IntConstants.GetIndex(201248)] = StringTable.GetString(3626);
                    strReturnArr[IntConstants.GetIndex(201252)] = sqlBrand;
                    strReturnArr[IntConstants.GetIndex(201256)] = sqlProjects;
                    strReturnArr[IntConstants.GetIndex(201260)] = strDate;
                    strReturnArr[IntConstants.GetIndex(201264)] = strAllow;
                    strReturnArr[IntConstants.GetIndex(201268)] = StringTable.GetString(1402673);
                    strReturnArr[IntConstants.GetIndex(201272)] = PTypeID_;
                    strReturnArr[IntConstants.GetIndex(201276)] = StringTable.GetString(1402720);
                    strReturnArr[IntConstants.GetIndex(201280)] = ETypeID_;
                    strReturnArr[IntConstants.GetIndex(201284)] = StringTable.GetString(1402775);
                    strReturnArr[IntConstants.GetIndex(201288)] = DTypeID_;
                    strReturnArr[IntConstants.GetIndex(201292)] = StringTable.GetString(1402826);
                    strReturnArr[IntConstants.GetIndex(201296)] = BillCode;
                    strReturnArr[IntConstants.GetIndex(201300)] = StringTable.GetString(1449586);
                    strReturnArr[IntConstants.GetIndex(201304)] = BTypeID_;
                    strReturnArr[IntConstants.GetIndex(201308)] = StringTable.GetString(1397803);
                    strReturnArr[IntConstants.GetIndex(201312)] = KTypeID_;
                    strReturnArr[IntConstants.GetIndex(201316)] = StringTable.GetString(1402887);
                    strReturnArr[IntConstants.GetIndex(201320)] = Comment;
                    strReturnArr[IntConstants.GetIndex(201324)] = StringTable.GetString(1402946);
                    strReturnArr[IntConstants.GetIndex(201328)] = BeginDate;
                    strReturnArr[IntConstants.GetIndex(201332)] = StringTable.GetString(1397948);
                    strReturnArr[IntConstants.GetIndex(201336)] = EndDate;
                    // Second return block: PTypeID_ sits before strFinished and does not come
                    // again after strAllow, unlike every sale block; the remaining filters and the
                    // date range follow as before.
                    strReturnArr[IntConstants.GetIndex(201340)] = StringTable.GetString(2019847);
                    strReturnArr[IntConstants.GetIndex(201344)] = sqlPJoinProjects;
                    strReturnArr[IntConstants.GetIndex(201348)] = sqlBAllow;
                    strReturnArr[IntConstants.GetIndex(201352)] = StringTable.GetString(1406251);
                    strReturnArr[IntConstants.GetIndex(201356)] = sqlCAllow;
                    strReturnArr[IntConstants.GetIndex(201360)] = StringTable.GetString(1406282);
                    strReturnArr[IntConstants.GetIndex(201364)] = PTypeID_;
                    strReturnArr[IntConstants.GetIndex(201368)] = StringTable.GetString(1406387);
                    strReturnArr[IntConstants.GetIndex(201372)] = strFinished;
                    strReturnArr[IntConstants.GetIndex(201376)] = StringTable.GetString(3626);
                    strReturnArr[IntConstants.GetIndex(201380)] = strDate;
                    strReturnArr[IntConstants.GetIndex(201384)] = sqlProjects;
                    strReturnArr[IntConstants.GetIndex(201388)] = sqlBrand;
                    strReturnArr[IntConstants.GetIndex(201392)] = strAllow;
                    strReturnArr[IntConstants.GetIndex(201396)] = StringTable.GetString(1406422);
                    strReturnArr[IntConstants.GetIndex(201400)] = ETypeID_;
                    strReturnArr[IntConstants.GetIndex(201404)] = StringTable.GetString(1402775);
                    strReturnArr[IntConstants.GetIndex(201408)] = DTypeID_;
                    strReturnArr[IntConstants.GetIndex(201412)] = StringTable.GetString(1403910);
                    strReturnArr[IntConstants.GetIndex(201416)] = BillCode;
                    strReturnArr[IntConstants.GetIndex(201420)] = StringTable.GetString(1449586);
                    strReturnArr[IntConstants.GetIndex(201424)] = BTypeID_;
                    strReturnArr[IntConstants.GetIndex(201428)] = StringTable.GetString(1397803);
                    strReturnArr[IntConstants.GetIndex(201432)] = KTypeID_;
                    strReturnArr[IntConstants.GetIndex(201436)] = StringTable.GetString(1397850);
                    strReturnArr[IntConstants.GetIndex(201440)] = Comment;
                    strReturnArr[IntConstants.GetIndex(201444)] = StringTable.GetString(1403969);
                    strReturnArr[IntConstants.GetIndex(201448)] = BeginDate;
                    strReturnArr[IntConstants.GetIndex(201452)] = StringTable.GetString(1397948);
                    strReturnArr[IntConstants.GetIndex(201456)] = EndDate;
                    strReturnArr[IntConstants.GetIndex(201460)] = StringTable.GetString(2020427);
                    strReturnSql = string.Concat(strReturnArr);
                }
                // The same fixed main and sub fragments as in the business branch.
                strMainSql = StringTable.GetString(2017261);
                tempSelAllowExp = "";
                strSubSql = StringTable.GetString(1398681);
                tempSelAllowExp2 = "";
                // Unlike the business branch, the statement opens with one extra table string.
                // Each of the up to three segments begins with the same table string, appended
                // here, in the optional middle segment and before the last segment.
                strSql.Append(StringTable.GetString(1407331));
                strSql.Append(StringTable.GetString(2020905));
                strSql.Append(StringTable.GetString(1985654));
                strSql.Append(StringTable.GetString(1985872));
                strSql.Append(StringTable.GetString(1454532));
                strSql.Append(string.Concat(StringTable.GetString(1991229), sqlPJoinProjects, strSubSql, StringTable.GetString(1400646)));
                strSql.Append(string.Concat(StringTable.GetString(45231), strMainSql, StringTable.GetString(1991268)));
                // First segment's business filter: strFinished, then BTypeID_ and DTypeID_.
                string[] strBusArr = new string[IntConstants.GetIndex(201464)];
                strBusArr[IntConstants.GetIndex(201468)] = StringTable.GetString(1408348);
                strBusArr[IntConstants.GetIndex(201472)] = strFinished;
                strBusArr[IntConstants.GetIndex(201476)] = StringTable.GetString(2021223);
                strBusArr[IntConstants.GetIndex(201480)] = BTypeID_;
                strBusArr[IntConstants.GetIndex(201484)] = StringTable.GetString(1986988);
                strBusArr[IntConstants.GetIndex(201488)] = DTypeID_;
                strBusArr[IntConstants.GetIndex(201492)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strBusArr));
                // This segment puts the project and brand conditions after ETypeID_ and has no
                // balance-date condition; the later segments use strBalanceDate and the project
                // slot instead.
                string[] strTypeArr = new string[IntConstants.GetIndex(201496)];
                strTypeArr[IntConstants.GetIndex(201500)] = StringTable.GetString(1401128);
                strTypeArr[IntConstants.GetIndex(201504)] = ETypeID_;
                strTypeArr[IntConstants.GetIndex(201508)] = StringTable.GetString(472134);
                strTypeArr[IntConstants.GetIndex(201512)] = sqlProjects;
                strTypeArr[IntConstants.GetIndex(201516)] = sqlBrand;
                strTypeArr[IntConstants.GetIndex(201520)] = StringTable.GetString(1546638);
                strTypeArr[IntConstants.GetIndex(201524)] = KTypeID_;
                strTypeArr[IntConstants.GetIndex(201528)] = StringTable.GetString(1987037);
                strTypeArr[IntConstants.GetIndex(201532)] = DTypeID_;
                strTypeArr[IntConstants.GetIndex(201536)] = StringTable.GetString(472134);
                strSql.Append(string.Concat(strTypeArr));
                // Bill code, brand and comment filters, with a different table string after
                // BillCode than in the business branch.
                string[] strCodeArr = new string[IntConstants.GetIndex(201540)];
                strCodeArr[IntConstants.GetIndex(201544)] = StringTable.GetString(1401214);
                strCodeArr[IntConstants.GetIndex(201548)] = BillCode;
                strCodeArr[IntConstants.GetIndex(201552)] = StringTable.GetString(1408488);
                strCodeArr[IntConstants.GetIndex(201556)] = sqlBrand;
                strCodeArr[IntConstants.GetIndex(201560)] = StringTable.GetString(1401259);
                strCodeArr[IntConstants.GetIndex(201564)] = Comment;
                strCodeArr[IntConstants.GetIndex(201568)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strCodeArr));
                // The first segment ends with the date range and then the sale fragment, which is
                // empty when no PTypeID_ was given.
                string[] strRangeArr = new string[IntConstants.GetIndex(201572)];
                strRangeArr[IntConstants.GetIndex(201576)] = StringTable.GetString(1401302);
                strRangeArr[IntConstants.GetIndex(201580)] = BeginDate;
                strRangeArr[IntConstants.GetIndex(201584)] = StringTable.GetString(1401339);
                strRangeArr[IntConstants.GetIndex(201588)] = EndDate;
                strRangeArr[IntConstants.GetIndex(201592)] = StringTable.GetString(1991513);
                strRangeArr[IntConstants.GetIndex(201596)] = tempSelAllowExp;
                strRangeArr[IntConstants.GetIndex(201600)] = tempSelAllowExp2;
                strRangeArr[IntConstants.GetIndex(201604)] = strSaleSql;
                strRangeArr[IntConstants.GetIndex(201608)] = StringTable.GetString(1408826);
                strSql.Append(string.Concat(strRangeArr));
                // The middle segment is appended only when there is no product ID, so a call gets
                // either this segment or the sale and return fragments, never both.
                if (SingletonHolder116.ToText(PTypeID_) == "")
                {
                    strSql.Append(StringTable.GetString(2020905));
                    strSql.Append(StringTable.GetString(1991801));
                    strSql.Append(StringTable.GetString(1992003));
                    strSql.Append(StringTable.GetString(1454532));
                    // This segment's sub-select uses its own closing table string in place of
                    // strSubSql.
                    strSql.Append(string.Concat(StringTable.GetString(1407944), sqlPJoinProjects, StringTable.GetString(1992229)));
                    strSql.Append(string.Concat(StringTable.GetString(45231), strMainSql, StringTable.GetString(1991268)));
                    string[] strBusArr2 = new string[IntConstants.GetIndex(201612)];
                    strBusArr2[IntConstants.GetIndex(201616)] = StringTable.GetString(1408348);
                    strBusArr2[IntConstants.GetIndex(201620)] = strFinished;
                    strBusArr2[IntConstants.GetIndex(201624)] = StringTable.GetString(2021223);
                    strBusArr2[IntConstants.GetIndex(201628)] = BTypeID_;
                    strBusArr2[IntConstants.GetIndex(201632)] = StringTable.GetString(1986988);
                    strBusArr2[IntConstants.GetIndex(201636)] = DTypeID_;
                    strBusArr2[IntConstants.GetIndex(201640)] = StringTable.GetString(102952);
                    strSql.Append(string.Concat(strBusArr2));
                    // Unlike the first segment, this one carries the balance-date condition and
                    // the project slot but no brand slot here.
                    string[] strTypeArr2 = new string[IntConstants.GetIndex(201644)];
                    strTypeArr2[IntConstants.GetIndex(201648)] = StringTable.GetString(1401128);
                    strTypeArr2[IntConstants.GetIndex(201652)] = ETypeID_;
                    strTypeArr2[IntConstants.GetIndex(201656)] = StringTable.GetString(472134);
                    strTypeArr2[IntConstants.GetIndex(201660)] = strBalanceDate;
                    strTypeArr2[IntConstants.GetIndex(201664)] = sqlProjects;
                    strTypeArr2[IntConstants.GetIndex(201668)] = StringTable.GetString(1546638);
                    strTypeArr2[IntConstants.GetIndex(201672)] = KTypeID_;
                    strTypeArr2[IntConstants.GetIndex(201676)] = StringTable.GetString(1987037);
                    strTypeArr2[IntConstants.GetIndex(201680)] = DTypeID_;
                    strTypeArr2[IntConstants.GetIndex(201684)] = StringTable.GetString(472134);
                    strSql.Append(string.Concat(strTypeArr2));
                    string[] strCodeArr2 = new string[IntConstants.GetIndex(201688)];
                    strCodeArr2[IntConstants.GetIndex(201692)] = StringTable.GetString(1401214);
                    strCodeArr2[IntConstants.GetIndex(201696)] = BillCode;
                    strCodeArr2[IntConstants.GetIndex(201700)] = StringTable.GetString(1408488);
                    strCodeArr2[IntConstants.GetIndex(201704)] = sqlBrand;
                    strCodeArr2[IntConstants.GetIndex(201708)] = StringTable.GetString(1401259);
                    strCodeArr2[IntConstants.GetIndex(201712)] = Comment;
                    strCodeArr2[IntConstants.GetIndex(201716)] = StringTable.GetString(102952);
                    strSql.Append(string.Concat(strCodeArr2));
                    // This range closes with a different table string and inserts only
                    // tempSelAllowExp before the closing text.
                    string[] strRangeArr2 = new string[IntConstants.GetIndex(201720)];
                    strRangeArr2[IntConstants.GetIndex(201724)] = StringTable.GetString(1401302);
                    strRangeArr2[IntConstants.GetIndex(201728)] = BeginDate;
                    strRangeArr2[IntConstants.GetIndex(201732)] = StringTable.GetString(1401339);
                    strRangeArr2[IntConstants.GetIndex(201736)] = EndDate;
                    strRangeArr2[IntConstants.GetIndex(201740)] = StringTable.GetString(2021270);
                    strRangeArr2[IntConstants.GetIndex(201744)] = tempSelAllowExp;
                    strRangeArr2[IntConstants.GetIndex(201748)] = StringTable.GetString(1408826);
                    strSql.Append(string.Concat(strRangeArr2));
                }
                // The last segment is always appended, whatever PTypeID_ holds.
                strSql.Append(StringTable.GetString(2020905));
                strSql.Append(StringTable.GetString(2021438));
                strSql.Append(StringTable.GetString(1985872));
                strSql.Append(StringTable.GetString(1454532));
                strSql.Append(string.Concat(StringTable.GetString(1991229), sqlPJoinProjects, strSubSql, StringTable.GetString(1400646)));
                // Here the main-select closing text is appended on its own, without strMainSql and
                // its leading table string.
                strSql.Append(StringTable.GetString(1991268));
                // This segment's business filter has strFinished and DTypeID_ but no BTypeID_
                // slot.
                string[] strBusArr3 = new string[IntConstants.GetIndex(201752)];
                strBusArr3[IntConstants.GetIndex(201756)] = StringTable.GetString(1408348);
                strBusArr3[IntConstants.GetIndex(201760)] = strFinished;
                strBusArr3[IntConstants.GetIndex(201764)] = StringTable.GetString(1993075);
                strBusArr3[IntConstants.GetIndex(201768)] = DTypeID_;
                strBusArr3[IntConstants.GetIndex(201772)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strBusArr3));
                string[] strTypeArr3 = new string[IntConstants.GetIndex(201776)];
                strTypeArr3[IntConstants.GetIndex(201780)] = StringTable.GetString(1401128);
                strTypeArr3[IntConstants.GetIndex(201784)] = ETypeID_;
                strTypeArr3[IntConstants.GetIndex(201788)] = StringTable.GetString(472134);
                strTypeArr3[IntConstants.GetIndex(201792)] = strBalanceDate;
                strTypeArr3[IntConstants.GetIndex(201796)] = sqlProjects;
                strTypeArr3[IntConstants.GetIndex(201800)] = StringTable.GetString(1546638);
                strTypeArr3[IntConstants.GetIndex(201804)] = KTypeID_;
                // A different table string follows KTypeID_ here, and the filter closes with the
                // same text used after the bill filters.
                strTypeArr3[IntConstants.GetIndex(201808)] = StringTable.GetString(1993126);
                strTypeArr3[IntConstants.GetIndex(201812)] = DTypeID_;
                strTypeArr3[IntConstants.GetIndex(201816)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strTypeArr3));
                string[] strCodeArr3 = new string[IntConstants.GetIndex(201820)];
                strCodeArr3[IntConstants.GetIndex(201824)] = StringTable.GetString(1401214);
                strCodeArr3[IntConstants.GetIndex(201828)] = BillCode;
                strCodeArr3[IntConstants.GetIndex(201832)] = StringTable.GetString(1408488);
                strCodeArr3[IntConstants.GetIndex(201836)] = sqlBrand;
                strCodeArr3[IntConstants.GetIndex(201840)] = StringTable.GetString(1401259);
                strCodeArr3[IntConstants.GetIndex(201844)] = Comment;
                strCodeArr3[IntConstants.GetIndex(201848)] = StringTable.GetString(102952);
                strSql.Append(string.Concat(strCodeArr3));
                // The last segment ends with the return fragment, which is empty without a product
                // ID, followed by tempSelAllowExp2.
                string[] strRangeArr3 = new string[IntConstants.GetIndex(201852)];
                strRangeArr3[IntConstants.GetIndex(201856)] = StringTable.GetString(1401302);
                strRangeArr3[IntConstants.GetIndex(201860)] = BeginDate;
                strRangeArr3[IntConstants.GetIndex(201864)] = StringTable.GetString(1401339);
                strRangeArr3[IntConstants.GetIndex(201868)] = EndDate;
                strRangeArr3[IntConstants.GetIndex(201872)] = StringTable.GetString(2021624);
                strRangeArr3[IntConstants.GetIndex(201876)] = strReturnSql;
                strRangeArr3[IntConstants.GetIndex(201880)] = tempSelAllowExp2;
                strSql.Append(string.Concat(strRangeArr3));
                // StringConcatenator3 joins the closing table string with Sort, so the ordering
                // text is also the final piece in this shape.
                strSql.Append(StringConcatenator3.Concat(StringTable.GetString(1993363), Sort));
            }
            // A new empty DataTable is handed to QueryDataTable on the database resolved from
            // DbName, and the method returns whatever that call returns.
            dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(strSql), dt);
        }
    }
}
