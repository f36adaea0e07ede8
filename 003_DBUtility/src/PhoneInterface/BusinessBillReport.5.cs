using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder sb = Jonquil.Create();
            string sortParam = "";
            if (SortID != null)
            {
                string sortKey = StaticHolder010.Normalize(SingletonHolder116.ToText(SortID));
                if (Holder1332.AreEqual(sortKey, StringTable.GetString(12982)))
                {
                    sortParam = StringTable.GetString(1198161);
                }
                else if (Holder1332.AreEqual(sortKey, StringTable.GetString(14008)))
                {
                    sortParam = StringTable.GetString(1198252);
                }
                else if (Holder1332.AreEqual(sortKey, StringTable.GetString(14197)))
                {
                    sortParam = StringTable.GetString(1198343);
                }
                else if (Holder1332.AreEqual(sortKey, StringTable.GetString(889)))
                {
                    sortParam = StringTable.GetString(1198440);
                }
            }

            string billNumber = EscapeSqlValue(BillNumberID);
            string billType = EscapeSqlValue(BillTypeID);
            bool isListedBillType = Holder1332.AreEqual(BillTypeID, StringTable.GetString(921))
                || Holder1332.AreEqual(BillTypeID, StringTable.GetString(889))
                || Holder1332.AreEqual(BillTypeID, StringTable.GetString(805))
                || Holder1332.AreEqual(BillTypeID, StringTable.GetString(985));

            if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198805)))
            {
                if (isListedBillType)
                {
                    StringBuilderAppender.Append(sb, StringTable.GetString(1526997));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1527561));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1527839));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1531628));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1528228));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1528271));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1714449));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1714875));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715351));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715438));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715557));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715608));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1715735), billNumber, StringTable.GetString(1748017)));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1529264), billNumber, StringTable.GetString(1529373)));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1529388), billNumber, StringTable.GetString(1529534)));

                    string[] tail = StringArrayFactory.CreateArray(IntConstants.GetIndex(167088));
                    tail[IntConstants.GetIndex(167092)] = StringTable.GetString(1529545);
                    tail[IntConstants.GetIndex(167096)] = billNumber;
                    tail[IntConstants.GetIndex(167100)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167104)] = billType;
                    tail[IntConstants.GetIndex(167108)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167112)] = sortParam;
                    StringBuilderAppender.Append(sb, StringJoiner.Join(tail));
                }
                else
                {
                    string[] head = StringArrayFactory.CreateArray(IntConstants.GetIndex(167116));
                    head[IntConstants.GetIndex(167120)] = StringTable.GetString(1529623);
                    head[IntConstants.GetIndex(167124)] = billNumber;
                    head[IntConstants.GetIndex(167128)] = StringTable.GetString(1529809);
                    head[IntConstants.GetIndex(167132)] = billType;
                    head[IntConstants.GetIndex(167136)] = StringTable.GetString(1325601);
                    StringBuilderAppender.Append(sb, StringJoiner.Join(head));

                    string[] second = StringArrayFactory.CreateArray(IntConstants.GetIndex(167140));
                    second[IntConstants.GetIndex(167144)] = StringTable.GetString(1529844);
                    second[IntConstants.GetIndex(167148)] = billNumber;
                    second[IntConstants.GetIndex(167152)] = StringTable.GetString(1529809);
                    second[IntConstants.GetIndex(167156)] = billType;
                    second[IntConstants.GetIndex(167160)] = StringTable.GetString(1325601);
                    StringBuilderAppender.Append(sb, StringJoiner.Join(second));

                    StringBuilderAppender.Append(sb, StringTable.GetString(1530216));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1530964));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1531246));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1531628));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1537800));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1532398));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1748136));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1714875));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715351));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715438));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715557));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715608));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1715735), billNumber, StringTable.GetString(1715774)));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1533254), billNumber, StringTable.GetString(1529373)));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1533548), billNumber, StringTable.GetString(1533710)));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1617621));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1617712), billNumber, StringTable.GetString(1533974)));

                    string[] tail = StringArrayFactory.CreateArray(IntConstants.GetIndex(167164));
                    tail[IntConstants.GetIndex(167168)] = StringTable.GetString(1529545);
                    tail[IntConstants.GetIndex(167172)] = billNumber;
                    tail[IntConstants.GetIndex(167176)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167180)] = billType;
                    tail[IntConstants.GetIndex(167184)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167188)] = sortParam;
                    StringBuilderAppender.Append(sb, StringJoiner.Join(tail));
                }
            }
            else if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198786)) || Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198824)))
            {
                if (isListedBillType)
                {
                    StringBuilderAppender.Append(sb, StringTable.GetString(1533989));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1534551));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1527839));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1534831));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1535187));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1528271));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1716807));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1748578));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715351));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715438));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715557));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715608));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1715735), billNumber, StringTable.GetString(1748974)));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1536178), billNumber, StringTable.GetString(1529373)));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1536287), billNumber, StringTable.GetString(1533710)));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1533723));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1533810), billNumber, StringTable.GetString(1536449)));

                    string[] tail = StringArrayFactory.CreateArray(IntConstants.GetIndex(167192));
                    tail[IntConstants.GetIndex(167196)] = StringTable.GetString(1536462);
                    tail[IntConstants.GetIndex(167200)] = billNumber;
                    tail[IntConstants.GetIndex(167204)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167208)] = billType;
                    tail[IntConstants.GetIndex(167212)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167216)] = sortParam;
                    StringBuilderAppender.Append(sb, StringJoiner.Join(tail));
                }
                else
                {
                    string joinSource = StringTable.GetString(1536505);
                    if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(665)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(677)))
                    {
                        joinSource = StringTable.GetString(1536528);
                    }
                    else if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(601)) || Holder1332.AreEqual(BillTypeID, StringTable.GetString(695)))
                    {
                        joinSource = StringTable.GetString(1536545);
                    }

                    string[] head = StringArrayFactory.CreateArray(IntConstants.GetIndex(167220));
                    head[IntConstants.GetIndex(167224)] = StringTable.GetString(1536564);
                    head[IntConstants.GetIndex(167228)] = billNumber;
                    head[IntConstants.GetIndex(167232)] = StringTable.GetString(1529809);
                    head[IntConstants.GetIndex(167236)] = billType;
                    head[IntConstants.GetIndex(167240)] = StringTable.GetString(1325601);
                    StringBuilderAppender.Append(sb, StringJoiner.Join(head));

                    string[] second = StringArrayFactory.CreateArray(IntConstants.GetIndex(167244));
                    second[IntConstants.GetIndex(167248)] = StringTable.GetString(1617806);
                    second[IntConstants.GetIndex(167252)] = billNumber;
                    second[IntConstants.GetIndex(167256)] = StringTable.GetString(1529809);
                    second[IntConstants.GetIndex(167260)] = billType;
                    second[IntConstants.GetIndex(167264)] = StringTable.GetString(1325601);
                    StringBuilderAppender.Append(sb, StringJoiner.Join(second));

                    StringBuilderAppender.Append(sb, StringTable.GetString(1537084));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1527561));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1531246));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1534831));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1537800));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1538216));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1718541));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1714875));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1749170));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715438));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715557));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1715608));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1715735), billNumber, StringTable.GetString(1715774)));

                    string[] joinPart = StringArrayFactory.CreateArray(IntConstants.GetIndex(167268));
                    joinPart[IntConstants.GetIndex(167272)] = StringTable.GetString(1539076);
                    joinPart[IntConstants.GetIndex(167276)] = joinSource;
                    joinPart[IntConstants.GetIndex(167280)] = StringTable.GetString(1539169);
                    joinPart[IntConstants.GetIndex(167284)] = billNumber;
                    joinPart[IntConstants.GetIndex(167288)] = StringTable.GetString(1529373);
                    StringBuilderAppender.Append(sb, StringJoiner.Join(joinPart));

                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1533548), billNumber, StringTable.GetString(1533710)));
                    StringBuilderAppender.Append(sb, StringTable.GetString(1539347));
                    StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1539430), billNumber, StringTable.GetString(1618338)));

                    string[] tail = StringArrayFactory.CreateArray(IntConstants.GetIndex(167292));
                    tail[IntConstants.GetIndex(167296)] = StringTable.GetString(1536462);
                    tail[IntConstants.GetIndex(167300)] = billNumber;
                    tail[IntConstants.GetIndex(167304)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167308)] = billType;
                    tail[IntConstants.GetIndex(167312)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167316)] = sortParam;
                    StringBuilderAppender.Append(sb, StringJoiner.Join(tail));
                }
            }
            else if (Holder1332.AreEqual(IsBusiness, StringTable.GetString(1198847)))
            {
                if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2215)))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (Holder1332.AreEqual(BillTypeID, StringTable.GetString(2222)))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                billType = EscapeSqlValue(BillTypeID);

                StringBuilderAppender.Append(sb, StringTable.GetString(1539516));
                StringBuilderAppender.Append(sb, StringTable.GetString(1540144));
                StringBuilderAppender.Append(sb, StringTable.GetString(1531246));
                StringBuilderAppender.Append(sb, StringTable.GetString(1540500));
                StringBuilderAppender.Append(sb, StringTable.GetString(1540858));
                StringBuilderAppender.Append(sb, StringTable.GetString(1528271));
                StringBuilderAppender.Append(sb, StringTable.GetString(1718985));
                StringBuilderAppender.Append(sb, StringTable.GetString(1719411));
                StringBuilderAppender.Append(sb, StringTable.GetString(1715351));
                StringBuilderAppender.Append(sb, StringTable.GetString(1715438));
                StringBuilderAppender.Append(sb, StringTable.GetString(1715557));
                StringBuilderAppender.Append(sb, StringTable.GetString(1715608));
                StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1715735), billNumber, StringTable.GetString(1749259)));
                StringBuilderAppender.Append(sb, StringTable.GetString(1541879));
                StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1541910), billNumber, StringTable.GetString(1541947)));
                StringBuilderAppender.Append(sb, SentinelHolder013.Format(StringTable.GetString(1542074), billNumber, StringTable.GetString(1542474)));

                string[] tail = StringArrayFactory.CreateArray(IntConstants.GetIndex(167320));
                tail[IntConstants.GetIndex(167324)] = StringTable.GetString(1529545);
                tail[IntConstants.GetIndex(167328)] = billNumber;
                tail[IntConstants.GetIndex(167332)] = StringTable.GetString(1529586);
                tail[IntConstants.GetIndex(167336)] = billType;
                tail[IntConstants.GetIndex(167340)] = StringTable.GetString(1542567);
                StringBuilderAppender.Append(sb, StringJoiner.Join(tail));

                StringBuilderAppender.Append(sb, StringTable.GetString(1542733));
                StringBuilderAppender.Append(sb, StringTable.GetString(1542834));
                StringBuilderAppender.Append(sb, StringConcatenator3.Concat(StringTable.GetString(1720031), sortParam));
            }
            else
            {
                StringBuilderAppender.Append(sb, StringTable.GetString(45231));
            }

            DataTable dt = SharedSlot139.CreateTable();
            return InstanceHolder099.Build(Holder135.Resolve(DbName), SingletonHolder116.ToText(sb), dt);
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
