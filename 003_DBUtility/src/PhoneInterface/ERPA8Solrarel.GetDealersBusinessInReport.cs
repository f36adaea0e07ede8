/*
 * Builds one report query from many filter parameters, runs it against the database named by
 * DbName, and returns the rows as a DataTable. All query text comes from StringTable fragments
 * joined with the caller's filters, which are escaped first. IsBusiness chooses between two query
 * shapes. A non-empty PTypeID_ adds per-user conditions, and Fuchsia.Load supplies the PNum value
 * those conditions use. SortID picks a title fragment that is added last.
 */
using System;
using System.Linq;
using System.Web;
using System.Data;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SQLite;
using DBUtility;
using DBUtility.PhoneInterface;
using System.Data.SqlClient;
using Support;

namespace DBUtility.PhoneInterface
{
    // top90工厂 电话接口
    public partial class ERPA8Solrarel : BasePhoneInterface
    {
        #region 往来统计表 统计客户 供应商 部门 的往来金额 单位价格

        /// <summary>
        /// Each filter that is used is spliced into the query as text, so an empty string means
        /// that filter's slot stays blank. IsBusiness must not be null, because it is trimmed with
        /// no null check. SortID, IsBusiness and DJTQ are only compared and never concatenated into
        /// the query, so they are the only inputs not escaped below; any new parameter that is
        /// spliced in needs the same escaping.
        /// </summary>
        public override System.Data.DataTable GetDealersBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            // Fills PNum, BNum, KNum, ANum, SNum and ENum by reference for this database and user.
            // Only PNum survives to the checks below, because the next lines overwrite BNum, KNum
            // and ENum.
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            // After this, BNum holds the same value that the BNum checks further down compare
            // against, so those checks always pass.
            BNum = StringTable.GetString(12982);
            KNum = StringTable.GetString(12982);
            ENum = StringTable.GetString(12982);

            // Escaping happens before any fragment is built, and CusWhere below reuses the escaped
            // KTypeID_. Moving these lines later would splice unescaped text into the query.
            STypeID_ = EscapeSqlText(STypeID_);
            BTypeID_ = EscapeSqlText(BTypeID_);
            ETypeID_ = EscapeSqlText(ETypeID_);
            ETypeID2_ = EscapeSqlText(ETypeID2_);
            KTypeID_ = EscapeSqlText(KTypeID_);
            DTypeID_ = EscapeSqlText(DTypeID_);
            BillCode = EscapeSqlText(BillCode);
            BillType = EscapeSqlText(BillType);
            Comment = EscapeSqlText(Comment);
            BeginDate = EscapeSqlText(BeginDate);
            EndDate = EscapeSqlText(EndDate);
            JHBeginDate = EscapeSqlText(JHBeginDate);
            JHEndDate = EscapeSqlText(JHEndDate);
            ZT = EscapeSqlText(ZT);
            UserID = EscapeSqlText(UserID);
            PTypeID_ = EscapeSqlText(PTypeID_);

            // Collects the whole query. Each branch below appends its pieces in a fixed order,
            // because the fragments only form a valid statement when joined in this sequence.
            StringBuilder GSql = new StringBuilder();

            #region 设置 标题, 整理KTypeID_ BillType

            // Stays empty when SortID is null or matches none of the three values. It is appended
            // at the very end of whichever query shape is built.
            string TitleName = "";
            if (SortID != null)
            {
                // Trim lets padded input such as " x " match, but the comparison is still
                // case-sensitive.
                if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    TitleName = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    TitleName = StringTable.GetString(1256894);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    TitleName = StringTable.GetString(1395881);
                }
            }

            string DJTypeID = "";
            string YWYTypeID = "";
            string CusWhere = "";
            // With an empty KTypeID_, a single fragment pair wraps it. A non-empty value is
            // treated as a comma-separated list and becomes one chained condition.
            if (KTypeID_.ToString().Trim() == "")
            {
                CusWhere = String.Concat(StringTable.GetString(1395993), KTypeID_, StringTable.GetString(472134));
            }
            else
            {
                try
                {
                    //根据逗号分隔符分隔
                    string str = KTypeID_;
                    char[] charSeparator = new char[] { ',' };
                    string[] result = str.Split(charSeparator);

                    // For "A,B,C", A gets the first-position pair, B the middle pair and C the
                    // last-position pair. "A,B" uses only the first and last pairs. A value with
                    // no comma only ever takes the i == 0 branch, so no closing last-position
                    // fragment is added.
                    for (int i = 0; i < result.Length; i++)
                    {
                        if (i == 0)
                        {
                            CusWhere = String.Concat(CusWhere, StringTable.GetString(1396040), result[i], StringTable.GetString(102952));
                        }
                        else if (i == result.Length - 1)
                        {
                            CusWhere = String.Concat(CusWhere, StringTable.GetString(1396089), result[i], StringTable.GetString(1228787));
                        }
                        else
                        {
                            CusWhere = String.Concat(CusWhere, StringTable.GetString(1396089), result[i], StringTable.GetString(472134));
                        }
                    }
                }
                catch
                {
                    CusWhere = String.Concat(StringTable.GetString(1395993), KTypeID_, StringTable.GetString(472134));
                }
            }

            // These three remappings run in sequence, so each check sees the value left by the one
            // before it. Reordering them could change which value a remapped BillType ends up
            // with.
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

            #endregion

            string AndTypeID1 = "";
            string AndTypeID2 = "";

            // The BillType condition is added only for a non-empty value, after remapping.
            // Otherwise AndTypeID1 stays blank in the query.
            if (BillType != "")
            {
                AndTypeID1 = String.Concat(StringTable.GetString(1396132), BillType, StringTable.GetString(75));
            }

            // AndTypeID2 is built the same way from STypeID_. Both are reused by every query shape
            // below.
            if (STypeID_ != "")
            {
                AndTypeID2 = String.Concat(StringTable.GetString(1449422), STypeID_, StringTable.GetString(12543));
            }

            // This value picks the first query shape. Any other IsBusiness value falls through to
            // the second shape, where it also selects tj2.
            if (IsBusiness.Trim() == StringTable.GetString(1198847))
            {
                string AndTime1 = "";
                string AndTime_1 = "";
                string AndTime3 = "";
                string AndTime4 = "";
                string ykt = "";
                string AndTime5 = "";
                string AndTime2 = "";
                // The JH date range is added only when both ends are given. A begin date without
                // an end date, or the reverse, adds no condition at all.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        string[] dates = new string[] { StringTable.GetString(1396310), JHBeginDate, StringTable.GetString(1396349), JHEndDate, StringTable.GetString(75) };
                        AndTime1 = String.Concat(dates);
                    }
                }

                // ZT adds its own condition independently of the JH dates. Both are placed side by
                // side in the date section of the main query and of the PTypeID_ sub-condition.
                if (ZT != "")
                {
                    AndTime_1 = String.Concat(StringTable.GetString(1396390), ZT, StringTable.GetString(3626));
                }

                // When DJTQ matches, ETypeID2_ is filtered. Otherwise AndTime2 stays empty and
                // ETypeID2_ is ignored, even though it was escaped.
                if (DJTQ == StringTable.GetString(39499))
                {
                    AndTime2 = String.Concat(StringTable.GetString(1396425), ETypeID2_, StringTable.GetString(3626));
                }

                string AndTypeID5 = "";
                string AndTypeID6 = "";
                string AndTypeID3 = "";
                string AndTypeID4 = "";

                // The per-user sub-condition AndTypeID3 exists only when PTypeID_ is given.
                // Without it, AndTypeID3 and AndTypeID4 are both blank in the final fragment list.
                if (PTypeID_.ToString() != "")
                {
                    // For this particular UserID, both access pieces are set directly, and neither
                    // BNum nor PNum is consulted.
                    if (UserID == StringTable.GetString(28256))
                    {
                        AndTypeID5 = StringTable.GetString(195092);
                        AndTypeID6 = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            AndTypeID5 = StringTable.GetString(195092);
                        }
                        // PNum is the one value from Fuchsia.Load that matters here. If it differs
                        // from the expected value, a different fragment is used and a
                        // user-specific clause containing the escaped UserID is appended to
                        // AndTypeID4.
                        if (PNum == StringTable.GetString(12982))
                        {
                            AndTypeID6 = StringTable.GetString(195092);
                        }
                        else
                        {
                            AndTypeID6 = StringTable.GetString(1449461);
                            AndTypeID4 = String.Concat(AndTypeID4, StringTable.GetString(1397023), UserID, StringTable.GetString(151464));
                        }
                    }
                    // The filters are repeated inside this sub-condition, and CusWhere and EndDate
                    // each appear twice. Changing one filter's fragment therefore needs matching
                    // edits in both places.
                    string[] strArray7 = new string[] { StringTable.GetString(1397204), DJTypeID, AndTypeID5, StringTable.GetString(1397344), AndTypeID6, StringTable.GetString(1397379), PTypeID_, StringTable.GetString(1397496), ETypeID_, StringTable.GetString(472134), AndTime1, AndTime_1, YWYTypeID, AndTime2, StringTable.GetString(1397551), DTypeID_, StringTable.GetString(1397596), BillCode, StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1397850), Comment, StringTable.GetString(1397905), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(3626), CusWhere, StringTable.GetString(1449633), EndDate, StringTable.GetString(151464), CusWhere, StringTable.GetString(195092), AndTypeID4, StringTable.GetString(1398529) };
                    AndTypeID3 = String.Concat(strArray7);
                }

                // ykt and AndTime5 are fixed fragments; AndTime3 and AndTime4 are set to empty.
                // All four are spliced into the query text below.
                ykt = StringTable.GetString(1450117);
                AndTime3 = "";
                AndTime5 = StringTable.GetString(1398681);
                AndTime4 = "";

                // The first-shape query is assembled from here to the end of this branch. Fragment
                // order must stay as written.
                GSql.Append(StringTable.GetString(1450204));
                GSql.Append(StringTable.GetString(1399557));
                GSql.Append(StringTable.GetString(1399859));
                GSql.Append(StringTable.GetString(1450524));
                GSql.Append(String.Concat(StringTable.GetString(1450874), DJTypeID, AndTime5, StringTable.GetString(1400646)));
                GSql.Append(String.Concat(StringTable.GetString(45231), ykt, StringTable.GetString(1400822), YWYTypeID));

                string[] strArray9 = new string[] { StringTable.GetString(1401002), AndTime2, StringTable.GetString(1451224), BTypeID_, StringTable.GetString(472134) };
                GSql.Append(String.Concat(strArray9));
                string[] strArray10 = new string[] { StringTable.GetString(1401128), ETypeID_, StringTable.GetString(472134), CusWhere, StringTable.GetString(1401171), DTypeID_, StringTable.GetString(1324400) };
                GSql.Append(String.Concat(strArray10));
                string[] strArray11 = new string[] { StringTable.GetString(1401214), BillCode, StringTable.GetString(102952), AndTypeID1, StringTable.GetString(1401259), Comment, StringTable.GetString(102952) };
                GSql.Append(String.Concat(strArray11));
                // The date section carries BeginDate/EndDate plus the optional JH range, ZT and
                // STypeID_ conditions built above.
                string[] strArray12 = new string[] { StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626), AndTime1, AndTime_1, AndTypeID2, StringTable.GetString(1451267) };
                GSql.Append(String.Concat(strArray12));
                GSql.Append(StringTable.GetString(1401528));
                // AndTypeID4 appears here on its own and also inside AndTypeID3, so the user
                // clause can occur twice when PNum does not match. TitleName closes the statement.
                string[] strArray13 = new string[] { StringTable.GetString(1451415), AndTime3, AndTime4, AndTypeID3, AndTypeID4, StringTable.GetString(45231), TitleName };
                GSql.Append(String.Concat(strArray13));
            }
            else
            {
                string tj1 = "";
                string tj2 = StringTable.GetString(1401925);
                string tj3 = "";
                string tj4 = "";
                string tj5 = "";
                string tj6 = "";
                string tj7 = "";
                string tj8 = "";
                string tj9 = "";
                string tj10 = "";

                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    tj2 = StringTable.GetString(39499);
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    tj2 = StringTable.GetString(12982);
                }
                else
                {
                    tj2 = StringTable.GetString(1401934);
                }

                // This mirrors AndTime2 in the first shape: the ETypeID2_ condition is added only
                // when DJTQ matches.
                if (DJTQ == StringTable.GetString(39499))
                {
                    tj1 = String.Concat(StringTable.GetString(1396425), ETypeID2_, StringTable.GetString(3626));
                }

                string tj11 = "";
                // tj7, tj8 and tj11 follow the same user and PNum rules as AndTypeID5, AndTypeID6
                // and AndTypeID4. The closing fragment for the UserID clause differs from the one
                // used in the first shape.
                if (PTypeID_.ToString() != "")
                {
                    if (UserID == StringTable.GetString(28256))
                    {
                        tj7 = StringTable.GetString(195092);
                        tj8 = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (BNum == StringTable.GetString(12982))
                        {
                            tj7 = StringTable.GetString(195092);
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            tj8 = StringTable.GetString(195092);
                        }
                        else
                        {
                            tj8 = StringTable.GetString(1451476);
                            tj11 = String.Concat(tj11, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }
                    }

                    // tj9 repeats the full filter set three times, with a different leading
                    // fragment each time. Every filter edit must be made in all three copies.
                    string[] strArray21 = new string[] {
                        StringTable.GetString(1402300), DJTypeID, tj7, StringTable.GetString(1402440), tj8, StringTable.GetString(1402469), tj2, StringTable.GetString(3626), YWYTypeID, tj1, tj11,
                        StringTable.GetString(1402673), PTypeID_, StringTable.GetString(1402720), ETypeID_, StringTable.GetString(1402775), DTypeID_, StringTable.GetString(1402826), BillCode, StringTable.GetString(1449586), BTypeID_,
                        StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1402887), Comment, StringTable.GetString(1402946), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(3626), CusWhere,
                        StringTable.GetString(1451606), DJTypeID, tj7, StringTable.GetString(1403641), tj8, StringTable.GetString(1403668), tj2, StringTable.GetString(3626), YWYTypeID, tj1, tj11,
                        StringTable.GetString(1403791), PTypeID_, StringTable.GetString(1402720), ETypeID_, StringTable.GetString(1402775), DTypeID_, StringTable.GetString(1403910), BillCode, StringTable.GetString(1449586), BTypeID_,
                        StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1397850), Comment, StringTable.GetString(1403969), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(3626), CusWhere,
                        StringTable.GetString(1452180), DJTypeID, tj7, StringTable.GetString(1404668), tj8, StringTable.GetString(1404701), tj2, StringTable.GetString(3626), YWYTypeID, tj1, tj11,
                        StringTable.GetString(1403791), PTypeID_, StringTable.GetString(1402720), ETypeID_, StringTable.GetString(1402775), DTypeID_, StringTable.GetString(1403910), BillCode, StringTable.GetString(1449586), BTypeID_,
                        StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1397850), Comment, StringTable.GetString(1403969), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(3626), CusWhere,
                        StringTable.GetString(1452758) };
                    tj9 = String.Concat(strArray21);

                    // tj10 repeats the filters twice. Here tj1 comes before YWYTypeID, and in the
                    // second copy PTypeID_ comes before tj2, unlike the order used in tj9.
                    string[] strArray22 = new string[] {
                        StringTable.GetString(1405302), DJTypeID, tj7, StringTable.GetString(1405442), tj8, StringTable.GetString(1405471), tj2, StringTable.GetString(3626), tj1, YWYTypeID, tj11,
                        StringTable.GetString(1402673), PTypeID_, StringTable.GetString(1402720), ETypeID_, StringTable.GetString(1402775), DTypeID_, StringTable.GetString(1402826), BillCode, StringTable.GetString(1449586), BTypeID_,
                        StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1402887), Comment, StringTable.GetString(1402946), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(3626), CusWhere,
                        StringTable.GetString(1453232), DJTypeID, tj7, StringTable.GetString(1406251), tj8, StringTable.GetString(1406282), PTypeID_, StringTable.GetString(1406387), tj2, StringTable.GetString(3626), YWYTypeID, tj1, tj11,
                        StringTable.GetString(1406422), ETypeID_, StringTable.GetString(1402775), DTypeID_, StringTable.GetString(1403910), BillCode, StringTable.GetString(1449586), BTypeID_,
                        StringTable.GetString(1397803), KTypeID_, StringTable.GetString(1397850), Comment, StringTable.GetString(1403969), BeginDate, StringTable.GetString(1397948), EndDate, StringTable.GetString(3626), CusWhere,
                        StringTable.GetString(1453808) };
                    tj10 = String.Concat(strArray22);
                }

                // These are the same fixed fragments used in the first shape (ykt, AndTime5); tj3
                // and tj4 are set to empty.
                tj5 = StringTable.GetString(1450117);
                tj3 = "";
                tj6 = StringTable.GetString(1398681);
                tj4 = "";

                // The second shape is built in two or three appended parts. The middle part is
                // present only when PTypeID_ is empty.
                GSql.Append(StringTable.GetString(1407331));
                GSql.Append(StringTable.GetString(1454282));
                GSql.Append(StringTable.GetString(1399557));
                GSql.Append(StringTable.GetString(1399859));
                GSql.Append(StringTable.GetString(1454532));
                string[] strArray23 = new string[] { StringTable.GetString(1407944), DJTypeID, StringTable.GetString(1407985), tj6, StringTable.GetString(45231) };
                GSql.Append(String.Concat(strArray23));
                GSql.Append(StringTable.GetString(1408155));
                GSql.Append(StringTable.GetString(1408180));
                GSql.Append(String.Concat(StringTable.GetString(45231), tj5, StringTable.GetString(1408253)));
                string[] strArray24 = new string[] { StringTable.GetString(1408348), tj2, StringTable.GetString(1454922), BTypeID_, StringTable.GetString(102952), YWYTypeID };
                GSql.Append(String.Concat(strArray24));
                string[] strArray25 = new string[] { StringTable.GetString(1401128), ETypeID_, StringTable.GetString(166666), tj1, StringTable.GetString(45231), CusWhere, StringTable.GetString(1408430), DTypeID_, StringTable.GetString(1408475) };
                GSql.Append(String.Concat(strArray25));
                string[] strArray26 = new string[] { StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), AndTypeID1, StringTable.GetString(1408533), Comment, StringTable.GetString(102952) };
                GSql.Append(String.Concat(strArray26));
                // tj9 is non-empty only when PTypeID_ was given, so the first part carries the
                // per-user conditions only in that case.
                string[] strArray27 = new string[] { StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626), AndTypeID2, StringTable.GetString(1408578), tj3, tj4, tj9, StringTable.GetString(1408826) };
                GSql.Append(String.Concat(strArray27));

                #region 客户端 供应商 无影响 部门端 有影响

                // When PTypeID_ is empty, this extra part is appended. It places KTypeID_ directly
                // in its condition instead of CusWhere.
                if (PTypeID_.ToString() == "")
                {
                    GSql.Append(StringTable.GetString(1454282));
                    GSql.Append(StringTable.GetString(1408849));
                    GSql.Append(StringTable.GetString(1409135));
                    GSql.Append(StringTable.GetString(1454532));
                    GSql.Append(String.Concat(StringTable.GetString(1409228), DJTypeID, StringTable.GetString(1407985)));
                    GSql.Append(StringTable.GetString(1408155));
                    GSql.Append(StringTable.GetString(1408180));
                    GSql.Append(String.Concat(StringTable.GetString(45231), tj5, StringTable.GetString(1408253), YWYTypeID));
                    string[] strArray11 = new string[] { StringTable.GetString(1408348), tj2, StringTable.GetString(1454922), BTypeID_, StringTable.GetString(102952) };
                    GSql.Append(String.Concat(strArray11));
                    string[] strArray12 = new string[] { StringTable.GetString(1408430), DTypeID_, StringTable.GetString(1409271), ETypeID_, StringTable.GetString(166666), tj1, StringTable.GetString(1409322), KTypeID_, StringTable.GetString(1324400) };
                    GSql.Append(String.Concat(strArray12));
                    string[] strArray13 = new string[] { StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), AndTypeID1, StringTable.GetString(1408533), Comment, StringTable.GetString(102952) };
                    GSql.Append(String.Concat(strArray13));
                    string[] strArray14 = new string[] { StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626), AndTypeID2, StringTable.GetString(1454967), tj3, StringTable.GetString(1408826) };
                    GSql.Append(String.Concat(strArray14));
                }
                #endregion

                // The last part is always appended. Its tj10 slot holds the per-user conditions
                // only when PTypeID_ was given.
                GSql.Append(StringTable.GetString(1454282));
                GSql.Append(StringTable.GetString(1455173));
                GSql.Append(StringTable.GetString(1399859));
                GSql.Append(StringTable.GetString(1454532));
                string[] strArray28 = new string[] { StringTable.GetString(1407944), DJTypeID, StringTable.GetString(1409793), tj6, StringTable.GetString(45231) };
                GSql.Append(String.Concat(strArray28));
                GSql.Append(StringTable.GetString(1408155));
                GSql.Append(StringTable.GetString(1408180));
                GSql.Append(String.Concat(StringTable.GetString(45231), tj5, StringTable.GetString(1408253)));
                string[] strArray29 = new string[] { StringTable.GetString(1408348), tj2, StringTable.GetString(1454922), BTypeID_, StringTable.GetString(102952), YWYTypeID };
                GSql.Append(String.Concat(strArray29));
                string[] strArray30 = new string[] { StringTable.GetString(1408430), DTypeID_, StringTable.GetString(1409271), ETypeID_, StringTable.GetString(166666), tj1, StringTable.GetString(6021), CusWhere };
                GSql.Append(String.Concat(strArray30));
                string[] strArray31 = new string[] { StringTable.GetString(1401214), BillCode, StringTable.GetString(1408488), AndTypeID1, StringTable.GetString(1408533), Comment, StringTable.GetString(102952) };
                GSql.Append(String.Concat(strArray31));
                string[] strArray32 = new string[] { StringTable.GetString(1401302), BeginDate, StringTable.GetString(1401339), EndDate, StringTable.GetString(3626), AndTypeID2, tj10, StringTable.GetString(1455443), tj4, tj3 };
                GSql.Append(String.Concat(strArray32));
                GSql.Append(StringTable.GetString(1455581));
                GSql.Append(StringTable.GetString(1401528));
                // TitleName is appended last, as in the first shape, so it ends the statement.
                GSql.Append(String.Concat(StringTable.GetString(1455656), TitleName));
            }

            DataTable myDataTable = new DataTable();
            // The DataTable is passed in empty, and the result of QueryDataTable on the database
            // selected by DbName is returned as is.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(GSql.ToString(), myDataTable);
        }

        #endregion
    }
}
