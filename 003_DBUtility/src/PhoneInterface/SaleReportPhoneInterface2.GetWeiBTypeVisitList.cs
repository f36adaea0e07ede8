/*
 * Builds and runs a visit-list query for one login against the database chosen by DbName. An
 * optional filter clause is first picked from five recognised condition types. A lookup query,
 * keyed by the current time and the login ID, then decides which of three statement shapes to
 * assemble. The assembled text is run into a new DataTable, which is returned. The condition and
 * login text from the caller pass through EscapeSqlText before being spliced into any statement.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using Support;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// DbName selects the database for both the lookup query and the final query. The caller
        /// gets back whatever QueryDataTable fills into the fresh Result table.
        /// </summary>
        public override DataTable GetWeiBTypeVisitList(string DbName, string LoginID, string ConditionType, string Condition)
        {
            // Stays empty when ConditionType matches none of the five recognised values. In that
            // case every later slot that takes strCondition receives nothing and no extra filter
            // is added.
            string strCondition = "";
            StringBuilder strSql = new StringBuilder();
            var Result = new DataTable();
            // Both values are escaped once here, and only the escaped copies are used below, so
            // every branch shares the same quoting.
            string safeCondition = EscapeSqlText(Condition);
            string safeLoginID = EscapeSqlText(LoginID);
            // The first type places the same escaped condition in four slots, alternating with
            // five fixed pieces. For example, a condition of "A" yields piece0 + "A" + piece2 +
            // "A" + … + piece8.
            if (ConditionType == StringTable.GetString(1459038))
            {
                string[] Condition1 = new string[9];
                Condition1[0] = StringTable.GetString(2827887);
                Condition1[1] = safeCondition;
                Condition1[2] = StringTable.GetString(1459092);
                Condition1[3] = safeCondition;
                Condition1[4] = StringTable.GetString(1459141);
                Condition1[5] = safeCondition;
                Condition1[6] = StringTable.GetString(2827932);
                Condition1[7] = safeCondition;
                Condition1[8] = StringTable.GetString(1459233);
                strCondition = string.Concat(Condition1);
            }
            else if (ConditionType == StringTable.GetString(1459248))
            {
                // This and the next three types each use one format string, with the escaped
                // condition as {0} and the same shared fixed piece as {1}.
                strCondition = string.Format(StringTable.GetString(2827985), safeCondition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(29095))
            {
                strCondition = string.Format(StringTable.GetString(1459308), safeCondition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(29112))
            {
                strCondition = string.Format(StringTable.GetString(1459359), safeCondition, StringTable.GetString(102952));
            }
            else if (ConditionType == StringTable.GetString(1459410))
            {
                strCondition = string.Format(StringTable.GetString(2828030), safeCondition, StringTable.GetString(102952));
            }

            // Lookup query built from two copies of the current time, both in the same format,
            // plus the escaped login ID between fixed pieces.
            string[] strNowDates = new string[7];
            strNowDates[0] = StringTable.GetString(1459468);
            strNowDates[1] = DateTime.Now.ToString(StringTable.GetString(94773));
            strNowDates[2] = StringTable.GetString(1459608);
            strNowDates[3] = DateTime.Now.ToString(StringTable.GetString(94773));
            strNowDates[4] = StringTable.GetString(1459671);
            strNowDates[5] = safeLoginID;
            strNowDates[6] = StringTable.GetString(1459712);
            string AndWhereSql = string.Concat(strNowDates);

            // Only the result table at the configured index is inspected, and only its first row
            // decides the branch.
            var result = DbHelperSQL.getDataBase(DbName).Query(AndWhereSql).Tables[IntConstants.GetIndex(261072)];
            // An empty lookup result sends control to the last branch, which uses its own leading
            // pieces.
            if (result.Rows.Count > 0)
            {
                // DBNull.ToString() also returns an empty string, so a null cell takes this first
                // shape as well. Any non-empty value takes the second shape.
                if (result.Rows[0][IntConstants.GetIndex(261084)].ToString() == "")
                {
                    // First shape: fixed leading pieces, then the user and date slots, then a
                    // period block with two more date slots.
                    strSql.Append(StringTable.GetString(2828083));
                    strSql.Append(StringTable.GetString(1664856));

                    string[] userDates = new string[7];
                    userDates[0] = StringTable.GetString(1665048);
                    userDates[1] = safeLoginID;
                    userDates[2] = StringTable.GetString(1460857);
                    userDates[3] = DateTime.Now.ToString(StringTable.GetString(94773));
                    userDates[4] = StringTable.GetString(1460896);
                    userDates[5] = DateTime.Now.ToString(StringTable.GetString(94773));
                    userDates[6] = StringTable.GetString(4546);
                    strSql.Append(string.Concat(userDates));

                    string[] periodDates = new string[5];
                    periodDates[0] = StringTable.GetString(1665202);
                    periodDates[1] = DateTime.Now.ToString(StringTable.GetString(94773));
                    periodDates[2] = StringTable.GetString(1459608);
                    periodDates[3] = DateTime.Now.ToString(StringTable.GetString(94773));
                    periodDates[4] = StringTable.GetString(1665400);
                    strSql.Append(string.Concat(periodDates));

                    // The escaped login ID fills {0} of this format string. A second fixed piece
                    // fills {1}.
                    strSql.Append(string.Format(StringTable.GetString(1665447), safeLoginID, StringTable.GetString(1665484)));
                    strSql.Append(StringTable.GetString(1665523));
                    strSql.Append(StringTable.GetString(1665969));
                    strSql.Append(StringTable.GetString(1666062));
                    strSql.Append(StringTable.GetString(1666252));
                    strSql.Append(StringTable.GetString(2828831));

                    // strCondition is spliced only here in this shape, after two more current-time
                    // slots and before the closing piece.
                    string[] filterDates = new string[7];
                    filterDates[0] = StringTable.GetString(2828906);
                    filterDates[1] = DateTime.Now.ToString(StringTable.GetString(94773));
                    filterDates[2] = StringTable.GetString(1462393);
                    filterDates[3] = DateTime.Now.ToString(StringTable.GetString(94773));
                    filterDates[4] = StringTable.GetString(4546);
                    filterDates[5] = strCondition;
                    filterDates[6] = StringTable.GetString(2828985);
                    strSql.Append(string.Concat(filterDates));
                }
                else
                {
                    // Second shape: it reuses the same user and date slot layout as the first
                    // shape but has different surrounding pieces.
                    strSql.Append(StringTable.GetString(2829439));
                    strSql.Append(StringTable.GetString(1667884));

                    string[] userDates = new string[7];
                    userDates[0] = StringTable.GetString(1665048);
                    userDates[1] = safeLoginID;
                    userDates[2] = StringTable.GetString(1460857);
                    userDates[3] = DateTime.Now.ToString(StringTable.GetString(94773));
                    userDates[4] = StringTable.GetString(1460896);
                    userDates[5] = DateTime.Now.ToString(StringTable.GetString(94773));
                    userDates[6] = StringTable.GetString(4546);
                    strSql.Append(string.Concat(userDates));

                    strSql.Append(StringTable.GetString(2830179));
                    strSql.Append(StringTable.GetString(1668412));
                    strSql.Append(StringTable.GetString(2830515));
                    strSql.Append(StringTable.GetString(1668695));
                    // Here strCondition is appended directly after a fixed piece rather than
                    // through a format string.
                    strSql.Append(StringTable.GetString(1668989) + strCondition);
                    strSql.Append(StringTable.GetString(2830703));
                }
            }
            else
            {
                // Shape used when the lookup returned no rows. The user and date slot layout
                // matches the other branches, but its leading piece differs.
                strSql.Append(StringTable.GetString(2831163));
                strSql.Append(StringTable.GetString(1670268));

                string[] userDates = new string[7];
                userDates[0] = StringTable.GetString(1670452);
                userDates[1] = safeLoginID;
                userDates[2] = StringTable.GetString(1460857);
                userDates[3] = DateTime.Now.ToString(StringTable.GetString(94773));
                userDates[4] = StringTable.GetString(1460896);
                userDates[5] = DateTime.Now.ToString(StringTable.GetString(94773));
                userDates[6] = StringTable.GetString(4546);
                strSql.Append(string.Concat(userDates));

                strSql.Append(StringTable.GetString(2831907));
                strSql.Append(StringTable.GetString(1670934));
                strSql.Append(StringTable.GetString(2832239));
                strSql.Append(StringTable.GetString(1461963));
                // strCondition is again appended directly, so an unmatched ConditionType leaves
                // this piece unchanged.
                strSql.Append(StringTable.GetString(1671207) + strCondition);
                strSql.Append(StringTable.GetString(2832421));
            }
            // Result is passed in as the target table, and the filled table is what the method
            // returns.
            return DbHelperSQL.getDataBase(DbName).QueryDataTable(strSql.ToString(), Result);
        }

        /// <summary>
        /// Doubles every single quote and leaves all other characters unchanged, so O'Brien becomes
        /// O''Brien. Null input returns null rather than throwing.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
