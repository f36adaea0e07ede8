/*
 * Builds one SQL query for the business bill report out of numbered string-table fragments, runs
 * it against the database named by DbName and returns the resulting table. The query shape is
 * chosen in two steps. IsBusiness selects one of three branches or a fallback fragment. Inside the
 * first two branches, BillTypeID then splits between a layout for four listed type IDs and a
 * different layout. Caller text enters the SQL only through BillNumberID and BillTypeID, both
 * passed through EscapeSqlLiteral, plus a sort fragment picked by matching SortID.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Security.Cryptography;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        /// <summary>
        /// 查询业务单单据
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="SortID">排序类型</param>
        /// <param name="IsBusiness">单据方向</param>
        /// <param name="BillTypeID">单据类型</param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public override DataTable GetBusinessBillReport(string DbName,
           string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Fragments are joined in the exact order they are appended, with no separator added
            // between them. Each Append therefore continues the text of the previous one, and
            // reordering these calls changes the statement.
            StringBuilder sbSQL = new StringBuilder();
            string sortSQL = "";
            // The bill number is escaped once here and reused by every fragment that embeds it. A
            // null BillNumberID stays null, and C# concatenation treats null as an empty string,
            // so the number is then simply absent from the SQL text.
            string billNumber = EscapeSqlLiteral(BillNumberID);
            #region 用于查询的排序序列
            // SortID is trimmed before each comparison, so " x " matches the same entry as "x".
            // With a null SortID, or one matching none of the four entries, sortSQL stays empty
            // and nothing extra follows the last fragment.
            if (SortID != null)
            {
                if (SortID.Trim().Equals(StringTable.GetString(12982)))
                {
                    sortSQL = StringTable.GetString(1198161);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(14008)))
                {
                    sortSQL = StringTable.GetString(1198252);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(14197)))
                {
                    sortSQL = StringTable.GetString(1198343);
                }
                else if (SortID.Trim().Equals(StringTable.GetString(889)))
                {
                    sortSQL = StringTable.GetString(1198440);
                }
            }
            #endregion
            #region 拼Sql
            // IsBusiness is compared exactly, without trimming. String == handles null, so a null
            // IsBusiness matches no branch and falls through to the fallback.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                #region first
                // This branch checks the same four BillTypeID values as the second branch. Any of
                // them gets a layout that embeds only the bill number until the last fragment; any
                // other ID gets a layout that also embeds BillTypeID at the start.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889)
                    || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985))
                {
                    sbSQL.Append(StringTable.GetString(1526997));
                    sbSQL.Append(StringTable.GetString(1527561));
                    sbSQL.Append(StringTable.GetString(1527839));
                    sbSQL.Append(StringTable.GetString(1531628));
                    sbSQL.Append(StringTable.GetString(1528228));
                    sbSQL.Append(StringTable.GetString(1528271));
                    sbSQL.Append(StringTable.GetString(1714449));
                    sbSQL.Append(StringTable.GetString(1714875));
                    sbSQL.Append(StringTable.GetString(1715351));
                    sbSQL.Append(StringTable.GetString(1715438));
                    sbSQL.Append(StringTable.GetString(1715557));
                    sbSQL.Append(StringTable.GetString(1715608));
                    sbSQL.Append(StringTable.GetString(1715735) + billNumber + StringTable.GetString(1715774));
                    sbSQL.Append(StringTable.GetString(1529264) + billNumber + StringTable.GetString(1529373));
                    sbSQL.Append(StringTable.GetString(1529388) + billNumber + StringTable.GetString(1529534));
                    // Each layout in this branch ends with this statement. It embeds the bill
                    // number and the escaped BillTypeID and then appends sortSQL, so the chosen
                    // sort fragment is always the last text of the query.
                    sbSQL.Append(StringTable.GetString(1529545) + billNumber + StringTable.GetString(1529586)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(151464) + sortSQL);
                }
                else
                {
                    // The two leading statements differ only in their opening fragment. Both embed
                    // the bill number and the escaped BillTypeID before the shared middle
                    // fragments that follow.
                    sbSQL.Append(StringTable.GetString(1529623) + billNumber + StringTable.GetString(1529809)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(1325601));
                    sbSQL.Append(StringTable.GetString(1529844) + billNumber + StringTable.GetString(1529809)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(1325601));
                    sbSQL.Append(StringTable.GetString(1530216));
                    sbSQL.Append(StringTable.GetString(1530964));
                    sbSQL.Append(StringTable.GetString(1531246));
                    sbSQL.Append(StringTable.GetString(1531628));
                    sbSQL.Append(StringTable.GetString(1537800));
                    sbSQL.Append(StringTable.GetString(1532398));
                    sbSQL.Append(StringTable.GetString(1715891));
                    sbSQL.Append(StringTable.GetString(1716333));
                    sbSQL.Append(StringTable.GetString(1715351));
                    sbSQL.Append(StringTable.GetString(1715438));
                    sbSQL.Append(StringTable.GetString(1715557));
                    sbSQL.Append(StringTable.GetString(1715608));
                    sbSQL.Append(StringTable.GetString(1715735) + billNumber + StringTable.GetString(1715774));
                    sbSQL.Append(StringTable.GetString(1533254) + billNumber + StringTable.GetString(1529373));
                    sbSQL.Append(StringTable.GetString(1533548) + billNumber + StringTable.GetString(1533710));
                    sbSQL.Append(StringTable.GetString(1533723));
                    sbSQL.Append(StringTable.GetString(1533810) + billNumber + StringTable.GetString(1533974));
                    sbSQL.Append(StringTable.GetString(1529545) + billNumber + StringTable.GetString(1529586)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(151464) + sortSQL);
                }
                #endregion
            }
            else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
            {
                #region second
                // This uses the same four type IDs as the first branch but different fragments. It
                // also closes the bill-number fragment with a different suffix.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889)
                    || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985))
                {
                    sbSQL.Append(StringTable.GetString(1533989));
                    sbSQL.Append(StringTable.GetString(1534551));
                    sbSQL.Append(StringTable.GetString(1527839));
                    sbSQL.Append(StringTable.GetString(1534831));
                    sbSQL.Append(StringTable.GetString(1535187));
                    sbSQL.Append(StringTable.GetString(1528271));
                    sbSQL.Append(StringTable.GetString(1716807));
                    sbSQL.Append(StringTable.GetString(1717235));
                    sbSQL.Append(StringTable.GetString(1715351));
                    sbSQL.Append(StringTable.GetString(1715438));
                    sbSQL.Append(StringTable.GetString(1715557));
                    sbSQL.Append(StringTable.GetString(1715608));
                    sbSQL.Append(StringTable.GetString(1715735) + billNumber + StringTable.GetString(1717629));
                    sbSQL.Append(StringTable.GetString(1536178) + billNumber + StringTable.GetString(1529373));
                    sbSQL.Append(StringTable.GetString(1536287) + billNumber + StringTable.GetString(1533710));
                    sbSQL.Append(StringTable.GetString(1533723));
                    sbSQL.Append(StringTable.GetString(1533810) + billNumber + StringTable.GetString(1536449));
                    // As in the first branch, the closing statement places the escaped BillTypeID
                    // and then sortSQL at the very end.
                    sbSQL.Append(StringTable.GetString(1536462) + billNumber + StringTable.GetString(1529586)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(151464) + sortSQL);
                }
                else
                {
                    // billTable starts at a default and is replaced for two pairs of BillTypeID
                    // values. For example, an ID equal to entry 665 or 677 picks entry 1536528.
                    // Only these table entries, never caller text, fill this position.
                    string billTable = StringTable.GetString(1536505);
                    if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                    {
                        billTable = StringTable.GetString(1536528);
                    }
                    else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                    {
                        billTable = StringTable.GetString(1536545);
                    }
                    sbSQL.Append(StringTable.GetString(1536564) + billNumber + StringTable.GetString(1529809)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(1325601));
                    sbSQL.Append(StringTable.GetString(1536744) + billNumber + StringTable.GetString(1529809)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(1325601));
                    sbSQL.Append(StringTable.GetString(1717827));
                    sbSQL.Append(StringTable.GetString(1527561));
                    sbSQL.Append(StringTable.GetString(1531246));
                    sbSQL.Append(StringTable.GetString(1534831));
                    sbSQL.Append(StringTable.GetString(1537800));
                    sbSQL.Append(StringTable.GetString(1538216));
                    sbSQL.Append(StringTable.GetString(1718541));
                    sbSQL.Append(StringTable.GetString(1714875));
                    sbSQL.Append(StringTable.GetString(1715351));
                    sbSQL.Append(StringTable.GetString(1715438));
                    sbSQL.Append(StringTable.GetString(1715557));
                    sbSQL.Append(StringTable.GetString(1715608));
                    sbSQL.Append(StringTable.GetString(1715735) + billNumber + StringTable.GetString(1715774));
                    // The chosen billTable fragment is spliced between two fixed fragments, ahead
                    // of the bill number.
                    sbSQL.Append(StringTable.GetString(1539076) + billTable + StringTable.GetString(1539169)
                        + billNumber + StringTable.GetString(1529373));
                    sbSQL.Append(StringTable.GetString(1533548) + billNumber + StringTable.GetString(1533710));
                    sbSQL.Append(StringTable.GetString(1539347));
                    sbSQL.Append(StringTable.GetString(1539430) + billNumber + StringTable.GetString(1618338));
                    sbSQL.Append(StringTable.GetString(1536462) + billNumber + StringTable.GetString(1529586)
                        + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(151464) + sortSQL);
                }
                #endregion
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                #region third
                // BillTypeID is remapped before anything embeds it, so the query uses the
                // replacement value. The two checks run in sequence, so the second one sees
                // whatever value the first may have written.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                sbSQL.Append(StringTable.GetString(1539516));
                sbSQL.Append(StringTable.GetString(1540144));
                sbSQL.Append(StringTable.GetString(1531246));
                sbSQL.Append(StringTable.GetString(1540500));
                sbSQL.Append(StringTable.GetString(1540858));
                sbSQL.Append(StringTable.GetString(1528271));
                sbSQL.Append(StringTable.GetString(1718985));
                sbSQL.Append(StringTable.GetString(1719411));
                sbSQL.Append(StringTable.GetString(1715351));
                sbSQL.Append(StringTable.GetString(1715438));
                sbSQL.Append(StringTable.GetString(1715557));
                sbSQL.Append(StringTable.GetString(1715608));
                sbSQL.Append(StringTable.GetString(1715735) + billNumber + StringTable.GetString(1719813));
                sbSQL.Append(StringTable.GetString(1541879));
                sbSQL.Append(StringTable.GetString(1541910) + billNumber + StringTable.GetString(1541947));
                sbSQL.Append(StringTable.GetString(1542074) + billNumber + StringTable.GetString(1542474));
                // Unlike the other branches, this statement does not end the query. Three more
                // fragments follow it, and sortSQL is attached only to the very last one.
                sbSQL.Append(StringTable.GetString(1529545) + billNumber + StringTable.GetString(1529586)
                    + EscapeSqlLiteral(BillTypeID) + StringTable.GetString(1542567));
                sbSQL.Append(StringTable.GetString(1542733));
                sbSQL.Append(StringTable.GetString(1542834));
                sbSQL.Append(StringTable.GetString(1720031) + sortSQL);
                #endregion
            }
            else
            {
                // This fallback runs when IsBusiness matches none of the three branches. The query
                // then consists of this single fragment, with no bill number, type ID or sort
                // text.
                sbSQL.Append(StringTable.GetString(45231));
            }
            #endregion
            // A new empty DataTable is handed to QueryDataTable together with the finished SQL
            // text.
            DataTable dt = new DataTable();
            // DbName picks the database through getDataBase, and whatever QueryDataTable returns
            // is passed straight back to the caller.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sbSQL.ToString(), dt);
        }

        /// <summary>
        /// Doubles every single quote so the value stays within one quoted SQL string literal. For
        /// example, "A'B" becomes "A''B" and "''" becomes "''''". All other characters are left as
        /// they are. Null is returned as null rather than as an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
