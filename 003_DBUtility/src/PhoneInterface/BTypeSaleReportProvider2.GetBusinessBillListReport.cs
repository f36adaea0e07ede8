/*
 * Builds one SQL query for a bill list from the caller's parameters, runs it against the named
 * database, and returns the result table. The branch is chosen first by IsBusiness and then by
 * BillTypeID. Every query text is put together from StringTable fragments, with the escaped bill
 * number and bill type spliced in, and the SortID-derived fragment appended last. Two of the
 * branches then pass the loaded table to FillBillDetails. That method adds WARE_IDS and BILL_STATE
 * columns and fills them from two follow-up queries keyed by the same bill number and type.
 */
using Support;
using System;
using System.Data;
using System.Text;

namespace DBUtility.PhoneInterface
{
    partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// 查询单据列表
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // SQL collects the fragments of whichever branch runs. The empty table is handed to
            // SelectData, and the table that call returns replaces it.
            StringBuilder SQL = new StringBuilder();
            DataTable table = new DataTable();
            // Wh stays empty when SortID is null or matches none of the six keys, and the queries
            // then end without a sort fragment. Wh is not used by the final fallback query.
            string Wh = "";
            if (SortID != null)
            {
                // SortID is trimmed before each comparison and the first matching key wins, so a
                // padded value such as " x " still selects the fragment for "x".
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    Wh = StringTable.GetString(1341086);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    Wh = StringTable.GetString(1341179);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    Wh = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    Wh = StringTable.GetString(1256894);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    Wh = StringTable.GetString(1256983);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    Wh = StringTable.GetString(1257074);
                }
            }

            // Only this test compares against a literal "1"; the other IsBusiness cases compare
            // against StringTable values. A null IsBusiness matches no case and reaches the
            // fallback at the end.
            if (IsBusiness == "1")
            {
                // These three bill types share one query shape. Type 985 below differs only in the
                // fragment that carries the bill number and type filter.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889)
                    || BillTypeID == StringTable.GetString(805))
                {
                    SQL.Append(StringTable.GetString(1601941));
                    SQL.Append(StringTable.GetString(1511411));
                    // BillNumberID and BillTypeID pass through EscapeSql before they are
                    // concatenated into the query text. The same holds for every other place the
                    // two values are spliced in.
                    SQL.Append(StringTable.GetString(1602429) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626));
                    SQL.Append(StringTable.GetString(1602809) + Wh);
                }
                else if (BillTypeID == StringTable.GetString(985))
                {
                    SQL.Append(StringTable.GetString(1601941));
                    SQL.Append(StringTable.GetString(1511411));
                    SQL.Append(StringTable.GetString(1765692) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626));
                    SQL.Append(StringTable.GetString(1602809) + Wh);
                }
                else
                {
                    // Any other bill type uses a longer query in which BillNumberID appears twice:
                    // once in the fragment at 74 and again in the final filter at 76.
                    SQL.Append(StringTable.GetString(1766112))
                       .Append(StringTable.GetString(1612331))
                       .Append(StringTable.GetString(1612799))
                       .Append(StringTable.GetString(1513681))
                       .Append(StringTable.GetString(1372902))
                       .Append(StringTable.GetString(1604860))
                       .Append(StringTable.GetString(1514563))
                       .Append(StringTable.GetString(1515043));
                    SQL.Append(StringTable.GetString(1750732) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
                    SQL.Append(StringTable.GetString(1711179));
                    SQL.Append(StringTable.GetString(1516411) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626) + Wh);
                }
                // All three sub-branches of this case share this single SelectData call.
                // FillBillDetails is not run for them, so their result has no WARE_IDS or
                // BILL_STATE columns.
                table = this.DBA.SelectData(DbName, SQL.ToString(), table);
            }
            else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
            {
                // These five bill types run a query that reads only the main rows, with no per-row
                // detail fill afterwards.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889)
                    || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985)
                    || BillTypeID == StringTable.GetString(941))
                {
                    SQL.Append(StringTable.GetString(1607034));
                    SQL.Append(StringTable.GetString(1511411));
                    SQL.Append(StringTable.GetString(1517055) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626));
                    SQL.Append(StringTable.GetString(1607526) + Wh);
                    table = this.DBA.SelectData(DbName, SQL.ToString(), table);
                }
                else if (BillTypeID == StringTable.GetString(2590) || BillTypeID == StringTable.GetString(775)
                    || BillTypeID == StringTable.GetString(2583))
                {
                    // ware stays empty except for bill type 775. It is inserted between the type
                    // filter and fragment 195092, so the other two types get that fragment with
                    // nothing before it.
                    string ware = string.Empty;
                    if (BillTypeID == StringTable.GetString(775))
                    {
                        ware = StringTable.GetString(1517535);
                    }
                    // This default source is the same one the other-types branch below starts from
                    // before its own overrides.
                    string source = StringTable.GetString(1607617);
                    SQL.Append(StringTable.GetString(1766936))
                       .Append(StringTable.GetString(1608462))
                       .Append(StringTable.GetString(1608932))
                       .Append(StringTable.GetString(1519146))
                       .Append(StringTable.GetString(1519554))
                       .Append(StringTable.GetString(1609398))
                       .Append(StringTable.GetString(1520458))
                       .Append(StringTable.GetString(1520940))
                       .Append(StringTable.GetString(1521480));
                    SQL.Append(StringTable.GetString(1521563) + source + StringTable.GetString(1751356) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
                    SQL.Append(StringTable.GetString(1712845));
                    SQL.Append(StringTable.GetString(1522304) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626) + ware + StringTable.GetString(195092) + Wh);
                    table = this.DBA.SelectData(DbName, SQL.ToString(), table);
                    // FillBillDetails must run after the select, because it adds its columns to
                    // the table that SelectData returned.
                    FillBillDetails(DbName, table, BillNumberID, BillTypeID);
                }
                else
                {
                    string source = StringTable.GetString(1607617);
                    // source defaults to fragment 1607617. Types 665 and 677 switch it to 1607638,
                    // types 601 and 695 to 1607655, and it is spliced between fragments 1521563
                    // and 1751356.
                    if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                    {
                        source = StringTable.GetString(1607638);
                    }
                    else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                    {
                        source = StringTable.GetString(1607655);
                    }
                    SQL.Append(StringTable.GetString(1767680))
                       .Append(StringTable.GetString(1608462))
                       .Append(StringTable.GetString(1608932))
                       .Append(StringTable.GetString(1519146))
                       .Append(StringTable.GetString(1519554))
                       .Append(StringTable.GetString(1609398))
                       .Append(StringTable.GetString(1520458))
                       .Append(StringTable.GetString(1520940))
                       .Append(StringTable.GetString(1521480));
                    SQL.Append(StringTable.GetString(1521563) + source + StringTable.GetString(1751356) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
                    SQL.Append(StringTable.GetString(1712845));
                    // Unlike the branch above, the type filter here ends with fragment 4546 and
                    // adds no ware or 195092 part before Wh.
                    SQL.Append(StringTable.GetString(1522304) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(4546) + Wh);
                    table = this.DBA.SelectData(DbName, SQL.ToString(), table);
                    FillBillDetails(DbName, table, BillNumberID, BillTypeID);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // BillTypeID is remapped before the query is built, and the remapped value is the
                // one escaped into the filter at 179. The two checks run one after the other, not
                // as an else-if.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                // Fragments 1613781 through 1615429 are appended twice in this chain, in the same
                // order both times. Removing the repeat would change the query text.
                SQL.Append(StringTable.GetString(1768442))
                   .Append(StringTable.GetString(1612331))
                   .Append(StringTable.GetString(1612799))
                   .Append(StringTable.GetString(1513681))
                   .Append(StringTable.GetString(1372902))
                   .Append(StringTable.GetString(1604860))
                   .Append(StringTable.GetString(1514563))
                   .Append(StringTable.GetString(1515043))
                   .Append(StringTable.GetString(1613285))
                   .Append(StringTable.GetString(1613589))
                   .Append(StringTable.GetString(1613781))
                   .Append(StringTable.GetString(1614113))
                   .Append(StringTable.GetString(1614433))
                   .Append(StringTable.GetString(1614777))
                   .Append(StringTable.GetString(1615119))
                   .Append(StringTable.GetString(1615429))
                   .Append(StringTable.GetString(1615763))
                   .Append(StringTable.GetString(1613781))
                   .Append(StringTable.GetString(1614113))
                   .Append(StringTable.GetString(1614433))
                   .Append(StringTable.GetString(1614777))
                   .Append(StringTable.GetString(1615119))
                   .Append(StringTable.GetString(1615429))
                   .Append(StringTable.GetString(1616075));
                SQL.Append(StringTable.GetString(1616385) + EscapeSql(BillNumberID) + StringTable.GetString(1380503));
                SQL.Append(StringTable.GetString(1616753));
                SQL.Append(StringTable.GetString(1526808) + EscapeSql(BillNumberID) + StringTable.GetString(1511989) + EscapeSql(BillTypeID) + StringTable.GetString(3626) + Wh);
                table = this.DBA.SelectData(DbName, SQL.ToString(), table);
            }
            else
            {
                // This fallback is used for any IsBusiness value not handled above, including
                // null. It runs a fixed fragment that uses none of the parameters.
                SQL.Append(StringTable.GetString(45231));
                table = this.DBA.SelectData(DbName, SQL.ToString(), table);
            }

            // The table is never null here: each path either keeps the empty table or returns
            // whatever SelectData gave back.
            return table;
        }

        /// <summary>
        /// Adds WARE_IDS and BILL_STATE to a bill-list table and writes values into each row. Both
        /// queries it runs filter only by the parameters, not by row data, so every row receives
        /// the same two values.
        /// </summary>
        private void FillBillDetails(string DbName, DataTable table, string BillNumberID, string BillTypeID)
        {
            // The columns are added only if absent, so a second call on the same table, or a query
            // that already returns them, does not throw on Add.
            if (!table.Columns.Contains("WARE_IDS"))
            {
                table.Columns.Add("WARE_IDS", typeof(string));
            }
            if (!table.Columns.Contains("BILL_STATE"))
            {
                table.Columns.Add("BILL_STATE", typeof(string));
            }
            string str = "";
            foreach (DataRow dr in table.Rows)
            {
                str = "";
                // If both identifiers are empty strings, no query runs and the new columns stay
                // DBNull for every row. A null identifier counts as not empty here.
                if (BillNumberID != "" || BillTypeID != "")
                {
                    // The query text is rebuilt and rerun for every row in the table, with
                    // identical text each time.
                    string sql1 = @"SELECT group_concat(WARE_ID,',') as WARE_ID FROM WOD_BILLWARE WHERE BILL_NUMBER='" + EscapeSql(BillNumberID) + "'and BILL_TYPE_ID='" + EscapeSql(BillTypeID) + "' ";
                    DataTable wareSf = this.DBA.SelectData(DbName, sql1, new DataTable());
                    // The WARE_ID values of all returned rows are joined with a leading comma, and
                    // Substring(1) then drops that comma. For example, rows "A" and "B" give
                    // ",A,B", which becomes "A,B". A single DBNull value gives ",", which becomes
                    // "".
                    if (wareSf.Rows.Count > 0)
                    {
                        int j = 0;
                        while (j < wareSf.Rows.Count)
                        {
                            str = str + "," + wareSf.Rows[j]["WARE_ID"].ToString();
                            j++;
                        }
                        dr["WARE_IDS"] = str.Substring(1);
                    }
                    // Fees are summed per combination of bill number, cash type, business type and
                    // description. Only the first column of the first resulting row is used.
                    string sql2 = @"SELECT BILL_NUMBER,CASH_TYPE,SUM(FEE_SUM) AS FEE_SUM,BUSINESS_TYPE,DESCRIPTION  FROM TRAN_CASH WHERE BILL_NUMBER = '" + EscapeSql(BillNumberID) + "' GROUP BY BILL_NUMBER,CASH_TYPE,BUSINESS_TYPE,DESCRIPTION ";
                    DataTable tranInitSf = this.DBA.SelectData(DbName, sql2, new DataTable());
                    if (tranInitSf.Rows.Count > 0)
                    {
                        // Column 0 of this select list is BILL_NUMBER, so that is the value
                        // stored. When no TRAN_CASH rows match, BILL_STATE keeps its previous
                        // value, DBNull on a fresh column.
                        dr["BILL_STATE"] = tranInitSf.Rows[0][0].ToString();
                    }
                }
            }
        }
    }
}
