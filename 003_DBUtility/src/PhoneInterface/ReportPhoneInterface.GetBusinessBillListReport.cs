/*
 * Builds and runs a report query for one bill and returns the rows as a DataTable. The SQL text is
 * put together from string-table fragments, chosen by IsBusiness and then by BillTypeID. An
 * optional SortID picks a trailing fragment (strWhere) that most branches append last.
 * BillNumberID and BillTypeID go through EscapeSql before they are compared or inserted into the
 * text. In one branch the result gets two extra text columns, filled row by row from follow-up
 * queries.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using DBUtility;
using Support;

namespace DBUtility.PhoneInterface
{
    partial class ReportPhoneInterface :BasePhoneInterface
    {
        /// <summary>
        /// Returns whatever QueryDataTable gives back for the branch taken; the empty table created
        /// below is only what that call receives.
        /// </summary>
        public override DataTable GetBusinessBillListReport(string DbName, string SortID, string UsedType, string IsBusiness, string BillTypeID, string BillNumberID)
        {
            bool IsRole = (BillTypeID + EditionName).Trim() == "";
            StringBuilder strSql = new StringBuilder();
            DataTable resulttable = new DataTable();
            string strWhere = "";
            // Escaping runs before every BillTypeID comparison below, so bill types are matched
            // against the table entries in their escaped form.
            BillNumberID = EscapeSql(BillNumberID);
            BillTypeID = EscapeSql(BillTypeID);
            // SortID is trimmed and compared with six entries. If it is null or matches none of
            // them, strWhere stays empty and the queries end with no trailing fragment.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == StringTable.GetString(12982))
                {
                    strWhere = StringTable.GetString(1341086);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14008))
                {
                    strWhere = StringTable.GetString(1341179);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(14197))
                {
                    strWhere = StringTable.GetString(1256803);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(889))
                {
                    strWhere = StringTable.GetString(1256894);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(1217111))
                {
                    strWhere = StringTable.GetString(1256983);
                }
                else if (SortID.ToString().Trim() == StringTable.GetString(677))
                {
                    strWhere = StringTable.GetString(1257074);
                }
            }
            // IsBusiness selects one of four query shapes; the third branch accepts two different
            // entries. Any other value falls through to the fixed query at the end.
            if (IsBusiness == StringTable.GetString(1198805))
            {
                // For these four bill types the query is short, with the escaped bill number and
                // type placed between fixed fragments.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985))
                {
                    strSql.Append(StringTable.GetString(1601941));
                    strSql.Append(StringTable.GetString(1511411));
                    strSql.Append(string.Concat(StringTable.GetString(1602429), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626)));
                    strSql.Append(StringTable.GetString(1602809) + strWhere);
                }
                else
                {
                    strSql.Append(StringTable.GetString(1602862));
                    strSql.Append(StringTable.GetString(1603714));
                    strSql.Append(StringTable.GetString(1604278));
                    strSql.Append(StringTable.GetString(1513681));
                    strSql.Append(StringTable.GetString(1372902));
                    strSql.Append(StringTable.GetString(1604860));
                    strSql.Append(StringTable.GetString(1514563));
                    strSql.Append(StringTable.GetString(1605424));
                    strSql.Append(StringTable.GetString(1605958) + BillNumberID + StringTable.GetString(1380503));
                    strSql.Append(StringTable.GetString(1606478));
                    strSql.Append(string.Concat(StringTable.GetString(1516411), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626), strWhere));
                }
                resulttable = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), resulttable);
            }
            else if (IsBusiness == StringTable.GetString(1198786) || IsBusiness == StringTable.GetString(1198824))
            {
                // This list holds the same four types as in the first branch plus one more, which
                // also takes the short query.
                if (BillTypeID == StringTable.GetString(921) || BillTypeID == StringTable.GetString(889) || BillTypeID == StringTable.GetString(805) || BillTypeID == StringTable.GetString(985) || BillTypeID == StringTable.GetString(941))
                {
                    strSql.Append(StringTable.GetString(1607034));
                    strSql.Append(StringTable.GetString(1511411));
                    strSql.Append(string.Concat(StringTable.GetString(1517055), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626)));
                    strSql.Append(StringTable.GetString(1607526) + strWhere);
                    resulttable = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), resulttable);
                }
                else
                {
                    string strtable = StringTable.GetString(1607617);
                    string sqlID = string.Empty;
                    // sqlID stays empty for every type but one, so it adds text to the final
                    // fragment only for that type.
                    if (BillTypeID == StringTable.GetString(775))
                    {
                        sqlID = StringTable.GetString(1517535);
                    }
                    if (BillTypeID == StringTable.GetString(665) || BillTypeID == StringTable.GetString(677))
                    {
                        strtable = StringTable.GetString(1607638);
                    }
                    else if (BillTypeID == StringTable.GetString(601) || BillTypeID == StringTable.GetString(695))
                    {
                        strtable = StringTable.GetString(1607655);
                    }
                    strSql.Append(StringTable.GetString(1607674));
                    strSql.Append(StringTable.GetString(1608462));
                    strSql.Append(StringTable.GetString(1608932));
                    strSql.Append(StringTable.GetString(1519146));
                    strSql.Append(StringTable.GetString(1519554));
                    strSql.Append(StringTable.GetString(1609398));
                    strSql.Append(StringTable.GetString(1520458));
                    strSql.Append(StringTable.GetString(1520940));
                    strSql.Append(StringTable.GetString(1521480));
                    strSql.Append(string.Concat(StringTable.GetString(1521563), strtable, StringTable.GetString(1609964), BillNumberID, StringTable.GetString(1380503)));
                    strSql.Append(StringTable.GetString(1610296));
                    // sqlID and strWhere are concatenated last, in that order, after the closing
                    // fragment for the bill type.
                    strSql.Append(string.Concat(StringTable.GetString(1522304), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626), sqlID, StringTable.GetString(195092), strWhere));
                    resulttable = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), resulttable);

                    // Both columns are added only if the query did not return them. Without them,
                    // the SetField calls below would throw for a missing column.
                    if (!resulttable.Columns.Contains(StringTable.GetString(1610848)))
                        resulttable.Columns.Add(StringTable.GetString(1610848), typeof(String));
                    if (!resulttable.Columns.Contains(StringTable.GetString(1610879)))
                        resulttable.Columns.Add(StringTable.GetString(1610879), typeof(String));

                    // The follow-up queries use only BillNumberID and BillTypeID, not values from
                    // the row. Every row therefore gets the same two values, and both queries run
                    // again for each row.
                    foreach (DataRow dr in resulttable.Rows)
                    {
                        // The lookups run when at least one of the two ids is non-empty. If both
                        // are empty, the added columns are left unset.
                        if (!BillNumberID.Equals("") || !BillTypeID.Equals(""))
                        {
                            string value = "";
                            string sqlshopID = string.Concat(StringTable.GetString(1610896), BillNumberID, StringTable.GetString(1611110), BillTypeID, StringTable.GetString(1611147));
                            DataTable dt = DbHelperSQL.getDataBase(DbName).Query(sqlshopID).Tables[0];
                            if (dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Each value is prefixed with the separator entry, so two rows
                                    // A and B give separator+A+separator+B.
                                    value = value + StringTable.GetString(64) + dt.Rows[i][StringTable.GetString(29112)].ToString();
                                }
                                // Substring(1) removes exactly one leading character. The joined
                                // text starts clean only when the separator is one character long.
                                // The Rows.Count check above keeps this from running on an empty
                                // string.
                                dr.SetField(StringTable.GetString(1610848), value.Substring(1));
                            }

                            // Only the first column of the first returned row is used. When no row
                            // comes back, the column stays unset.
                            string sqlWhName = StringTable.GetString(1611196) + BillNumberID + StringTable.GetString(1611460);
                            DataTable dtWhName = DbHelperSQL.getDataBase(DbName).Query(sqlWhName).Tables[0];
                            if (dtWhName.Rows.Count > 0)
                            {
                                dr.SetField(StringTable.GetString(1610879), dtWhName.Rows[0][0].ToString());
                            }
                        }
                    }
                }
            }
            else if (IsBusiness == StringTable.GetString(1198847))
            {
                // BillTypeID is rewritten before the query is built. The two checks run in
                // sequence, so the second one sees the result of the first.
                if (BillTypeID == StringTable.GetString(2215))
                {
                    BillTypeID = StringTable.GetString(615);
                }
                if (BillTypeID == StringTable.GetString(2222))
                {
                    BillTypeID = StringTable.GetString(639);
                }
                // This query is assembled from fixed fragments. The run from 1613781 to 1615429
                // appears twice, before and after 1615763.
                strSql.Append(StringTable.GetString(1611583));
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
                strSql.Append(StringTable.GetString(1616385) + BillNumberID + StringTable.GetString(1380503));
                strSql.Append(StringTable.GetString(1616753));
                strSql.Append(string.Concat(StringTable.GetString(1526808), BillNumberID, StringTable.GetString(1511989), BillTypeID, StringTable.GetString(3626), strWhere));
                resulttable = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), resulttable);
            }
            else
            {
                // This fallback query takes no bill number, bill type or SortID fragment; only
                // DbName affects where it runs.
                strSql.Append(StringTable.GetString(45231));
                resulttable = DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), resulttable);
            }
            // Every branch assigns the query result to resulttable, so the caller always gets the
            // table returned by the branch that ran.
            return resulttable;
        }
    }
}
