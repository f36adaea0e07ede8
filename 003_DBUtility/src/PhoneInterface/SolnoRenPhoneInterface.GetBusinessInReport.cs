/*
 * Builds one SQL query text for a business report from many filter strings, runs it against the
 * database named by DbName, and returns one table of the result. Every text filter is first passed
 * through EscapeSql. Each value is then spliced between fixed fragments taken from StringTable, at
 * array sizes and slot positions taken from IntConstants. IsBusiness picks the query shape: one
 * branch when it equals a first table string, and otherwise one of two shapes chosen by its
 * trimmed value. The class-level values BNum, KNum and PNum are read but not set here, and they
 * decide whether UserID-bearing clauses or fixed fragments are spliced in.
 */
using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the table produced by the assembled query. If IsBusiness fails the first
        /// comparison and then matches neither of the two trimmed comparisons, nothing is appended
        /// to the builder, and an empty query text is passed to Query.
        /// </summary>
        public override DataTable GetBusinessInReport(
            string DbName,
            string SortID,
            string STypeID_,
            string IsBusiness,
            string BTypeID_,
            string ETypeID_,
            string ETypeID2_,
            string KTypeID_,
            string DTypeID_,
            string BillCode,
            string BillType,
            string Comment,
            string BeginDate,
            string EndDate,
            string JHBeginDate,
            string JHEndDate,
            string ZT,
            string DJTQ,
            string UserID,
            string PTypeID_
            )
        {
            // Each parameter is overwritten with its escaped form, so every later concatenation
            // sees only escaped text. This block must stay ahead of all uses. IsBusiness and DJTQ
            // are not escaped here because they are only compared, never spliced.
            UserID = EscapeSql(UserID);
            STypeID_ = EscapeSql(STypeID_);
            BTypeID_ = EscapeSql(BTypeID_);
            ETypeID_ = EscapeSql(ETypeID_);
            ETypeID2_ = EscapeSql(ETypeID2_);
            KTypeID_ = EscapeSql(KTypeID_);
            DTypeID_ = EscapeSql(DTypeID_);
            PTypeID_ = EscapeSql(PTypeID_);
            BillCode = EscapeSql(BillCode);
            Comment = EscapeSql(Comment);
            BeginDate = EscapeSql(BeginDate);
            EndDate = EscapeSql(EndDate);
            JHBeginDate = EscapeSql(JHBeginDate);
            JHEndDate = EscapeSql(JHEndDate);
            BillType = EscapeSql(BillType);
            ZT = EscapeSql(ZT);

            // strWhere1 and strWhere2 are spliced into several fragments below but are not
            // reassigned anywhere in this method, so they contribute empty text at each of those
            // positions.
            StringBuilder strSQL = new StringBuilder();
            string strWhere1 = "";
            string strWhere2 = "";
            // Sets instance state ENum on every call before any query text is built. The same
            // table string is what BNum, KNum and PNum are compared against below.
            ENum = StringTable.GetString(12982);
            string strSTypeID_ = "";
            // The first shape is taken only on an exact, untrimmed match. The other two shapes
            // compare IsBusiness.Trim(), so a padded value falls through to the else branch.
            // There, a null IsBusiness would fail at Trim.
            if (IsBusiness == StringTable.GetString(1198847))
            {
                string strBillType = "";
                // The bill-type filter fragment is built only for a non-null, non-empty BillType.
                // Otherwise an empty string occupies its slots in sTest2 and sTest4.
                if (!string.IsNullOrEmpty(BillType))
                {
                    strBillType = string.Concat(StringTable.GetString(2188698), BillType, StringTable.GetString(3626));
                }
                string strZT = "";
                if (!string.IsNullOrEmpty(ZT))
                {
                    strZT = string.Concat(StringTable.GetString(2188733), ZT, StringTable.GetString(3626));
                }
                // The plan-date range is added only when both JHBeginDate and JHEndDate are
                // non-empty. It is appended after the status text in strZT, so the status clause,
                // when present, comes first. With only one date given, strZT keeps just the status
                // clause.
                if (JHBeginDate != "")
                {
                    if (JHEndDate != "")
                    {
                        // The array length and each slot index come from IntConstants, so the
                        // order of pieces in the joined text is set by those indexes, not by the
                        // order of these assignments.
                        string[] sTest1 = new string[IntConstants.GetIndex(211992)];
                        sTest1[IntConstants.GetIndex(211996)] = strZT;
                        sTest1[IntConstants.GetIndex(212000)] = StringTable.GetString(2188764);
                        sTest1[IntConstants.GetIndex(212004)] = JHBeginDate;
                        sTest1[IntConstants.GetIndex(212008)] = StringTable.GetString(2188797);
                        sTest1[IntConstants.GetIndex(212012)] = JHEndDate;
                        sTest1[IntConstants.GetIndex(212016)] = StringTable.GetString(75);
                        strZT = string.Concat(sTest1);
                    }
                }
                // strSql feeds the main body, strSql3 and strSql4 feed the product subquery, and
                // strSql6 holds that whole subquery. strSql2 and strSql5 stay empty in this
                // branch.
                string strSql, strSql2, strSql3, strSql4, strSql5, strSql6;
                // A blank STypeID_ is still wrapped in the same prefix and suffix fragments as a
                // single value. The clause is therefore always present, carrying whatever STypeID_
                // holds.
                if (SingletonHolder116.ToText(STypeID_).Trim() == "")
                {
                    strSTypeID_ = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    // Builds the separator set for splitting STypeID_ into several values. The
                    // separator character comes from a table constant.
                    char[] separators = new char[IntConstants.GetIndex(212020)];
                    separators[IntConstants.GetIndex(212024)] = (char)IntConstants.GetIndex(212028);
                    string[] STypes = STypeID_.Split(separators);
                    // When the split yields the constant-defined count, the whole STypeID_ is
                    // wrapped exactly as in the blank case, with no per-item joining.
                    if ((int)STypes.Length == IntConstants.GetIndex(212032))
                    {
                        strSTypeID_ = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                    }
                    else
                    {
                        // Otherwise each split item is appended in turn, each between a leading
                        // fragment and a trailing fragment. The items therefore appear in the same
                        // order as in STypeID_.
                        for (int i = IntConstants.GetIndex(212036); i < (int)STypes.Length; i += IntConstants.GetIndex(212044))
                        {
                            // Index 0 gets the opening fragment. Because this test comes first, a
                            // first item that is also the last one never receives the closing
                            // suffix.
                            if (i == 0)
                            {
                                strSTypeID_ = string.Concat(strSTypeID_, StringTable.GetString(2057965), STypes[i], StringTable.GetString(472134));
                            }
                            else if (i == (int)STypes.Length - IntConstants.GetIndex(212040))
                            {
                                // The item at Length minus a constant gets the closing suffix
                                // instead of the usual one. Every other later item gets the
                                // joining prefix with the usual suffix.
                                strSTypeID_ = string.Concat(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(1228787));
                            }
                            else
                            {
                                strSTypeID_ = string.Concat(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(472134));
                            }
                        }
                    }
                }

                #region 查询类型
                // When UserID equals the table string at 28256, this block is skipped and strSql
                // stays empty, so no user-based clause enters the main body.
                strSql = "";
                strSql2 = "";
                if (!(UserID == StringTable.GetString(28256)))
                {
                    // When BNum matches, strSql is replaced by a fixed fragment. Otherwise a
                    // UserID-bearing fragment is appended to the empty string.
                    if (BNum == StringTable.GetString(12982))
                    {
                        strSql = StringTable.GetString(195092);
                    }
                    else
                    {
                        strSql = string.Concat(strSql, StringTable.GetString(2188832), UserID, StringTable.GetString(3626));
                    }
                    // The KNum result is always added after the BNum result. This branch appends a
                    // fixed fragment, and the other branch carries strSql in its first slot, so
                    // both keep the earlier text.
                    if (KNum == StringTable.GetString(12982))
                    {
                        strSql = StringConcatenator3.Concat(strSql, StringTable.GetString(2188980));
                    }
                    else
                    {
                        // UserID is spliced twice into the KNum clause, between three fixed
                        // fragments.
                        string[] sTest = new string[IntConstants.GetIndex(212048)];
                        sTest[IntConstants.GetIndex(212052)] = strSql;
                        sTest[IntConstants.GetIndex(212056)] = StringTable.GetString(2189065);
                        sTest[IntConstants.GetIndex(212060)] = UserID;
                        sTest[IntConstants.GetIndex(212064)] = StringTable.GetString(1544385);
                        sTest[IntConstants.GetIndex(212068)] = UserID;
                        sTest[IntConstants.GetIndex(212072)] = StringTable.GetString(3626);
                        strSql = string.Concat(sTest);
                    }
                }

                strSql3 = "";
                strSql4 = "";
                strSql5 = "";
                strSql6 = "";
                // The product subquery strSql6 is built only when PTypeID_ is non-null and
                // non-empty. Otherwise strSql6 stays empty and its slot in sTest5 adds nothing.
                if (!string.IsNullOrEmpty(PTypeID_))
                {
                    // For the UserID matching 28256, both user-dependent pieces become fixed
                    // fragments with no UserID in them.
                    if (UserID == StringTable.GetString(28256))
                    {
                        strSql3 = StringTable.GetString(195092);
                        strSql4 = StringTable.GetString(3600);
                    }
                    else
                    {
                        // Unlike the main body, the KNum case here replaces the strSql3 value set
                        // just above instead of extending it. So with a non-matching KNum, only
                        // the two-UserID clause remains.
                        if (BNum == StringTable.GetString(12982))
                        {
                            strSql3 = StringTable.GetString(195092);
                        }
                        else
                        {
                            strSql3 = string.Concat(StringTable.GetString(2189209), UserID, StringTable.GetString(3626));
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                string[] sTest = new string[IntConstants.GetIndex(212076)];
                                sTest[IntConstants.GetIndex(212080)] = StringTable.GetString(2189357);
                                sTest[IntConstants.GetIndex(212084)] = UserID;
                                sTest[IntConstants.GetIndex(212088)] = StringTable.GetString(2189611);
                                sTest[IntConstants.GetIndex(212092)] = UserID;
                                sTest[IntConstants.GetIndex(212096)] = StringTable.GetString(4546);
                                strSql3 = string.Concat(sTest);
                            }
                        }
                        // PNum alone decides strSql4. It is either a fixed fragment or a fragment
                        // carrying UserID.
                        if (PNum == StringTable.GetString(12982))
                        {
                            strSql4 = StringTable.GetString(195092);
                        }
                        else
                        {
                            strSql4 = string.Concat(StringTable.GetString(2189650), UserID, StringTable.GetString(3626));
                        }
                    }
                    // Assembles the product subquery in slot order: strSql4, strWhere1, strSql3,
                    // then PTypeID_, ETypeID_, DTypeID_, BillCode, BTypeID_, KTypeID_, the
                    // bill-type filter, Comment, the date range from BeginDate to EndDate,
                    // strWhere2 and strSql5. All of them sit between fixed fragments. Any
                    // reordering of the indexes changes the query text.
                    string[] sTest2 = new string[IntConstants.GetIndex(212100)];
                    sTest2[IntConstants.GetIndex(212104)] = StringTable.GetString(1543539);
                    sTest2[IntConstants.GetIndex(212108)] = strSql4;
                    sTest2[IntConstants.GetIndex(212112)] = StringTable.GetString(2189800);
                    sTest2[IntConstants.GetIndex(212116)] = strWhere1;
                    sTest2[IntConstants.GetIndex(212120)] = strSql3;
                    sTest2[IntConstants.GetIndex(212124)] = StringTable.GetString(1543689);
                    sTest2[IntConstants.GetIndex(212128)] = PTypeID_;
                    sTest2[IntConstants.GetIndex(212132)] = StringTable.GetString(1543784);
                    sTest2[IntConstants.GetIndex(212136)] = ETypeID_;
                    sTest2[IntConstants.GetIndex(212140)] = StringTable.GetString(2189835);
                    sTest2[IntConstants.GetIndex(212144)] = DTypeID_;
                    sTest2[IntConstants.GetIndex(212148)] = StringTable.GetString(2189886);
                    sTest2[IntConstants.GetIndex(212152)] = BillCode;
                    sTest2[IntConstants.GetIndex(212156)] = StringTable.GetString(1449586);
                    sTest2[IntConstants.GetIndex(212160)] = BTypeID_;
                    sTest2[IntConstants.GetIndex(212164)] = StringTable.GetString(1397803);
                    sTest2[IntConstants.GetIndex(212168)] = KTypeID_;
                    sTest2[IntConstants.GetIndex(212172)] = StringTable.GetString(1408475);
                    sTest2[IntConstants.GetIndex(212176)] = strBillType;
                    sTest2[IntConstants.GetIndex(212180)] = StringTable.GetString(2190020);
                    sTest2[IntConstants.GetIndex(212184)] = Comment;
                    sTest2[IntConstants.GetIndex(212188)] = StringTable.GetString(1544075);
                    sTest2[IntConstants.GetIndex(212192)] = BeginDate;
                    sTest2[IntConstants.GetIndex(212196)] = StringTable.GetString(3626);
                    sTest2[IntConstants.GetIndex(212200)] = strWhere2;
                    sTest2[IntConstants.GetIndex(212204)] = StringTable.GetString(2190063);
                    sTest2[IntConstants.GetIndex(212208)] = EndDate;
                    sTest2[IntConstants.GetIndex(212212)] = StringTable.GetString(4546);
                    sTest2[IntConstants.GetIndex(212216)] = strSql5;
                    sTest2[IntConstants.GetIndex(212220)] = StringTable.GetString(2190094);
                    strSql6 = string.Concat(sTest2);
                }

                #endregion

                // Fixed leading fragments of the first shape are appended first. The filter pieces
                // that follow depend on this prefix being in place.
                strSQL.Append(StringTable.GetString(2190141));
                strSQL.Append(StringTable.GetString(2077010));
                strSQL.Append(StringTable.GetString(2190449));
                strSQL.Append(StringTable.GetString(2190675));
                strSQL.Append(StringTable.GetString(2077664));
                strSQL.Append(StringTable.GetString(2190919));
                strSQL.Append(StringTable.GetString(2191177));
                strSQL.Append(StringTable.GetString(2191282));
                // Adds strWhere1 and the user clause strSql built above.
                string[] sTest3 = new string[IntConstants.GetIndex(212224)];
                sTest3[IntConstants.GetIndex(212228)] = StringTable.GetString(2078312);
                sTest3[IntConstants.GetIndex(212232)] = strWhere1;
                sTest3[IntConstants.GetIndex(212236)] = StringTable.GetString(2191534);
                sTest3[IntConstants.GetIndex(212240)] = strSql;
                sTest3[IntConstants.GetIndex(212244)] = StringTable.GetString(2078609);
                strSQL.Append(string.Concat(sTest3));
                strSQL.Append(StringTable.GetString(2078749));
                strSQL.Append(StringTable.GetString(2078806));
                // Adds the BTypeID_ filter, the bill-type filter, strWhere2, strSql2 and the
                // STypeID_ clause, in that slot order.
                string[] sTest4 = new string[IntConstants.GetIndex(212248)];
                sTest4[IntConstants.GetIndex(212252)] = StringTable.GetString(2078998);
                sTest4[IntConstants.GetIndex(212256)] = BTypeID_;
                sTest4[IntConstants.GetIndex(212260)] = StringTable.GetString(1324400);
                sTest4[IntConstants.GetIndex(212264)] = strBillType;
                sTest4[IntConstants.GetIndex(212268)] = strWhere2;
                sTest4[IntConstants.GetIndex(212272)] = strSql2;
                sTest4[IntConstants.GetIndex(212276)] = strSTypeID_;
                strSQL.Append(string.Concat(sTest4));
                // Adds the BeginDate to EndDate range, the KTypeID_, ETypeID_ and DTypeID_
                // filters, and then the product subquery. The subquery is empty text when PTypeID_
                // was empty.
                string[] sTest5 = new string[IntConstants.GetIndex(212280)];
                sTest5[IntConstants.GetIndex(212284)] = StringTable.GetString(1546783);
                sTest5[IntConstants.GetIndex(212288)] = BeginDate;
                sTest5[IntConstants.GetIndex(212292)] = StringTable.GetString(1544110);
                sTest5[IntConstants.GetIndex(212296)] = EndDate;
                sTest5[IntConstants.GetIndex(212300)] = StringTable.GetString(2191712);
                sTest5[IntConstants.GetIndex(212304)] = KTypeID_;
                sTest5[IntConstants.GetIndex(212308)] = StringTable.GetString(2079060);
                sTest5[IntConstants.GetIndex(212312)] = ETypeID_;
                sTest5[IntConstants.GetIndex(212316)] = StringTable.GetString(1986988);
                sTest5[IntConstants.GetIndex(212320)] = DTypeID_;
                sTest5[IntConstants.GetIndex(212324)] = StringTable.GetString(1324400);
                sTest5[IntConstants.GetIndex(212328)] = strSql6;
                strSQL.Append(string.Concat(sTest5));
                // Closes the first shape with the BillCode and Comment filters and the
                // status/plan-date text strZT, which is empty when neither was supplied.
                string[] sTest6 = new string[IntConstants.GetIndex(212332)];
                sTest6[IntConstants.GetIndex(212336)] = StringTable.GetString(2079109);
                sTest6[IntConstants.GetIndex(212340)] = BillCode;
                sTest6[IntConstants.GetIndex(212344)] = StringTable.GetString(2191763);
                sTest6[IntConstants.GetIndex(212348)] = Comment;
                sTest6[IntConstants.GetIndex(212352)] = StringTable.GetString(1324400);
                sTest6[IntConstants.GetIndex(212356)] = strZT;
                strSQL.Append(string.Concat(sTest6));
            }
            else
            {
                // The other two shapes share these pieces. strSql2, strSql21 and strProWhere are
                // spliced below but keep their empty values in this branch.
                string strETypeID2 = "";
                string strBillType = "";
                string strPTypeID = "";
                string strSql1 = "";
                string strSql2 = "";
                string strSql21 = "";
                // This branch tests only against the empty string, unlike the IsNullOrEmpty test
                // in the first branch. Its bill-type wrapper fragments also differ from the first
                // branch.
                if (BillType != "")
                {
                    strBillType = string.Concat(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
                }
                string strProWhere;
                // Builds the STypeID_ clause exactly as the first branch does, with the same
                // fragments and split rules.
                if (SingletonHolder116.ToText(STypeID_).Trim() == "")
                {
                    strSTypeID_ = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    char[] separators = new char[IntConstants.GetIndex(212360)];
                    separators[IntConstants.GetIndex(212364)] = (char)IntConstants.GetIndex(212368);
                    string[] STypes = STypeID_.Split(separators);
                    if ((int)STypes.Length == IntConstants.GetIndex(212372))
                    {
                        strSTypeID_ = string.Concat(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                    }
                    else
                    {
                        for (int i = IntConstants.GetIndex(212376); i < (int)STypes.Length; i += IntConstants.GetIndex(212384))
                        {
                            if (i == 0)
                            {
                                strSTypeID_ = string.Concat(strSTypeID_, StringTable.GetString(2057965), STypes[i], StringTable.GetString(472134));
                            }
                            else if (i == (int)STypes.Length - IntConstants.GetIndex(212380))
                            {
                                strSTypeID_ = string.Concat(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(1228787));
                            }
                            else
                            {
                                strSTypeID_ = string.Concat(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(472134));
                            }
                        }
                    }
                }
                // The ETypeID2_ filter is added only when DJTQ equals the table string at 39499.
                // Otherwise strETypeID2 is empty in sTest9 and sTest13.
                if (DJTQ == StringTable.GetString(39499))
                {
                    strETypeID2 = string.Concat(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                // Default user clause: a fixed fragment for the UserID matching 28256 or a
                // matching BNum, and otherwise a fragment carrying UserID. This value is
                // overwritten below when PTypeID_ is given.
                if (UserID == StringTable.GetString(28256))
                {
                    strSql1 = StringTable.GetString(2017261);
                    strSql2 = "";
                }
                else if (BNum == StringTable.GetString(12982))
                {
                    strSql1 = StringTable.GetString(2017261);
                    strSql2 = "";
                }
                else
                {
                    strSql1 = string.Concat(StringTable.GetString(2191816), UserID, StringTable.GetString(3626));
                }
                // The ToText result of PTypeID_ is compared with empty here, while the first
                // branch uses IsNullOrEmpty on PTypeID_ directly.
                strProWhere = "";
                if (SingletonHolder116.ToText(PTypeID_) != "")
                {
                    // With a PTypeID_ and the UserID matching 28256, strSql1 keeps the same fixed
                    // fragment as its default, and strPTypeID gets a fixed fragment.
                    if (UserID == StringTable.GetString(28256))
                    {
                        strSql1 = StringTable.GetString(2017261);
                        strPTypeID = StringTable.GetString(3600);
                    }
                    else
                    {
                        // With a PTypeID_, a matching BNum gives strSql1 a different fixed
                        // fragment (195092) from the default path's 2017261. Supplying a product
                        // filter therefore changes the user clause as well.
                        if (BNum == StringTable.GetString(12982))
                        {
                            strSql1 = StringTable.GetString(195092);
                        }
                        else
                        {
                            strSql1 = string.Concat(StringTable.GetString(2189209), UserID, StringTable.GetString(4546));
                            // As in the first branch, a non-matching KNum replaces the
                            // single-UserID clause with one carrying UserID twice.
                            if (!(KNum == StringTable.GetString(12982)))
                            {
                                string[] sTest7 = new string[IntConstants.GetIndex(212388)];
                                sTest7[IntConstants.GetIndex(212392)] = StringTable.GetString(2192044);
                                sTest7[IntConstants.GetIndex(212396)] = UserID;
                                sTest7[IntConstants.GetIndex(212400)] = StringTable.GetString(1544385);
                                sTest7[IntConstants.GetIndex(212404)] = UserID;
                                sTest7[IntConstants.GetIndex(212408)] = StringTable.GetString(4546);
                                strSql1 = string.Concat(sTest7);
                            }
                        }
                        if (PNum == StringTable.GetString(12982))
                        {
                            strPTypeID = StringTable.GetString(195092);
                        }
                        else
                        {
                            strPTypeID = string.Concat(StringTable.GetString(2192294), UserID, StringTable.GetString(3626));
                        }
                    }
                }
                // Second shape. Its fixed prefix shares most fragments with the third shape but
                // differs at several positions. strPTypeID is placed early, inside the prefix,
                // rather than in a separate subquery.
                if (IsBusiness.Trim() == StringTable.GetString(1198824))
                {
                    strSQL.Append(StringTable.GetString(2192440));
                    strSQL.Append(StringTable.GetString(2192567));
                    strSQL.Append(StringTable.GetString(2192729));
                    strSQL.Append(StringTable.GetString(2192949));
                    strSQL.Append(StringTable.GetString(2193135));
                    strSQL.Append(StringTable.GetString(2193403));
                    strSQL.Append(StringTable.GetString(2193605));
                    strSQL.Append(StringTable.GetString(2193877));
                    strSQL.Append(StringTable.GetString(2194099));
                    strSQL.Append(StringTable.GetString(2194345));
                    strSQL.Append(StringTable.GetString(2194579));
                    strSQL.Append(StringTable.GetString(2194839));
                    // strPTypeID is empty unless PTypeID_ was given, in which case it is either a
                    // fixed fragment or a UserID-bearing fragment chosen by PNum.
                    strSQL.Append(string.Concat(StringTable.GetString(2195089), strPTypeID, StringTable.GetString(2195162)));
                    strSQL.Append(StringTable.GetString(2195255));
                    strSQL.Append(StringTable.GetString(2195348));
                    strSQL.Append(string.Concat(StringTable.GetString(2195451), strWhere1, StringTable.GetString(195092)));
                    strSQL.Append(string.Concat(StringTable.GetString(2195544), strSql1, StringTable.GetString(45231)));
                    // Adds BTypeID_, then strSql2, strSql21 and strWhere2 after it. These three
                    // are empty here, so the BTypeID_ fragment is followed directly by the
                    // ETypeID_ block.
                    string[] sTest8 = new string[IntConstants.GetIndex(212412)];
                    sTest8[IntConstants.GetIndex(212416)] = StringTable.GetString(2195641);
                    sTest8[IntConstants.GetIndex(212420)] = BTypeID_;
                    sTest8[IntConstants.GetIndex(212424)] = StringTable.GetString(2195718);
                    sTest8[IntConstants.GetIndex(212428)] = strSql2;
                    sTest8[IntConstants.GetIndex(212432)] = strSql21;
                    sTest8[IntConstants.GetIndex(212436)] = strWhere2;
                    strSQL.Append(string.Concat(sTest8));
                    // Adds the ETypeID_ filter, the optional ETypeID2_ filter, the KTypeID_ filter
                    // and the STypeID_ clause, in that order.
                    string[] sTest9 = new string[IntConstants.GetIndex(212440)];
                    sTest9[IntConstants.GetIndex(212444)] = StringTable.GetString(1401128);
                    sTest9[IntConstants.GetIndex(212448)] = ETypeID_;
                    sTest9[IntConstants.GetIndex(212452)] = StringTable.GetString(102952);
                    sTest9[IntConstants.GetIndex(212456)] = strETypeID2;
                    sTest9[IntConstants.GetIndex(212460)] = StringTable.GetString(1546638);
                    sTest9[IntConstants.GetIndex(212464)] = KTypeID_;
                    sTest9[IntConstants.GetIndex(212468)] = StringTable.GetString(102952);
                    sTest9[IntConstants.GetIndex(212472)] = strSTypeID_;
                    strSQL.Append(string.Concat(sTest9));
                    // Adds the BillCode filter, the bill-type filter and the Comment filter.
                    string[] sTest10 = new string[IntConstants.GetIndex(212476)];
                    sTest10[IntConstants.GetIndex(212480)] = StringTable.GetString(2195793);
                    sTest10[IntConstants.GetIndex(212484)] = BillCode;
                    sTest10[IntConstants.GetIndex(212488)] = StringTable.GetString(102952);
                    sTest10[IntConstants.GetIndex(212492)] = strBillType;
                    sTest10[IntConstants.GetIndex(212496)] = StringTable.GetString(1408533);
                    sTest10[IntConstants.GetIndex(212500)] = Comment;
                    sTest10[IntConstants.GetIndex(212504)] = StringTable.GetString(102952);
                    strSQL.Append(string.Concat(sTest10));
                    // Adds the BeginDate to EndDate range and strProWhere, followed by this
                    // shape's closing fragment.
                    string[] sTest11 = new string[IntConstants.GetIndex(212508)];
                    sTest11[IntConstants.GetIndex(212512)] = StringTable.GetString(1546783);
                    sTest11[IntConstants.GetIndex(212516)] = BeginDate;
                    sTest11[IntConstants.GetIndex(212520)] = StringTable.GetString(1544110);
                    sTest11[IntConstants.GetIndex(212524)] = EndDate;
                    sTest11[IntConstants.GetIndex(212528)] = StringTable.GetString(2195836);
                    sTest11[IntConstants.GetIndex(212532)] = strProWhere;
                    strSQL.Append(string.Concat(sTest11));
                    strSQL.Append(StringTable.GetString(2195873));
                }
                else if (IsBusiness.Trim() == StringTable.GetString(1198805))
                {
                    // Third shape. Compared with the second, it swaps several fixed fragments and
                    // moves strSql1 from just after strWhere1 to the start of the BTypeID_ block
                    // in sTest12.
                    strSQL.Append(StringTable.GetString(2192440));
                    strSQL.Append(StringTable.GetString(2192567));
                    strSQL.Append(StringTable.GetString(2192729));
                    strSQL.Append(StringTable.GetString(2192949));
                    strSQL.Append(StringTable.GetString(2193135));
                    strSQL.Append(StringTable.GetString(2193403));
                    strSQL.Append(StringTable.GetString(2195916));
                    strSQL.Append(StringTable.GetString(2193877));
                    strSQL.Append(StringTable.GetString(2194099));
                    strSQL.Append(StringTable.GetString(2196174));
                    strSQL.Append(StringTable.GetString(2194579));
                    strSQL.Append(StringTable.GetString(2194839));
                    strSQL.Append(string.Concat(StringTable.GetString(2196408), strPTypeID, StringTable.GetString(2195162)));
                    strSQL.Append(StringTable.GetString(2195348));
                    strSQL.Append(StringTable.GetString(2196479));
                    // strWhere1 sits between different fragments here than in the second shape,
                    // and no user clause follows it directly.
                    strSQL.Append(string.Concat(StringTable.GetString(2196570), strWhere1, StringTable.GetString(45231)));
                    strSQL.Append(StringTable.GetString(2196661));
                    // The user clause strSql1 comes first in this block, ahead of the BTypeID_
                    // filter and the empty strSql2, strSql21 and strWhere2 values.
                    string[] sTest12 = new string[IntConstants.GetIndex(212536)];
                    sTest12[IntConstants.GetIndex(212540)] = StringTable.GetString(45231);
                    sTest12[IntConstants.GetIndex(212544)] = strSql1;
                    sTest12[IntConstants.GetIndex(212548)] = StringTable.GetString(2196758);
                    sTest12[IntConstants.GetIndex(212552)] = BTypeID_;
                    sTest12[IntConstants.GetIndex(212556)] = StringTable.GetString(1324400);
                    sTest12[IntConstants.GetIndex(212560)] = strSql2;
                    sTest12[IntConstants.GetIndex(212564)] = strSql21;
                    sTest12[IntConstants.GetIndex(212568)] = strWhere2;
                    strSQL.Append(string.Concat(sTest12));
                    // The filter tail from here on matches the second shape piece for piece. Only
                    // the final closing fragment (2196853) differs.
                    string[] sTest13 = new string[IntConstants.GetIndex(212572)];
                    sTest13[IntConstants.GetIndex(212576)] = StringTable.GetString(1401128);
                    sTest13[IntConstants.GetIndex(212580)] = ETypeID_;
                    sTest13[IntConstants.GetIndex(212584)] = StringTable.GetString(102952);
                    sTest13[IntConstants.GetIndex(212588)] = strETypeID2;
                    sTest13[IntConstants.GetIndex(212592)] = StringTable.GetString(1546638);
                    sTest13[IntConstants.GetIndex(212596)] = KTypeID_;
                    sTest13[IntConstants.GetIndex(212600)] = StringTable.GetString(102952);
                    sTest13[IntConstants.GetIndex(212604)] = strSTypeID_;
                    strSQL.Append(string.Concat(sTest13));
                    string[] sTest14 = new string[IntConstants.GetIndex(212608)];
                    sTest14[IntConstants.GetIndex(212612)] = StringTable.GetString(2195793);
                    sTest14[IntConstants.GetIndex(212616)] = BillCode;
                    sTest14[IntConstants.GetIndex(212620)] = StringTable.GetString(102952);
                    sTest14[IntConstants.GetIndex(212624)] = strBillType;
                    sTest14[IntConstants.GetIndex(212628)] = StringTable.GetString(1408533);
                    sTest14[IntConstants.GetIndex(212632)] = Comment;
                    sTest14[IntConstants.GetIndex(212636)] = StringTable.GetString(102952);
                    strSQL.Append(string.Concat(sTest14));
                    string[] sTest15 = new string[IntConstants.GetIndex(212640)];
                    sTest15[IntConstants.GetIndex(212644)] = StringTable.GetString(1546783);
                    sTest15[IntConstants.GetIndex(212648)] = BeginDate;
                    sTest15[IntConstants.GetIndex(212652)] = StringTable.GetString(1544110);
                    sTest15[IntConstants.GetIndex(212656)] = EndDate;
                    sTest15[IntConstants.GetIndex(212660)] = StringTable.GetString(2195836);
                    sTest15[IntConstants.GetIndex(212664)] = strProWhere;
                    strSQL.Append(string.Concat(sTest15));
                    strSQL.Append(StringTable.GetString(2196853));
                }
            }

            // Runs the text through the helper for DbName and takes the table at a constant index
            // from the DataSet. If the result has fewer tables than that index requires, the
            // DataTableCollection indexer throws.
            return DbHelperSQL.getDataBase(DbName).Query(SingletonHolder116.ToText(strSQL)).Tables[IntConstants.GetIndex(212668)];
        }
    }
}
