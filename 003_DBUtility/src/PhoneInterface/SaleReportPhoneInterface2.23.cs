using System;
using System.Text;
using System.Data;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public override DataTable GetXNStockReport(string DbName, string SortID,
          string STypeID_, string KTypeID_, string PTypeID_, int j, string UserId, string PNum, string KNum)
        {
            StringBuilder SqlYJ = Jonquil.Create();
            string wzstorage = "";
            string sort = "";
            string querytype = "";
            if (Holder028.IsEqual(StaticHolder010.Normalize(KTypeID_), ""))
            {
                string tbRead = SentinelHolder013.Format(StringTable.GetString(2810637), KTypeID_, StringTable.GetString(3626));
                DataTable dtRead = SharedSlot120.Wrap(
                    Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), tbRead)),
                    IntConstants.GetIndex(259876));
                if (RowCounter.CountOf(Holder1342.GetRows(dtRead)) == IntConstants.GetIndex(259880))
                {
                    string UserID = "";
                    if (Holder1332.AreEqual(UserId, StringTable.GetString(28256)))
                    {
                        UserID = StringTable.GetString(2810714);
                    }
                    else if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                    {
                        UserID = StringTable.GetString(2810714);
                    }
                    else if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                    {
                        UserID = StringTable.GetString(2810860);
                    }
                    else
                    {
                        UserID = SentinelHolder013.Format(StringTable.GetString(2811098), UserId, StringTable.GetString(2811348));
                    }

                    wzstorage = StringConcatenator3.Concat(StringTable.GetString(2811469),
                        SingletonHolder116.ToText(ColumnAccessor.ReadValue(
                            SharedSlot141.GetColumnValue(Holder1342.GetRows(dtRead), IntConstants.GetIndex(259884)),
                            IntConstants.GetIndex(259888))));

                    string[] sortParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(259892));
                    sortParts[IntConstants.GetIndex(259896)] = StringTable.GetString(2811496);
                    sortParts[IntConstants.GetIndex(259900)] = UserID;
                    sortParts[IntConstants.GetIndex(259904)] = StringTable.GetString(2811615);
                    sortParts[IntConstants.GetIndex(259908)] = SingletonHolder116.ToText(ColumnAccessor.ReadValue(
                        SharedSlot141.GetColumnValue(Holder1342.GetRows(dtRead), IntConstants.GetIndex(259912)),
                        IntConstants.GetIndex(259916)));
                    sortParts[IntConstants.GetIndex(259920)] = StringTable.GetString(2811728);
                    sortParts[IntConstants.GetIndex(259924)] = UserID;
                    sort = StringJoiner.Join(sortParts);

                    querytype = SentinelHolder013.Format(StringTable.GetString(2811817),
                        SingletonHolder116.ToText(ColumnAccessor.ReadValue(
                            SharedSlot141.GetColumnValue(Holder1342.GetRows(dtRead), IntConstants.GetIndex(259928)),
                            IntConstants.GetIndex(259932))),
                        StringTable.GetString(2811959));
                }
            }
            string p = "";
            string l = "";
            string q = "";
            string tempa = "";
            string tempb = "";
            string tempc = "";
            string tempd = "";
            string tempe = "";
            string tempf = "";
            if (Holder1332.AreEqual(UserId, StringTable.GetString(28256)))
            {
                l = StringTable.GetString(2811966);
                p = StringTable.GetString(2812011);
                q = StringTable.GetString(2812032);
                tempd = StringTable.GetString(2812063);
                tempc = StringTable.GetString(2812203);
                tempe = StringTable.GetString(2812345);
                tempb = StringTable.GetString(2812495);
                tempa = StringTable.GetString(2812641);
                tempf = StringTable.GetString(2812787);
            }
            else
            {
                if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                {
                    l = StringTable.GetString(2812957);
                    p = StringTable.GetString(2812011);
                }
                else
                {
                    l = SentinelHolder013.Format(StringTable.GetString(2813000), UserId, StringTable.GetString(3626));
                    p = SentinelHolder013.Format(StringTable.GetString(2813184), UserId, StringTable.GetString(3626));
                }
                if (Holder1332.AreEqual(KNum, StringTable.GetString(12982)))
                {
                    q = StringTable.GetString(2812032);
                    tempd = StringTable.GetString(2813338);
                    tempc = StringTable.GetString(2812203);
                    tempe = StringTable.GetString(2812345);
                    tempb = StringTable.GetString(2812495);
                    tempa = StringTable.GetString(2812641);
                    tempf = StringTable.GetString(2812787);
                }
                else if (Holder1332.AreEqual(PNum, StringTable.GetString(12982)))
                {
                    tempa = SentinelHolder013.Format(StringTable.GetString(2813476), UserId, StringTable.GetString(2813630));
                    tempf = SentinelHolder013.Format(StringTable.GetString(2813476), UserId, StringTable.GetString(2813747));
                    tempb = SentinelHolder013.Format(StringTable.GetString(2813476), UserId, StringTable.GetString(2813889));
                    tempe = SentinelHolder013.Format(StringTable.GetString(2813476), UserId, StringTable.GetString(2811348));
                    tempc = SentinelHolder013.Format(StringTable.GetString(2813476), UserId, StringTable.GetString(2814006));
                    tempd = SentinelHolder013.Format(StringTable.GetString(2814119), UserId, StringTable.GetString(2814271));
                    q = SentinelHolder013.Format(StringTable.GetString(2814380), UserId, StringTable.GetString(150322));
                }
                else
                {
                    tempe = SentinelHolder013.Format(StringTable.GetString(2811098), UserId, StringTable.GetString(2811348));
                    tempa = SentinelHolder013.Format(StringTable.GetString(2811098), UserId, StringTable.GetString(2813630));
                    tempf = SentinelHolder013.Format(StringTable.GetString(2811098), UserId, StringTable.GetString(2813747));
                    tempb = SentinelHolder013.Format(StringTable.GetString(2811098), UserId, StringTable.GetString(2813889));
                    tempc = SentinelHolder013.Format(StringTable.GetString(2811098), UserId, StringTable.GetString(2814006));
                    tempd = SentinelHolder013.Format(StringTable.GetString(2814522), UserId, StringTable.GetString(2814271));

                    string[] userParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(259936));
                    userParts[IntConstants.GetIndex(259940)] = StringTable.GetString(2814770);
                    userParts[IntConstants.GetIndex(259944)] = UserId;
                    userParts[IntConstants.GetIndex(259948)] = StringTable.GetString(1335565);
                    userParts[IntConstants.GetIndex(259952)] = UserId;
                    userParts[IntConstants.GetIndex(259956)] = StringTable.GetString(150322);
                    q = StringJoiner.Join(userParts);
                }
            }

            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2814912));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2815364));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2815974));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2816282), l, StringTable.GetString(2816297)));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816312));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816387));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816434));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816722));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816777));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816900));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2816921));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2817081), p));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817096));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817123));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2817222), q));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(272482), wzstorage, StringTable.GetString(98173)));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817265));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2817302), PTypeID_, StringTable.GetString(2817466)));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817477));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817536));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817569));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817628));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817659));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818047));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818116));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2818296), PTypeID_, StringTable.GetString(2817466)));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2818462), tempd));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818569));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817096));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818624));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818794));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818047));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2818116));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2818296), PTypeID_, StringTable.GetString(2817466)));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2819010), tempd));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819115));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2817096));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819166));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819450));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2819497), tempc));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819594));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2819619), tempe));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819594));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2819720), tempb, sort));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819594));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2819821), tempa));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819594));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2819920), tempf));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2819594));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820031));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820241));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820254));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820313));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820350));
            StringBuilderAppender.Append(SqlYJ, StringConcatenator3.Concat(StringTable.GetString(2820383), querytype));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(98173));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2820462), PTypeID_, StringTable.GetString(2817466)));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820630));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820661));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820720));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2820735));
            StringBuilderAppender.Append(SqlYJ, SentinelHolder013.Format(StringTable.GetString(2820814), PTypeID_, StringTable.GetString(2817466)));

            string[] productParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(259960));
            productParts[IntConstants.GetIndex(259964)] = StringTable.GetString(2820984);
            productParts[IntConstants.GetIndex(259968)] = PTypeID_;
            productParts[IntConstants.GetIndex(259972)] = StringTable.GetString(2821021);
            productParts[IntConstants.GetIndex(259976)] = PTypeID_;
            productParts[IntConstants.GetIndex(259980)] = StringTable.GetString(2674742);
            StringBuilderAppender.Append(SqlYJ, StringJoiner.Join(productParts));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2821056));
            StringBuilderAppender.Append(SqlYJ, StringTable.GetString(2821091));

            return SharedSlot120.Wrap(
                Lilac.CreateCommand(ConnectionFactory.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(SqlYJ))),
                IntConstants.GetIndex(259984));
        }
    }
}
