using System.Data;
using System.Linq;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class SolnoRenPhoneInterface : BasePhoneInterface
    {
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

            StringBuilder strSQL = Jonquil.Create();
            string strWhere1 = "";
            string strWhere2 = "";
            ENum = StringTable.GetString(12982);
            string strSTypeID_ = "";
            if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198847)))
            {
                string strBillType = "";
                if (!SingletonHolder091.IsEmpty(BillType))
                {
                    strBillType = SentinelHolder013.Format(StringTable.GetString(2188698), BillType, StringTable.GetString(3626));
                }
                string strZT = "";
                if (!SingletonHolder091.IsEmpty(ZT))
                {
                    strZT = SentinelHolder013.Format(StringTable.GetString(2188733), ZT, StringTable.GetString(3626));
                }
                if (Holder028.IsEqual(JHBeginDate, ""))
                {
                    if (Holder028.IsEqual(JHEndDate, ""))
                    {
                        string[] sTest1 = StringArrayFactory.CreateArray(IntConstants.GetIndex(211992));
                        sTest1[IntConstants.GetIndex(211996)] = strZT;
                        sTest1[IntConstants.GetIndex(212000)] = StringTable.GetString(2188764);
                        sTest1[IntConstants.GetIndex(212004)] = JHBeginDate;
                        sTest1[IntConstants.GetIndex(212008)] = StringTable.GetString(2188797);
                        sTest1[IntConstants.GetIndex(212012)] = JHEndDate;
                        sTest1[IntConstants.GetIndex(212016)] = StringTable.GetString(75);
                        strZT = StringJoiner.Join(sTest1);
                    }
                }
                string strSql, strSql2, strSql3, strSql4, strSql5, strSql6;
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(STypeID_)), ""))
                {
                    strSTypeID_ = SentinelHolder013.Format(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    char[] separators = CharArrayFactory.CreateArray(IntConstants.GetIndex(212020));
                    separators[IntConstants.GetIndex(212024)] = (char)IntConstants.GetIndex(212028);
                    string[] STypes = Holder0532.Split(STypeID_, separators);
                    if ((int)StringArrayLength.GetLength(STypes) == IntConstants.GetIndex(212032))
                    {
                        strSTypeID_ = SentinelHolder013.Format(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                    }
                    else
                    {
                        for (int i = IntConstants.GetIndex(212036); i < (int)StringArrayLength.GetLength(STypes); i += IntConstants.GetIndex(212044))
                        {
                            if (i == 0)
                            {
                                strSTypeID_ = Nimbus.Append(strSTypeID_, StringTable.GetString(2057965), STypes[i], StringTable.GetString(472134));
                            }
                            else if (i == (int)StringArrayLength.GetLength(STypes) - IntConstants.GetIndex(212040))
                            {
                                strSTypeID_ = Nimbus.Append(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(1228787));
                            }
                            else
                            {
                                strSTypeID_ = Nimbus.Append(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(472134));
                            }
                        }
                    }
                }

                #region 查询类型
                strSql = "";
                strSql2 = "";
                if (!Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                {
                    if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                    {
                        strSql = StringTable.GetString(195092);
                    }
                    else
                    {
                        strSql = Nimbus.Append(strSql, StringTable.GetString(2188832), UserID, StringTable.GetString(3626));
                    }
                    if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                    {
                        strSql = StringConcatenator3.Concat(strSql, StringTable.GetString(2188980));
                    }
                    else
                    {
                        string[] sTest = StringArrayFactory.CreateArray(IntConstants.GetIndex(212048));
                        sTest[IntConstants.GetIndex(212052)] = strSql;
                        sTest[IntConstants.GetIndex(212056)] = StringTable.GetString(2189065);
                        sTest[IntConstants.GetIndex(212060)] = UserID;
                        sTest[IntConstants.GetIndex(212064)] = StringTable.GetString(1544385);
                        sTest[IntConstants.GetIndex(212068)] = UserID;
                        sTest[IntConstants.GetIndex(212072)] = StringTable.GetString(3626);
                        strSql = StringJoiner.Join(sTest);
                    }
                }

                strSql3 = "";
                strSql4 = "";
                strSql5 = "";
                strSql6 = "";
                if (!SingletonHolder091.IsEmpty(PTypeID_))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                    {
                        strSql3 = StringTable.GetString(195092);
                        strSql4 = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            strSql3 = StringTable.GetString(195092);
                        }
                        else
                        {
                            strSql3 = SentinelHolder013.Format(StringTable.GetString(2189209), UserID, StringTable.GetString(3626));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                string[] sTest = StringArrayFactory.CreateArray(IntConstants.GetIndex(212076));
                                sTest[IntConstants.GetIndex(212080)] = StringTable.GetString(2189357);
                                sTest[IntConstants.GetIndex(212084)] = UserID;
                                sTest[IntConstants.GetIndex(212088)] = StringTable.GetString(2189611);
                                sTest[IntConstants.GetIndex(212092)] = UserID;
                                sTest[IntConstants.GetIndex(212096)] = StringTable.GetString(4546);
                                strSql3 = StringJoiner.Join(sTest);
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                        {
                            strSql4 = StringTable.GetString(195092);
                        }
                        else
                        {
                            strSql4 = SentinelHolder013.Format(StringTable.GetString(2189650), UserID, StringTable.GetString(3626));
                        }
                    }
                    string[] sTest2 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212100));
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
                    strSql6 = StringJoiner.Join(sTest2);
                }

                #endregion

                StringBuilderAppender.Append(strSQL, StringTable.GetString(2190141));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2077010));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2190449));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2190675));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2077664));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2190919));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2191177));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2191282));
                string[] sTest3 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212224));
                sTest3[IntConstants.GetIndex(212228)] = StringTable.GetString(2078312);
                sTest3[IntConstants.GetIndex(212232)] = strWhere1;
                sTest3[IntConstants.GetIndex(212236)] = StringTable.GetString(2191534);
                sTest3[IntConstants.GetIndex(212240)] = strSql;
                sTest3[IntConstants.GetIndex(212244)] = StringTable.GetString(2078609);
                StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest3));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2078749));
                StringBuilderAppender.Append(strSQL, StringTable.GetString(2078806));
                string[] sTest4 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212248));
                sTest4[IntConstants.GetIndex(212252)] = StringTable.GetString(2078998);
                sTest4[IntConstants.GetIndex(212256)] = BTypeID_;
                sTest4[IntConstants.GetIndex(212260)] = StringTable.GetString(1324400);
                sTest4[IntConstants.GetIndex(212264)] = strBillType;
                sTest4[IntConstants.GetIndex(212268)] = strWhere2;
                sTest4[IntConstants.GetIndex(212272)] = strSql2;
                sTest4[IntConstants.GetIndex(212276)] = strSTypeID_;
                StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest4));
                string[] sTest5 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212280));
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
                StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest5));
                string[] sTest6 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212332));
                sTest6[IntConstants.GetIndex(212336)] = StringTable.GetString(2079109);
                sTest6[IntConstants.GetIndex(212340)] = BillCode;
                sTest6[IntConstants.GetIndex(212344)] = StringTable.GetString(2191763);
                sTest6[IntConstants.GetIndex(212348)] = Comment;
                sTest6[IntConstants.GetIndex(212352)] = StringTable.GetString(1324400);
                sTest6[IntConstants.GetIndex(212356)] = strZT;
                StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest6));
            }
            else
            {
                string strETypeID2 = "";
                string strBillType = "";
                string strPTypeID = "";
                string strSql1 = "";
                string strSql2 = "";
                string strSql21 = "";
                if (Holder028.IsEqual(BillType, ""))
                {
                    strBillType = SentinelHolder013.Format(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
                }
                string strProWhere;
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(STypeID_)), ""))
                {
                    strSTypeID_ = SentinelHolder013.Format(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    char[] separators = CharArrayFactory.CreateArray(IntConstants.GetIndex(212360));
                    separators[IntConstants.GetIndex(212364)] = (char)IntConstants.GetIndex(212368);
                    string[] STypes = Holder0532.Split(STypeID_, separators);
                    if ((int)StringArrayLength.GetLength(STypes) == IntConstants.GetIndex(212372))
                    {
                        strSTypeID_ = SentinelHolder013.Format(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                    }
                    else
                    {
                        for (int i = IntConstants.GetIndex(212376); i < (int)StringArrayLength.GetLength(STypes); i += IntConstants.GetIndex(212384))
                        {
                            if (i == 0)
                            {
                                strSTypeID_ = Nimbus.Append(strSTypeID_, StringTable.GetString(2057965), STypes[i], StringTable.GetString(472134));
                            }
                            else if (i == (int)StringArrayLength.GetLength(STypes) - IntConstants.GetIndex(212380))
                            {
                                strSTypeID_ = Nimbus.Append(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(1228787));
                            }
                            else
                            {
                                strSTypeID_ = Nimbus.Append(strSTypeID_, StringTable.GetString(2058014), STypes[i], StringTable.GetString(472134));
                            }
                        }
                    }
                }
                if (Holder1332.AreEqual(DJTQ, StringTable.GetString(39499)))
                {
                    strETypeID2 = SentinelHolder013.Format(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                {
                    strSql1 = StringTable.GetString(2017261);
                    strSql2 = "";
                }
                else if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                {
                    strSql1 = StringTable.GetString(2017261);
                    strSql2 = "";
                }
                else
                {
                    strSql1 = SentinelHolder013.Format(StringTable.GetString(2191816), UserID, StringTable.GetString(3626));
                }
                strProWhere = "";
                if (Holder028.IsEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                    {
                        strSql1 = StringTable.GetString(2017261);
                        strPTypeID = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            strSql1 = StringTable.GetString(195092);
                        }
                        else
                        {
                            strSql1 = SentinelHolder013.Format(StringTable.GetString(2189209), UserID, StringTable.GetString(4546));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                string[] sTest7 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212388));
                                sTest7[IntConstants.GetIndex(212392)] = StringTable.GetString(2192044);
                                sTest7[IntConstants.GetIndex(212396)] = UserID;
                                sTest7[IntConstants.GetIndex(212400)] = StringTable.GetString(1544385);
                                sTest7[IntConstants.GetIndex(212404)] = UserID;
                                sTest7[IntConstants.GetIndex(212408)] = StringTable.GetString(4546);
                                strSql1 = StringJoiner.Join(sTest7);
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                        {
                            strPTypeID = StringTable.GetString(195092);
                        }
                        else
                        {
                            strPTypeID = SentinelHolder013.Format(StringTable.GetString(2192294), UserID, StringTable.GetString(3626));
                        }
                    }
                }
                if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198824)))
                {
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192440));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192567));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192729));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192949));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193135));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193403));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193605));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193877));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194099));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194345));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194579));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194839));
                    StringBuilderAppender.Append(strSQL, SentinelHolder013.Format(StringTable.GetString(2195089), strPTypeID, StringTable.GetString(2195162)));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2195255));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2195348));
                    StringBuilderAppender.Append(strSQL, SentinelHolder013.Format(StringTable.GetString(2195451), strWhere1, StringTable.GetString(195092)));
                    StringBuilderAppender.Append(strSQL, SentinelHolder013.Format(StringTable.GetString(2195544), strSql1, StringTable.GetString(45231)));
                    string[] sTest8 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212412));
                    sTest8[IntConstants.GetIndex(212416)] = StringTable.GetString(2195641);
                    sTest8[IntConstants.GetIndex(212420)] = BTypeID_;
                    sTest8[IntConstants.GetIndex(212424)] = StringTable.GetString(2195718);
                    sTest8[IntConstants.GetIndex(212428)] = strSql2;
                    sTest8[IntConstants.GetIndex(212432)] = strSql21;
                    sTest8[IntConstants.GetIndex(212436)] = strWhere2;
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest8));
                    string[] sTest9 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212440));
                    sTest9[IntConstants.GetIndex(212444)] = StringTable.GetString(1401128);
                    sTest9[IntConstants.GetIndex(212448)] = ETypeID_;
                    sTest9[IntConstants.GetIndex(212452)] = StringTable.GetString(102952);
                    sTest9[IntConstants.GetIndex(212456)] = strETypeID2;
                    sTest9[IntConstants.GetIndex(212460)] = StringTable.GetString(1546638);
                    sTest9[IntConstants.GetIndex(212464)] = KTypeID_;
                    sTest9[IntConstants.GetIndex(212468)] = StringTable.GetString(102952);
                    sTest9[IntConstants.GetIndex(212472)] = strSTypeID_;
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest9));
                    string[] sTest10 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212476));
                    sTest10[IntConstants.GetIndex(212480)] = StringTable.GetString(2195793);
                    sTest10[IntConstants.GetIndex(212484)] = BillCode;
                    sTest10[IntConstants.GetIndex(212488)] = StringTable.GetString(102952);
                    sTest10[IntConstants.GetIndex(212492)] = strBillType;
                    sTest10[IntConstants.GetIndex(212496)] = StringTable.GetString(1408533);
                    sTest10[IntConstants.GetIndex(212500)] = Comment;
                    sTest10[IntConstants.GetIndex(212504)] = StringTable.GetString(102952);
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest10));
                    string[] sTest11 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212508));
                    sTest11[IntConstants.GetIndex(212512)] = StringTable.GetString(1546783);
                    sTest11[IntConstants.GetIndex(212516)] = BeginDate;
                    sTest11[IntConstants.GetIndex(212520)] = StringTable.GetString(1544110);
                    sTest11[IntConstants.GetIndex(212524)] = EndDate;
                    sTest11[IntConstants.GetIndex(212528)] = StringTable.GetString(2195836);
                    sTest11[IntConstants.GetIndex(212532)] = strProWhere;
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest11));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2195873));
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198805)))
                {
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192440));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192567));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192729));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2192949));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193135));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193403));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2195916));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2193877));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194099));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2196174));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194579));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2194839));
                    StringBuilderAppender.Append(strSQL, SentinelHolder013.Format(StringTable.GetString(2196408), strPTypeID, StringTable.GetString(2195162)));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2195348));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2196479));
                    StringBuilderAppender.Append(strSQL, SentinelHolder013.Format(StringTable.GetString(2196570), strWhere1, StringTable.GetString(45231)));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2196661));
                    string[] sTest12 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212536));
                    sTest12[IntConstants.GetIndex(212540)] = StringTable.GetString(45231);
                    sTest12[IntConstants.GetIndex(212544)] = strSql1;
                    sTest12[IntConstants.GetIndex(212548)] = StringTable.GetString(2196758);
                    sTest12[IntConstants.GetIndex(212552)] = BTypeID_;
                    sTest12[IntConstants.GetIndex(212556)] = StringTable.GetString(1324400);
                    sTest12[IntConstants.GetIndex(212560)] = strSql2;
                    sTest12[IntConstants.GetIndex(212564)] = strSql21;
                    sTest12[IntConstants.GetIndex(212568)] = strWhere2;
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest12));
                    string[] sTest13 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212572));
                    sTest13[IntConstants.GetIndex(212576)] = StringTable.GetString(1401128);
                    sTest13[IntConstants.GetIndex(212580)] = ETypeID_;
                    sTest13[IntConstants.GetIndex(212584)] = StringTable.GetString(102952);
                    sTest13[IntConstants.GetIndex(212588)] = strETypeID2;
                    sTest13[IntConstants.GetIndex(212592)] = StringTable.GetString(1546638);
                    sTest13[IntConstants.GetIndex(212596)] = KTypeID_;
                    sTest13[IntConstants.GetIndex(212600)] = StringTable.GetString(102952);
                    sTest13[IntConstants.GetIndex(212604)] = strSTypeID_;
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest13));
                    string[] sTest14 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212608));
                    sTest14[IntConstants.GetIndex(212612)] = StringTable.GetString(2195793);
                    sTest14[IntConstants.GetIndex(212616)] = BillCode;
                    sTest14[IntConstants.GetIndex(212620)] = StringTable.GetString(102952);
                    sTest14[IntConstants.GetIndex(212624)] = strBillType;
                    sTest14[IntConstants.GetIndex(212628)] = StringTable.GetString(1408533);
                    sTest14[IntConstants.GetIndex(212632)] = Comment;
                    sTest14[IntConstants.GetIndex(212636)] = StringTable.GetString(102952);
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest14));
                    string[] sTest15 = StringArrayFactory.CreateArray(IntConstants.GetIndex(212640));
                    sTest15[IntConstants.GetIndex(212644)] = StringTable.GetString(1546783);
                    sTest15[IntConstants.GetIndex(212648)] = BeginDate;
                    sTest15[IntConstants.GetIndex(212652)] = StringTable.GetString(1544110);
                    sTest15[IntConstants.GetIndex(212656)] = EndDate;
                    sTest15[IntConstants.GetIndex(212660)] = StringTable.GetString(2195836);
                    sTest15[IntConstants.GetIndex(212664)] = strProWhere;
                    StringBuilderAppender.Append(strSQL, StringJoiner.Join(sTest15));
                    StringBuilderAppender.Append(strSQL, StringTable.GetString(2196853));
                }
            }

            return SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(strSQL))), IntConstants.GetIndex(212668));
        }
    }
}
