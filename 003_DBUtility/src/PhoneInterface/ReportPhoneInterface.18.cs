using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web.SessionState;
using System.IO;
using System.Data.SQLite;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        public override DataTable GetBusinessInReport(string DbName, string SortID, string STypeID_, string IsBusiness, string BTypeID_, string ETypeID_, string ETypeID2_, string KTypeID_, string DTypeID_, string BillCode, string BillType, string Comment, string BeginDate, string EndDate, string JHBeginDate, string JHEndDate, string ZT, string DJTQ, string UserID,string PTypeID_)
        {
            Fuchsia.Load(this, DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            BillCode = EscapeSql(BillCode); Comment = EscapeSql(Comment); BeginDate = EscapeSql(BeginDate); EndDate = EscapeSql(EndDate);
            UserID = EscapeSql(UserID); BillType = EscapeSql(BillType); PTypeID_ = EscapeSql(PTypeID_); BTypeID_ = EscapeSql(BTypeID_); ETypeID_ = EscapeSql(ETypeID_); ETypeID2_ = EscapeSql(ETypeID2_); KTypeID_ = EscapeSql(KTypeID_); DTypeID_ = EscapeSql(DTypeID_);
            StringBuilder sbSql = Jonquil.Create();
            string KRQ_ = "";
            if (SortID != null)
            {
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(14197)))
                    KRQ_ = StringTable.GetString(1256803);
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(889)))
                    KRQ_ = StringTable.GetString(1256894);
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), StringTable.GetString(1217111)))
                    KRQ_ = StringTable.GetString(1395881);
            }
            try
            {
                if (Holder1332.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(SortID)), ""))
                    KRQ_ = StringTable.GetString(1395936);
            }
            catch
            {
                KRQ_ = StringTable.GetString(1395936);
            }
            string zt = "";
            string DJCode = "";
            string KTypes = "";
            string ztStr = "";
            string deptStr = string.Empty;
            string sLeftTable = "";
            if (Holder028.IsEqual(BillType, ""))
            {
                sLeftTable = SentinelHolder013.Format(StringTable.GetString(1543058), BillType, StringTable.GetString(75));
            }

            if (Holder1332.AreEqual(BillType, StringTable.GetString(2338)))
            {
                BillType = StringTable.GetString(615);
            }
            if (Holder1332.AreEqual(BillType, StringTable.GetString(2341)))
            {
                BillType = StringTable.GetString(639);
            }
            string sqls = "";
            DataTable parameters;

            if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198847)))
            {
                string UserIDStr = "";
                string BNumStr = "";
                string PNumStr = "";

                if (Holder028.IsEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(38804)))
                    {
                        BNumStr = StringTable.GetString(195092);
                        PNumStr = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            BNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            BNumStr = StringTable.GetString(1543095);
                            UserIDStr = SentinelHolder013.Format(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                BNumStr = StringTable.GetString(1543208);
                                UserIDStr = SentinelHolder013.Format(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                        {
                            PNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            PNumStr = StringTable.GetString(1543426);
                            UserIDStr = Nimbus.Append(UserIDStr, StringTable.GetString(1397023), UserID, StringTable.GetString(4546));
                        }
                        if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                        {
                            zt = "";
                        }
                        else
                        {
                            zt = StringTable.GetString(1397058);
                            DJCode = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                        if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                        {
                            zt = "";
                        }
                        else
                        {
                            zt = StringTable.GetString(1397058);
                            DJCode = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    string emptyStr = "";
                    sqls = StringJoiner.Join(new string[] {
                        StringTable.GetString(1543539), PNumStr, StringTable.GetString(1543658), zt, BNumStr,
                        StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                        StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1543892), BillCode,
                        StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                        StringTable.GetString(1408475), UserIDStr, DJCode, StringTable.GetString(1544032), Comment,
                        StringTable.GetString(1544075), BeginDate, StringTable.GetString(1544110), EndDate,
                        StringTable.GetString(3626), emptyStr, StringTable.GetString(1544141) });
                }
                if (Holder028.IsEqual(ZT, ""))
                {
                    if (Holder1332.AreEqual(ZT, StringTable.GetString(39499)))
                    {
                        ztStr = StringTable.GetString(1544186);
                    }
                    else if (Holder1332.AreEqual(ZT, StringTable.GetString(12982)))
                    {
                        ztStr = StringTable.GetString(1544186);
                    }
                }
                zt = "";
                BNumStr = "";
                UserIDStr = "";
                PNumStr = "";
                if (Holder1332.AreEqual(UserID, StringTable.GetString(38804)))
                {
                    BNumStr = StringTable.GetString(195092);
                    PNumStr = StringTable.GetString(3600);
                }
                else
                {
                    if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                    {
                        BNumStr = StringTable.GetString(195092);
                    }
                    else
                    {
                        BNumStr = StringTable.GetString(1543095);
                        UserIDStr = SentinelHolder013.Format(StringTable.GetString(1396840), UserID, StringTable.GetString(3626));
                        if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                        {
                            BNumStr = StringTable.GetString(1543208);
                            UserIDStr = StringJoiner.Join(new string[] {
                                StringTable.GetString(1396840), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(3626) });
                        }
                    }
                    if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                    {
                        PNumStr = StringTable.GetString(195092);
                    }
                    else
                    {
                        PNumStr = StringTable.GetString(1544420);
                    }
                    if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                    {
                        zt = "";
                    }
                    else
                    {
                        zt = StringTable.GetString(1397058);
                        DJCode = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                    if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                    {
                        zt = "";
                    }
                    else
                    {
                        zt = StringTable.GetString(1397058);
                        DJCode = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1544534));
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1544960));
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1618387));
                StringBuilderAppender.Append(sbSql, Nimbus.Append(StringTable.GetString(1618739), zt, BNumStr, StringTable.GetString(1546123)));
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1546397));
                StringBuilderAppender.Append(sbSql, SentinelHolder013.Format(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952)));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1546638), KTypeID_, StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952) }));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(1546736), BillCode, StringTable.GetString(102952),
                    DJCode, sLeftTable, StringTable.GetString(1544032), Comment, StringTable.GetString(1408475) }));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1546812),
                    sqls, KTypes, ztStr, UserIDStr }));
                StringBuilderAppender.Append(sbSql, StringConcatenator3.Concat(StringTable.GetString(5762), KRQ_));
            }
            else
            {
                string businessType = StringTable.GetString(1547421);
                string PNumStr = "";
                string BNumStr = "";
                string KNumStr = "";
                string BTypeStr = "";
                string BTypeUserStr = "";
                string KTypeUserStr = "";
                if (Holder028.IsEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    string UserIDStr = "";
                    if (Holder1332.AreEqual(UserID, StringTable.GetString(38804)))
                    {
                        BNumStr = StringTable.GetString(195092);
                        PNumStr = StringTable.GetString(3600);
                    }
                    else
                    {
                        if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                        {
                            BNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            BNumStr = StringTable.GetString(1547438);
                            UserIDStr = SentinelHolder013.Format(StringTable.GetString(1396577), UserID, StringTable.GetString(4546));
                            if (!Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                            {
                                BNumStr = StringTable.GetString(1547553);
                                UserIDStr = StringJoiner.Join(new string[] {
                                    StringTable.GetString(1396577), UserID, StringTable.GetString(1544385), UserID, StringTable.GetString(21808) });
                            }
                        }
                        if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                        {
                            PNumStr = StringTable.GetString(195092);
                        }
                        else
                        {
                            PNumStr = StringTable.GetString(1543426);
                            UserIDStr = Nimbus.Append(UserIDStr, StringTable.GetString(1547777), UserID, StringTable.GetString(151464));
                        }
                        if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                        {
                            zt = "";
                        }
                        else
                        {
                            zt = StringTable.GetString(1397058);
                            DJCode = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                        }
                    }
                    if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198824)))
                    {
                        businessType = StringTable.GetString(14008);
                        sqls = StringJoiner.Join(new string[] {
                            StringTable.GetString(1547814), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1547944), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1548141), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548285), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1548465), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548611), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1548787) });
                    }
                    else if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198805)))
                    {
                        businessType = StringTable.GetString(12982);
                        sqls = StringJoiner.Join(new string[] {
                            StringTable.GetString(1548842), PNumStr, StringTable.GetString(1547923), zt, BNumStr,
                            StringTable.GetString(1543689), PTypeID_, StringTable.GetString(1543784), ETypeID_,
                            StringTable.GetString(1543837), DTypeID_, StringTable.GetString(1548951), BillCode,
                            StringTable.GetString(1449586), BTypeID_, StringTable.GetString(1397803), KTypeID_,
                            StringTable.GetString(1548086), Comment, StringTable.GetString(1544075), BeginDate,
                            StringTable.GetString(1544110), EndDate, StringTable.GetString(151464), UserIDStr, DJCode,
                            StringTable.GetString(1549377) });
                    }
                }
                if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198824)))
                {
                    businessType = StringTable.GetString(14008);
                }
                else if (Holder1332.AreEqual(StaticHolder010.Normalize(IsBusiness), StringTable.GetString(1198805)))
                {
                    businessType = StringTable.GetString(12982);
                }
                if (Holder1332.AreEqual(DJTQ, StringTable.GetString(39499)))
                {
                    deptStr = SentinelHolder013.Format(StringTable.GetString(1549464), ETypeID2_, StringTable.GetString(3626));
                }
                if (Holder1332.AreEqual(UserID, StringTable.GetString(38804)))
                {
                    BTypeStr = StringTable.GetString(1450117);
                    BTypeUserStr = "";
                    KNumStr = StringTable.GetString(1549497);
                    KTypeUserStr = "";
                }
                else
                {
                    if (Holder1332.AreEqual(BNum, StringTable.GetString(12982)))
                    {
                        BTypeStr = StringTable.GetString(1450117);
                        BTypeUserStr = "";
                    }
                    else
                    {
                        BTypeStr = StringTable.GetString(1549582);
                        BTypeUserStr = SentinelHolder013.Format(StringTable.GetString(1396840), UserID, StringTable.GetString(151464));
                    }
                    if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                    {
                        KNumStr = StringTable.GetString(1549497);
                        KTypeUserStr = "";
                    }
                    else
                    {
                        KNumStr = StringTable.GetString(1549778);
                        KTypeUserStr = SentinelHolder013.Format(StringTable.GetString(1399160), UserID, StringTable.GetString(4546));
                    }
                    if (Holder1332.AreEqual(ENum, StringTable.GetString(12982)))
                    {
                        zt = "";
                    }
                    else
                    {
                        zt = StringTable.GetString(1397058);
                        DJCode = SentinelHolder013.Format(StringTable.GetString(1397169), UserID, StringTable.GetString(3626));
                    }
                }
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1407331));
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1549966));
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1544960));
                StringBuilderAppender.Append(sbSql, StringTable.GetString(1618830));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1550270), zt, StringTable.GetString(1550345), BTypeStr, KNumStr, StringTable.GetString(1550438) }));
                StringBuilderAppender.Append(sbSql, Nimbus.Append(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), DJCode));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1550539), businessType, StringTable.GetString(1550564), KTypeID_,
                    StringTable.GetString(1546681), DTypeID_, StringTable.GetString(102952) }));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), deptStr,
                    StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), sLeftTable,
                    StringTable.GetString(1544032), Comment, StringTable.GetString(102952), BTypeUserStr, KTypeUserStr }));
                StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                    StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate,
                    StringTable.GetString(1550701), sqls, StringTable.GetString(3600) }));
                if (Holder1332.AreEqual(SingletonHolder116.ToText(PTypeID_), ""))
                {
                    StringBuilderAppender.Append(sbSql, StringTable.GetString(1551051));
                    StringBuilderAppender.Append(sbSql, StringTable.GetString(1551381));
                    StringBuilderAppender.Append(sbSql, StringTable.GetString(1545556));
                    StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                        StringTable.GetString(1551903), zt, StringTable.GetString(1551980), BTypeStr, KNumStr, StringTable.GetString(1550438) }));
                    StringBuilderAppender.Append(sbSql, Nimbus.Append(StringTable.GetString(1546486), BTypeID_, StringTable.GetString(102952), DJCode));
                    StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                        StringTable.GetString(1550539), businessType, StringTable.GetString(1550564), KTypeID_,
                        StringTable.GetString(1552071), DTypeID_, StringTable.GetString(472134) }));
                    StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                        StringTable.GetString(1401128), ETypeID_, StringTable.GetString(102952), deptStr,
                        StringTable.GetString(1550613), BillCode, StringTable.GetString(1550656), sLeftTable,
                        StringTable.GetString(1544032), Comment, StringTable.GetString(102952), BTypeUserStr, KTypeUserStr }));
                    StringBuilderAppender.Append(sbSql, StringJoiner.Join(new string[] {
                        StringTable.GetString(1546783), BeginDate, StringTable.GetString(1544110), EndDate, StringTable.GetString(1619184) }));
                }
                StringBuilderAppender.Append(sbSql, StringConcatenator3.Concat(StringTable.GetString(1552288), KRQ_));
            }
            parameters = SharedSlot139.CreateTable();
            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(sbSql), parameters);
        }
    }
}
