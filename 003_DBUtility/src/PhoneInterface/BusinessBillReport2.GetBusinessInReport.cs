/*
 * Builds one SQL query text from many filter arguments, runs it against the database named by
 * DbName and returns one table from the result. Comparing IsBusiness with a looked-up string picks
 * one of two branches, and each branch builds a different query in the shared StringBuilder. Every
 * SQL fragment comes from StringTable.GetString, and array sizes and slot positions come from
 * IntConstants.GetIndex, so the final text is only visible at run time. Optional fragments stay
 * empty when their inputs are empty, and permission-dependent fragments depend on the inherited
 * BNum, KNum and PNum fields and on UserID.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Data.SQLite;
using Model;
using System.Linq;
using System.Web;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport2 : SolnoRenPhoneInterface
    {
        #region 采购订单_采购入库单
        /// <summary>
        /// Returns the table produced by the assembled query. No branch returns early, so every
        /// call ends at the single Query call at the bottom.
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Collects the query text in the first branch. The second branch replaces this builder
            // with a new one before appending anything.
            StringBuilder str = new StringBuilder();
            string Flag = "";
            string IfSort = "";
            // Sets the instance field ENum to the same lookup string that BNum, KNum and PNum are
            // compared against below. Because it is instance state, later code reading ENum on
            // this object sees this value.
            ENum = StringTable.GetString(12982);
            string STypeName = "";
            // Exact comparison with no Trim, unlike the three-way check in the other branch. An
            // IsBusiness value with surrounding spaces never reaches this branch. A null
            // IsBusiness goes to the other branch, where IsBusiness.Trim() then throws
            // NullReferenceException.
            if (IsBusiness == StringTable.GetString(1198847))
            {
                // BillTypeSql stays empty when BillType is null or empty, so the bill-type
                // condition disappears from every place it is concatenated. Otherwise the escaped
                // value sits between two fixed fragments.
                string BillTypeSql = "";
                if (!string.IsNullOrEmpty(BillType))
                    BillTypeSql = string.Concat(StringTable.GetString(2188698), EscapeSqlText(BillType), StringTable.GetString(3626));

                // Same pattern for ZT. An empty ZT leaves ZTSql empty, although the planned-date
                // range below can still fill it.
                string ZTSql = "";
                if (!string.IsNullOrEmpty(ZT))
                    ZTSql = string.Concat(StringTable.GetString(2188733), EscapeSqlText(ZT), StringTable.GetString(3626));

                // The planned-date range is added only when both JHBeginDate and JHEndDate differ
                // from "". If either one is empty, the range is dropped entirely. A null passes
                // this test, and string.Concat then treats the null slot as empty.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        // The slots are filled by looked-up index and joined by string.Concat in
                        // array order. Any slot left unassigned is null and adds nothing to the
                        // result.
                        string[] dateList = new string[IntConstants.GetIndex(217952)];
                        dateList[IntConstants.GetIndex(217956)] = ZTSql;
                        dateList[IntConstants.GetIndex(217960)] = StringTable.GetString(2188764);
                        dateList[IntConstants.GetIndex(217964)] = JHBeginDate;
                        dateList[IntConstants.GetIndex(217968)] = StringTable.GetString(2188797);
                        dateList[IntConstants.GetIndex(217972)] = JHEndDate;
                        dateList[IntConstants.GetIndex(217976)] = StringTable.GetString(75);
                        // Replaces ZTSql with the combined text, which keeps the earlier status
                        // fragment and adds the range pieces.
                        ZTSql = string.Concat(dateList);
                    }
                }

                // When the text form of STypeID_ trims to empty, the whole raw value goes inside
                // one fixed pair of fragments, and no split is done.
                if (SingletonHolder116.ToText(STypeID_).Trim() == "")
                {
                    STypeName = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    // A one-character separator array whose character value comes from
                    // IntConstants, used by the Split below.
                    char[] separators = new char[IntConstants.GetIndex(217980)];
                    separators[IntConstants.GetIndex(217984)] = (char)IntConstants.GetIndex(217988);
                    // Split keeps empty entries, so adjacent or trailing separators produce empty
                    // elements that are still wrapped in fragments by the loop.
                    string[] SortList = STypeID_.Split(separators);
                    // When the element count equals the looked-up number, the original unsplit
                    // STypeID_ is wrapped exactly as in the blank case above. Otherwise each
                    // element is wrapped on its own.
                    if (SortList.Length == IntConstants.GetIndex(217992))
                    {
                        STypeName = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                    }
                    else
                    {
                        // The first element (index 0) gets an opening fragment, the element at
                        // Length minus the looked-up offset gets a closing fragment, and the rest
                        // get a middle fragment. For example, if indexes 0, 1 and 2 of a
                        // three-item list are visited and 2 counts as last, the result is
                        // open+a+X, then mid+b+X, then mid+c+close, all appended to STypeName in
                        // that order.
                        for (int i = IntConstants.GetIndex(217996); i < SortList.Length; i += IntConstants.GetIndex(218004))
                        {
                            if (i == 0)
                                STypeName = string.Concat(STypeName, StringTable.GetString(2057965), SortList[i], StringTable.GetString(472134));
                            else if (i == SortList.Length - IntConstants.GetIndex(218000))
                                STypeName = string.Concat(STypeName, StringTable.GetString(2058014), SortList[i], StringTable.GetString(1228787));
                            else
                                STypeName = string.Concat(STypeName, StringTable.GetString(2058014), SortList[i], StringTable.GetString(472134));
                        }
                    }
                }

                string BNumSql = "";
                string BTypeSql = "";
                // BNumSql starts empty, so this step just picks one of two fragments: a fixed one
                // when BNum matches the lookup string, or one carrying the escaped UserID.
                if (BNum == StringTable.GetString(12982))
                    BNumSql = StringTable.GetString(195092);
                else
                    BNumSql = string.Concat(BNumSql, StringTable.GetString(2254623), EscapeSqlText(UserID), StringTable.GetString(3626));
                // The KNum check always appends to the BNumSql chosen above and never replaces it.
                // When KNum differs, UserID is placed twice between fixed fragments.
                if (KNum == StringTable.GetString(12982))
                {
                    BNumSql = StringConcatenator3.Concat(BNumSql, StringTable.GetString(1398681));
                }
                else
                {
                    string[] talist = new string[IntConstants.GetIndex(218008)];
                    talist[IntConstants.GetIndex(218012)] = BNumSql;
                    talist[IntConstants.GetIndex(218016)] = StringTable.GetString(2254769);
                    talist[IntConstants.GetIndex(218020)] = UserID;
                    talist[IntConstants.GetIndex(218024)] = StringTable.GetString(1544385);
                    talist[IntConstants.GetIndex(218028)] = UserID;
                    talist[IntConstants.GetIndex(218032)] = StringTable.GetString(3626);
                    BNumSql = string.Concat(talist);
                }

                // These stay empty unless PTypeID_ has text. When they are empty, Comment1
                // contributes nothing to the date condition later.
                string Phid = "";
                string Sortx = "";
                string Ph = "";
                string Comment1 = "";

                if (!string.IsNullOrEmpty(PTypeID_))
                {
                    // When UserID equals this one lookup value, Phid and Sortx become fixed
                    // fragments and the BNum, KNum and PNum checks are skipped for them.
                    if (UserID == StringTable.GetString(28256))
                    {
                        Phid = StringTable.GetString(195092);
                        Sortx = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            Phid = StringTable.GetString(195092);
                        }
                        else
                        {
                            // Phid first gets the UserID fragment. If KNum also differs, the next
                            // assignment replaces that text entirely instead of appending to it.
                            Phid = string.Concat(StringTable.GetString(2189209), UserID, StringTable.GetString(3626));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                string[] phList = new string[IntConstants.GetIndex(218036)];
                                phList[IntConstants.GetIndex(218040)] = StringTable.GetString(2254995);
                                phList[IntConstants.GetIndex(218044)] = UserID;
                                phList[IntConstants.GetIndex(218048)] = StringTable.GetString(2189611);
                                phList[IntConstants.GetIndex(218052)] = UserID;
                                phList[IntConstants.GetIndex(218056)] = StringTable.GetString(4546);
                                Phid = string.Concat(phList);
                            }
                        }
                        // Sortx depends only on PNum. Either it is a fixed fragment, or it holds
                        // UserID between two fragments.
                        if (PNum == StringTable.GetString(12982))
                            Sortx = StringTable.GetString(195092);
                        else
                            Sortx = string.Concat(StringTable.GetString(2255247), UserID, StringTable.GetString(3626));
                    }
                    // Builds the product-specific condition. The escaped filter values for
                    // product, employee, department, bill code, partner, stock, comment and the
                    // date range are each placed after a fixed fragment. Sortx, Phid and
                    // BillTypeSql are placed between them. The result is only used inside the date
                    // condition built below.
                    string[] talist = new string[IntConstants.GetIndex(218060)];
                    talist[IntConstants.GetIndex(218064)] = StringTable.GetString(1543539);
                    talist[IntConstants.GetIndex(218068)] = Sortx;
                    talist[IntConstants.GetIndex(218072)] = StringTable.GetString(2189800);
                    talist[IntConstants.GetIndex(218076)] = Flag;
                    talist[IntConstants.GetIndex(218080)] = Phid;
                    talist[IntConstants.GetIndex(218084)] = StringTable.GetString(1543689);
                    talist[IntConstants.GetIndex(218088)] = EscapeSqlText(PTypeID_);
                    talist[IntConstants.GetIndex(218092)] = StringTable.GetString(1543784);
                    talist[IntConstants.GetIndex(218096)] = EscapeSqlText(ETypeID_);
                    talist[IntConstants.GetIndex(218100)] = StringTable.GetString(2189835);
                    talist[IntConstants.GetIndex(218104)] = EscapeSqlText(DTypeID_);
                    talist[IntConstants.GetIndex(218108)] = StringTable.GetString(2189886);
                    talist[IntConstants.GetIndex(218112)] = EscapeSqlText(BillCode);
                    talist[IntConstants.GetIndex(218116)] = StringTable.GetString(1449586);
                    talist[IntConstants.GetIndex(218120)] = EscapeSqlText(BTypeID_);
                    talist[IntConstants.GetIndex(218124)] = StringTable.GetString(1397803);
                    talist[IntConstants.GetIndex(218128)] = EscapeSqlText(KTypeID_);
                    talist[IntConstants.GetIndex(218132)] = StringTable.GetString(1408475);
                    talist[IntConstants.GetIndex(218136)] = BillTypeSql;
                    talist[IntConstants.GetIndex(218140)] = StringTable.GetString(2190020);
                    talist[IntConstants.GetIndex(218144)] = EscapeSqlText(Comment);
                    talist[IntConstants.GetIndex(218148)] = StringTable.GetString(1544075);
                    talist[IntConstants.GetIndex(218152)] = EscapeSqlText(BeginDate);
                    talist[IntConstants.GetIndex(218156)] = StringTable.GetString(3626);
                    talist[IntConstants.GetIndex(218160)] = IfSort;
                    talist[IntConstants.GetIndex(218164)] = StringTable.GetString(2190063);
                    talist[IntConstants.GetIndex(218168)] = EscapeSqlText(EndDate);
                    talist[IntConstants.GetIndex(218172)] = StringTable.GetString(4546);
                    talist[IntConstants.GetIndex(218176)] = Ph;
                    talist[IntConstants.GetIndex(218180)] = StringTable.GetString(2190094);
                    Comment1 = string.Concat(talist);
                }

                // These fixed fragments open the first query. Append order is SQL order, so
                // inserting or reordering appends changes the statement.
                str.Append(StringTable.GetString(2190141));
                str.Append(StringTable.GetString(2077010));
                str.Append(StringTable.GetString(2077198));
                str.Append(StringTable.GetString(2077422));
                str.Append(StringTable.GetString(2077664));
                str.Append(StringTable.GetString(2190919));
                str.Append(StringTable.GetString(2191177));
                str.Append(StringTable.GetString(2255395));

                // Inserts the BNum/KNum-dependent BNumSql between fixed fragments of the select
                // part.
                string[] selectList = new string[IntConstants.GetIndex(218184)];
                selectList[IntConstants.GetIndex(218188)] = StringTable.GetString(2078312);
                selectList[IntConstants.GetIndex(218192)] = Flag;
                selectList[IntConstants.GetIndex(218196)] = StringTable.GetString(2191534);
                selectList[IntConstants.GetIndex(218200)] = BNumSql;
                selectList[IntConstants.GetIndex(218204)] = StringTable.GetString(2078609);
                str.Append(string.Concat(selectList));

                str.Append(StringTable.GetString(2078749));
                str.Append(StringTable.GetString(2078806));

                // Adds the partner value, the optional bill-type fragment and the sort fragment
                // built from STypeID_.
                string[] typeList = new string[IntConstants.GetIndex(218208)];
                typeList[IntConstants.GetIndex(218212)] = StringTable.GetString(2078998);
                typeList[IntConstants.GetIndex(218216)] = BTypeID_;
                typeList[IntConstants.GetIndex(218220)] = StringTable.GetString(1324400);
                typeList[IntConstants.GetIndex(218224)] = BillTypeSql;
                typeList[IntConstants.GetIndex(218228)] = IfSort;
                typeList[IntConstants.GetIndex(218232)] = BTypeSql;
                typeList[IntConstants.GetIndex(218236)] = STypeName;
                str.Append(string.Concat(typeList));

                // Adds the escaped begin and end dates, the stock, employee and department values,
                // and Comment1. Comment1 is empty whenever PTypeID_ was null or empty.
                string[] dateWhere = new string[IntConstants.GetIndex(218240)];
                dateWhere[IntConstants.GetIndex(218244)] = StringTable.GetString(1546783);
                dateWhere[IntConstants.GetIndex(218248)] = EscapeSqlText(BeginDate);
                dateWhere[IntConstants.GetIndex(218252)] = StringTable.GetString(1544110);
                dateWhere[IntConstants.GetIndex(218256)] = EscapeSqlText(EndDate);
                dateWhere[IntConstants.GetIndex(218260)] = StringTable.GetString(2191712);
                dateWhere[IntConstants.GetIndex(218264)] = KTypeID_;
                dateWhere[IntConstants.GetIndex(218268)] = StringTable.GetString(2079060);
                dateWhere[IntConstants.GetIndex(218272)] = ETypeID_;
                dateWhere[IntConstants.GetIndex(218276)] = StringTable.GetString(1986988);
                dateWhere[IntConstants.GetIndex(218280)] = DTypeID_;
                dateWhere[IntConstants.GetIndex(218284)] = StringTable.GetString(1324400);
                dateWhere[IntConstants.GetIndex(218288)] = Comment1;
                str.Append(string.Concat(dateWhere));

                // Ends the first query with the escaped bill code and comment, followed by ZTSql.
                // ZTSql may hold the status filter, the planned-date range, both, or nothing.
                string[] codeWhere = new string[IntConstants.GetIndex(218292)];
                codeWhere[IntConstants.GetIndex(218296)] = StringTable.GetString(2079109);
                codeWhere[IntConstants.GetIndex(218300)] = EscapeSqlText(BillCode);
                codeWhere[IntConstants.GetIndex(218304)] = StringTable.GetString(2191763);
                codeWhere[IntConstants.GetIndex(218308)] = EscapeSqlText(Comment);
                codeWhere[IntConstants.GetIndex(218312)] = StringTable.GetString(1324400);
                codeWhere[IntConstants.GetIndex(218316)] = ZTSql;
                str.Append(string.Concat(codeWhere));
            }
            else
            {
                // The other branch keeps its own permission fragments: BNumSql for the BNum/KNum
                // checks and PNumSql for the PNum check.
                string PNumSql = "";
                string BNumSql = "";
                string ExtraSql = "";
                string BusinessType = StringTable.GetString(1401925);

                // A blank STypeID_ is inserted twice in one five-piece fragment. The
                // single-element case below builds the same pieces but ends with a different
                // closing fragment.
                if (SingletonHolder116.ToText(STypeID_).Trim() == "")
                {
                    string[] sortSql = new string[IntConstants.GetIndex(218320)];
                    sortSql[IntConstants.GetIndex(218324)] = StringTable.GetString(2255649);
                    sortSql[IntConstants.GetIndex(218328)] = STypeID_;
                    sortSql[IntConstants.GetIndex(218332)] = StringTable.GetString(2255700);
                    sortSql[IntConstants.GetIndex(218336)] = STypeID_;
                    sortSql[IntConstants.GetIndex(218340)] = StringTable.GetString(1228787);
                    STypeName = string.Concat(sortSql);
                }
                else
                {
                    char[] separators = new char[IntConstants.GetIndex(218344)];
                    separators[IntConstants.GetIndex(218348)] = (char)IntConstants.GetIndex(218352);
                    // Splits on the looked-up separator. Empty entries are kept, so they are also
                    // wrapped in fragments.
                    string[] SortList = STypeID_.Split(separators);
                    if (SortList.Length == IntConstants.GetIndex(218356))
                    {
                        string[] sortSql = new string[IntConstants.GetIndex(218360)];
                        sortSql[IntConstants.GetIndex(218364)] = StringTable.GetString(2255649);
                        sortSql[IntConstants.GetIndex(218368)] = STypeID_;
                        sortSql[IntConstants.GetIndex(218372)] = StringTable.GetString(2255700);
                        sortSql[IntConstants.GetIndex(218376)] = STypeID_;
                        sortSql[IntConstants.GetIndex(218380)] = StringTable.GetString(2255749);
                        STypeName = string.Concat(sortSql);
                    }
                    else
                    {
                        // Each element is written twice into its fragment. The first, last and
                        // middle elements use different fragment sets, chosen by the same index
                        // tests as in the first branch, and each result is appended to STypeName.
                        for (int i = IntConstants.GetIndex(218384); i < SortList.Length; i += IntConstants.GetIndex(218476))
                        {
                            if (i == 0)
                            {
                                string[] sortSql = new string[IntConstants.GetIndex(218388)];
                                sortSql[IntConstants.GetIndex(218392)] = STypeName;
                                sortSql[IntConstants.GetIndex(218396)] = StringTable.GetString(2255762);
                                sortSql[IntConstants.GetIndex(218400)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218404)] = StringTable.GetString(2255815);
                                sortSql[IntConstants.GetIndex(218408)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218412)] = StringTable.GetString(2255749);
                                STypeName = string.Concat(sortSql);
                            }
                            else if (i == SortList.Length - IntConstants.GetIndex(218416))
                            {
                                string[] sortSql = new string[IntConstants.GetIndex(218420)];
                                sortSql[IntConstants.GetIndex(218424)] = STypeName;
                                sortSql[IntConstants.GetIndex(218428)] = StringTable.GetString(2255862);
                                sortSql[IntConstants.GetIndex(218432)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218436)] = StringTable.GetString(2255911);
                                sortSql[IntConstants.GetIndex(218440)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218444)] = StringTable.GetString(2255956);
                                STypeName = string.Concat(sortSql);
                            }
                            else
                            {
                                string[] sortSql = new string[IntConstants.GetIndex(218448)];
                                sortSql[IntConstants.GetIndex(218452)] = STypeName;
                                sortSql[IntConstants.GetIndex(218456)] = StringTable.GetString(2255862);
                                sortSql[IntConstants.GetIndex(218460)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218464)] = StringTable.GetString(2255815);
                                sortSql[IntConstants.GetIndex(218468)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218472)] = StringTable.GetString(2255749);
                                STypeName = string.Concat(sortSql);
                            }
                        }
                    }
                }

                // Trims IsBusiness and maps it to one of three BusinessType values. Any value
                // other than the two lookup strings falls to the last case, so BusinessType is
                // always reassigned here. A null IsBusiness throws at this Trim.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                    BusinessType = StringTable.GetString(14008);
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                    BusinessType = StringTable.GetString(12982);
                else
                    BusinessType = StringTable.GetString(1401934);

                // Sets the base permission fragment from BNum. The PTypeID_ block below can
                // override it.
                if (BNum == StringTable.GetString(12982))
                {
                    BNumSql = StringTable.GetString(45231);
                    ExtraSql = "";
                }
                else
                {
                    BNumSql = string.Concat(StringTable.GetString(2255971), UserID, StringTable.GetString(3626));
                }

                // Tests PTypeID_ through ToText. The product filter appended later tests it with
                // IsNullOrEmpty instead.
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // For this one UserID value, PNumSql gets a fixed fragment and BNumSql keeps
                    // whatever was set above.
                    if (UserID == StringTable.GetString(28256))
                    {
                        PNumSql = StringTable.GetString(3600);
                    }
                    else
                    {
                        // When BNum differs, BNumSql is overwritten with a new UserID fragment. If
                        // KNum also differs, it is overwritten again with a fragment that repeats
                        // UserID twice, so only the last assignment survives.
                        if (!(BNum == StringTable.GetString(12982)))
                        {
                            BNumSql = string.Concat(StringTable.GetString(2256117), UserID, StringTable.GetString(4546));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                string[] talist = new string[IntConstants.GetIndex(218480)];
                                talist[IntConstants.GetIndex(218484)] = StringTable.GetString(2189357);
                                talist[IntConstants.GetIndex(218488)] = UserID;
                                talist[IntConstants.GetIndex(218492)] = StringTable.GetString(1544385);
                                talist[IntConstants.GetIndex(218496)] = UserID;
                                talist[IntConstants.GetIndex(218500)] = StringTable.GetString(4546);
                                BNumSql = string.Concat(talist);
                            }
                        }
                        // Picks PNumSql from PNum. It stays empty when PTypeID_ is blank, so the
                        // fragment appended after its lead text is then just the lead text.
                        if (PNum == StringTable.GetString(12982))
                            PNumSql = StringTable.GetString(195092);
                        else
                            PNumSql = string.Concat(StringTable.GetString(2256263), UserID, StringTable.GetString(3626));
                    }
                }

                // A new builder, so this query holds only what this branch appends.
                str = new StringBuilder();
                str.Append(StringTable.GetString(2256407));
                str.Append(StringTable.GetString(2256773));
                str.Append(StringTable.GetString(2257043));
                str.Append(StringTable.GetString(2257241));
                str.Append(StringTable.GetString(2257475));
                str.Append(StringTable.GetString(2257661));
                str.Append(StringTable.GetString(2257931));
                str.Append(StringTable.GetString(2258081));
                str.Append(StringTable.GetString(2258138));
                str.Append(StringTable.GetString(2258308));
                str.Append(StringTable.GetString(2258602));
                str.Append(StringTable.GetString(2258734));
                str.Append(StringTable.GetString(2258787));
                str.Append(StringTable.GetString(2258826));
                str.Append(StringTable.GetString(2259068));
                str.Append(StringTable.GetString(2259256));
                // Places the permission fragments after their fixed lead fragments, in the middle
                // of the fixed query body.
                str.Append(StringConcatenator3.Concat(StringTable.GetString(2259359), BNumSql));
                str.Append(StringConcatenator3.Concat(StringTable.GetString(2259444), PNumSql));
                str.Append(StringTable.GetString(2259529));
                str.Append(StringTable.GetString(2259628));
                str.Append(StringTable.GetString(2259719));
                str.Append(StringTable.GetString(2259999));
                str.Append(StringTable.GetString(2260203));
                str.Append(StringTable.GetString(2260381));
                str.Append(StringTable.GetString(2260418));
                str.Append(StringTable.GetString(2260548));
                str.Append(StringTable.GetString(2260418));
                str.Append(StringTable.GetString(2260800));
                str.Append(StringTable.GetString(2260992));

                // Adds the escaped begin and end dates between fixed fragments. These are always
                // appended, even when the dates are empty.
                string[] dateWhere = new string[IntConstants.GetIndex(218504)];
                dateWhere[IntConstants.GetIndex(218508)] = StringTable.GetString(2261005);
                dateWhere[IntConstants.GetIndex(218512)] = EscapeSqlText(BeginDate);
                dateWhere[IntConstants.GetIndex(218516)] = StringTable.GetString(323663);
                dateWhere[IntConstants.GetIndex(218520)] = EscapeSqlText(EndDate);
                dateWhere[IntConstants.GetIndex(218524)] = StringTable.GetString(4546);
                str.Append(string.Concat(dateWhere));

                // The product and bill-type conditions are appended only when their arguments are
                // non-empty. An empty value adds no condition at all.
                if (!string.IsNullOrEmpty(PTypeID_))
                    str.Append(string.Concat(StringTable.GetString(2261068), EscapeSqlText(PTypeID_), StringTable.GetString(472134)));
                if (!string.IsNullOrEmpty(BillType))
                    str.Append(string.Concat(StringTable.GetString(2261113), EscapeSqlText(BillType), StringTable.GetString(75)));

                // The bill code and comment are always written, escaped. An empty value still
                // produces the surrounding fixed fragments.
                string[] codeWhere = new string[IntConstants.GetIndex(218528)];
                codeWhere[IntConstants.GetIndex(218532)] = StringTable.GetString(2261150);
                codeWhere[IntConstants.GetIndex(218536)] = EscapeSqlText(BillCode);
                codeWhere[IntConstants.GetIndex(218540)] = StringTable.GetString(2261191);
                codeWhere[IntConstants.GetIndex(218544)] = EscapeSqlText(Comment);
                codeWhere[IntConstants.GetIndex(218548)] = StringTable.GetString(102952);
                str.Append(string.Concat(codeWhere));

                // Adds the escaped partner, employee and stock values, then ExtraSql twice and the
                // STypeName sort fragment.
                string[] typeWhere = new string[IntConstants.GetIndex(218552)];
                typeWhere[IntConstants.GetIndex(218556)] = StringTable.GetString(2261240);
                typeWhere[IntConstants.GetIndex(218560)] = EscapeSqlText(BTypeID_);
                typeWhere[IntConstants.GetIndex(218564)] = StringTable.GetString(2079060);
                typeWhere[IntConstants.GetIndex(218568)] = EscapeSqlText(ETypeID_);
                typeWhere[IntConstants.GetIndex(218572)] = StringTable.GetString(1397803);
                typeWhere[IntConstants.GetIndex(218576)] = EscapeSqlText(KTypeID_);
                typeWhere[IntConstants.GetIndex(218580)] = StringTable.GetString(1324400);
                typeWhere[IntConstants.GetIndex(218584)] = ExtraSql;
                typeWhere[IntConstants.GetIndex(218588)] = ExtraSql;
                typeWhere[IntConstants.GetIndex(218592)] = STypeName;
                str.Append(string.Concat(typeWhere));

                // Wraps the BusinessType chosen above between fixed fragments, and the last append
                // closes the query.
                str.Append(string.Concat(StringTable.GetString(2261285), BusinessType, StringTable.GetString(2261443)));
                str.Append(StringTable.GetString(2261462));
            }

            // Passes DbName to DbHelperSQL.getDataBase, runs the text form of the builder through
            // Query, and picks one table by looked-up index. If the result has no table at that
            // index, the DataTableCollection indexer throws.
            return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(str)).Tables[IntConstants.GetIndex(218596)];
        }
        #endregion
    }
}
