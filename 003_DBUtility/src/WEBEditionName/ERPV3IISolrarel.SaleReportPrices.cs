/*
 * Sales price reports are read for one edition of the ERP database: a paged list, the lines of one
 * bill, and a check-state update on a bill. The list and detail queries share a pattern: read a
 * configuration row, split its value on a single separator character, and use the resulting flag
 * to choose between two SQL templates, the second needing a stock value from another configuration
 * query. Every caller-supplied value goes through EscapeSqlLiteral before being spliced into SQL
 * text. Each database step opens a fresh DbHelperSQL on the same DbName, so nothing is held
 * between calls.
 */
using System;
namespace DBUtility.WEBEditionName
{
    using System.Data;
    using System.Text;
    using Support;

    /// <summary>
    /// 基础版本名称为 ERPV3IITop90的版本
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of price-report rows and sets count through the ref parameter. Paging
        /// is left to the SQL template, which receives pagesize and page as format arguments. Empty
        /// or null filter arguments add no clause.
        /// </summary>
        public override DataTable GetSaleReportPriceList(string stardate, string enddate, string userid, string btypeId, int pagesize, int page, ref int count, string DbName)
        {
            StringBuilder whereStringList = new StringBuilder();
            StringBuilder stockSearch = new StringBuilder();
            // This probe query's single value decides whether the setup statement below must run
            // first, so it has to come before any report query.
            DataAccessHelpers.StringBuilderAppender.Append(stockSearch, DataAccessHelpers.ResourceStrings.GetString(354701));

            // GetSingle's result is converted with Convert.ToString, so a null result becomes an
            // empty string, which then fails the comparison and triggers the setup statement.
            if (!string.Equals(Convert.ToString(new DbHelperSQL(DbName).GetSingle(SingletonHolder116.ToText(stockSearch), DataAccessHelpers.IntConstants.GetIndex(56648))), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                whereStringList = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(whereStringList, DataAccessHelpers.ResourceStrings.GetString(354837));
                DataAccessHelpers.StringBuilderAppender.Append(whereStringList, DataAccessHelpers.ResourceStrings.GetString(354914));
                DataAccessHelpers.StringBuilderAppender.Append(whereStringList, DataAccessHelpers.ResourceStrings.GetString(354991));
                DataAccessHelpers.StringBuilderAppender.Append(whereStringList, DataAccessHelpers.ResourceStrings.GetString(355056));
                // The four appended fragments run as one non-query batch; the report query depends
                // on whatever it creates or changes.
                new DbHelperSQL(DbName).ExecuteNonQuery(SingletonHolder116.ToText(whereStringList));
            }

            // The same configuration query is reused by GetSaleReportPriceDetail, so both methods
            // make the same template choice for a given database.
            string goodssearch = DataAccessHelpers.ResourceStrings.GetString(355109);
            DataTable dataTable = new DbHelperSQL(DbName).Query(goodssearch).Tables[DataAccessHelpers.IntConstants.GetIndex(56652)];
            string freeSummary = string.Empty;
            string whereString2 = string.Empty;
            string whereString;
            DataTable countTable;

            // If the configuration query returns too few rows, no filters are built and the
            // configuration table itself is the one returned, while the count query below still
            // runs with an empty whereString2.
            if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(56656))
            {
                string configValue = dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(56660)][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
                char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(56664)];
                separators[DataAccessHelpers.IntConstants.GetIndex(56668)] = (char)DataAccessHelpers.IntConstants.GetIndex(56672);
                // Only one element of the split value is kept; if the value has fewer parts than
                // that index, Split yields too few elements and this line throws.
                string yesIN = configValue.Split(separators)[DataAccessHelpers.IntConstants.GetIndex(56676)];
                if (!string.IsNullOrEmpty(stardate))
                {
                    // freeSummary and whereString2 receive the same date and btype clauses, but
                    // only whereString2 gets the user filter, so the two placeholders in the
                    // template can filter differently.
                    freeSummary = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(355271), EscapeSqlLiteral(stardate), DataAccessHelpers.ResourceStrings.GetString(75));
                    whereString2 = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(355271), EscapeSqlLiteral(stardate), DataAccessHelpers.ResourceStrings.GetString(75));
                }
                if (!string.IsNullOrEmpty(enddate))
                {
                    freeSummary = DataAccessHelpers.SqlClauseBuilder.Append(freeSummary, DataAccessHelpers.ResourceStrings.GetString(355360), EscapeSqlLiteral(enddate), DataAccessHelpers.ResourceStrings.GetString(75));
                    whereString2 = DataAccessHelpers.SqlClauseBuilder.Append(whereString2, DataAccessHelpers.ResourceStrings.GetString(355360), EscapeSqlLiteral(enddate), DataAccessHelpers.ResourceStrings.GetString(75));
                }
                // The user filter goes only into whereString2, which is also the only filter
                // passed to the count query, so count honours userid.
                if (!string.IsNullOrEmpty(userid))
                {
                    whereString2 = DataAccessHelpers.SqlClauseBuilder.Append(whereString2, DataAccessHelpers.ResourceStrings.GetString(355449), EscapeSqlLiteral(userid), DataAccessHelpers.ResourceStrings.GetString(75));
                }
                if (!string.IsNullOrEmpty(btypeId))
                {
                    freeSummary = DataAccessHelpers.SqlClauseBuilder.Append(freeSummary, DataAccessHelpers.ResourceStrings.GetString(355486), EscapeSqlLiteral(btypeId), DataAccessHelpers.ResourceStrings.GetString(75));
                    whereString2 = DataAccessHelpers.SqlClauseBuilder.Append(whereString2, DataAccessHelpers.ResourceStrings.GetString(355486), EscapeSqlLiteral(btypeId), DataAccessHelpers.ResourceStrings.GetString(75));
                }
                // Either the split flag matches the resource value or the whole configuration
                // value contains a marker string; the first template is used if either holds.
                if (string.Equals(yesIN, DataAccessHelpers.ResourceStrings.GetString(12982)) || dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(56680)][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString().Contains(DataAccessHelpers.ResourceStrings.GetString(355523)))
                {
                    string otherStrS = DataAccessHelpers.ResourceStrings.GetString(624714);
                    object[] objArray = new object[DataAccessHelpers.IntConstants.GetIndex(56684)];
                    objArray[DataAccessHelpers.IntConstants.GetIndex(56688)] = pagesize;
                    objArray[DataAccessHelpers.IntConstants.GetIndex(56692)] = page;
                    objArray[DataAccessHelpers.IntConstants.GetIndex(56696)] = freeSummary;
                    objArray[DataAccessHelpers.IntConstants.GetIndex(56700)] = whereString2;
                    // The template's placeholders are positional, so the order in which objArray
                    // is filled must match the template's indexes.
                    goodssearch = string.Format(otherStrS, objArray);
                }
                else
                {
                    // The second template needs a stock value, so a second configuration query
                    // runs first and its result replaces dataTable.
                    goodssearch = DataAccessHelpers.ResourceStrings.GetString(363754);
                    dataTable = new DbHelperSQL(DbName).Query(goodssearch).Tables[DataAccessHelpers.IntConstants.GetIndex(56704)];
                    string Usestock = string.Empty;
                    if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(56708))
                    {
                        string stockConfig = dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(56712)][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
                        char[] stockSeparators = new char[DataAccessHelpers.IntConstants.GetIndex(56716)];
                        stockSeparators[DataAccessHelpers.IntConstants.GetIndex(56720)] = (char)DataAccessHelpers.IntConstants.GetIndex(56724);
                        Usestock = stockConfig.Split(stockSeparators)[DataAccessHelpers.IntConstants.GetIndex(56728)];
                        string otherStrS = DataAccessHelpers.ResourceStrings.GetString(632926);
                        object[] objArray1 = new object[DataAccessHelpers.IntConstants.GetIndex(56732)];
                        objArray1[DataAccessHelpers.IntConstants.GetIndex(56736)] = pagesize;
                        objArray1[DataAccessHelpers.IntConstants.GetIndex(56740)] = page;
                        objArray1[DataAccessHelpers.IntConstants.GetIndex(56744)] = Usestock;
                        objArray1[DataAccessHelpers.IntConstants.GetIndex(56748)] = freeSummary;
                        objArray1[DataAccessHelpers.IntConstants.GetIndex(56752)] = whereString2;
                        goodssearch = string.Format(otherStrS, objArray1);
                    }
                }
                // Whichever query text was chosen runs here, and its table becomes the result.
                dataTable = new DbHelperSQL(DbName).Query(goodssearch).Tables[DataAccessHelpers.IntConstants.GetIndex(56756)];
            }
            // The count query is built only from whereString2 and runs on every call, even when no
            // report query ran.
            whereString = SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(373294), whereString2);
            countTable = new DbHelperSQL(DbName).Query(whereString).Tables[DataAccessHelpers.IntConstants.GetIndex(56760)];
            // count is the number of rows the count query returns, not a scalar value from it, so
            // that template must yield one row per counted item.
            count = countTable.Rows.Count;
            return dataTable;
        }

        /// <summary>
        /// Returns the lines for one bill, choosing the detail template with the same configuration
        /// test as the list method; billid is escaped before it is placed in either template.
        /// </summary>
        public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            string otherStrS = DataAccessHelpers.ResourceStrings.GetString(355109);
            DataTable dataTable = new DbHelperSQL(DbName).Query(otherStrS).Tables[DataAccessHelpers.IntConstants.GetIndex(56764)];
            if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(56768))
            {
                string configValue = dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(56772)][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
                char[] separators = new char[DataAccessHelpers.IntConstants.GetIndex(56776)];
                separators[DataAccessHelpers.IntConstants.GetIndex(56780)] = (char)DataAccessHelpers.IntConstants.GetIndex(56784);

                // This repeats the list method's test inline: the split flag compared to the same
                // resource value, or the marker found anywhere in the configuration value.
                if (string.Equals(configValue.Split(separators)[DataAccessHelpers.IntConstants.GetIndex(56788)], DataAccessHelpers.ResourceStrings.GetString(12982)) || dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(56792)][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString().Contains(DataAccessHelpers.ResourceStrings.GetString(355523)))
                {
                    otherStrS = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(374672), EscapeSqlLiteral(billid), DataAccessHelpers.ResourceStrings.GetString(379660));
                }
                else
                {
                    otherStrS = DataAccessHelpers.ResourceStrings.GetString(363754);
                    dataTable = new DbHelperSQL(DbName).Query(otherStrS).Tables[DataAccessHelpers.IntConstants.GetIndex(56796)];
                    string Usestock = string.Empty;
                    if (dataTable.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(56800))
                    {
                        string stockConfig = dataTable.Rows[DataAccessHelpers.IntConstants.GetIndex(56804)][DataAccessHelpers.ResourceStrings.GetString(27927)].ToString();
                        char[] stockSeparators = new char[DataAccessHelpers.IntConstants.GetIndex(56808)];
                        stockSeparators[DataAccessHelpers.IntConstants.GetIndex(56812)] = (char)DataAccessHelpers.IntConstants.GetIndex(56816);
                        Usestock = stockConfig.Split(stockSeparators)[DataAccessHelpers.IntConstants.GetIndex(56820)];
                        // Here the stock value from the second configuration query and the escaped
                        // bill id fill the stock-aware detail template.
                        otherStrS = InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(642304), Usestock, EscapeSqlLiteral(billid));
                    }
                }
                dataTable = new DbHelperSQL(DbName).Query(otherStrS).Tables[DataAccessHelpers.IntConstants.GetIndex(56824)];
            }
            return dataTable;
        }

        /// <summary>
        /// Runs an update-style statement for the bill and turns the affected-row count into a bool
        /// by comparing it to a threshold; the two return values come from integer constants, and
        /// any nonzero constant means true.
        /// </summary>
        public override bool IsCheckReport(string billid, string DbName)
        {
            string otherStrS = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(386097), EscapeSqlLiteral(billid), DataAccessHelpers.ResourceStrings.GetString(386186));
            // ExecuteSql's result is treated as a row count, so the outcome depends on how many
            // rows the statement touched.
            if (new DbHelperSQL(DbName).ExecuteSql(otherStrS) <= DataAccessHelpers.IntConstants.GetIndex(56828))
            {
                return DataAccessHelpers.IntConstants.GetIndex(56832) != 0;
            }
            return DataAccessHelpers.IntConstants.GetIndex(56836) != 0;
        }

        /// <summary>
        /// Eight public string fields with no behaviour; each is set directly by whoever fills it,
        /// and nothing here assigns defaults.
        /// </summary>
        internal sealed class UserConfiguration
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
