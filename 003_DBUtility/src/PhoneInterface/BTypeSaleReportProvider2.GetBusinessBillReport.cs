/*
 * Builds one SQL query text for a single bill's report and runs it against the database chosen by
 * DbName, returning the resulting table. The text is put together from numbered fragments fetched
 * through StringTable.GetString. IsBusiness picks the group of fragments first, and BillTypeID
 * then picks the branch within that group. The escaped BillNumberID and BillTypeID are spliced in
 * between fragments. SortID only selects an optional fragment that each building branch appends
 * last, and nothing is sent to the database until the builder is complete.
 */
using System.Data;
using System.Text;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportProvider2 : PhoneReportService
    {
        /// <summary>
        /// Overrides the PhoneReportService member. Null inputs are handled by the comparisons and
        /// concatenations below rather than by explicit checks, apart from the SortID test.
        /// </summary>
        public override DataTable GetBusinessBillReport(string DbName, string SortID, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            // Fragments are appended in order and no separators are added here, so each fragment
            // must carry its own spacing and punctuation. Reordering the Append calls changes the
            // query text.
            StringBuilder strSql = new StringBuilder();
            // Stays empty unless SortID matches one of the four texts below. When it matches, the
            // chosen fragment is added after the final fragment of whichever branch runs.
            var whereStr = "";
            // Doubles each single quote, so A'B becomes A''B, which is how SQL writes a quote
            // inside a quoted literal. The ?. operator leaves a null value null, and a null
            // concatenated into the text later adds nothing.
            BillNumberID = BillNumberID?.Replace("'", "''");
            // BillTypeID gets the same doubling before any comparison below, so a value containing
            // a quote is compared in its doubled form.
            BillTypeID = BillTypeID?.Replace("'", "''");
            // A null SortID skips the lookup and leaves whereStr empty; a value that matches none
            // of the four texts has the same effect.
            if (SortID != null)
            {
                // The value is trimmed first, so surrounding spaces still match; otherwise the
                // comparison is exact and case-sensitive. Only the first matching text is used.
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    whereStr = StringTable.GetString(1198161);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    whereStr = StringTable.GetString(1198252);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    whereStr = StringTable.GetString(1198343);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    whereStr = StringTable.GetString(1198440);
                }
            }
            // This is the first-level choice. One IsBusiness text selects this group, two others
            // share the next group, and a fourth selects the third group. Anything else, including
            // null, falls through to the single fixed query at the end.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // Three bill type texts share one fragment sequence. A null BillTypeID matches
                // none of the tests in this group and reaches the final else.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805))
                {
                    strSql.Append(StringTable.GetString(1526997));
                    strSql.Append(StringTable.GetString(1527561));
                    strSql.Append(StringTable.GetString(1527839));
                    strSql.Append(StringTable.GetString(1531628));
                    strSql.Append(StringTable.GetString(1528228));
                    strSql.Append(StringTable.GetString(1528271));
                    strSql.Append(StringTable.GetString(1714449));
                    strSql.Append(StringTable.GetString(1769222));
                    // The fragments from this one through the one two lines below recur unchanged
                    // in several branches across all three groups. Editing the stored text behind
                    // any of them alters every branch that uses it.
                    strSql.Append(StringTable.GetString(1769700));
                    strSql.Append(StringTable.GetString(1769811));
                    strSql.Append(StringTable.GetString(1769930));
                    strSql.Append(StringTable.GetString(1769979));
                    strSql.Append(StringTable.GetString(1770084));
                    // From here on, the bill number is spliced between fragment pairs several
                    // times. The last line also splices the bill type and then appends whereStr,
                    // so the sort fragment closes the query.
                    strSql.Append(StringTable.GetString(1770209) + BillNumberID + StringTable.GetString(1770246));
                    strSql.Append(StringTable.GetString(1529264) + BillNumberID + StringTable.GetString(1529373));
                    strSql.Append(StringTable.GetString(1529388) + BillNumberID + StringTable.GetString(1529534));
                    strSql.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
                else if (BillTypeID == StringTable.GetString(985))
                {
                    strSql.Append(StringTable.GetString(1526997));
                    strSql.Append(StringTable.GetString(1527561));
                    strSql.Append(StringTable.GetString(1527839));
                    strSql.Append(StringTable.GetString(1527872));
                    strSql.Append(StringTable.GetString(1528228));
                    strSql.Append(StringTable.GetString(1528271));
                    strSql.Append(StringTable.GetString(1770365));
                    strSql.Append(StringTable.GetString(1770847));
                    strSql.Append(StringTable.GetString(1753274) + BillNumberID + StringTable.GetString(1753424));
                    strSql.Append(StringTable.GetString(1753517) + BillNumberID + StringTable.GetString(1753703));
                    strSql.Append(StringTable.GetString(1753796) + BillNumberID + StringTable.GetString(1754118));
                    strSql.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
                else if (BillTypeID == StringTable.GetString(775))
                {
                    strSql.Append(StringTable.GetString(1771407));
                    strSql.Append(StringTable.GetString(1772017));
                    strSql.Append(StringTable.GetString(1527839));
                    strSql.Append(StringTable.GetString(1527872));
                    strSql.Append(StringTable.GetString(1528228));
                    strSql.Append(StringTable.GetString(1528271));
                    strSql.Append(StringTable.GetString(1770365));
                    strSql.Append(StringTable.GetString(1770847));
                    strSql.Append(StringTable.GetString(1753274) + BillNumberID + StringTable.GetString(1753424));
                    strSql.Append(StringTable.GetString(1753517) + BillNumberID + StringTable.GetString(1753703));
                    strSql.Append(StringTable.GetString(1753796) + BillNumberID + StringTable.GetString(1754118));
                    strSql.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
                else
                {
                    // Unlike the branches above, this one opens with two fragments that each carry
                    // both the bill number and the bill type, ahead of the shared middle
                    // fragments.
                    strSql.Append(StringTable.GetString(1529623) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSql.Append(StringTable.GetString(1529844) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSql.Append(StringTable.GetString(1530216));
                    strSql.Append(StringTable.GetString(1530964));
                    strSql.Append(StringTable.GetString(1531246));
                    strSql.Append(StringTable.GetString(1531628));
                    strSql.Append(StringTable.GetString(1537800));
                    strSql.Append(StringTable.GetString(1772271));
                    strSql.Append(StringTable.GetString(1715891));
                    strSql.Append(StringTable.GetString(1769222));
                    strSql.Append(StringTable.GetString(1769700));
                    strSql.Append(StringTable.GetString(1769811));
                    strSql.Append(StringTable.GetString(1769930));
                    strSql.Append(StringTable.GetString(1769979));
                    strSql.Append(StringTable.GetString(1770084));
                    strSql.Append(StringTable.GetString(1770209) + BillNumberID + StringTable.GetString(1772719));
                    strSql.Append(StringTable.GetString(1533254) + BillNumberID + StringTable.GetString(1529373));
                    strSql.Append(StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710));
                    strSql.Append(StringTable.GetString(1617621));
                    strSql.Append(StringTable.GetString(1617712) + BillNumberID + StringTable.GetString(1533974));
                    strSql.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
            {
                // Uses the same three-type test as the first group, but with its own fragment
                // sequence and its own fragment ahead of the bill number on the closing line.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805))
                {
                    strSql.Append(StringTable.GetString(1533989));
                    strSql.Append(StringTable.GetString(1534551));
                    strSql.Append(StringTable.GetString(1527839));
                    strSql.Append(StringTable.GetString(1534831));
                    strSql.Append(StringTable.GetString(1535187));
                    strSql.Append(StringTable.GetString(1528271));
                    strSql.Append(StringTable.GetString(1772840));
                    strSql.Append(StringTable.GetString(1773270));
                    strSql.Append(StringTable.GetString(1769700));
                    strSql.Append(StringTable.GetString(1769811));
                    strSql.Append(StringTable.GetString(1769930));
                    strSql.Append(StringTable.GetString(1769979));
                    strSql.Append(StringTable.GetString(1770084));
                    strSql.Append(StringTable.GetString(1770209) + BillNumberID + StringTable.GetString(1773826));
                    strSql.Append(StringTable.GetString(1536178) + BillNumberID + StringTable.GetString(1529373));
                    strSql.Append(StringTable.GetString(1536287) + BillNumberID + StringTable.GetString(1533710));
                    strSql.Append(StringTable.GetString(1533723));
                    strSql.Append(StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1536449));
                    strSql.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
                else if (BillTypeID == StringTable.GetString(985))
                {
                    strSql.Append(StringTable.GetString(1533989));
                    strSql.Append(StringTable.GetString(1534551));
                    strSql.Append(StringTable.GetString(1527839));
                    strSql.Append(StringTable.GetString(1534831));
                    strSql.Append(StringTable.GetString(1535187));
                    strSql.Append(StringTable.GetString(1528271));
                    strSql.Append(StringTable.GetString(1773863));
                    strSql.Append(StringTable.GetString(1773270));
                    strSql.Append(StringTable.GetString(1769700));
                    strSql.Append(StringTable.GetString(1769811));
                    strSql.Append(StringTable.GetString(1769930));
                    strSql.Append(StringTable.GetString(1769979));
                    strSql.Append(StringTable.GetString(1770084));
                    strSql.Append(StringTable.GetString(1770209) + BillNumberID + StringTable.GetString(1773826));
                    strSql.Append(StringTable.GetString(1536178) + BillNumberID + StringTable.GetString(1529373));
                    strSql.Append(StringTable.GetString(1536287) + BillNumberID + StringTable.GetString(1533710));
                    strSql.Append(StringTable.GetString(1533723));
                    strSql.Append(StringTable.GetString(1533810) + BillNumberID + StringTable.GetString(1759837));
                    strSql.Append(StringTable.GetString(1759852) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1732928));
                    strSql.Append(StringTable.GetString(1760018));
                    strSql.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
                else
                {
                    // Holds the default table-name fragment. Two pairs of bill type texts replace
                    // it with other fragments, and whichever is chosen is spliced once into the
                    // query, just ahead of the bill number.
                    string tableName = StringTable.GetString(1536505);
                    if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                    {
                        tableName = StringTable.GetString(1536528);
                    }
                    else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                    {
                        tableName = StringTable.GetString(1536545);
                    }
                    strSql.Append(StringTable.GetString(1774389) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSql.Append(StringTable.GetString(1536744) + BillNumberID + StringTable.GetString(1529809) + BillTypeID + StringTable.GetString(1325601));
                    strSql.Append(StringTable.GetString(1537084));
                    strSql.Append(StringTable.GetString(1527561));
                    strSql.Append(StringTable.GetString(1531246));
                    strSql.Append(StringTable.GetString(1534831));
                    strSql.Append(StringTable.GetString(1537800));
                    strSql.Append(StringTable.GetString(1538216));
                    strSql.Append(StringTable.GetString(1774571));
                    strSql.Append(StringTable.GetString(1775015));
                    strSql.Append(StringTable.GetString(1769700));
                    strSql.Append(StringTable.GetString(1769811));
                    strSql.Append(StringTable.GetString(1769930));
                    strSql.Append(StringTable.GetString(1769979));
                    strSql.Append(StringTable.GetString(1770084));
                    strSql.Append(StringTable.GetString(1770209) + BillNumberID + StringTable.GetString(1770246));
                    // The only use of tableName; it sits between two fixed fragments, so its text
                    // must fit that position for every one of the three possible values.
                    strSql.Append(StringTable.GetString(1539076) + tableName + StringTable.GetString(1539169) + BillNumberID + StringTable.GetString(1529373));
                    strSql.Append(StringTable.GetString(1533548) + BillNumberID + StringTable.GetString(1533710));
                    strSql.Append(StringTable.GetString(1539347));
                    strSql.Append(StringTable.GetString(1539430) + BillNumberID + StringTable.GetString(1539469));
                    strSql.Append(StringTable.GetString(1536462) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(151464) + whereStr);
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // Two bill type texts are remapped before any fragment is appended, so the query
                // carries the mapped value rather than the one passed in. The remap compares the
                // already escaped value. The second check runs on the result of the first.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                // This group has a single fragment sequence for every bill type, so BillTypeID
                // affects the text only through the value spliced in near the end.
                strSql.Append(StringTable.GetString(1539516));
                strSql.Append(StringTable.GetString(1540144));
                strSql.Append(StringTable.GetString(1531246));
                strSql.Append(StringTable.GetString(1540500));
                strSql.Append(StringTable.GetString(1540858));
                strSql.Append(StringTable.GetString(1528271));
                strSql.Append(StringTable.GetString(1718985));
                strSql.Append(StringTable.GetString(1775495));
                strSql.Append(StringTable.GetString(1769700));
                strSql.Append(StringTable.GetString(1769811));
                strSql.Append(StringTable.GetString(1769930));
                strSql.Append(StringTable.GetString(1769979));
                strSql.Append(StringTable.GetString(1770084));
                strSql.Append(StringTable.GetString(1775899) + BillNumberID + StringTable.GetString(1775934));
                strSql.Append(StringTable.GetString(1775969));
                strSql.Append(StringTable.GetString(1541879));
                strSql.Append(StringTable.GetString(1541910) + BillNumberID + StringTable.GetString(1541947));
                strSql.Append(StringTable.GetString(1542074) + BillNumberID + StringTable.GetString(1542474));
                // Here the bill type is followed by two further fixed fragments, and whereStr is
                // attached to the last of them rather than to this line.
                strSql.Append(StringTable.GetString(1529545) + BillNumberID + StringTable.GetString(1529586) + BillTypeID + StringTable.GetString(1776161));
                strSql.Append(StringTable.GetString(1776425));
                strSql.Append(StringTable.GetString(1776615) + whereStr);
            }
            else
            {
                // With an unrecognized or null IsBusiness the query is one fixed fragment.
                // BillNumberID, BillTypeID and SortID therefore have no effect on it.
                strSql.Append(StringTable.GetString(45231));
            }
            // An empty table is handed to the helper together with the text. The method returns
            // whatever QueryDataTable returns.
            DataTable dt = new DataTable();
            // The database helper is looked up by DbName on each call. This is the only point
            // where the query is executed, after every fragment has been appended.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), dt);
        }
    }
}
