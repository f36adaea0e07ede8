using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class LanriRix : BasePhoneInterface
    {
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID, string PTypeID_)
        {
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder stringBuilder = Jonquil.Create();
            BillCode = SqlText(BillCode);
            Comment = SqlText(Comment);
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            string sortText = "";
            if (SortID != null)
            {
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(14197)))
                {
                    sortText = StringTable.GetString(1256803);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(889)))
                {
                    sortText = StringTable.GetString(1256894);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(1217111)))
                {
                    sortText = StringTable.GetString(1395881);
                }
            }
            try
            {
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), "0/1"))
                {
                    sortText = StringTable.GetString(1395936);
                }
            }
            catch
            {
                sortText = StringTable.GetString(1395936);
            }
            string typeFilter = "";
            string typeUserFilter = "";
            string detailFilter = "";
            string detailFilter2 = "";
            string jhDateFilter = "";
            string statusFilter = "";
            string accountFilter = "";
            string billTypeFilter = "";
            string productFilter = "";
            string memberFilter = "";
            string memberUserFilter = "";
            string productUserFilter = "";
            if (Holder028.IsEqual(BillType, ""))
            {
                billTypeFilter = SentinelHolder013.Format(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }
            if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198847)))
            {
                string userScope = "";
                string subFilter = "";
                if (Holder028.IsEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                    {
                        memberFilter = StringTable.GetString(195092);
                        productFilter = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            memberFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            memberFilter = StringTable.GetString(1543095);
                            userScope = SentinelHolder013.Format(StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                memberFilter = StringTable.GetString(1543208);
                                userScope = StringJoiner.Join(new string[]
                                {
                                    userScope,
                                    StringTable.GetString(1396577),
                                    UserID,
                                    StringTable.GetString(2189611),
                                    UserID,
                                    StringTable.GetString(4546)
                                });
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                        {
                            productFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            productFilter = StringTable.GetString(1543426);
                            userScope = Nimbus.Append(userScope, StringTable.GetString(1547777), UserID, StringTable.GetString(3626));
                        }
                    }
                    if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                    {
                        typeFilter = "";
                    }
                    else
                    {
                        typeFilter = StringTable.GetString(1397058);
                        typeUserFilter = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                    subFilter = StringJoiner.Join(new string[]
                    {
                        StringTable.GetString(1543539),
                        productFilter,
                        StringTable.GetString(2189800),
                        typeFilter,
                        memberFilter,
                        StringTable.GetString(1543689),
                        PTypeID_,
                        StringTable.GetString(1543784),
                        ETypeID_,
                        StringTable.GetString(2569336),
                        DTypeID_,
                        StringTable.GetString(2569385),
                        BillCode,
                        StringTable.GetString(1449586),
                        BTypeID_,
                        StringTable.GetString(1397803),
                        KTypeID_,
                        StringTable.GetString(1548086),
                        Comment,
                        StringTable.GetString(1544075),
                        BeginDate,
                        StringTable.GetString(3626),
                        typeUserFilter,
                        StringTable.GetString(2190063),
                        EndDate,
                        StringTable.GetString(3626),
                        userScope,
                        StringTable.GetString(2190094)
                    });
                }
                if (Holder028.IsEqual(JHBeginDate, ""))
                {
                    if (Holder028.IsEqual(JHEndDate, ""))
                    {
                        jhDateFilter = StringJoiner.Join(new string[]
                        {
                            StringTable.GetString(2188764),
                            JHBeginDate,
                            StringTable.GetString(2188797),
                            JHEndDate,
                            StringTable.GetString(75)
                        });
                    }
                }
                if (Holder028.IsEqual(ZT, ""))
                {
                    if (Holder1332.AreEqual(ZT, StringTable.GetString(39499)))
                    {
                        statusFilter = SentinelHolder013.Format(StringTable.GetString(2569517), ZT, StringTable.GetString(2569550));
                    }
                    else
                    {
                        statusFilter = SentinelHolder013.Format(StringTable.GetString(2569623), ZT, StringTable.GetString(2569658));
                    }
                }
                if (Holder1332.AreEqual(DJTQ, StringTable.GetString(39499)))
                {
                    accountFilter = SentinelHolder013.Format(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                {
                    memberFilter = StringTable.GetString(2569729);
                    memberUserFilter = "";
                    productFilter = StringTable.GetString(2569818);
                    productUserFilter = "";
                }
                else
                {
                    if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                    {
                        memberFilter = StringTable.GetString(2569729);
                        memberUserFilter = "";
                    }
                    else
                    {
                        memberFilter = SentinelHolder013.Format(StringTable.GetString(2569905), UserID, StringTable.GetString(3626));
                        memberUserFilter = Nimbus.Append(memberUserFilter, StringTable.GetString(1396577), UserID, StringTable.GetString(3626));
                    }
                    if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                    {
                        productFilter = StringTable.GetString(2569818);
                        productUserFilter = "";
                    }
                    else
                    {
                        productFilter = StringTable.GetString(2570133);
                        productUserFilter = SentinelHolder013.Format(StringTable.GetString(2570325), UserID, StringTable.GetString(3626));
                    }
                    if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                    {
                        typeFilter = "";
                    }
                    else
                    {
                        typeFilter = StringTable.GetString(1397058);
                        typeUserFilter = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2570362));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2570986));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1986114));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(2571500),
                    typeFilter,
                    StringTable.GetString(2571648),
                    typeUserFilter,
                    StringTable.GetString(2571737)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(45231),
                    memberFilter,
                    productFilter,
                    StringTable.GetString(2572043),
                    accountFilter,
                    StringTable.GetString(1451224),
                    BTypeID_,
                    StringTable.GetString(1324400)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(1546638),
                    KTypeID_,
                    StringTable.GetString(2079060),
                    ETypeID_,
                    StringTable.GetString(2572195),
                    DTypeID_,
                    StringTable.GetString(102952)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(2572242),
                    BillCode,
                    StringTable.GetString(102952),
                    billTypeFilter,
                    StringTable.GetString(2572283),
                    Comment,
                    StringTable.GetString(102952),
                    jhDateFilter,
                    statusFilter
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(2572328),
                    userScope
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(2572343),
                    memberUserFilter,
                    productUserFilter,
                    StringTable.GetString(195092),
                    subFilter,
                    StringTable.GetString(2572426),
                    sortText
                }));
            }
            else
            {
                string outDateFilter = "";
                string dataTypeText = StringTable.GetString(1547421);
                if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198824)))
                {
                    dataTypeText = StringTable.GetString(14008);
                    outDateFilter = StringTable.GetString(2572441);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198805)))
                {
                    dataTypeText = StringTable.GetString(12982);
                }
                if (Holder028.IsEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                    {
                        memberFilter = StringTable.GetString(195092);
                        productFilter = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            memberFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            memberFilter = StringTable.GetString(2572480);
                            memberUserFilter = SentinelHolder013.Format(StringTable.GetString(1396840), UserID, StringTable.GetString(4546));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                memberFilter = StringTable.GetString(2572591);
                                memberUserFilter = StringJoiner.Join(new string[]
                                {
                                    memberUserFilter,
                                    StringTable.GetString(1396577),
                                    UserID,
                                    StringTable.GetString(1544385),
                                    UserID,
                                    StringTable.GetString(4546)
                                });
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                        {
                            productFilter = StringTable.GetString(195092);
                        }
                        else
                        {
                            productFilter = StringTable.GetString(1543426);
                            memberUserFilter = Nimbus.Append(memberUserFilter, StringTable.GetString(1397023), UserID, StringTable.GetString(3626));
                        }
                        if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                        {
                            typeFilter = "";
                        }
                        else
                        {
                            typeFilter = StringTable.GetString(1397058);
                            typeUserFilter = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198824)))
                    {
                        dataTypeText = StringTable.GetString(14008);
                        detailFilter = StringJoiner.Join(new string[]
                        {
                            StringTable.GetString(2572811),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2385665),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2572922),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573138),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2385665),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573272),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2386396)
                        });
                        detailFilter2 = StringJoiner.Join(new string[]
                        {
                            StringTable.GetString(2573504),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2573617),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573664),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573838)
                        });
                    }
                    else if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198805)))
                    {
                        dataTypeText = StringTable.GetString(12982);
                        detailFilter = StringJoiner.Join(new string[]
                        {
                            StringTable.GetString(1548842),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2385665),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573885),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573838)
                        });
                        detailFilter2 = StringJoiner.Join(new string[]
                        {
                            StringTable.GetString(1548842),
                            productFilter,
                            StringTable.GetString(1547923),
                            typeFilter,
                            memberFilter,
                            StringTable.GetString(2386718),
                            dataTypeText,
                            StringTable.GetString(2573617),
                            PTypeID_,
                            StringTable.GetString(1543784),
                            ETypeID_,
                            StringTable.GetString(2569336),
                            DTypeID_,
                            StringTable.GetString(2573664),
                            BillCode,
                            StringTable.GetString(1449586),
                            BTypeID_,
                            StringTable.GetString(1397803),
                            KTypeID_,
                            StringTable.GetString(1408475),
                            memberUserFilter,
                            typeUserFilter,
                            StringTable.GetString(1544032),
                            Comment,
                            StringTable.GetString(1544075),
                            BeginDate,
                            StringTable.GetString(1544110),
                            EndDate,
                            StringTable.GetString(2573838)
                        });
                    }
                }
                if (Holder1332.AreEqual(DJTQ, StringTable.GetString(39499)))
                {
                    accountFilter = SentinelHolder013.Format(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                if (Holder1332.AreEqual(UserID, StringTable.GetString(28256)))
                {
                    memberFilter = StringTable.GetString(2569729);
                    memberUserFilter = "";
                    productFilter = StringTable.GetString(2569818);
                    productUserFilter = "";
                }
                else
                {
                    if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                    {
                        memberFilter = StringTable.GetString(2569729);
                        memberUserFilter = "";
                    }
                    else
                    {
                        memberFilter = StringTable.GetString(2574163);
                        memberUserFilter = SentinelHolder013.Format(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                    }
                    if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                    {
                        productFilter = StringTable.GetString(2569818);
                        productUserFilter = "";
                    }
                    else
                    {
                        productFilter = StringTable.GetString(2574361);
                        productUserFilter = SentinelHolder013.Format(StringTable.GetString(1399160), UserID, StringTable.GetString(3626));
                    }
                    if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                    {
                        typeFilter = "";
                    }
                    else
                    {
                        typeFilter = StringTable.GetString(1397058);
                        typeUserFilter = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(1407331));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2574555));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2570986));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2575001));
                StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1550270), typeFilter, StringTable.GetString(2575355)));
                StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(45231), memberFilter, StringTable.GetString(45231)));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(45231),
                    productFilter,
                    StringTable.GetString(2575543),
                    BTypeID_,
                    StringTable.GetString(2575691),
                    DTypeID_,
                    StringTable.GetString(472134)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(1550539),
                    dataTypeText,
                    StringTable.GetString(4546),
                    outDateFilter,
                    StringTable.GetString(2575736),
                    KTypeID_,
                    StringTable.GetString(472134),
                    accountFilter,
                    StringTable.GetString(2575817),
                    ETypeID_,
                    StringTable.GetString(102952)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(2572242),
                    BillCode,
                    StringTable.GetString(102952),
                    billTypeFilter,
                    typeUserFilter,
                    StringTable.GetString(2572283),
                    Comment,
                    StringTable.GetString(102952)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(4546)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(2575864),
                    memberUserFilter,
                    productUserFilter,
                    detailFilter,
                    StringTable.GetString(1634868)
                }));
                if (Holder1332.AreEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2574555));
                    StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2576138));
                    StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2575001));
                    StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(1551903), typeFilter, StringTable.GetString(2576570)));
                    StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                    {
                        StringTable.GetString(45231),
                        memberFilter,
                        StringTable.GetString(2575543),
                        BTypeID_,
                        StringTable.GetString(2575691),
                        DTypeID_,
                        StringTable.GetString(472134)
                    }));
                    StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                    {
                        StringTable.GetString(1550539),
                        dataTypeText,
                        StringTable.GetString(4546),
                        outDateFilter,
                        StringTable.GetString(2575736),
                        KTypeID_,
                        StringTable.GetString(472134),
                        accountFilter,
                        StringTable.GetString(2575817),
                        ETypeID_,
                        StringTable.GetString(102952)
                    }));
                    StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                    {
                        StringTable.GetString(2572242),
                        BillCode,
                        StringTable.GetString(102952),
                        billTypeFilter,
                        typeUserFilter,
                        StringTable.GetString(2572283),
                        Comment,
                        StringTable.GetString(102952)
                    }));
                    StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                    {
                        StringTable.GetString(1546783),
                        BeginDate,
                        StringTable.GetString(1544110),
                        EndDate,
                        StringTable.GetString(2576762)
                    }));
                    StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(2576777), memberUserFilter, StringTable.GetString(2230881)));
                }
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2576963));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2570986));
                StringBuilderAppender.Append(stringBuilder, StringTable.GetString(2575001));
                StringBuilderAppender.Append(stringBuilder, Nimbus.Append(StringTable.GetString(2577407), typeFilter, StringTable.GetString(2577486), memberFilter));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(45231),
                    productFilter,
                    StringTable.GetString(2575543),
                    BTypeID_,
                    StringTable.GetString(2572195),
                    DTypeID_,
                    StringTable.GetString(102952)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(1550539),
                    dataTypeText,
                    StringTable.GetString(4546),
                    outDateFilter,
                    StringTable.GetString(2575736),
                    KTypeID_,
                    StringTable.GetString(472134),
                    accountFilter,
                    StringTable.GetString(2575817),
                    ETypeID_,
                    StringTable.GetString(102952)
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(2572242),
                    BillCode,
                    StringTable.GetString(102952),
                    billTypeFilter,
                    typeUserFilter,
                    StringTable.GetString(2572283),
                    Comment,
                    StringTable.GetString(102952),
                    memberUserFilter
                }));
                StringBuilderAppender.Append(stringBuilder, StringJoiner.Join(new string[]
                {
                    StringTable.GetString(1546783),
                    BeginDate,
                    StringTable.GetString(1544110),
                    EndDate,
                    StringTable.GetString(3626),
                    detailFilter2
                }));
                StringBuilderAppender.Append(stringBuilder, SentinelHolder013.Format(StringTable.GetString(2577676), productUserFilter, StringTable.GetString(45231)));
                StringBuilderAppender.Append(stringBuilder, StringConcatenator3.Concat(StringTable.GetString(2577842), sortText));
            }
            DataTable result = SharedSlot139.CreateTable();
            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(stringBuilder), result);
        }
    }
}
