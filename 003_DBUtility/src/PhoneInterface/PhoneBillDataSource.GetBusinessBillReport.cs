/*
 * Runs a bill report for one bill number against a named database and returns the result as a
 * DataTable. A first query is built from the bill number and a value chosen by IsBusiness. Three
 * columns are read from its rows and joined into three separator-terminated strings. Those
 * strings, the bill number, the bill type and a sort suffix chosen from SortID are spliced into a
 * second query, whose fragment layout depends first on IsBusiness and then on BillTypeID. All
 * query text comes from StringTable lookups, and the second query can only be built after the
 * first one has returned its rows.
 */
using Support;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    internal partial class PhoneBillDataSource : PhoneReportService2
    {
        /// <summary>
        /// All inputs arrive as strings. IsBusiness selects one of three recognized layouts or a
        /// fallback, and in the first two layouts BillTypeID selects one of four sub-layouts. Only
        /// the second query's table is returned; the first query's rows survive only as the joined
        /// strings.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // BillNumberID is wrapped by SqlText once here, and that wrapped value is reused in
            // the first query and in every fragment of the second, so it must not be wrapped again
            // further down. BillTypeID is handled the other way: it is compared raw and wrapped
            // separately at each point where it is spliced in.
            BillNumberID = SqlText(BillNumberID);
            // str is the sort text appended at the very end of the second query in every layout
            // except the fallback. It stays empty when SortID is null or matches none of the four
            // values below.
            string str = "";
            if (SortID != null)
            {
                // The input is trimmed before the comparison, so surrounding spaces on SortID
                // don't stop a match, but the == comparison is still case-sensitive. Checks run in
                // order and the first match wins.
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    str = StringTable.GetString(2177421);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    str = StringTable.GetString(2177512);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    str = StringTable.GetString(2177603);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    str = StringTable.GetString(2177700);
                }
            }
            // str2 is set only for two of the IsBusiness values. For the third recognized value
            // and for anything else, including null, it stays empty and the first query is
            // formatted with an empty second argument.
            string str2 = "";
            if (IsBusiness == StringTable.GetString(1198824))
            {
                str2 = StringTable.GetString(2298214);
            }
            else if (IsBusiness == StringTable.GetString(1198805))
            {
                str2 = StringTable.GetString(2298223);
            }
            // The table format string receives the wrapped bill number as argument 0 and str2 as
            // argument 1.
            string str3 = string.Format(StringTable.GetString(2298236), BillNumberID, str2);
            DataTable dataTable = new DataTable();
            // This lookup runs for every IsBusiness value, including the layouts below that never
            // use its results.
            dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(str3, dataTable);
            // Each visited row appends its value and then the separator to str4, str5 and str6.
            // Two rows with values a and b therefore give "a" + sep + "b" + sep, with a trailing
            // separator, while no qualifying rows leave all three strings empty.
            string str4 = string.Empty;
            string str5 = string.Empty;
            string str6 = string.Empty;
            // The row-count threshold, the start index and the step all come from IntConstants, so
            // which rows get visited depends entirely on those lookups.
            if (dataTable.Rows.Count > IntConstants.GetIndex(220812))
            {
                for (int i = IntConstants.GetIndex(220816); i < dataTable.Rows.Count; i += IntConstants.GetIndex(220820))
                {
                    // Columns are read by name, so the first query must return all three named
                    // columns or this indexer throws.
                    str4 = str4 + dataTable.Rows[i][StringTable.GetString(2262329)].ToString() + StringTable.GetString(64);
                    str5 = str5 + dataTable.Rows[i][StringTable.GetString(1567884)].ToString() + StringTable.GetString(64);
                    str6 = str6 + dataTable.Rows[i][StringTable.GetString(278634)].ToString() + StringTable.GetString(64);
                }
            }
            // This layout and the next one splice the three joined strings into their opening
            // fragment and end with a closing fragment that repeats the bill number and bill type
            // followed by str.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // BillTypeID is compared unwrapped with ==, so the match is exact and
                // case-sensitive. A null BillTypeID matches none of the cases and falls to the
                // final else.
                if (BillTypeID == StringTable.GetString(601))
                {
                    // The header fragment after BillNumberID is the only piece of this opening
                    // line that varies between the sub-layouts. Here it uses 2298882, which is
                    // also used by the first sub-layout of the next IsBusiness branch.
                    stringBuilder.Append(StringTable.GetString(2177795) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2298882) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2298903));
                    // Most middle fragments are shared by several sub-layouts. Changing one of
                    // these table entries changes the query text of every branch that reuses its
                    // index.
                    stringBuilder.Append(StringTable.GetString(2299725));
                    stringBuilder.Append(StringTable.GetString(2178753));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    // This pair of middle fragments is one of the places where the 601 sub-layout
                    // differs from its siblings, which use 2302311 with either 2302799 or 2303330.
                    stringBuilder.Append(StringTable.GetString(2299947));
                    stringBuilder.Append(StringTable.GetString(2300435));
                    stringBuilder.Append(StringTable.GetString(2300691));
                    stringBuilder.Append(StringTable.GetString(2264130));
                    stringBuilder.Append(StringTable.GetString(2264169));
                    stringBuilder.Append(StringTable.GetString(2264441));
                    // In this IsBusiness branch all four sub-layouts join the bill number to the
                    // bill type with fragment 2181514. The sibling branch uses 2182695 instead.
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
                else if (BillTypeID == StringTable.GetString(2538))
                {
                    // The 2538 sub-layout differs from the default in two places: its third
                    // fragment is 2301949 rather than 2178753, and its header matches the
                    // default's header.
                    stringBuilder.Append(StringTable.GetString(2177795) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2300953) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2301099));
                    stringBuilder.Append(StringTable.GetString(2299725));
                    stringBuilder.Append(StringTable.GetString(2301949));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2302311));
                    stringBuilder.Append(StringTable.GetString(2302799));
                    stringBuilder.Append(StringTable.GetString(2300691));
                    stringBuilder.Append(StringTable.GetString(2303143));
                    stringBuilder.Append(StringTable.GetString(2264169));
                    stringBuilder.Append(StringTable.GetString(2264441));
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
                else if (BillTypeID == StringTable.GetString(753) || BillTypeID == StringTable.GetString(2533))
                {
                    stringBuilder.Append(StringTable.GetString(2177795) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2303182) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2301099));
                    stringBuilder.Append(StringTable.GetString(2299725));
                    stringBuilder.Append(StringTable.GetString(2178753));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2302311));
                    // 2303330 is the single middle fragment that sets this sub-layout apart from
                    // the default one below.
                    stringBuilder.Append(StringTable.GetString(2303330));
                    stringBuilder.Append(StringTable.GetString(2300691));
                    stringBuilder.Append(StringTable.GetString(2303143));
                    stringBuilder.Append(StringTable.GetString(2264169));
                    stringBuilder.Append(StringTable.GetString(2264441));
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
                else
                {
                    // Any other bill type, including null, gets this layout.
                    stringBuilder.Append(StringTable.GetString(2177795) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2300953) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2301099));
                    stringBuilder.Append(StringTable.GetString(2299725));
                    stringBuilder.Append(StringTable.GetString(2178753));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2302311));
                    stringBuilder.Append(StringTable.GetString(2302799));
                    stringBuilder.Append(StringTable.GetString(2300691));
                    stringBuilder.Append(StringTable.GetString(2303143));
                    stringBuilder.Append(StringTable.GetString(2264169));
                    stringBuilder.Append(StringTable.GetString(2264441));
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                // In the second recognized IsBusiness value, every sub-layout ends with fragment
                // 2303674 or 2306933 after the joined strings. The middle fragments from 2304528
                // onward differ from the branch above.
                if (BillTypeID == StringTable.GetString(601))
                {
                    stringBuilder.Append(StringTable.GetString(2177795) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2298882) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2303674));
                    stringBuilder.Append(StringTable.GetString(2299725));
                    stringBuilder.Append(StringTable.GetString(2178753));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2304528));
                    stringBuilder.Append(StringTable.GetString(2181223));
                    stringBuilder.Append(StringTable.GetString(2305016));
                    stringBuilder.Append(StringTable.GetString(2305276));
                    stringBuilder.Append(StringTable.GetString(2305317));
                    stringBuilder.Append(StringTable.GetString(2305589));
                    // Fragment 2182695 joins the bill number to the bill type, and all four
                    // sub-layouts in this branch use it.
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
                else if (BillTypeID == StringTable.GetString(2538))
                {
                    // In this branch the leading fragment itself varies by bill type: 2305644
                    // here, 2264597 in the last two cases and 2177795 in the first. The second
                    // fragment also switches to 2305776 for every case after the first.
                    stringBuilder.Append(StringTable.GetString(2305644) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2305669) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2303674));
                    stringBuilder.Append(StringTable.GetString(2305776));
                    stringBuilder.Append(StringTable.GetString(2301949));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2306000));
                    stringBuilder.Append(StringTable.GetString(2306486));
                    stringBuilder.Append(StringTable.GetString(2305016));
                    stringBuilder.Append(StringTable.GetString(2305276));
                    stringBuilder.Append(StringTable.GetString(2305317));
                    stringBuilder.Append(StringTable.GetString(2305589));
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
                else if (BillTypeID == StringTable.GetString(753) || BillTypeID == StringTable.GetString(2533))
                {
                    // This sub-layout's closing fragment after the joined strings is 2306933.
                    // Every other sub-layout in this branch uses 2303674.
                    stringBuilder.Append(StringTable.GetString(2264597) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2306828) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2306933));
                    stringBuilder.Append(StringTable.GetString(2305776));
                    stringBuilder.Append(StringTable.GetString(2178753));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2306000));
                    stringBuilder.Append(StringTable.GetString(2306486));
                    stringBuilder.Append(StringTable.GetString(2305016));
                    stringBuilder.Append(StringTable.GetString(2305276));
                    stringBuilder.Append(StringTable.GetString(2305317));
                    stringBuilder.Append(StringTable.GetString(2305589));
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
                else
                {
                    // The default for this IsBusiness value shares its opening fragment with the
                    // previous case but uses a different header, 2307791, and a different closing
                    // fragment after the joined strings.
                    stringBuilder.Append(StringTable.GetString(2264597) + SqlText(BillTypeID) + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2307791) + str4 + StringTable.GetString(2262517) + str5 + StringTable.GetString(2262556) + str6 + StringTable.GetString(2303674));
                    stringBuilder.Append(StringTable.GetString(2305776));
                    stringBuilder.Append(StringTable.GetString(2178753));
                    stringBuilder.Append(StringTable.GetString(2179139));
                    stringBuilder.Append(StringTable.GetString(2179435));
                    stringBuilder.Append(StringTable.GetString(2179625));
                    stringBuilder.Append(StringTable.GetString(2180043));
                    stringBuilder.Append(StringTable.GetString(2180409));
                    stringBuilder.Append(StringTable.GetString(2180653));
                    stringBuilder.Append(StringTable.GetString(2306000));
                    stringBuilder.Append(StringTable.GetString(2306486));
                    stringBuilder.Append(StringTable.GetString(2305016));
                    stringBuilder.Append(StringTable.GetString(2305276));
                    stringBuilder.Append(StringTable.GetString(2305317));
                    stringBuilder.Append(StringTable.GetString(2305589));
                    stringBuilder.Append(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + SqlText(BillTypeID) + StringTable.GetString(4546) + str);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // The third recognized IsBusiness value ignores str2 and the three joined strings.
                // It builds a longer fixed layout that splices in the wrapped bill type and the
                // bill number at several points.
                stringBuilder.Append(StringTable.GetString(2307900) + SqlText(BillTypeID) + StringTable.GetString(2307925));
                stringBuilder.Append(StringTable.GetString(2183515));
                stringBuilder.Append(StringTable.GetString(2183671));
                stringBuilder.Append(StringTable.GetString(2183853));
                stringBuilder.Append(StringTable.GetString(2184001));
                stringBuilder.Append(StringTable.GetString(2184179) + BillNumberID + StringTable.GetString(1529809) + SqlText(BillTypeID) + StringTable.GetString(2308627));
                stringBuilder.Append(StringTable.GetString(2184737));
                stringBuilder.Append(StringTable.GetString(2268597));
                stringBuilder.Append(StringTable.GetString(2185533));
                stringBuilder.Append(StringTable.GetString(2185951));
                stringBuilder.Append(StringTable.GetString(2186477));
                stringBuilder.Append(StringTable.GetString(2309057));
                stringBuilder.Append(StringTable.GetString(2187027));
                stringBuilder.Append(StringTable.GetString(2187130));
                stringBuilder.Append(StringTable.GetString(2187412));
                stringBuilder.Append(StringTable.GetString(2187606));
                stringBuilder.Append(StringTable.GetString(2187870));
                stringBuilder.Append(StringTable.GetString(2309201));
                // The bill number appears in three separate fragments in a row here. Each one must
                // carry the already-wrapped value from the top of the method.
                stringBuilder.Append(StringTable.GetString(2188026) + BillNumberID + StringTable.GetString(2188067));
                stringBuilder.Append(StringTable.GetString(2188086) + BillNumberID + StringTable.GetString(2188292));
                stringBuilder.Append(StringTable.GetString(2188309));
                stringBuilder.Append(StringTable.GetString(2188414) + BillNumberID + StringTable.GetString(2188586));
                stringBuilder.Append(StringTable.GetString(2188605));
                // This layout also ends with the sort text str, but joins it through fragment
                // 151464 rather than the 4546 used by the other layouts.
                stringBuilder.Append(StringTable.GetString(2188634) + BillNumberID + StringTable.GetString(2188665) + SqlText(BillTypeID) + StringTable.GetString(151464) + str);
            }
            else
            {
                // An unrecognized IsBusiness, including null, produces one fixed fragment with no
                // bill number, bill type or sort text spliced in. The first query has still run by
                // this point.
                stringBuilder.Append(StringTable.GetString(45231));
            }
            // A new table is passed in rather than the one still holding the first query's rows.
            dataTable = new DataTable();
            // The same DbName is used for both queries, so both run against one database.
            dataTable = DbHelperSQL.getDataBase(DbName).QueryDataTable(stringBuilder.ToString(), dataTable);
            return dataTable;
        }
    }
}
