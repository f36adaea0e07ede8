/*
 * Builds the list of unapproved bills for one edition. The edition name picks a phone interface,
 * and that interface runs the query and returns a DataTable. The bill type filter is resolved
 * first and falls back to the raw argument when the lookup comes back blank. Each row is then
 * matched to one of five groups of edition names. Each group reads its own set of columns into a
 * new NoApproved, so rows whose edition matches no group produce no item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Singletons;

namespace BLL.Interface
{
    public partial class GetApproved
    {
        /// <summary>
        /// Returns a new list on every call. If the query yields no rows, or the edition is in none
        /// of the five groups, the list comes back empty rather than null.
        /// </summary>
        public List<NoApproved> IsNoApproved(string DbName, string STypeID_, string editionname, string OperatorId, string StartDate, string EndDate, string BillCode, string BillTypeID, string Comment, string AudState)
        {
            DBUtility.PhoneInterface.BasePhoneInterface wft = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(editionname);//是哪家公司的
            List<NoApproved> ck = new List<NoApproved>();
            DataTable Dt = new DataTable();
            // A blank or whitespace-only lookup result sends the caller's BillTypeID through
            // unchanged. A null BillTypeID becomes an empty string, so the query always gets a
            // string filter.
            string files = DBUtility.Billtype.GetBillTypeid(BillTypeID, editionname);
            if (files.Trim() == "")
            {
                if (BillTypeID == null)
                {
                    BillTypeID = "";
                }
                files = BillTypeID;
            }

            Dt = wft.IsNoApproved(DbName, STypeID_, editionname, OperatorId, StartDate, EndDate, BillCode, files, Comment, AudState);
            // The count is taken once. Adding a column below changes no row count, so the value
            // stays valid for the loop.
            int HidCount = Dt.Rows.Count;
            // Makes sure this boolean column exists, so CellText can read it in the groups that
            // use it. A column added here holds DBNull in every row, which ToString turns into an
            // empty string.
            if (Dt.Columns.Contains(ColumnNameLookup.Get(1786)) != true)
            {
                Dt.Columns.Add(ColumnNameLookup.Get(1786), System.Type.GetType(typeof(bool).FullName));
            }
            // Both the start index and the step come from IntConstants. Which rows are visited
            // therefore depends on those two values, not on a fixed 0 and 1.
            for (int i = IntConstants.Get(408); i < HidCount; i += IntConstants.Get(664))
            {
                string AuditState = "";
                // The audit state here comes from GetBillType applied to the same cell that feeds
                // Marker30.
                if (IsOneOf(editionname, 1801, 1822, 1843, 1864, 1885, 1906, 1929, 1950, 1971))
                {
                    DataRow row = Dt.Rows[i];
                    AuditState = DBUtility.Billtype.GetBillType(editionname, CellText(row, 2009));
                    NoApproved item = new NoApproved();
                    StaticHolder087.Invoke(item, CellText(row, 2026));
                    SingletonHolder0812.Invoke(item, CellText(row, 898));
                    InstanceHolder0202.Invoke(item, CellText(row, 2051));
                    Marker30.Invoke(item, CellText(row, 2009));
                    InstanceHolder1442.Invoke(item, AuditState);
                    Marker86.Invoke(item, CellText(row, 2068));
                    InstanceHolder0342.Invoke(item, CellText(row, 2089));
                    SelfTypedHolder113.Invoke(item, CellText(row, 2108));
                    SetterHolder2129.Invoke(item, CellText(row, 2129));
                    SingletonHolder1042.Invoke(item, CellText(row, 1786));
                    InstanceHolder0262.Invoke(item, CellText(row, 2140));
                    Marker36.Invoke(item, CellText(row, 2155));
                    InstanceHolder1403.Invoke(item, CellText(row, 2178));
                    ck.Add(item);
                }
                else if (IsOneOf(editionname, 960, 985, 1006, 1027, 1048, 1069, 1084, 1101, 1118, 1143, 1168, 1193, 1218, 1243, 1268, 1295))
                {
                    DataRow row = Dt.Rows[i];
                    AuditState = DBUtility.Billtype.GetBillType(editionname, CellText(row, 2009));
                    NoApproved item = new NoApproved();
                    StaticHolder087.Invoke(item, CellText(row, 2026));
                    SingletonHolder0812.Invoke(item, CellText(row, 898));
                    InstanceHolder0202.Invoke(item, CellText(row, 2051));
                    SingletonHolder1042.Invoke(item, CellText(row, 1786));
                    Marker30.Invoke(item, CellText(row, 2009));
                    InstanceHolder0262.Invoke(item, CellText(row, 2140));
                    InstanceHolder1442.Invoke(item, AuditState);
                    Marker86.Invoke(item, CellText(row, 2068));
                    InstanceHolder0342.Invoke(item, CellText(row, 2089));
                    SelfTypedHolder113.Invoke(item, CellText(row, 2108));
                    SetterHolder2129.Invoke(item, CellText(row, 2129));
                    Marker36.Invoke(item, CellText(row, 2155));
                    InstanceHolder1403.Invoke(item, CellText(row, 2178));
                    ck.Add(item);
                }
                else if (IsOneOf(editionname, 434, 1320, 1345, 1370, 1395, 1420, 1445, 1495, 1520, 1545, 1564, 1470))
                {
                    DataRow row = Dt.Rows[i];
                    AuditState = DBUtility.Billtype.GetBillType(editionname, CellText(row, 2009));
                    string stateName = "";
                    if (CellText(row, 2178) == ColumnNameLookup.Get(2193))
                    {
                        stateName = ColumnNameLookup.Get(2196);
                    }
                    else if (CellText(row, 2178) == ColumnNameLookup.Get(2205))
                    {
                        stateName = ColumnNameLookup.Get(2208);
                    }
                    else if (CellText(row, 2178) == ColumnNameLookup.Get(875))
                    {
                        stateName = ColumnNameLookup.Get(2215);
                    }
                    NoApproved item = new NoApproved();
                    StaticHolder087.Invoke(item, CellText(row, 2026));
                    SingletonHolder0812.Invoke(item, CellText(row, 898));
                    InstanceHolder0202.Invoke(item, CellText(row, 2051));
                    Marker30.Invoke(item, CellText(row, 2009));
                    // Unlike the first two groups, this one reads InstanceHolder0262 and
                    // SingletonHolder1042 from different columns (1756 and 2222).
                    InstanceHolder0262.Invoke(item, CellText(row, 1756));
                    SingletonHolder1042.Invoke(item, CellText(row, 2222));
                    InstanceHolder1442.Invoke(item, AuditState);
                    Marker86.Invoke(item, CellText(row, 2068));
                    InstanceHolder0342.Invoke(item, CellText(row, 2089));
                    SelfTypedHolder113.Invoke(item, CellText(row, 2108));
                    SetterHolder2129.Invoke(item, CellText(row, 2129));
                    Marker36.Invoke(item, CellText(row, 2155));
                    InstanceHolder1403.Invoke(item, stateName);
                    ck.Add(item);
                }
                else if (IsOneOf(editionname, 1583, 1598, 1647, 1662, 1677, 1692, 1707, 1722, 1613, 1630))
                {
                    DataRow row = Dt.Rows[i];
                    AuditState = DBUtility.Billtype.GetBillTypeCM(editionname, CellText(row, 2237), CellText(row, 2252));
                    // Any exception while filling the item, such as a missing column, is
                    // swallowed. That row is left out and the loop moves on to the next one.
                    try
                    {
                        NoApproved item = new NoApproved();
                        StaticHolder087.Invoke(item, CellText(row, 2275));
                        SingletonHolder0812.Invoke(item, CellText(row, 2290));
                        InstanceHolder0202.Invoke(item, CellText(row, 2299));
                        Marker30.Invoke(item, CellText(row, 2237));
                        InstanceHolder1442.Invoke(item, AuditState);
                        Marker86.Invoke(item, CellText(row, 2312));
                        Marker36.Invoke(item, CellText(row, 2323));
                        InstanceHolder0825.Invoke(item, CellText(row, 2237));
                        InstanceHolder1403.Invoke(item, CellText(row, 2178));
                        SelfTypedHolder113.Invoke(item, CellText(row, 2342));
                        SingletonHolder1042.Invoke(item, CellText(row, 2222));
                        InstanceHolder0342.Invoke(item, CellText(row, 2363));
                        ck.Add(item);
                    }
                    catch
                    {
                    }
                }
                else if (IsOneOf(editionname, 1992))
                {
                    DataRow row = Dt.Rows[i];
                    AuditState = DBUtility.Billtype.GetBillType(editionname, CellText(row, 2009));
                    NoApproved item = new NoApproved();
                    StaticHolder087.Invoke(item, CellText(row, 2026));
                    SingletonHolder0812.Invoke(item, CellText(row, 898));
                    InstanceHolder0202.Invoke(item, CellText(row, 2051));
                    SingletonHolder1042.Invoke(item, CellText(row, 1786));
                    Marker30.Invoke(item, CellText(row, 2009));
                    InstanceHolder0262.Invoke(item, CellText(row, 2140));
                    InstanceHolder1442.Invoke(item, AuditState);
                    Marker86.Invoke(item, CellText(row, 2068));
                    InstanceHolder0342.Invoke(item, CellText(row, 2089));
                    SelfTypedHolder113.Invoke(item, CellText(row, 2108));
                    SetterHolder2129.Invoke(item, CellText(row, 2129));
                    Marker36.Invoke(item, CellText(row, 2155));
                    InstanceHolder1403.Invoke(item, CellText(row, 2178));
                    ck.Add(item);
                }
            }
            return ck;
        }

        /// <summary>
        /// Looks up the column name by index and returns the cell as trimmed text. The DataRow
        /// indexer throws if the table has no column by that name, and outside the try in the
        /// fourth group that exception reaches the caller.
        /// </summary>
        private static string CellText(DataRow row, int nameIndex)
        {
            return row[ColumnNameLookup.Get(nameIndex)].ToString().Trim();
        }

        /// <summary>
        /// Compares with ==, an ordinal and case-sensitive string match, and stops at the first
        /// index whose lookup equals the value. With no indexes it returns false. For example,
        /// IsOneOf(x, 1992) is true only when x equals ColumnNameLookup.Get(1992) exactly.
        /// </summary>
        private static bool IsOneOf(string value, params int[] nameIndexes)
        {
            foreach (int nameIndex in nameIndexes)
            {
                if (value == ColumnNameLookup.Get(nameIndex))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
