/*
 * Builds one SQL text for a business bill report out of fixed fragments from StringTable, runs it
 * against the database named by DbName, and returns the resulting DataTable. GetBusinessBillReport
 * first picks a sort fragment from SortID and escapes the bill number and bill type with
 * EscapeSqlValue. It then chooses a query shape by IsBusiness and, for two of the cases, by
 * whether BillTypeID is in a listed set. The escaped values are spliced between fragments by plain
 * string concatenation, so the whole report is sent as a single text in one call. An IsBusiness
 * value matching none of the handled cases still runs a query, built from a single fixed fragment.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BusinessBillReport : ReportPhoneInterface
    {
        /// <summary>
        /// Every branch only appends to sb, so the finished text is the fragments in exactly the
        /// order they are appended here. The parameters are never checked for null or empty up
        /// front. A null or unmatched IsBusiness does not throw; it reaches the fallback branch at
        /// the end.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder sb = new StringBuilder();
            // sortParam stays empty when SortID is null or when the trimmed key matches none of
            // the four keys below. Each branch appends sortParam last, so an empty value simply
            // adds no sort text to the query.
            string sortParam = "";
            if (SortID != null)
            {
                // Trimming lets a key with surrounding spaces still match. The comparisons below
                // use ==, so they are exact and case-sensitive, and only the first matching key
                // sets sortParam.
                string sortKey = SingletonHolder116.ToText(SortID).Trim();
                if (sortKey == StringTable.GetString(12982))
                {
                    sortParam = StringTable.GetString(1198161);
                }
                else if (sortKey == StringTable.GetString(14008))
                {
                    sortParam = StringTable.GetString(1198252);
                }
                else if (sortKey == StringTable.GetString(14197))
                {
                    sortParam = StringTable.GetString(1198343);
                }
                else if (sortKey == StringTable.GetString(889))
                {
                    sortParam = StringTable.GetString(1198440);
                }
            }

            // Both values are escaped once, before any branch, and are reused in every fragment
            // that embeds them. The last IsBusiness branch escapes billType again because it
            // rewrites BillTypeID first.
            string billNumber = EscapeSqlValue(BillNumberID);
            string billType = EscapeSqlValue(BillTypeID);
            // This compares the raw BillTypeID, not the escaped copy, so it matches on the
            // caller's exact value. Only the first two IsBusiness branches read this flag; the
            // third one ignores it.
            bool isListedBillType = (BillTypeID == StringTable.GetString(921))
                || (BillTypeID == StringTable.GetString(889))
                || (BillTypeID == StringTable.GetString(805))
                || (BillTypeID == StringTable.GetString(985));

            // IsBusiness is compared with ==, so a null value matches none of the cases and falls
            // through to the final else.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                if (isListedBillType)
                {
                    // These fragments make up one statement, so their order must be kept. The bill
                    // number is then inserted three times, each time between its own pair of
                    // fragments.
                    sb.Append(StringTable.GetString(1526997));
                    sb.Append(StringTable.GetString(1527561));
                    sb.Append(StringTable.GetString(1527839));
                    sb.Append(StringTable.GetString(1531628));
                    sb.Append(StringTable.GetString(1528228));
                    sb.Append(StringTable.GetString(1528271));
                    sb.Append(StringTable.GetString(1714449));
                    sb.Append(StringTable.GetString(1714875));
                    sb.Append(StringTable.GetString(1715351));
                    sb.Append(StringTable.GetString(1715438));
                    sb.Append(StringTable.GetString(1715557));
                    sb.Append(StringTable.GetString(1715608));
                    sb.Append(string.Concat(StringTable.GetString(1715735), billNumber, StringTable.GetString(1748017)));
                    sb.Append(string.Concat(StringTable.GetString(1529264), billNumber, StringTable.GetString(1529373)));
                    sb.Append(string.Concat(StringTable.GetString(1529388), billNumber, StringTable.GetString(1529534)));

                    // string.Concat over the array joins the elements in index order. The slots
                    // hold fragment, bill number, fragment, bill type, fragment, sort text, so the
                    // sort text always ends this query.
                    string[] tail = new string[IntConstants.GetIndex(167088)];
                    tail[IntConstants.GetIndex(167092)] = StringTable.GetString(1529545);
                    tail[IntConstants.GetIndex(167096)] = billNumber;
                    tail[IntConstants.GetIndex(167100)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167104)] = billType;
                    tail[IntConstants.GetIndex(167108)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167112)] = sortParam;
                    sb.Append(string.Concat(tail));
                }
                else
                {
                    // For bill types outside the listed set, two leading pieces each embed both
                    // the bill number and the bill type before the main body. The listed-type
                    // shape only applies the type in its tail.
                    string[] head = new string[IntConstants.GetIndex(167116)];
                    head[IntConstants.GetIndex(167120)] = StringTable.GetString(1529623);
                    head[IntConstants.GetIndex(167124)] = billNumber;
                    head[IntConstants.GetIndex(167128)] = StringTable.GetString(1529809);
                    head[IntConstants.GetIndex(167132)] = billType;
                    head[IntConstants.GetIndex(167136)] = StringTable.GetString(1325601);
                    sb.Append(string.Concat(head));

                    string[] second = new string[IntConstants.GetIndex(167140)];
                    second[IntConstants.GetIndex(167144)] = StringTable.GetString(1529844);
                    second[IntConstants.GetIndex(167148)] = billNumber;
                    second[IntConstants.GetIndex(167152)] = StringTable.GetString(1529809);
                    second[IntConstants.GetIndex(167156)] = billType;
                    second[IntConstants.GetIndex(167160)] = StringTable.GetString(1325601);
                    sb.Append(string.Concat(second));

                    sb.Append(StringTable.GetString(1530216));
                    sb.Append(StringTable.GetString(1530964));
                    sb.Append(StringTable.GetString(1531246));
                    sb.Append(StringTable.GetString(1531628));
                    sb.Append(StringTable.GetString(1537800));
                    sb.Append(StringTable.GetString(1532398));
                    sb.Append(StringTable.GetString(1748136));
                    sb.Append(StringTable.GetString(1714875));
                    sb.Append(StringTable.GetString(1715351));
                    sb.Append(StringTable.GetString(1715438));
                    sb.Append(StringTable.GetString(1715557));
                    sb.Append(StringTable.GetString(1715608));
                    // The closing fragment after billNumber differs between branches even where
                    // the opening fragment is shared. Each pairing should be kept as it is when
                    // editing one branch.
                    sb.Append(string.Concat(StringTable.GetString(1715735), billNumber, StringTable.GetString(1715774)));
                    sb.Append(string.Concat(StringTable.GetString(1533254), billNumber, StringTable.GetString(1529373)));
                    sb.Append(string.Concat(StringTable.GetString(1533548), billNumber, StringTable.GetString(1533710)));
                    sb.Append(StringTable.GetString(1617621));
                    sb.Append(string.Concat(StringTable.GetString(1617712), billNumber, StringTable.GetString(1533974)));

                    string[] tail = new string[IntConstants.GetIndex(167164)];
                    tail[IntConstants.GetIndex(167168)] = StringTable.GetString(1529545);
                    tail[IntConstants.GetIndex(167172)] = billNumber;
                    tail[IntConstants.GetIndex(167176)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167180)] = billType;
                    tail[IntConstants.GetIndex(167184)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167188)] = sortParam;
                    sb.Append(string.Concat(tail));
                }
            }
            else if ((IsBusiness == StringTable.GetString(1198786)) || (IsBusiness == StringTable.GetString(1198824)))
            {
                if (isListedBillType)
                {
                    sb.Append(StringTable.GetString(1533989));
                    sb.Append(StringTable.GetString(1534551));
                    sb.Append(StringTable.GetString(1527839));
                    sb.Append(StringTable.GetString(1534831));
                    sb.Append(StringTable.GetString(1535187));
                    sb.Append(StringTable.GetString(1528271));
                    sb.Append(StringTable.GetString(1716807));
                    sb.Append(StringTable.GetString(1748578));
                    sb.Append(StringTable.GetString(1715351));
                    sb.Append(StringTable.GetString(1715438));
                    sb.Append(StringTable.GetString(1715557));
                    sb.Append(StringTable.GetString(1715608));
                    sb.Append(string.Concat(StringTable.GetString(1715735), billNumber, StringTable.GetString(1748974)));
                    sb.Append(string.Concat(StringTable.GetString(1536178), billNumber, StringTable.GetString(1529373)));
                    sb.Append(string.Concat(StringTable.GetString(1536287), billNumber, StringTable.GetString(1533710)));
                    sb.Append(StringTable.GetString(1533723));
                    sb.Append(string.Concat(StringTable.GetString(1533810), billNumber, StringTable.GetString(1536449)));

                    string[] tail = new string[IntConstants.GetIndex(167192)];
                    tail[IntConstants.GetIndex(167196)] = StringTable.GetString(1536462);
                    tail[IntConstants.GetIndex(167200)] = billNumber;
                    tail[IntConstants.GetIndex(167204)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167208)] = billType;
                    tail[IntConstants.GetIndex(167212)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167216)] = sortParam;
                    sb.Append(string.Concat(tail));
                }
                else
                {
                    // joinSource holds a default fragment that is replaced for two pairs of bill
                    // type values. It is checked against the raw BillTypeID, and the first
                    // matching pair wins.
                    string joinSource = StringTable.GetString(1536505);
                    if ((BillTypeID == StringTable.GetString(665)) || (BillTypeID == StringTable.GetString(677)))
                    {
                        joinSource = StringTable.GetString(1536528);
                    }
                    else if ((BillTypeID == StringTable.GetString(601)) || (BillTypeID == StringTable.GetString(695)))
                    {
                        joinSource = StringTable.GetString(1536545);
                    }

                    string[] head = new string[IntConstants.GetIndex(167220)];
                    head[IntConstants.GetIndex(167224)] = StringTable.GetString(1536564);
                    head[IntConstants.GetIndex(167228)] = billNumber;
                    head[IntConstants.GetIndex(167232)] = StringTable.GetString(1529809);
                    head[IntConstants.GetIndex(167236)] = billType;
                    head[IntConstants.GetIndex(167240)] = StringTable.GetString(1325601);
                    sb.Append(string.Concat(head));

                    string[] second = new string[IntConstants.GetIndex(167244)];
                    second[IntConstants.GetIndex(167248)] = StringTable.GetString(1617806);
                    second[IntConstants.GetIndex(167252)] = billNumber;
                    second[IntConstants.GetIndex(167256)] = StringTable.GetString(1529809);
                    second[IntConstants.GetIndex(167260)] = billType;
                    second[IntConstants.GetIndex(167264)] = StringTable.GetString(1325601);
                    sb.Append(string.Concat(second));

                    sb.Append(StringTable.GetString(1537084));
                    sb.Append(StringTable.GetString(1527561));
                    sb.Append(StringTable.GetString(1531246));
                    sb.Append(StringTable.GetString(1534831));
                    sb.Append(StringTable.GetString(1537800));
                    sb.Append(StringTable.GetString(1538216));
                    sb.Append(StringTable.GetString(1718541));
                    sb.Append(StringTable.GetString(1714875));
                    sb.Append(StringTable.GetString(1749170));
                    sb.Append(StringTable.GetString(1715438));
                    sb.Append(StringTable.GetString(1715557));
                    sb.Append(StringTable.GetString(1715608));
                    sb.Append(string.Concat(StringTable.GetString(1715735), billNumber, StringTable.GetString(1715774)));

                    // This piece places joinSource between two fixed fragments and follows it with
                    // the bill number. The bill type chosen above therefore changes which fragment
                    // appears at this point of the query.
                    string[] joinPart = new string[IntConstants.GetIndex(167268)];
                    joinPart[IntConstants.GetIndex(167272)] = StringTable.GetString(1539076);
                    joinPart[IntConstants.GetIndex(167276)] = joinSource;
                    joinPart[IntConstants.GetIndex(167280)] = StringTable.GetString(1539169);
                    joinPart[IntConstants.GetIndex(167284)] = billNumber;
                    joinPart[IntConstants.GetIndex(167288)] = StringTable.GetString(1529373);
                    sb.Append(string.Concat(joinPart));

                    sb.Append(string.Concat(StringTable.GetString(1533548), billNumber, StringTable.GetString(1533710)));
                    sb.Append(StringTable.GetString(1539347));
                    sb.Append(string.Concat(StringTable.GetString(1539430), billNumber, StringTable.GetString(1618338)));

                    string[] tail = new string[IntConstants.GetIndex(167292)];
                    tail[IntConstants.GetIndex(167296)] = StringTable.GetString(1536462);
                    tail[IntConstants.GetIndex(167300)] = billNumber;
                    tail[IntConstants.GetIndex(167304)] = StringTable.GetString(1529586);
                    tail[IntConstants.GetIndex(167308)] = billType;
                    tail[IntConstants.GetIndex(167312)] = StringTable.GetString(151464);
                    tail[IntConstants.GetIndex(167316)] = sortParam;
                    sb.Append(string.Concat(tail));
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // Two bill type values are rewritten before use. The second check sees BillTypeID
                // after the first rewrite has already been applied.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                // billType was escaped from the value before the rewrite, so it is computed again
                // here. Without this step the query would still filter on the original type.
                billType = EscapeSqlValue(BillTypeID);

                sb.Append(StringTable.GetString(1539516));
                sb.Append(StringTable.GetString(1540144));
                sb.Append(StringTable.GetString(1531246));
                sb.Append(StringTable.GetString(1540500));
                sb.Append(StringTable.GetString(1540858));
                sb.Append(StringTable.GetString(1528271));
                sb.Append(StringTable.GetString(1718985));
                sb.Append(StringTable.GetString(1719411));
                sb.Append(StringTable.GetString(1715351));
                sb.Append(StringTable.GetString(1715438));
                sb.Append(StringTable.GetString(1715557));
                sb.Append(StringTable.GetString(1715608));
                sb.Append(string.Concat(StringTable.GetString(1715735), billNumber, StringTable.GetString(1749259)));
                sb.Append(StringTable.GetString(1541879));
                sb.Append(string.Concat(StringTable.GetString(1541910), billNumber, StringTable.GetString(1541947)));
                sb.Append(string.Concat(StringTable.GetString(1542074), billNumber, StringTable.GetString(1542474)));

                // Unlike the other tails, this one ends with a fixed fragment instead of
                // sortParam. The sort text comes only at the very end, after the two fragments
                // that follow.
                string[] tail = new string[IntConstants.GetIndex(167320)];
                tail[IntConstants.GetIndex(167324)] = StringTable.GetString(1529545);
                tail[IntConstants.GetIndex(167328)] = billNumber;
                tail[IntConstants.GetIndex(167332)] = StringTable.GetString(1529586);
                tail[IntConstants.GetIndex(167336)] = billType;
                tail[IntConstants.GetIndex(167340)] = StringTable.GetString(1542567);
                sb.Append(string.Concat(tail));

                sb.Append(StringTable.GetString(1542733));
                sb.Append(StringTable.GetString(1542834));
                // sortParam is appended last, after a fixed fragment, through
                // StringConcatenator3.Concat.
                sb.Append(StringConcatenator3.Concat(StringTable.GetString(1720031), sortParam));
            }
            else
            {
                // Fallback for any other IsBusiness value, including null. It uses a single fixed
                // fragment that ignores the sort, bill number and bill type.
                sb.Append(StringTable.GetString(45231));
            }

            // A new DataTable is created on each call and passed to QueryDataTable. Whatever that
            // call returns is returned unchanged to the caller.
            DataTable dt = new DataTable();
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(SingletonHolder116.ToText(sb), dt);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// A'B becomes A''B. A null input is returned as null, and string.Concat then treats it as
        /// empty, so the surrounding fragments meet with nothing between them.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
