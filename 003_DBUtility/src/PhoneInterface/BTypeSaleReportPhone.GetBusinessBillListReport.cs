/*
 * Builds one SQL query from StringTable fragments selected by numeric key, runs it against the
 * database named by DbName and returns the resulting DataTable. IsBusiness picks the query family
 * and BillTypeID picks the shape within it. BillNumberID and BillTypeID are spliced into the text,
 * and a suffix chosen from SortID is appended to most shapes. In one path, after the main query,
 * two string columns are ensured and then filled row by row from two further queries run through
 * ConnectionFactory.Build. Every literal and comparison value comes from StringTable, so the
 * branching depends on those entries.
 */
using System;
using System.Data;
using System.Text;

using DBUtility.PhoneInterface;
using Support;

namespace DBUtility.PhoneInterface
{
    internal partial class BTypeSaleReportPhone : ReportPhoneInterface
    {
        /// <summary>
        /// Returns the table produced by whichever single query path runs. If IsBusiness matches
        /// none of the recognised values, a fixed query with no spliced input is run instead.
        /// </summary>
        public override DataTable GetBusinessBillListReport(
            string DbName,
            string SortID,
            string UsedType,
            string IsBusiness,
            string BillTypeID,
            string BillNumberID
        )
        {
            StringBuilder strSql = new StringBuilder();
            DataTable dataTable = new DataTable();
            // Holds the SortID-driven suffix. It stays empty when SortID is null or its trimmed
            // value matches none of the six keys, and then nothing is added at the tail of the
            // queries that use it.
            string empty = "";
            // Both values are escaped before any comparison below, so the bill-type tests, the
            // remapping and every splice, including the per-row queries, all work on the escaped
            // text.
            BillNumberID = EscapeSql(BillNumberID);
            BillTypeID = EscapeSql(BillTypeID);
            // SortID is trimmed before each test, so surrounding spaces do not change the choice,
            // and the first matching key wins. For example, SortID equal to StringTable key 889
            // with a trailing space selects fragment 1256894.
            if (SortID != null)
            {
                if (SortID.Trim() == StringTable.GetString(12982))
                {
                    empty = StringTable.GetString(1341086);
                }
                else if (SortID.Trim() == StringTable.GetString(14008))
                {
                    empty = StringTable.GetString(1341179);
                }
                else if (SortID.Trim() == StringTable.GetString(14197))
                {
                    empty = StringTable.GetString(1256803);
                }
                else if (SortID.Trim() == StringTable.GetString(889))
                {
                    empty = StringTable.GetString(1256894);
                }
                else if (SortID.Trim() == StringTable.GetString(1217111))
                {
                    empty = StringTable.GetString(1256983);
                }
                else if (SortID.Trim() == StringTable.GetString(677))
                {
                    empty = StringTable.GetString(1257074);
                }
            }
            // Four paths follow: two IsBusiness values share one family, one more value has its
            // own query, any other value gets the fixed query, and the value tested here goes to
            // the else-branch near the end.
            if (IsBusiness != StringTable.GetString(1198805))
            {
                if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
                {
                    // These five bill types use a short four-part query. Every other type falls
                    // through to the longer query that fills the two extra columns.
                    if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
                    {
                        strSql.Append(StringTable.GetString(1607034));
                        strSql.Append(StringTable.GetString(1511411));
                        strSql.Append(string.Concat(new string[] { StringTable.GetString(1517055), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626) }));
                        strSql.Append(StringTable.GetString(1607526) + empty);
                        dataTable = SQLHelper.ExecuteSql(public_Database.Localhost(DbName), strSql.ToString(), dataTable);
                    }
                    else
                    {
                        // text starts at a default fragment and is replaced only for two pairs of
                        // bill types. text2 stays empty unless BillTypeID equals key 775.
                        string text = StringTable.GetString(1607617);
                        string text2 = string.Empty;
                        if (BillTypeID == StringTable.GetString(775))
                        {
                            text2 = StringTable.GetString(1517535);
                        }
                        if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                        {
                            text = StringTable.GetString(1607638);
                        }
                        else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                        {
                            text = StringTable.GetString(1607655);
                        }
                        string text3 = "";
                        // text3 is chosen by whether text kept its default, so it changes together
                        // with the bill-type pairs above.
                        if (text == StringTable.GetString(1607617))
                        {
                            text3 = StringTable.GetString(1711719);
                        }
                        else
                        {
                            text3 = StringTable.GetString(1711750);
                        }
                        strSql.Append(StringTable.GetString(1711801) + text3 + StringTable.GetString(1711985));
                        strSql.Append(StringTable.GetString(1608462));
                        strSql.Append(StringTable.GetString(1608932));
                        strSql.Append(StringTable.GetString(1519146));
                        strSql.Append(StringTable.GetString(1519554));
                        strSql.Append(StringTable.GetString(1609398));
                        strSql.Append(StringTable.GetString(1520458));
                        strSql.Append(StringTable.GetString(1520940));
                        strSql.Append(StringTable.GetString(1521480));
                        // text and BillNumberID are spliced into the middle of the query, and
                        // BillNumberID appears again in the final segment.
                        strSql.Append(string.Concat(new string[] { StringTable.GetString(1521563), text, StringTable.GetString(1712517), BillNumberID, StringTable.GetString(1380503) }));
                        strSql.Append(StringTable.GetString(1712845));
                        // The final segment joins, in order: BillNumberID, BillTypeID, the
                        // optional text2, fragment 195092 and the SortID suffix.
                        strSql.Append(string.Concat(new string[] { StringTable.GetString(1522304), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626), text2, StringTable.GetString(195092), empty }));
                        // The existing empty table is passed in, and the returned table replaces
                        // it.
                        dataTable = SQLHelper.ExecuteSql(public_Database.Localhost(DbName), strSql.ToString(), dataTable);
                        // The two columns are added only when the query did not return them, so
                        // the per-row assignments below always find them. Rows that get no value
                        // keep DBNull.
                        if (!dataTable.Columns.Contains(StringTable.GetString(1610848)))
                        {
                            dataTable.Columns.Add(StringTable.GetString(1610848), typeof(string));
                        }
                        if (!dataTable.Columns.Contains(StringTable.GetString(1610879)))
                        {
                            dataTable.Columns.Add(StringTable.GetString(1610879), typeof(string));
                        }
                        string text4 = "";
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // text4 is cleared for each row so that values do not carry over from
                            // the previous row.
                            text4 = "";
                            // When both inputs are empty, neither lookup runs and both added
                            // columns stay DBNull for that row.
                            if (BillNumberID != "" || BillTypeID != "")
                            {
                                // The command text is built only from BillNumberID and BillTypeID,
                                // so every row in the loop runs the same lookup.
                                string cmdText = string.Concat(new string[] { StringTable.GetString(1610896), BillNumberID, StringTable.GetString(1611110), BillTypeID, StringTable.GetString(1611147) });
                                DataTable dataTable2 = ConnectionFactory.Build(public_Database.Localhost(DbName), cmdText).Tables[0];
                                if (dataTable2.Rows.Count > 0)
                                {
                                    int num = 0;
                                    while (num < dataTable2.Rows.Count)
                                    {
                                        // Each value is prefixed with fragment 64. With a
                                        // one-character separator s and values A and B, text4
                                        // becomes sAsB.
                                        text4 = text4 + StringTable.GetString(64) + Convert.ToString(dataTable2.Rows[num][StringTable.GetString(29112)]);
                                        num++;
                                    }
                                    // Substring(1) drops exactly one leading character, turning
                                    // sAsB into AsB. The column is written only when the lookup
                                    // returned rows.
                                    row[StringTable.GetString(1610848)] = text4.Substring(1);
                                }
                                string photoSql = StringTable.GetString(1611196) + BillNumberID + StringTable.GetString(1611460);
                                DataTable dataTable3 = ConnectionFactory.Build(public_Database.Localhost(DbName), photoSql).Tables[0];
                                if (dataTable3.Rows.Count > 0)
                                {
                                    // Only the first column of the first row is used. When there
                                    // are no rows, the column stays DBNull.
                                    row[StringTable.GetString(1610879)] = Convert.ToString(dataTable3.Rows[0][0]);
                                }
                            }
                        }
                    }
                }
                else if (IsBusiness == StringTable.GetString(1198847))
                {
                    // Two bill-type values are replaced by other keys before splicing. This
                    // remapping happens only in this branch and after escaping.
                    if (BillTypeID == StringTable.GetString(2215))
                    {
                        BillTypeID = StringTable.GetString(615);
                    }
                    if (BillTypeID == StringTable.GetString(2222))
                    {
                        BillTypeID = StringTable.GetString(639);
                    }
                    // The fragment run from 1613781 through 1615429 is appended twice in the same
                    // order, with a different fragment after each run.
                    strSql.Append(StringTable.GetString(1713381));
                    strSql.Append(StringTable.GetString(1612331));
                    strSql.Append(StringTable.GetString(1612799));
                    strSql.Append(StringTable.GetString(1513681));
                    strSql.Append(StringTable.GetString(1372902));
                    strSql.Append(StringTable.GetString(1604860));
                    strSql.Append(StringTable.GetString(1514563));
                    strSql.Append(StringTable.GetString(1515043));
                    strSql.Append(StringTable.GetString(1613285));
                    strSql.Append(StringTable.GetString(1613589));
                    strSql.Append(StringTable.GetString(1613781));
                    strSql.Append(StringTable.GetString(1614113));
                    strSql.Append(StringTable.GetString(1614433));
                    strSql.Append(StringTable.GetString(1614777));
                    strSql.Append(StringTable.GetString(1615119));
                    strSql.Append(StringTable.GetString(1615429));
                    strSql.Append(StringTable.GetString(1615763));
                    strSql.Append(StringTable.GetString(1613781));
                    strSql.Append(StringTable.GetString(1614113));
                    strSql.Append(StringTable.GetString(1614433));
                    strSql.Append(StringTable.GetString(1614777));
                    strSql.Append(StringTable.GetString(1615119));
                    strSql.Append(StringTable.GetString(1615429));
                    strSql.Append(StringTable.GetString(1616075));
                    // BillNumberID is spliced here and again in the final segment, together with
                    // BillTypeID and the SortID suffix.
                    strSql.Append(StringTable.GetString(1714083) + BillNumberID + StringTable.GetString(1380503));
                    strSql.Append(StringTable.GetString(1616753));
                    strSql.Append(string.Concat(new string[] { StringTable.GetString(1526808), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626), empty }));
                    dataTable = SQLHelper.ExecuteSql(public_Database.Localhost(DbName), strSql.ToString(), dataTable);
                }
                else
                {
                    // No parameter is spliced here: only DbName affects this query, and the SortID
                    // suffix is not used.
                    strSql.Append(StringTable.GetString(45231));
                    dataTable = SQLHelper.ExecuteSql(public_Database.Localhost(DbName), strSql.ToString(), dataTable);
                }
            }
            else
            {
                // This list has four bill types, not the five above: a BillTypeID equal to key 941
                // takes the long query on this path.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985))
                {
                    strSql.Append(StringTable.GetString(1601941));
                    strSql.Append(StringTable.GetString(1511411));
                    strSql.Append(string.Concat(new string[] { StringTable.GetString(1602429), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626) }));
                    strSql.Append(StringTable.GetString(1602809) + empty);
                }
                else
                {
                    strSql.Append(StringTable.GetString(1709497));
                    strSql.Append(StringTable.GetString(1612331));
                    strSql.Append(StringTable.GetString(1612799));
                    strSql.Append(StringTable.GetString(1513681));
                    strSql.Append(StringTable.GetString(1710321));
                    strSql.Append(StringTable.GetString(1604860));
                    strSql.Append(StringTable.GetString(1514563));
                    strSql.Append(StringTable.GetString(1515043));
                    // Like the IsBusiness family above, BillNumberID is spliced twice, but no
                    // extra columns are filled afterwards on this path.
                    strSql.Append(StringTable.GetString(1710743) + BillNumberID + StringTable.GetString(1380503));
                    strSql.Append(StringTable.GetString(1711179));
                    strSql.Append(string.Concat(new string[] { StringTable.GetString(1516411), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626), empty }));
                }
                // One execution serves both shapes of this path. The table is replaced by the
                // query result.
                dataTable = SQLHelper.ExecuteSql(public_Database.Localhost(DbName), strSql.ToString(), dataTable);
            }
            // Only the branch for the first IsBusiness pair and the long bill-type shape adds the
            // two extra columns, so the returned columns differ by path.
            return dataTable;
        }
    }
}
