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
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            StringBuilder str = Jonquil.Create();
            string Flag = "";
            string IfSort = "";
            ENum = StringTable.GetString(12982);
            string STypeName = "";
            if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198847)))
            {
                string BillTypeSql = "";
                if (!SingletonHolder091.IsEmpty(BillType))
                    BillTypeSql = SentinelHolder013.Format(StringTable.GetString(2188698), EscapeSqlText(BillType), StringTable.GetString(3626));

                string ZTSql = "";
                if (!SingletonHolder091.IsEmpty(ZT))
                    ZTSql = SentinelHolder013.Format(StringTable.GetString(2188733), EscapeSqlText(ZT), StringTable.GetString(3626));

                if (Holder028.IsEqual(JHBeginDate, ""))
                {
                    if (Holder028.IsEqual(JHEndDate, ""))
                    {
                        string[] dateList = StringArrayFactory.CreateArray(IntConstants.GetIndex(217952));
                        dateList[IntConstants.GetIndex(217956)] = ZTSql;
                        dateList[IntConstants.GetIndex(217960)] = StringTable.GetString(2188764);
                        dateList[IntConstants.GetIndex(217964)] = JHBeginDate;
                        dateList[IntConstants.GetIndex(217968)] = StringTable.GetString(2188797);
                        dateList[IntConstants.GetIndex(217972)] = JHEndDate;
                        dateList[IntConstants.GetIndex(217976)] = StringTable.GetString(75);
                        ZTSql = StringJoiner.Join(dateList);
                    }
                }

                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(STypeID_)), ""))
                {
                    STypeName = SentinelHolder013.Format(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                }
                else
                {
                    char[] separators = CharArrayFactory.CreateArray(IntConstants.GetIndex(217980));
                    separators[IntConstants.GetIndex(217984)] = (char)IntConstants.GetIndex(217988);
                    string[] SortList = Holder0532.Split(STypeID_, separators);
                    if (StringArrayLength.GetLength(SortList) == IntConstants.GetIndex(217992))
                    {
                        STypeName = SentinelHolder013.Format(StringTable.GetString(2057918), STypeID_, StringTable.GetString(472134));
                    }
                    else
                    {
                        for (int i = IntConstants.GetIndex(217996); i < StringArrayLength.GetLength(SortList); i += IntConstants.GetIndex(218004))
                        {
                            if (i == 0)
                                STypeName = Nimbus.Append(STypeName, StringTable.GetString(2057965), SortList[i], StringTable.GetString(472134));
                            else if (i == StringArrayLength.GetLength(SortList) - IntConstants.GetIndex(218000))
                                STypeName = Nimbus.Append(STypeName, StringTable.GetString(2058014), SortList[i], StringTable.GetString(1228787));
                            else
                                STypeName = Nimbus.Append(STypeName, StringTable.GetString(2058014), SortList[i], StringTable.GetString(472134));
                        }
                    }
                }

                string BNumSql = "";
                string BTypeSql = "";
                if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                    BNumSql = StringTable.GetString(195092);
                else
                    BNumSql = Nimbus.Append(BNumSql, StringTable.GetString(2254623), EscapeSqlText(UserID), StringTable.GetString(3626));
                if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                {
                    BNumSql = StringConcatenator3.Concat(BNumSql, StringTable.GetString(1398681));
                }
                else
                {
                    string[] talist = StringArrayFactory.CreateArray(IntConstants.GetIndex(218008));
                    talist[IntConstants.GetIndex(218012)] = BNumSql;
                    talist[IntConstants.GetIndex(218016)] = StringTable.GetString(2254769);
                    talist[IntConstants.GetIndex(218020)] = UserID;
                    talist[IntConstants.GetIndex(218024)] = StringTable.GetString(1544385);
                    talist[IntConstants.GetIndex(218028)] = UserID;
                    talist[IntConstants.GetIndex(218032)] = StringTable.GetString(3626);
                    BNumSql = StringJoiner.Join(talist);
                }

                string Phid = "";
                string Sortx = "";
                string Ph = "";
                string Comment1 = "";

                if (!SingletonHolder091.IsEmpty(PTypeID_))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                    {
                        Phid = StringTable.GetString(195092);
                        Sortx = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            Phid = StringTable.GetString(195092);
                        }
                        else
                        {
                            Phid = SentinelHolder013.Format(StringTable.GetString(2189209), UserID, StringTable.GetString(3626));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                string[] phList = StringArrayFactory.CreateArray(IntConstants.GetIndex(218036));
                                phList[IntConstants.GetIndex(218040)] = StringTable.GetString(2254995);
                                phList[IntConstants.GetIndex(218044)] = UserID;
                                phList[IntConstants.GetIndex(218048)] = StringTable.GetString(2189611);
                                phList[IntConstants.GetIndex(218052)] = UserID;
                                phList[IntConstants.GetIndex(218056)] = StringTable.GetString(4546);
                                Phid = StringJoiner.Join(phList);
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                            Sortx = StringTable.GetString(195092);
                        else
                            Sortx = SentinelHolder013.Format(StringTable.GetString(2255247), UserID, StringTable.GetString(3626));
                    }
                    string[] talist = StringArrayFactory.CreateArray(IntConstants.GetIndex(218060));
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
                    Comment1 = StringJoiner.Join(talist);
                }

                StringBuilderAppender.Append(str, StringTable.GetString(2190141));
                StringBuilderAppender.Append(str, StringTable.GetString(2077010));
                StringBuilderAppender.Append(str, StringTable.GetString(2077198));
                StringBuilderAppender.Append(str, StringTable.GetString(2077422));
                StringBuilderAppender.Append(str, StringTable.GetString(2077664));
                StringBuilderAppender.Append(str, StringTable.GetString(2190919));
                StringBuilderAppender.Append(str, StringTable.GetString(2191177));
                StringBuilderAppender.Append(str, StringTable.GetString(2255395));

                string[] selectList = StringArrayFactory.CreateArray(IntConstants.GetIndex(218184));
                selectList[IntConstants.GetIndex(218188)] = StringTable.GetString(2078312);
                selectList[IntConstants.GetIndex(218192)] = Flag;
                selectList[IntConstants.GetIndex(218196)] = StringTable.GetString(2191534);
                selectList[IntConstants.GetIndex(218200)] = BNumSql;
                selectList[IntConstants.GetIndex(218204)] = StringTable.GetString(2078609);
                StringBuilderAppender.Append(str, StringJoiner.Join(selectList));

                StringBuilderAppender.Append(str, StringTable.GetString(2078749));
                StringBuilderAppender.Append(str, StringTable.GetString(2078806));

                string[] typeList = StringArrayFactory.CreateArray(IntConstants.GetIndex(218208));
                typeList[IntConstants.GetIndex(218212)] = StringTable.GetString(2078998);
                typeList[IntConstants.GetIndex(218216)] = BTypeID_;
                typeList[IntConstants.GetIndex(218220)] = StringTable.GetString(1324400);
                typeList[IntConstants.GetIndex(218224)] = BillTypeSql;
                typeList[IntConstants.GetIndex(218228)] = IfSort;
                typeList[IntConstants.GetIndex(218232)] = BTypeSql;
                typeList[IntConstants.GetIndex(218236)] = STypeName;
                StringBuilderAppender.Append(str, StringJoiner.Join(typeList));

                string[] dateWhere = StringArrayFactory.CreateArray(IntConstants.GetIndex(218240));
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
                StringBuilderAppender.Append(str, StringJoiner.Join(dateWhere));

                string[] codeWhere = StringArrayFactory.CreateArray(IntConstants.GetIndex(218292));
                codeWhere[IntConstants.GetIndex(218296)] = StringTable.GetString(2079109);
                codeWhere[IntConstants.GetIndex(218300)] = EscapeSqlText(BillCode);
                codeWhere[IntConstants.GetIndex(218304)] = StringTable.GetString(2191763);
                codeWhere[IntConstants.GetIndex(218308)] = EscapeSqlText(Comment);
                codeWhere[IntConstants.GetIndex(218312)] = StringTable.GetString(1324400);
                codeWhere[IntConstants.GetIndex(218316)] = ZTSql;
                StringBuilderAppender.Append(str, StringJoiner.Join(codeWhere));
            }
            else
            {
                string PNumSql = "";
                string BNumSql = "";
                string ExtraSql = "";
                string BusinessType = StringTable.GetString(1401925);

                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(STypeID_)), ""))
                {
                    string[] sortSql = StringArrayFactory.CreateArray(IntConstants.GetIndex(218320));
                    sortSql[IntConstants.GetIndex(218324)] = StringTable.GetString(2255649);
                    sortSql[IntConstants.GetIndex(218328)] = STypeID_;
                    sortSql[IntConstants.GetIndex(218332)] = StringTable.GetString(2255700);
                    sortSql[IntConstants.GetIndex(218336)] = STypeID_;
                    sortSql[IntConstants.GetIndex(218340)] = StringTable.GetString(1228787);
                    STypeName = StringJoiner.Join(sortSql);
                }
                else
                {
                    char[] separators = CharArrayFactory.CreateArray(IntConstants.GetIndex(218344));
                    separators[IntConstants.GetIndex(218348)] = (char)IntConstants.GetIndex(218352);
                    string[] SortList = Holder0532.Split(STypeID_, separators);
                    if (StringArrayLength.GetLength(SortList) == IntConstants.GetIndex(218356))
                    {
                        string[] sortSql = StringArrayFactory.CreateArray(IntConstants.GetIndex(218360));
                        sortSql[IntConstants.GetIndex(218364)] = StringTable.GetString(2255649);
                        sortSql[IntConstants.GetIndex(218368)] = STypeID_;
                        sortSql[IntConstants.GetIndex(218372)] = StringTable.GetString(2255700);
                        sortSql[IntConstants.GetIndex(218376)] = STypeID_;
                        sortSql[IntConstants.GetIndex(218380)] = StringTable.GetString(2255749);
                        STypeName = StringJoiner.Join(sortSql);
                    }
                    else
                    {
                        for (int i = IntConstants.GetIndex(218384); i < StringArrayLength.GetLength(SortList); i += IntConstants.GetIndex(218476))
                        {
                            if (i == 0)
                            {
                                string[] sortSql = StringArrayFactory.CreateArray(IntConstants.GetIndex(218388));
                                sortSql[IntConstants.GetIndex(218392)] = STypeName;
                                sortSql[IntConstants.GetIndex(218396)] = StringTable.GetString(2255762);
                                sortSql[IntConstants.GetIndex(218400)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218404)] = StringTable.GetString(2255815);
                                sortSql[IntConstants.GetIndex(218408)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218412)] = StringTable.GetString(2255749);
                                STypeName = StringJoiner.Join(sortSql);
                            }
                            else if (i == StringArrayLength.GetLength(SortList) - IntConstants.GetIndex(218416))
                            {
                                string[] sortSql = StringArrayFactory.CreateArray(IntConstants.GetIndex(218420));
                                sortSql[IntConstants.GetIndex(218424)] = STypeName;
                                sortSql[IntConstants.GetIndex(218428)] = StringTable.GetString(2255862);
                                sortSql[IntConstants.GetIndex(218432)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218436)] = StringTable.GetString(2255911);
                                sortSql[IntConstants.GetIndex(218440)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218444)] = StringTable.GetString(2255956);
                                STypeName = StringJoiner.Join(sortSql);
                            }
                            else
                            {
                                string[] sortSql = StringArrayFactory.CreateArray(IntConstants.GetIndex(218448));
                                sortSql[IntConstants.GetIndex(218452)] = STypeName;
                                sortSql[IntConstants.GetIndex(218456)] = StringTable.GetString(2255862);
                                sortSql[IntConstants.GetIndex(218460)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218464)] = StringTable.GetString(2255815);
                                sortSql[IntConstants.GetIndex(218468)] = SortList[i];
                                sortSql[IntConstants.GetIndex(218472)] = StringTable.GetString(2255749);
                                STypeName = StringJoiner.Join(sortSql);
                            }
                        }
                    }
                }

                if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198824)))
                    BusinessType = StringTable.GetString(14008);
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198805)))
                    BusinessType = StringTable.GetString(12982);
                else
                    BusinessType = StringTable.GetString(1401934);

                if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                {
                    BNumSql = StringTable.GetString(45231);
                    ExtraSql = "";
                }
                else
                {
                    BNumSql = SentinelHolder013.Format(StringTable.GetString(2255971), UserID, StringTable.GetString(3626));
                }

                if (Holder028.IsEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                    {
                        PNumSql = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (!Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            BNumSql = SentinelHolder013.Format(StringTable.GetString(2256117), UserID, StringTable.GetString(4546));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                string[] talist = StringArrayFactory.CreateArray(IntConstants.GetIndex(218480));
                                talist[IntConstants.GetIndex(218484)] = StringTable.GetString(2189357);
                                talist[IntConstants.GetIndex(218488)] = UserID;
                                talist[IntConstants.GetIndex(218492)] = StringTable.GetString(1544385);
                                talist[IntConstants.GetIndex(218496)] = UserID;
                                talist[IntConstants.GetIndex(218500)] = StringTable.GetString(4546);
                                BNumSql = StringJoiner.Join(talist);
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                            PNumSql = StringTable.GetString(195092);
                        else
                            PNumSql = SentinelHolder013.Format(StringTable.GetString(2256263), UserID, StringTable.GetString(3626));
                    }
                }

                str = Jonquil.Create();
                Holder0023.Append(str, StringTable.GetString(2256407));
                Holder0023.Append(str, StringTable.GetString(2256773));
                Holder0023.Append(str, StringTable.GetString(2257043));
                Holder0023.Append(str, StringTable.GetString(2257241));
                Holder0023.Append(str, StringTable.GetString(2257475));
                Holder0023.Append(str, StringTable.GetString(2257661));
                Holder0023.Append(str, StringTable.GetString(2257931));
                Holder0023.Append(str, StringTable.GetString(2258081));
                Holder0023.Append(str, StringTable.GetString(2258138));
                Holder0023.Append(str, StringTable.GetString(2258308));
                Holder0023.Append(str, StringTable.GetString(2258602));
                Holder0023.Append(str, StringTable.GetString(2258734));
                Holder0023.Append(str, StringTable.GetString(2258787));
                Holder0023.Append(str, StringTable.GetString(2258826));
                Holder0023.Append(str, StringTable.GetString(2259068));
                Holder0023.Append(str, StringTable.GetString(2259256));
                Holder0023.Append(str, StringConcatenator3.Concat(StringTable.GetString(2259359), BNumSql));
                Holder0023.Append(str, StringConcatenator3.Concat(StringTable.GetString(2259444), PNumSql));
                Holder0023.Append(str, StringTable.GetString(2259529));
                Holder0023.Append(str, StringTable.GetString(2259628));
                Holder0023.Append(str, StringTable.GetString(2259719));
                Holder0023.Append(str, StringTable.GetString(2259999));
                Holder0023.Append(str, StringTable.GetString(2260203));
                Holder0023.Append(str, StringTable.GetString(2260381));
                Holder0023.Append(str, StringTable.GetString(2260418));
                Holder0023.Append(str, StringTable.GetString(2260548));
                Holder0023.Append(str, StringTable.GetString(2260418));
                Holder0023.Append(str, StringTable.GetString(2260800));
                Holder0023.Append(str, StringTable.GetString(2260992));

                string[] dateWhere = StringArrayFactory.CreateArray(IntConstants.GetIndex(218504));
                dateWhere[IntConstants.GetIndex(218508)] = StringTable.GetString(2261005);
                dateWhere[IntConstants.GetIndex(218512)] = EscapeSqlText(BeginDate);
                dateWhere[IntConstants.GetIndex(218516)] = StringTable.GetString(323663);
                dateWhere[IntConstants.GetIndex(218520)] = EscapeSqlText(EndDate);
                dateWhere[IntConstants.GetIndex(218524)] = StringTable.GetString(4546);
                Holder0023.Append(str, StringJoiner.Join(dateWhere));

                if (!SingletonHolder091.IsEmpty(PTypeID_))
                    Holder0023.Append(str, SentinelHolder013.Format(StringTable.GetString(2261068), EscapeSqlText(PTypeID_), StringTable.GetString(472134)));
                if (!SingletonHolder091.IsEmpty(BillType))
                    Holder0023.Append(str, SentinelHolder013.Format(StringTable.GetString(2261113), EscapeSqlText(BillType), StringTable.GetString(75)));

                string[] codeWhere = StringArrayFactory.CreateArray(IntConstants.GetIndex(218528));
                codeWhere[IntConstants.GetIndex(218532)] = StringTable.GetString(2261150);
                codeWhere[IntConstants.GetIndex(218536)] = EscapeSqlText(BillCode);
                codeWhere[IntConstants.GetIndex(218540)] = StringTable.GetString(2261191);
                codeWhere[IntConstants.GetIndex(218544)] = EscapeSqlText(Comment);
                codeWhere[IntConstants.GetIndex(218548)] = StringTable.GetString(102952);
                Holder0023.Append(str, StringJoiner.Join(codeWhere));

                string[] typeWhere = StringArrayFactory.CreateArray(IntConstants.GetIndex(218552));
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
                Holder0023.Append(str, StringJoiner.Join(typeWhere));

                Holder0023.Append(str, SentinelHolder013.Format(StringTable.GetString(2261285), BusinessType, StringTable.GetString(2261443)));
                Holder0023.Append(str, StringTable.GetString(2261462));
            }

            return SharedSlot120.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(str))), IntConstants.GetIndex(218596));
        }
        #endregion
    }
}
