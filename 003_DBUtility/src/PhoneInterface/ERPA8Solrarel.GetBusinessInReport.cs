/*
 * Builds one SQL statement for a business report from many filter strings and runs it against the
 * ERP database picked by DbName, returning the resulting DataTable. First, getUserPower loads the
 * user's permission flags into PNum, BNum, KNum, ANum, SNum and ENum, and most filter values go
 * through EscapeSqlText. Then the ordering, KTypeID and STypeID clauses are derived, and
 * IsBusiness picks one of two assemblies. Both assemblies build the text in sbwhere from
 * StringTable fragments, user-dependent permission pieces and the filters. Every piece of SQL text
 * comes from StringTable.GetString by integer key, so the query's real shape lives only in those
 * table entries.
 */
using Model;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        /// <summary>
        /// 提供报表查询
        /// </summary>
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_,string ETypeID_,string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // getUserPower fills the six permission flags by reference. It must run before any of
            // the branches below, because they all compare BNum, KNum, PNum and ENum against a
            // table entry to decide between unrestricted and per-user fragments.
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            // These thirteen values are replaced by their EscapeSqlText results before any
            // comparison or concatenation. Every later use sees only the escaped form, including
            // the BillType mapping, the empty checks and the KTypeID_ split.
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

            // Despite its name, sbwhere collects the whole statement, not just a where clause. Its
            // final text is the only query passed to the database call at the end.
            StringBuilder sbwhere = new StringBuilder();
            // Stays empty unless SortID matches one of the recognised values below. Both branches
            // append it as the very last piece of the statement, so an empty value leaves the
            // statement with no ordering fragment added.
            string strOrderby = "";
            if (SortID != null)
            {
                // Only the caller's value is lowered; the table entry is compared exactly as
                // stored, so it matches only if that entry is itself lower case.
                if (SortID.ToLower() == StringTable.GetString(14197))
                {
                    strOrderby = StringTable.GetString(1395701);
                }
                else if (SortID.ToLower() == StringTable.GetString(889))
                {
                    strOrderby = StringTable.GetString(1395792);
                }
                else if (SortID.ToLower() == StringTable.GetString(1217111))
                {
                    strOrderby = StringTable.GetString(1395881);
                }
            }
            try
            {
                // Runs even when SortID is null: ToLower then throws, and the catch picks the same
                // ordering as the value "5". So both a null SortID and "5" end with entry 1395936,
                // and "5" replaces any choice made above.
                if (SortID.ToLower() == "5")
                {
                    strOrderby = StringTable.GetString(1395936);
                }
            }
            catch 
            {
                strOrderby = StringTable.GetString(1395936);
            }
            // strEField and strEWhere are declared outside both branches. They hold the
            // ENum-dependent select fragment and filter, and stay empty when ENum compares equal
            // to the unrestricted entry.
            string strEField = "";
            string strEWhere = "";
            string strKTypeID = "";
            string strBillType;
            string strSTypeID;

            // An empty KTypeID_ still yields a clause, built from the same two fragments as a
            // single value with nothing between them. Only a non-empty value is split into a list.
            if (KTypeID_.ToLower() == "")
            {
                strKTypeID = StringTable.GetString(1395993) + KTypeID_ + StringTable.GetString(472134);
            }
            else
            {
                try
                {
                    // The separator is the character whose code IntConstants.GetIndex(141184)
                    // returns.
                    string[] StrArray = KTypeID_.Split((char)IntConstants.GetIndex(141184));
                    // A single part gets the plain single-value form. For several parts, say A, B
                    // and C, the loop builds GetString(1396040)+"A"+GetString(102952), then
                    // GetString(1396089)+"B"+GetString(472134), then
                    // GetString(1396089)+"C"+GetString(1228787). A two-part list has no middle
                    // piece, so the first and last forms meet directly.
                    if (StrArray.Length == 1)
                    {
                        strKTypeID = StringTable.GetString(1395993) + KTypeID_ + StringTable.GetString(472134);
                    }
                    else
                    {
                        for (int i = 0; i < StrArray.Length; i++)
                        {
                            if (i == 0)
                            {
                                strKTypeID += StringTable.GetString(1396040) + StrArray[i] + StringTable.GetString(102952);
                            }
                            else if (i == StrArray.Length - 1)
                            {
                                strKTypeID += StringTable.GetString(1396089) + StrArray[i] + StringTable.GetString(1228787);
                            }
                            else
                            {
                                strKTypeID += StringTable.GetString(1396089) + StrArray[i] + StringTable.GetString(472134);
                            }
                        }
                    }

                }
                catch
                {
                    // Any exception during the split or the loop discards the partial list text
                    // and falls back to the single-value form with the whole string.
                    strKTypeID = StringTable.GetString(1395993) + KTypeID_ + StringTable.GetString(472134);
                }
            }

            // The three checks run in sequence rather than as else-if, each on the value left by
            // the previous one. A BillType equal to entry 2338, 2341 or 805 is replaced by entry
            // 2215, 2222 or 2255 before it goes into the clause.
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

            strBillType = "";
            strSTypeID = "";
            // An empty BillType adds no bill-type clause at all. Any other value is wrapped
            // between entries 1396132 and 75 and inserted wherever strBillType appears below.
            if (BillType != "")
            {
                strBillType = StringTable.GetString(1396132) + BillType + StringTable.GetString(75);
            }

            // Same list handling as KTypeID_, but with the separator from key 141212 and its own
            // opening fragments 1396171, 1396218 and 1396267. The closing fragments are shared
            // with the KTypeID_ clause.
            if (STypeID_.ToLower() == "")
            {
                strSTypeID = StringTable.GetString(1396171) + STypeID_ + StringTable.GetString(472134);
            }
            else
            {
                try
                {
                    string[] StrArray = STypeID_.Split((char)IntConstants.GetIndex(141212));
                    if (StrArray.Length == 1)
                    {
                        strSTypeID = StringTable.GetString(1396171) + STypeID_ + StringTable.GetString(472134);
                    }
                    else
                    {
                        for (int i = 0; i < StrArray.Length; i++)
                        {
                            if (i == 0)
                            {
                                strSTypeID += StringTable.GetString(1396218) + StrArray[i] + StringTable.GetString(102952);
                            }
                            else if (i == StrArray.Length - 1)
                            {
                                strSTypeID += StringTable.GetString(1396267) + StrArray[i] + StringTable.GetString(1228787);
                            }
                            else
                            {
                                strSTypeID += StringTable.GetString(1396267) + StrArray[i] + StringTable.GetString(472134);
                            }
                        }
                    }
                }
                catch
                {
                    strSTypeID = StringTable.GetString(1396171) + STypeID_ + StringTable.GetString(472134);
                }
            }

            // One IsBusiness value selects this single-part statement. Every other value falls to
            // the else branch, which builds a multi-part statement and chooses strBusinessType
            // from IsBusiness there.
            if (IsBusiness.ToLower() == StringTable.GetString(1198847))
            {
                string Where_date = "";
                string Zt_data = "";
                string strBTypeID = "";
                string strKUser = "";
                string strBField = "";
                string strKField = "";
                string Refund = "";
                // The JH date clause is built only when both JHBeginDate and JHEndDate are
                // non-empty. A single bound produces no clause rather than an open range.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        Where_date = StringTable.GetString(1396310) + JHBeginDate + StringTable.GetString(1396349) + JHEndDate + StringTable.GetString(75);
                    }
                }

                // A non-empty ZT is inserted as given between entries 1396390 and 3626. Empty
                // leaves Zt_data empty, so no status filter is added.
                if (ZT != "")
                {
                    Zt_data = StringTable.GetString(1396390) + ZT + StringTable.GetString(3626);
                }

                //订金退回
                if (DJTQ == StringTable.GetString(39499))
                {
                    Refund = StringTable.GetString(1396425) + ETypeID2_ + StringTable.GetString(3626);
                }

                #region 组装SQL

                string strPBField = "";
                string strPPField = "";
                string strPSql = "";
                string strPWhere = "";
                // The product subquery is built only for a non-empty PTypeID_; ToString on a
                // string returns the same text. With an empty PTypeID_, strPSql and strPWhere stay
                // empty, and the final append adds only the user restrictions and ordering.
                if (PTypeID_.ToString() != "")
                {
                    // A UserID equal to entry 28256 gets both unrestricted field fragments and
                    // skips every permission check, so strPWhere stays empty. The main permission
                    // block further down tests UserID against a different entry, 38804.
                    if (UserID == StringTable.GetString(28256))
                    {
                        strPBField = StringTable.GetString(195092);
                        strPPField = StringTable.GetString(3600);
                    }
                    else
                    {
                        // A flag equal to entry 12982 means unrestricted. Otherwise a restricted
                        // field fragment is used and strPWhere is set to a user filter carrying
                        // UserID. When KNum is also restricted, both strPBField and strPWhere are
                        // replaced, not extended, by the combined form that names UserID twice.
                        if (BNum == StringTable.GetString(12982))
                        {
                            strPBField = StringTable.GetString(195092);
                        }
                        else
                        {
                            strPBField = StringTable.GetString(1396456);
                            strPWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(3626);
                            if (KNum != StringTable.GetString(12982))
                            {
                                strPBField = StringTable.GetString(1396614);
                                strPWhere = StringTable.GetString(1396840) + UserID + StringTable.GetString(1396875) + UserID + StringTable.GetString(151464);
                            }
                        }
                        // A restricted PNum appends to strPWhere instead of replacing it. The
                        // product restriction therefore combines with whatever the BNum and KNum
                        // checks left, or stands alone when BNum was unrestricted.
                        if (PNum == StringTable.GetString(12982))
                        {
                            strPPField = StringTable.GetString(195092);
                        }
                        else
                        {
                            strPPField = StringTable.GetString(1396912);
                            strPWhere = strPWhere + StringTable.GetString(1397023) + UserID + StringTable.GetString(151464);
                        }
                        // Sets the shared ENum fragments here, inside the product path. The main
                        // permission block below assigns them again by the same rule, so the main
                        // query gets them even when PTypeID_ is empty.
                        if (ENum == StringTable.GetString(12982))
                        {
                            strEField = "";
                        }
                        else
                        {
                            strEField = StringTable.GetString(1397058);
                            strEWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }
                    // Joins the product subquery in a fixed order: the select fields, then
                    // PTypeID_ and the other filters. Where_date, Zt_data, strEWhere and Refund go
                    // in early. EndDate and strKTypeID each appear twice, so the subquery applies
                    // the date bound and the KTypeID list in two places.
                    strPSql = StringTable.GetString(1397204) + strEField + strPBField
                        + StringTable.GetString(1397344) + strPPField
                        + StringTable.GetString(1397379) + PTypeID_
                        + StringTable.GetString(1397496) + ETypeID_
                        + StringTable.GetString(472134) + Where_date + Zt_data + strEWhere + Refund
                        + StringTable.GetString(1397551) + DTypeID_
                        + StringTable.GetString(1397596) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment
                        + StringTable.GetString(1397905) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(3626) + strKTypeID
                        + StringTable.GetString(1397989) + EndDate
                        + StringTable.GetString(151464) + strKTypeID
                        + StringTable.GetString(195092) + strPWhere
                        + StringTable.GetString(1398529);
                }

                // This block applies to the outer query whether or not a product filter was given.
                // It produces strBField and strKField for the select list, and strBTypeID and
                // strKUser for the closing filters.
                if (UserID == StringTable.GetString(38804))
                {
                    strBField = StringTable.GetString(1398586);
                    strBTypeID = "";
                    strKField = StringTable.GetString(1398681);
                    strKUser = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        strBField = StringTable.GetString(1398586);
                        strBTypeID = "";
                    }
                    else
                    {
                        strBField = StringTable.GetString(1398764);
                        // Here the BTypeID restriction is wrapped in entries 1396840 and 151464,
                        // the same wrapper as the combined BNum and KNum filter above.
                        strBTypeID = StringTable.GetString(1396840) + UserID + StringTable.GetString(151464);
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        strKField = StringTable.GetString(1398681);
                        strKUser = "";
                    }
                    else
                    {
                        strKField = StringTable.GetString(1398970);
                        // A restricted KNum adds a UserID filter to the closing part of the
                        // statement through strKUser. An unrestricted KNum leaves it empty.
                        strKUser = StringTable.GetString(1399160) + UserID + StringTable.GetString(3626);
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        strEField = "";
                    }
                    else
                    {
                        strEField = StringTable.GetString(1397058);
                        strEWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }

                #endregion

                // Assembly order matters: the fixed opening fragments come first. Next come the
                // select list with strEField, strKField and strBField, then the filters for
                // BTypeID_, ETypeID_, the KTypeID list, DTypeID_, BillCode, BillType, Comment, the
                // date range, the JH dates, status and the STypeID list.
                sbwhere.Append(StringTable.GetString(1399195));
                sbwhere.Append(StringTable.GetString(1399557));
                sbwhere.Append(StringTable.GetString(1399859));
                sbwhere.Append(StringTable.GetString(1399968));
                sbwhere.Append(StringTable.GetString(1400236) + strEField + strKField + StringTable.GetString(1400646));
                sbwhere.Append(StringTable.GetString(45231) + strBField + StringTable.GetString(1400822) + strEWhere);
                sbwhere.Append(StringTable.GetString(1401002) + Refund + StringTable.GetString(1401077) + BTypeID_ + StringTable.GetString(472134));
                sbwhere.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(472134) + strKTypeID + StringTable.GetString(1401171) + DTypeID_ + StringTable.GetString(1324400));
                sbwhere.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(102952) + strBillType + StringTable.GetString(1401259) + Comment + StringTable.GetString(102952));
                sbwhere.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(3626) + Where_date + Zt_data + strSTypeID + StringTable.GetString(1401378));
                sbwhere.Append(StringTable.GetString(1401528));
                // The tail carries the per-user restrictions, the product subquery and strPWhere.
                // The ordering goes last, after entry 45231, so strOrderby must stay the final
                // piece.
                sbwhere.Append(StringTable.GetString(1401830) + strBTypeID + strKUser + strPSql + strPWhere + StringTable.GetString(45231) + strOrderby);
            }
            else
            {
                string Refund = "";
                // Holds the business-type value placed into every part of this statement. The
                // if/else chain below assigns it on every path: entry 39499, entry 12982 or entry
                // 1401934, depending on IsBusiness.
                string strBusinessType = StringTable.GetString(1401925);
                string strBTypeID = "";
                string strKUser = "";
                string strBField = "";
                string strKField = "";
                string strPBField = "";
                string strPPField = "";
                string strPSql = "";
                string strPSql2 = "";
                if (IsBusiness.ToLower() == StringTable.GetString(1198824))
                {
                    strBusinessType = StringTable.GetString(39499);
                }
                else if (IsBusiness.ToLower() == StringTable.GetString(1198805))
                {
                    strBusinessType = StringTable.GetString(12982);
                }
                else
                {
                    strBusinessType = StringTable.GetString(1401934);
                }

                //订金退回
                if (DJTQ == StringTable.GetString(39499))
                {
                    // Same refund clause as in the other branch, built from ETypeID2_. Here it is
                    // inserted into the product subqueries and into each part's filters.
                    Refund = StringTable.GetString(1396425) + ETypeID2_ + StringTable.GetString(3626);
                }

                #region 组装SQL

                string strPWhere = "";
                // The product path here builds two subqueries: strPSql goes into the first part of
                // the statement and strPSql2 into the last. Both use the same permission fragments
                // computed below.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == StringTable.GetString(28256))
                    {
                        strPBField = StringTable.GetString(195092);
                        strPPField = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            strPBField = StringTable.GetString(195092);
                        }
                        else
                        {
                            strPBField = StringTable.GetString(1396456);
                            // The user filter closes with entry 4546 here, where the other branch
                            // closes with 3626.
                            strPWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(4546);
                            if (KNum != StringTable.GetString(12982))
                            {
                                strPBField = StringTable.GetString(1401955);
                                // With KNum also restricted, the combined filter starts with entry
                                // 1396577 and ends with 4546. It uses its own field fragment,
                                // 1401955, and replaces both values set just above.
                                strPWhere = StringTable.GetString(1396577) + UserID + StringTable.GetString(1396875) + UserID + StringTable.GetString(4546);
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            strPPField = StringTable.GetString(195092);
                        }
                        else
                        {
                            strPPField = StringTable.GetString(1402185);
                            // As in the other branch, a restricted PNum appends to strPWhere, so
                            // the B, K and P restrictions can all be present at once.
                            strPWhere = strPWhere + StringTable.GetString(1397023) + UserID + StringTable.GetString(4546);
                        }
                        if (ENum == StringTable.GetString(12982))
                        {
                            strEField = "";
                        }
                        else
                        {
                            strEField = StringTable.GetString(1397058);
                            strEWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                        }
                    }
                    // strPSql repeats the same filter set three times. Each copy carries
                    // strBusinessType, strEWhere, Refund and strPWhere, so all three inner selects
                    // are limited by the same business type, user restrictions and refund clause.
                    strPSql = StringTable.GetString(1402300) + strEField + strPBField
                        + StringTable.GetString(1402440) + strPPField
                        + StringTable.GetString(1402469) + strBusinessType
                        + StringTable.GetString(3626) + strEWhere + Refund + strPWhere
                        + StringTable.GetString(1402673) + PTypeID_
                        + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_
                        + StringTable.GetString(1402826) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1402887) + Comment
                        + StringTable.GetString(1402946) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(3626) + strKTypeID
                        + StringTable.GetString(1403031) + strEField + strPBField
                        + StringTable.GetString(1403641) + strPPField
                        + StringTable.GetString(1403668) + strBusinessType
                        + StringTable.GetString(3626) + strEWhere + Refund + strPWhere
                        + StringTable.GetString(1403791) + PTypeID_
                        + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_
                        + StringTable.GetString(1403910) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment
                        + StringTable.GetString(1403969) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(3626) + strKTypeID
                        + StringTable.GetString(1404054) + strEField + strPBField
                        + StringTable.GetString(1404668) + strPPField
                        + StringTable.GetString(1404701) + strBusinessType
                        + StringTable.GetString(3626) + strEWhere + Refund + strPWhere
                        + StringTable.GetString(1403791) + PTypeID_
                        + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_
                        + StringTable.GetString(1403910) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment
                        + StringTable.GetString(1403969) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(3626) + strKTypeID
                        + StringTable.GetString(1404790);
                    // strPSql2 repeats the filter set twice. In its second copy PTypeID_ comes
                    // before strBusinessType, unlike the first copy, so the two copies differ in
                    // fragment order as well as keys.
                    strPSql2 = StringTable.GetString(1405302) + strEField + strPBField
                        + StringTable.GetString(1405442) + strPPField
                        + StringTable.GetString(1405471) + strBusinessType
                        + StringTable.GetString(3626) + Refund + strEWhere + strPWhere
                        + StringTable.GetString(1402673) + PTypeID_
                        + StringTable.GetString(1402720) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_
                        + StringTable.GetString(1402826) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1402887) + Comment
                        + StringTable.GetString(1402946) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(3626) + strKTypeID
                        + StringTable.GetString(1405639) + strEField + strPBField
                        + StringTable.GetString(1406251) + strPPField
                        + StringTable.GetString(1406282) + PTypeID_
                        + StringTable.GetString(1406387) + strBusinessType
                        + StringTable.GetString(3626) + strEWhere + Refund + strPWhere
                        + StringTable.GetString(1406422) + ETypeID_
                        + StringTable.GetString(1402775) + DTypeID_
                        + StringTable.GetString(1403910) + BillCode
                        + StringTable.GetString(1397748) + BTypeID_
                        + StringTable.GetString(1397803) + KTypeID_
                        + StringTable.GetString(1397850) + Comment
                        + StringTable.GetString(1403969) + BeginDate
                        + StringTable.GetString(1397948) + EndDate
                        + StringTable.GetString(3626) + strKTypeID
                        + StringTable.GetString(1406545);
                }

                // Same structure as the main permission block in the other branch. Here strBTypeID
                // uses the 1396577 and 3626 wrapper, and a restricted KNum uses entries 1407055
                // and 1407247 for its field and filter.
                if (UserID == StringTable.GetString(38804))
                {
                    strBField = StringTable.GetString(1398586);
                    strBTypeID = "";
                    strKField = StringTable.GetString(1398681);
                    strKUser = "";
                }
                else
                {
                    if (BNum == StringTable.GetString(12982))
                    {
                        strBField = StringTable.GetString(1398586);
                        strBTypeID = "";
                    }
                    else
                    {
                        strBField = StringTable.GetString(1398764);
                        strBTypeID = StringTable.GetString(1396577) + UserID + StringTable.GetString(3626);
                    }
                    if (KNum == StringTable.GetString(12982))
                    {
                        strKField = StringTable.GetString(1398681);
                        strKUser = "";
                    }
                    else
                    {
                        strKField = StringTable.GetString(1407055);
                        strKUser = StringTable.GetString(1407247) + UserID + StringTable.GetString(3626);
                    }
                    if (ENum == StringTable.GetString(12982))
                    {
                        strEField = "";
                    }
                    else
                    {
                        strEField = StringTable.GetString(1397058);
                        strEWhere = StringTable.GetString(1397169) + UserID + StringTable.GetString(3626);
                    }
                }

                // The supplier filter is built only for a non-empty BTypeID_ and is used only in
                // the third part of the statement. The first two parts place BTypeID_ directly
                // between fixed fragments instead.
                string strSupplyBTypeID = "";
                if (BTypeID_.ToLower() != "")
                {
                    strSupplyBTypeID = StringTable.GetString(1407280) + BTypeID_ + StringTable.GetString(1324400);
                }

                #endregion

                // The statement is built in up to three parts, each repeating the select list,
                // business type and filters. The first and last parts are always present; the
                // middle one is added only when PTypeID_ is empty.
                sbwhere.Append(StringTable.GetString(1407331));
                sbwhere.Append(StringTable.GetString(1407364));
                sbwhere.Append(StringTable.GetString(1399557));
                sbwhere.Append(StringTable.GetString(1399859));
                sbwhere.Append(StringTable.GetString(1407634));
                sbwhere.Append(StringTable.GetString(1407944) + strEField + StringTable.GetString(1407985) + strKField + StringTable.GetString(45231));
                sbwhere.Append(StringTable.GetString(1408155));
                sbwhere.Append(StringTable.GetString(1408180));
                sbwhere.Append(StringTable.GetString(45231) + strBField + StringTable.GetString(1408253));
                sbwhere.Append(StringTable.GetString(1408348) + strBusinessType + StringTable.GetString(1408377) + BTypeID_ + StringTable.GetString(102952) + strEWhere);
                sbwhere.Append(StringTable.GetString(1401128) + ETypeID_ + StringTable.GetString(166666) + Refund + StringTable.GetString(45231) + strKTypeID + StringTable.GetString(1408430) + DTypeID_ + StringTable.GetString(1408475));
                sbwhere.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(1408488) + strBillType + StringTable.GetString(1408533) + Comment + StringTable.GetString(102952));
                // The first part's tail carries strBTypeID, strKUser and strPSql. strPSql is empty
                // unless a product filter was given, in which case the product subquery joins here
                // instead of adding the middle part.
                sbwhere.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(3626) + strSTypeID + StringTable.GetString(1408578) + strBTypeID + strKUser + strPSql + StringTable.GetString(1408826));
                // Without a product filter, the middle part is appended. It filters on the raw
                // KTypeID_ rather than the strKTypeID list, has no strKField in its select list,
                // and ends with strBTypeID but not strKUser.
                if (PTypeID_.ToString() == "")
                {
                    sbwhere.Append(StringTable.GetString(1407364));
                    sbwhere.Append(StringTable.GetString(1408849));
                    sbwhere.Append(StringTable.GetString(1409135));
                    sbwhere.Append(StringTable.GetString(1407634));
                    sbwhere.Append(StringTable.GetString(1409228) + strEField + StringTable.GetString(1407985));
                    sbwhere.Append(StringTable.GetString(1408155));
                    sbwhere.Append(StringTable.GetString(1408180));
                    sbwhere.Append(StringTable.GetString(45231) + strBField + StringTable.GetString(1408253) + strEWhere);
                    sbwhere.Append(StringTable.GetString(1408348) + strBusinessType + StringTable.GetString(1408377) + BTypeID_ + StringTable.GetString(102952));
                    sbwhere.Append(StringTable.GetString(1408430) + DTypeID_ + StringTable.GetString(1409271) + ETypeID_ + StringTable.GetString(166666) + Refund + StringTable.GetString(1409322) + KTypeID_ + StringTable.GetString(1324400));
                    sbwhere.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(1408488) + strBillType + StringTable.GetString(1408533) + Comment + StringTable.GetString(102952));
                    sbwhere.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(3626) + strSTypeID + StringTable.GetString(1409365) + strBTypeID + StringTable.GetString(1408826));
                }
                // The third part uses strSupplyBTypeID for the BTypeID_ filter. Refund goes before
                // strKTypeID here, and the tail has strPSql2 ahead of strKUser and strBTypeID.
                sbwhere.Append(StringTable.GetString(1407364));
                sbwhere.Append(StringTable.GetString(1399557));
                sbwhere.Append(StringTable.GetString(1399859));
                sbwhere.Append(StringTable.GetString(1409611));
                sbwhere.Append(StringTable.GetString(1407944) + strEField + StringTable.GetString(1409793) + strKField + StringTable.GetString(45231));
                sbwhere.Append(StringTable.GetString(1408155));
                sbwhere.Append(StringTable.GetString(1408180));
                sbwhere.Append(StringTable.GetString(45231) + strBField + StringTable.GetString(1409965));
                sbwhere.Append(StringTable.GetString(1408348) + strBusinessType + StringTable.GetString(151464) + strEWhere);
                sbwhere.Append(StringTable.GetString(1408430) + DTypeID_ + StringTable.GetString(472134) + strSupplyBTypeID + StringTable.GetString(1410068) + ETypeID_ + StringTable.GetString(166666) + Refund + StringTable.GetString(6021) + strKTypeID);
                sbwhere.Append(StringTable.GetString(1401214) + BillCode + StringTable.GetString(1408488) + strBillType + StringTable.GetString(1408533) + Comment + StringTable.GetString(102952));
                sbwhere.Append(StringTable.GetString(1401302) + BeginDate + StringTable.GetString(1401339) + EndDate + StringTable.GetString(3626) + strSTypeID + strPSql2 + StringTable.GetString(1410117) + strKUser + strBTypeID);
                sbwhere.Append(StringTable.GetString(1410339));
                sbwhere.Append(StringTable.GetString(1401528));
                // The ordering is again the very last piece, after the closing fragments.
                sbwhere.Append(StringTable.GetString(1410416) + strOrderby);
            }

            // A new, empty table is passed along with the ERP connection string for DbName and the
            // assembled text. Whatever ERPSQLOperations returns is handed straight back to the
            // caller.
            DataTable dt = new DataTable();
            return DbHelperSQL.ERPSQLOperations(DbHelperSQL.PubConnectionStringERP(DbName), sbwhere.ToString(), dt);
        }
    }
}
