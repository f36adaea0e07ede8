/*
 * Builds and runs a bill-printing query: it reduces the bill type and bill number to numeric text,
 * looks up the bill's rows, and collects each row's balance object id, name and date into quoted
 * lists. It then assembles a second SQL batch from StringTable fragments, chosen first by
 * IsBusiness and then by BillTypeID, with a title picked from SortID appended to the last line.
 * Both queries run on the database named by DbName through DbHelperSQL, and the table from the
 * second one is returned. SafeId and QuoteLiteral prepare every caller or database value that is
 * spliced into the SQL text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using Model;
using Support;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 通用单据打印
    /// </summary>
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Returns the result of the generated batch. DbName selects the connection for both
        /// queries, and the other four arguments only shape the SQL text. Exceptions from either
        /// query are not caught here and reach the caller.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Both ids are concatenated straight into SQL below, so they are reduced to
            // long-parsable text first; anything else becomes "0" and the queries then run for
            // bill 0.
            BillNumberID = SafeId(BillNumberID);
            BillTypeID = SafeId(BillTypeID);

            StringBuilder sb = new StringBuilder();
            string strTitleSZ = "";
            // A null SortID skips the lookup, and a trimmed value matching none of the four
            // StringTable entries also leaves strTitleSZ empty. Either way the title appended to
            // the final line of the batch is blank.
            if (SortID != null)
            {
                string strSortId = SortID.Trim();
                if (strSortId == StringTable.GetString(12982))
                {
                    strTitleSZ = StringTable.GetString(2177421);
                }
                else if (strSortId == StringTable.GetString(14008))
                {
                    strTitleSZ = StringTable.GetString(2177512);
                }
                else if (strSortId == StringTable.GetString(14197))
                {
                    strTitleSZ = StringTable.GetString(2177603);
                }
                else if (strSortId == StringTable.GetString(889))
                {
                    strTitleSZ = StringTable.GetString(2177700);
                }
            }

            // First query: the sanitized bill number is placed into the {0} slot of template
            // 2379518, and its result must supply the BalanceObjID, BalanceObjName and BillDate
            // columns read below.
            string strSql = string.Format(StringTable.GetString(2379518), BillNumberID);

            DataTable tblBill = new DataTable();
            // The returned table replaces the empty one just created, so only the returned
            // reference is used from here on.
            tblBill = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql, tblBill);

            // These three strings stay empty when the lookup finds no rows, and they are spliced
            // into the batch as they are.
            string strBalanceObjID = string.Empty;
            string strBalanceObjName = string.Empty;
            string strBillDate = string.Empty;

            if (tblBill.Rows.Count > 0)
            {
                for (int liLoop = 0; liLoop < tblBill.Rows.Count; liLoop += 1)
                {
                    // Each value is quote-escaped and then followed by the fragment from entry 64,
                    // so all rows accumulate in order. With two rows, each string holds two
                    // escaped values, each followed by that fragment.
                    strBalanceObjID += QuoteLiteral(tblBill.Rows[liLoop]["BalanceObjID"].ToString()) + StringTable.GetString(64);
                    strBalanceObjName += QuoteLiteral(tblBill.Rows[liLoop]["BalanceObjName"].ToString()) + StringTable.GetString(64);
                    strBillDate += QuoteLiteral(tblBill.Rows[liLoop]["BillDate"].ToString()) + StringTable.GetString(64);
                }
            }
            // "1" is compared as a literal, while the next two modes compare against StringTable
            // entries; a value matching none of the three gets the fixed statement at the end.
            if (IsBusiness == "1")
            {
                // Within each mode, bill types 601, 2538, and the pair 753/2533 get their own
                // batches, and every other type falls to the last branch.
                if (BillTypeID == "601")
                {
                    // The header line carries the bill type, bill number and the three collected
                    // lists between fixed fragments; the branches differ only in which fragments
                    // surround them and in a few of the lines that follow.
                    sb.AppendLine(StringTable.GetString(2177795) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2298882)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2379962));
                    sb.AppendLine(StringTable.GetString(2299725));
                    sb.AppendLine(StringTable.GetString(2178753));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2299947));
                    sb.AppendLine(StringTable.GetString(2300435));
                    // Every branch in this mode ends with the same line: the bill number and type
                    // between fragments 2181477, 2181514 and 4546, followed by the SortID title.
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
                else if (BillTypeID == "2538")
                {
                    sb.AppendLine(StringTable.GetString(2262344) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2298882)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2380712));
                    sb.AppendLine(StringTable.GetString(2299725));
                    sb.AppendLine(StringTable.GetString(2301949));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2299947));
                    sb.AppendLine(StringTable.GetString(2300435));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
                else if (BillTypeID == "753" || BillTypeID == "2533")
                {
                    // Uses separator 2300953 after the bill number, and its two lines before the
                    // final one (2302311, 2303330) differ from the 601 batch.
                    sb.AppendLine(StringTable.GetString(2177795) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2300953)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2380712));
                    sb.AppendLine(StringTable.GetString(2299725));
                    sb.AppendLine(StringTable.GetString(2178753));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2302311));
                    sb.AppendLine(StringTable.GetString(2303330));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
                else
                {
                    // Same as the 753/2533 batch except for the line just before the final one,
                    // 2302799 instead of 2303330.
                    sb.AppendLine(StringTable.GetString(2177795) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2300953)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2380712));
                    sb.AppendLine(StringTable.GetString(2299725));
                    sb.AppendLine(StringTable.GetString(2178753));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2302311));
                    sb.AppendLine(StringTable.GetString(2302799));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2181514) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198824))
            {
                // In this mode the final line of every branch uses fragment 2182695 between the
                // bill number and type, not the 2181514 used when IsBusiness is "1".
                if (BillTypeID == "601")
                {
                    // Matches the opening of the IsBusiness "1" batch for 601 except for the
                    // closing fragment 2381464.
                    sb.AppendLine(StringTable.GetString(2177795) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2298882)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2381464));
                    sb.AppendLine(StringTable.GetString(2299725));
                    sb.AppendLine(StringTable.GetString(2178753));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2304528));
                    sb.AppendLine(StringTable.GetString(2181223));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
                else if (BillTypeID == "2538")
                {
                    // From here on, this mode opens with fragment 2264597 and uses 2305776 as the
                    // second line for all remaining bill types.
                    sb.AppendLine(StringTable.GetString(2264597) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2305669)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2381464));
                    sb.AppendLine(StringTable.GetString(2305776));
                    sb.AppendLine(StringTable.GetString(2301949));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2306000));
                    sb.AppendLine(StringTable.GetString(2306486));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
                else if (BillTypeID == "753" || BillTypeID == "2533")
                {
                    // The 753/2533 header uses its own separator 2382220 and closing fragment
                    // 2382323, and differs from the catch-all batch in those two fragments and in
                    // its third line, 2178753 versus 2301949.
                    sb.AppendLine(StringTable.GetString(2264597) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2382220)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2382323));
                    sb.AppendLine(StringTable.GetString(2305776));
                    sb.AppendLine(StringTable.GetString(2178753));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2306000));
                    sb.AppendLine(StringTable.GetString(2306486));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
                else
                {
                    sb.AppendLine(StringTable.GetString(2264597) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2305669)
                        + strBalanceObjID + StringTable.GetString(2262517) + strBalanceObjName + StringTable.GetString(2262556) + strBillDate + StringTable.GetString(2381464));
                    sb.AppendLine(StringTable.GetString(2305776));
                    sb.AppendLine(StringTable.GetString(2178753));
                    sb.AppendLine(StringTable.GetString(2179139));
                    sb.AppendLine(StringTable.GetString(2179435));
                    sb.AppendLine(StringTable.GetString(2179625));
                    sb.AppendLine(StringTable.GetString(2180043));
                    sb.AppendLine(StringTable.GetString(2180409));
                    sb.AppendLine(StringTable.GetString(2180653));
                    sb.AppendLine(StringTable.GetString(2306000));
                    sb.AppendLine(StringTable.GetString(2306486));
                    sb.AppendLine(StringTable.GetString(2181477) + BillNumberID + StringTable.GetString(2182695) + BillTypeID + StringTable.GetString(4546) + strTitleSZ);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // This mode ignores BillTypeID for branching and the collected balance object
                // lists, building one longer batch that repeats the bill number several times.
                sb.AppendLine(StringTable.GetString(2307900) + BillTypeID + StringTable.GetString(2177814) + BillNumberID + StringTable.GetString(2383083));
                sb.AppendLine(StringTable.GetString(2183515));
                sb.AppendLine(StringTable.GetString(2183671));
                sb.AppendLine(StringTable.GetString(2183853));
                sb.AppendLine(StringTable.GetString(2184001));
                // The bill number and type are inserted mid-batch here as well as at the end.
                sb.AppendLine(StringTable.GetString(2184179) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(2308627));
                sb.AppendLine(StringTable.GetString(2184737));
                sb.AppendLine(StringTable.GetString(2268597));
                sb.AppendLine(StringTable.GetString(2185533));
                sb.AppendLine(StringTable.GetString(2185951));
                sb.AppendLine(StringTable.GetString(2186477));
                sb.AppendLine(StringTable.GetString(2309057));
                sb.AppendLine(StringTable.GetString(2187027));
                sb.AppendLine(StringTable.GetString(2187130));
                sb.AppendLine(StringTable.GetString(2187412));
                sb.AppendLine(StringTable.GetString(2187606));
                sb.AppendLine(StringTable.GetString(2187870));
                sb.AppendLine(StringTable.GetString(2309201));
                // The bill number is spliced alone between fixed fragments on this line and on the
                // two below that also use it.
                sb.AppendLine(StringTable.GetString(2188026) + BillNumberID + StringTable.GetString(2188067));
                sb.AppendLine(StringTable.GetString(2188086) + BillNumberID + StringTable.GetString(2188292));
                sb.AppendLine(StringTable.GetString(2188309));
                sb.AppendLine(StringTable.GetString(2188414) + BillNumberID + StringTable.GetString(2188586));
                sb.AppendLine(StringTable.GetString(2188605));
                // Last line of this mode; the title follows fragment 151464 rather than 4546.
                sb.AppendLine(StringTable.GetString(2188634) + BillNumberID + StringTable.GetString(2188665) + BillTypeID + StringTable.GetString(151464) + strTitleSZ);
            }
            else
            {
                // An unrecognized IsBusiness value runs only this fixed statement, so no caller
                // value enters the SQL.
                sb.AppendLine(StringTable.GetString(45231));
            }
            // A new empty DataTable is passed rather than the one that held the bill lookup.
            tblBill = new DataTable();
            // The whole accumulated batch, one fragment per line, is sent as a single command, and
            // its table is the method's result.
            tblBill = DbHelperSQL.getDataBase(DbName).QueryDataTable(sb.ToString(), tblBill);
            return tblBill;
        }

        /// <summary>
        /// Returns the input unchanged when long.TryParse accepts it, otherwise "0". Examples:
        /// "123" gives "123", "12a" gives "0", null gives "0", and a value beyond the range of long
        /// also gives "0".
        /// </summary>
        private static string SafeId(string value)
        {
            long id;
            // TryParse with its default integer style accepts a leading sign and surrounding white
            // space, and because the original string is returned, such padding is kept in the SQL
            // text.
            return long.TryParse(value, out id) ? value : "0";
        }

        /// <summary>
        /// Prepares a database value for placement inside a single-quoted SQL literal.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            // Doubling each single quote keeps it inside the literal; for example "a'b" becomes
            // "a''b", and null becomes an empty string rather than throwing.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
