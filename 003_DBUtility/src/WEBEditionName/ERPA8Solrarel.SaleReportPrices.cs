/*
 * Answers the sale report price queries for the database named by DbName. Each query first reads a
 * settings row, then picks one of two query templates from it and runs the chosen one.
 * GetSaleReportPriceList also runs a check query before anything else, which may trigger an update
 * batch, and it counts matching rows with a separate query. GetSaleReportPriceDetail makes the
 * same template choice for a single bill id. IsCheckReport runs one statement for a bill and maps
 * its affected-row count to a bool. Every read goes through QueryTable, which creates a fresh
 * DbHelperSQL per call.
 */
using System;
using System.Data;
using System.Text;
using ResourceStrings = DBUtility.WEBEditionName.DataAccessHelpers.ResourceStrings;
using IntConstants = DBUtility.WEBEditionName.DataAccessHelpers.IntConstants;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// When the settings query returns too few rows, table still holds that settings result and
        /// is returned as is. Both filters then stay empty, but count is still set from the count
        /// query.
        /// </summary>
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder checkSql = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(checkSql, ResourceStrings.GetString(354701));
            // The check query's single scalar is converted to text and compared with a resource
            // string. Only a mismatch runs the update batch, and it runs before the settings read
            // so that read sees its effect.
            if (!string.Equals(Convert.ToString(new DbHelperSQL(DbName).GetSingle(Support.SingletonHolder116.ToText(checkSql), IntConstants.GetIndex(22880))), ResourceStrings.GetString(12982)))
            {
                StringBuilder updateSql = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(updateSql, ResourceStrings.GetString(354837));
                DataAccessHelpers.StringBuilderAppender.Append(updateSql, ResourceStrings.GetString(354914));
                DataAccessHelpers.StringBuilderAppender.Append(updateSql, ResourceStrings.GetString(354991));
                DataAccessHelpers.StringBuilderAppender.Append(updateSql, ResourceStrings.GetString(355056));
                // The four fragments are joined in order into one batch and executed once.
                new DbHelperSQL(DbName).ExecuteNonQuery(Support.SingletonHolder116.ToText(updateSql));
            }

            string sql = ResourceStrings.GetString(355109);
            DataTable table = QueryTable(DbName, sql, IntConstants.GetIndex(22884));
            // Both filters are built side by side. reportFilter feeds the report query and
            // countFilter feeds the count query.
            string reportFilter = string.Empty;
            string countFilter = string.Empty;

            if (table.Rows.Count > IntConstants.GetIndex(22888))
            {
                string settingText = table.Rows[IntConstants.GetIndex(22892)][ResourceStrings.GetString(27927)].ToString();
                char[] separators = new char[IntConstants.GetIndex(22896)];
                separators[IntConstants.GetIndex(22900)] = (char)IntConstants.GetIndex(22904);
                // Only one element of the split settings text decides the price mode.
                string priceMode = settingText.Split(separators)[IntConstants.GetIndex(22908)];

                if (!string.IsNullOrEmpty(stardate))
                {
                    // The start date begins both filters from scratch, and later clauses append to
                    // them. Every caller value goes through EscapeSql before it enters the SQL
                    // text.
                    reportFilter = DataAccessHelpers.TextFormatter.Format(ResourceStrings.GetString(355271), EscapeSql(stardate), ResourceStrings.GetString(75));
                    countFilter = DataAccessHelpers.TextFormatter.Format(ResourceStrings.GetString(355271), EscapeSql(stardate), ResourceStrings.GetString(75));
                }
                if (!string.IsNullOrEmpty(enddate))
                {
                    reportFilter = DataAccessHelpers.SqlClauseBuilder.Append(reportFilter, ResourceStrings.GetString(355360), EscapeSql(enddate), ResourceStrings.GetString(75));
                    countFilter = DataAccessHelpers.SqlClauseBuilder.Append(countFilter, ResourceStrings.GetString(355360), EscapeSql(enddate), ResourceStrings.GetString(75));
                }
                if (!string.IsNullOrEmpty(userid))
                {
                    // userid narrows only the count filter, so count can differ from the rows the
                    // report query's filter selects.
                    countFilter = DataAccessHelpers.SqlClauseBuilder.Append(countFilter, ResourceStrings.GetString(355449), EscapeSql(userid), ResourceStrings.GetString(75));
                }
                if (!string.IsNullOrEmpty(btypeId))
                {
                    reportFilter = DataAccessHelpers.SqlClauseBuilder.Append(reportFilter, ResourceStrings.GetString(355486), EscapeSql(btypeId), ResourceStrings.GetString(75));
                    countFilter = DataAccessHelpers.SqlClauseBuilder.Append(countFilter, ResourceStrings.GetString(355486), EscapeSql(btypeId), ResourceStrings.GetString(75));
                }

                // The first template is chosen if the split element matches, or if the whole
                // setting text contains the marker string. Both tests read the same column of the
                // settings row.
                if (string.Equals(priceMode, ResourceStrings.GetString(12982))
                    || table.Rows[IntConstants.GetIndex(22912)][ResourceStrings.GetString(27927)].ToString().Contains(ResourceStrings.GetString(355523)))
                {
                    string sqlFormat = ResourceStrings.GetString(355542);
                    // Slots are filled by index, so each format placeholder receives pagesize,
                    // page, reportFilter or countFilter as these indexes assign them.
                    object[] args = new object[IntConstants.GetIndex(22916)];
                    args[IntConstants.GetIndex(22920)] = pagesize;
                    args[IntConstants.GetIndex(22924)] = page;
                    args[IntConstants.GetIndex(22928)] = reportFilter;
                    args[IntConstants.GetIndex(22932)] = countFilter;
                    sql = string.Format(sqlFormat, args);
                }
                else
                {
                    sql = ResourceStrings.GetString(363754);
                    // A second setting is read to pick the other template.
                    table = QueryTable(DbName, sql, IntConstants.GetIndex(22936));
                    string settingValue = string.Empty;
                    // If this second setting query returns too few rows, sql is left as the
                    // setting query, and the final QueryTable call reruns it, returning that
                    // setting table.
                    if (table.Rows.Count > IntConstants.GetIndex(22940))
                    {
                        string valueText = table.Rows[IntConstants.GetIndex(22944)][ResourceStrings.GetString(27927)].ToString();
                        char[] valueSeparators = new char[IntConstants.GetIndex(22948)];
                        valueSeparators[IntConstants.GetIndex(22952)] = (char)IntConstants.GetIndex(22956);
                        // The chosen split element becomes a value substituted into the second
                        // template alongside paging and both filters.
                        settingValue = valueText.Split(valueSeparators)[IntConstants.GetIndex(22960)];
                        string sqlFormat = ResourceStrings.GetString(363918);
                        object[] args = new object[IntConstants.GetIndex(22964)];
                        args[IntConstants.GetIndex(22968)] = pagesize;
                        args[IntConstants.GetIndex(22972)] = page;
                        args[IntConstants.GetIndex(22976)] = settingValue;
                        args[IntConstants.GetIndex(22980)] = reportFilter;
                        args[IntConstants.GetIndex(22984)] = countFilter;
                        sql = string.Format(sqlFormat, args);
                    }
                }
                // This runs whichever sql was assigned last: the first template, the second
                // template, or the second setting query.
                table = QueryTable(DbName, sql, IntConstants.GetIndex(22988));
            }

            // count is the number of rows the count query returns, not a scalar it selects.
            // pagesize and page do not affect it.
            string countSql = Support.SharedSlot088.FormatParam(ResourceStrings.GetString(373294), countFilter);
            DataTable countTable = QueryTable(DbName, countSql, IntConstants.GetIndex(22992));
            count = countTable.Rows.Count;
            return table;
        }

        /// <summary>
        /// The same template choice as the list method, applied to one bill. If the first settings
        /// query returns too few rows, that settings table is returned unchanged.
        /// </summary>
        public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            string sql = ResourceStrings.GetString(355109);
            DataTable table = QueryTable(DbName, sql, IntConstants.GetIndex(22996));
            if (table.Rows.Count > IntConstants.GetIndex(23000))
            {
                string settingText = table.Rows[IntConstants.GetIndex(23004)][ResourceStrings.GetString(27927)].ToString();
                char[] separators = new char[IntConstants.GetIndex(23008)];
                separators[IntConstants.GetIndex(23012)] = (char)IntConstants.GetIndex(23016);
                if (string.Equals(settingText.Split(separators)[IntConstants.GetIndex(23020)], ResourceStrings.GetString(12982))
                    || table.Rows[IntConstants.GetIndex(23024)][ResourceStrings.GetString(27927)].ToString().Contains(ResourceStrings.GetString(355523)))
                {
                    // billid is escaped and placed between two fixed fragments.
                    sql = DataAccessHelpers.TextFormatter.Format(ResourceStrings.GetString(374672), EscapeSql(billid), ResourceStrings.GetString(379660));
                }
                else
                {
                    sql = ResourceStrings.GetString(363754);
                    // If this query returns too few rows, sql stays as the setting query and its
                    // result is what gets returned.
                    table = QueryTable(DbName, sql, IntConstants.GetIndex(23028));
                    string settingValue = string.Empty;
                    if (table.Rows.Count > IntConstants.GetIndex(23032))
                    {
                        string valueText = table.Rows[IntConstants.GetIndex(23036)][ResourceStrings.GetString(27927)].ToString();
                        char[] valueSeparators = new char[IntConstants.GetIndex(23040)];
                        valueSeparators[IntConstants.GetIndex(23044)] = (char)IntConstants.GetIndex(23048);
                        settingValue = valueText.Split(valueSeparators)[IntConstants.GetIndex(23052)];
                        // The second detail template receives the setting value first, then the
                        // escaped bill id.
                        sql = Support.InstanceHolder012.FormatCommand(ResourceStrings.GetString(379715), settingValue, EscapeSql(billid));
                    }
                }
                table = QueryTable(DbName, sql, IntConstants.GetIndex(23056));
            }
            return table;
        }

        public override bool IsCheckReport(string billid, string DbName)
        {
            string sql = DataAccessHelpers.TextFormatter.Format(ResourceStrings.GetString(386097), EscapeSql(billid), ResourceStrings.GetString(386186));
            // ExecuteSql yields the affected-row count, and the boolean result depends only on how
            // that count compares with the threshold.
            if (new DbHelperSQL(DbName).ExecuteSql(sql) <= IntConstants.GetIndex(23060))
            {
                return IntConstants.GetIndex(23064) != 0;
            }
            return IntConstants.GetIndex(23068) != 0;
        }

        /// <summary>
        /// Each call creates its own DbHelperSQL and returns one table, chosen by index, from the
        /// DataSet the query produces.
        /// </summary>
        private static DataTable QueryTable(string DbName, string sql, int tableIndex)
        {
            return new DbHelperSQL(DbName).Query(sql).Tables[tableIndex];
        }

        /// <summary>
        /// A plain holder of eight public string fields with no behaviour of its own.
        /// </summary>
        internal sealed class SettingsRecord
        {
            public string DefaultStock;
            public string UsePriceTrack;
            public string IfNewDataUpdate;
            public string DefaultPriceWay;
            public string Defaultpriceset;
            public string UserPower;
            public string StockStandards;
            public string IsDefaultPrice;
        }
    }
}
