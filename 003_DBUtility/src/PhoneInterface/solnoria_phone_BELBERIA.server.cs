/*
 * Builds a bill report query as text and runs it against a named database, returning the rows as a
 * DataTable. GetBusinessBillReport first doubles single quotes in the bill number and bill type
 * and maps SortID to a fixed sort fragment. It then picks one of several query layouts by
 * IsBusiness and, within most of them, by BillTypeID. Each layout is a run of StringTable
 * fragments appended in order, with the bill number, bill type and sort fragment spliced between
 * them.
 */
using System.Text;using System.Data;using System.Collections.Generic;using System.Reflection;using System;using Model;using DBUtility;using System.Linq;using Support;
namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Null BillNumberID or BillTypeID values are spliced in as empty text, since C# string
        /// concatenation treats null as empty. DbName is used only to pick the database helper and
        /// never enters the query text.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Fragments are joined with no separators, so the append order is exactly the order of
            // the final query text.
            StringBuilder sqlAll = new StringBuilder();
            // Each single quote is doubled so a value can sit inside a quoted SQL literal without
            // ending it; for example O'Neil becomes O''Neil. This runs before any branch, so every
            // later splice uses the doubled form.
            if (BillNumberID != null)
            {
                BillNumberID = BillNumberID.Replace("'", "''");
            }
            if (BillTypeID != null)
            {
                BillTypeID = BillTypeID.Replace("'", "''");
            }
            // Stays empty when SortID is null or matches none of the four compared values, so the
            // closing fragment then gets nothing appended after it.
            string sort = "";
            if (SortID != null)
            {
                // SortID itself never reaches the query; only the StringTable fragment chosen for
                // it does. Comparison is on the trimmed value, and the first match wins.
                if (SortID.ToString().Trim() == StringTable.GetString(12982)) { sort = StringTable.GetString(1198161); }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008)) { sort = StringTable.GetString(1198252); }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197)) { sort = StringTable.GetString(1198343); }
                else if (SortID.ToString().Trim() == StringTable.GetString(889)) { sort = StringTable.GetString(1198440); }
            }
            // IsBusiness selects one of four layouts; any value equal to none of the compared
            // strings falls through to the single fixed fragment in the final else.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // These five bill types share one fragment sequence; any other BillTypeID uses the
                // else layout, which also splices BillTypeID into its two opening fragments.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
                {
                    sqlAll.Append(StringTable.GetString(1526997));
                    sqlAll.Append(StringTable.GetString(1527561));
                    sqlAll.Append(StringTable.GetString(1527839));
                    sqlAll.Append(StringTable.GetString(1531628));
                    sqlAll.Append(StringTable.GetString(1528228));
                    sqlAll.Append(StringTable.GetString(1528271));
                    sqlAll.Append(StringTable.GetString(1528312));
                    sqlAll.Append(StringTable.GetString(1528704));
                    // The bill number is spliced into three fragments here. The last one also
                    // carries the bill type and ends with the sort text, so the sort fragment is
                    // always the tail of the query.
                    sqlAll.Append(StringTable.GetString(1529264) + BillNumberID + StringTable.GetString(1529373));
                    sqlAll.Append(StringTable.GetString(1529388) + BillNumberID + StringTable.GetString(1529534));
                    sqlAll.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sort);
                }
                else
                {
                    // Both opening fragments receive the same bill number and bill type pair
                    // between the same surrounding fragments.
                    sqlAll.Append(StringTable.GetString(1529623) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    sqlAll.Append(StringTable.GetString(1529844) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    sqlAll.Append(StringTable.GetString(1530216));
                    sqlAll.Append(StringTable.GetString(1530964));
                    sqlAll.Append(StringTable.GetString(1531246));
                    sqlAll.Append(StringTable.GetString(1531628));
                    sqlAll.Append(StringTable.GetString(1537800));
                    sqlAll.Append(StringTable.GetString(1532398));
                    sqlAll.Append(StringTable.GetString(1532846));
                    sqlAll.Append(StringTable.GetString(1528704));
                    sqlAll.Append(StringTable.GetString(1617289) + BillNumberID + StringTable.GetString(1529373));
                    sqlAll.Append(StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710));
                    sqlAll.Append(StringTable.GetString(1617621));
                    sqlAll.Append(StringTable.GetString(1617712) + BillNumberID + StringTable.GetString(1533974));
                    sqlAll.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sort);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
            {
                // Uses the same five bill types as the first layout but with a different fragment
                // sequence.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
                {
                    sqlAll.Append(StringTable.GetString(1533989));
                    sqlAll.Append(StringTable.GetString(1534551));
                    sqlAll.Append(StringTable.GetString(1527839));
                    sqlAll.Append(StringTable.GetString(1534831));
                    sqlAll.Append(StringTable.GetString(1535187));
                    sqlAll.Append(StringTable.GetString(1528271));
                    sqlAll.Append(StringTable.GetString(1535226));
                    sqlAll.Append(StringTable.GetString(1535620));
                    sqlAll.Append(StringTable.GetString(1536178) + BillNumberID + StringTable.GetString(1529373));
                    sqlAll.Append(StringTable.GetString(1536287) + BillNumberID + StringTable.GetString(1533710));
                    sqlAll.Append(StringTable.GetString(1533723));
                    sqlAll.Append(StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1536449));
                    sqlAll.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sort);
                }
                else
                {
                    // viceTable starts at a default fragment and is overridden for two pairs of
                    // bill types. A bill type in neither pair keeps the default. It is used in
                    // only one spot, below, ahead of the bill number.
                    string viceTable = StringTable.GetString(1536505);
                    if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                    {
                        viceTable = StringTable.GetString(1536528);
                    }
                    else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                    {
                        viceTable = StringTable.GetString(1617787);
                    }
                    sqlAll.Append(StringTable.GetString(1536564) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    sqlAll.Append(StringTable.GetString(1617806) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    sqlAll.Append(StringTable.GetString(1537084));
                    sqlAll.Append(StringTable.GetString(1527561));
                    sqlAll.Append(StringTable.GetString(1531246));
                    sqlAll.Append(StringTable.GetString(1534831));
                    sqlAll.Append(StringTable.GetString(1537800));
                    sqlAll.Append(StringTable.GetString(1538216));
                    sqlAll.Append(StringTable.GetString(1538666));
                    sqlAll.Append(StringTable.GetString(1528704));
                    // This is the only place viceTable enters the query, between two fixed
                    // fragments and before the bill number.
                    sqlAll.Append(StringTable.GetString(1539076) + viceTable + StringTable.GetString(1618144) + BillNumberID + StringTable.GetString(1529373));
                    sqlAll.Append(StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710));
                    sqlAll.Append(StringTable.GetString(1539347));
                    sqlAll.Append(StringTable.GetString(1541910) + BillNumberID + StringTable.GetString(1618338));
                    sqlAll.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sort);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // Two bill types are swapped for others before any splicing, so this layout's
                // query sees the substituted value. The second check tests the value left by the
                // first, so the order of the two checks matters if a substitute could equal the
                // second compared value.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                // This layout has no further branching by type; the same fragment sequence serves
                // every bill type once the substitution above is done.
                sqlAll.Append(StringTable.GetString(1539516));
                sqlAll.Append(StringTable.GetString(1540144));
                sqlAll.Append(StringTable.GetString(1531246));
                sqlAll.Append(StringTable.GetString(1540500));
                sqlAll.Append(StringTable.GetString(1540858));
                sqlAll.Append(StringTable.GetString(1528271));
                sqlAll.Append(StringTable.GetString(1540899));
                sqlAll.Append(StringTable.GetString(1541291));
                sqlAll.Append(StringTable.GetString(1541879));
                sqlAll.Append(StringTable.GetString(1541910) + BillNumberID + StringTable.GetString(1541947));
                sqlAll.Append(StringTable.GetString(1542074) + BillNumberID + StringTable.GetString(1542474));
                sqlAll.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + sort);
            }
            else
            {
                // No caller value is spliced in here, so the query text is fixed regardless of the
                // other arguments.
                sqlAll.Append(StringTable.GetString(45231));
            }
            // The method returns the helper's return value rather than this local variable, so how
            // the table gets filled is left to QueryDataTable.
            DataTable table = new DataTable();
            // The query string is fully built before this call, and DbName only chooses which
            // helper receives it.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(sqlAll.ToString(), table);
        }
    }
}
