/*
 * Customer-visit data access: builds SQL Server statements from text fetched out of
 * DataAccessHelpers.ResourceStrings and splices in caller values after passing them through
 * EscapeSqlText. Every database call uses a new DbHelperSQL bound to the DBName argument. The two
 * list methods return one page of rows and report a total through the ref count parameter; the
 * page runs from page plus a fixed offset up to page + pagesize. The detail list runs setup and
 * fill statements before its count and page queries, so those steps must keep their order. Saving
 * a call plan looks up one value, derives a day count from two dates and writes a single
 * concatenated statement.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using Model;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of rows filtered by user and date range, and sets count to the total
        /// number of matches before paging.
        /// </summary>
        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            // condition and conOpp are separate filter strings. The user filter goes only into
            // condition, while each date bound adds a fragment to both, using different fragment
            // text for each.
            string condition = string.Empty;
            string conOpp = string.Empty;
            // A null or empty argument adds nothing, so with all three empty the template runs
            // with both filters as empty strings.
            if (!string.IsNullOrEmpty(userid))
            {
                condition = DataAccessHelpers.SqlClauseBuilder.Append(condition, DataAccessHelpers.ResourceStrings.GetString(117140), EscapeSqlText(userid), DataAccessHelpers.ResourceStrings.GetString(3626));
            }

            if (!string.IsNullOrEmpty(begindate))
            {
                condition = DataAccessHelpers.SqlClauseBuilder.Append(condition, DataAccessHelpers.ResourceStrings.GetString(117177), EscapeSqlText(begindate), DataAccessHelpers.ResourceStrings.GetString(3626));

                conOpp = DataAccessHelpers.SqlClauseBuilder.Append(conOpp, DataAccessHelpers.ResourceStrings.GetString(117214), EscapeSqlText(begindate), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(enddate))
            {
                condition = DataAccessHelpers.SqlClauseBuilder.Append(condition, DataAccessHelpers.ResourceStrings.GetString(117289), EscapeSqlText(enddate), DataAccessHelpers.ResourceStrings.GetString(3626));

                conOpp = DataAccessHelpers.SqlClauseBuilder.Append(conOpp, DataAccessHelpers.ResourceStrings.GetString(117326), EscapeSqlText(enddate), DataAccessHelpers.ResourceStrings.GetString(3626));
            }

            // The template takes condition and conOpp as its two arguments, and the same pair is
            // reused in the page query below, so the total and the page are filtered alike.
            string strSql = InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(117401), condition, conOpp);

            // The total is the row count of the table returned by the whole unpaged query, so the
            // full match set is read here before the page query runs.
            count = new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(12624)].Rows.Count;

            string pageTemplate = DataAccessHelpers.ResourceStrings.GetString(120631);
            // Arguments for the paged template are the two filters plus the row bounds. page is
            // used as a starting row, not multiplied by pagesize: with page 20 and pagesize 10 the
            // upper bound is 30, and the lower bound is page plus a fixed offset from
            // IntConstants.
            object[] pageArgs = new object[DataAccessHelpers.IntConstants.GetIndex(12628)];
            pageArgs[DataAccessHelpers.IntConstants.GetIndex(12632)] = condition;
            pageArgs[DataAccessHelpers.IntConstants.GetIndex(12636)] = conOpp;
            pageArgs[DataAccessHelpers.IntConstants.GetIndex(12640)] = page + DataAccessHelpers.IntConstants.GetIndex(12644);
            pageArgs[DataAccessHelpers.IntConstants.GetIndex(12648)] = page + pagesize;
            string mainSql = string.Format(pageTemplate, pageArgs);

            return new DbHelperSQL(DBName).Query(mainSql).Tables[DataAccessHelpers.IntConstants.GetIndex(12652)];
        }

        /// <summary>
        /// Returns one page of visit detail rows and sets count to the total. Both branches run the
        /// same sequence and differ only in the filter text placed into the fill statement.
        /// </summary>
        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string billdate, string enddate, string DBName)
        {
            StringBuilder timecon, pageBuild, tableCheck, pageInsert, pageResult;
            string countSql;

            // When state matches the resource string, the filter uses billid alone. Otherwise it
            // uses billid together with billdate and enddate.
            if (string.Equals(state, DataAccessHelpers.ResourceStrings.GetString(39499)))
            {
                timecon = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(timecon, SharedSlot088.FormatParam(DataAccessHelpers.ResourceStrings.GetString(125291), EscapeSqlText(billid)));

                pageBuild = new StringBuilder();
                tableCheck = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(tableCheck, DataAccessHelpers.ResourceStrings.GetString(128867));

                // Runs a scalar check and compares its text form with a fixed resource string. The
                // extra statement runs only when they match.
                if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(SingletonHolder116.ToText(tableCheck), DataAccessHelpers.IntConstants.GetIndex(12656))), DataAccessHelpers.ResourceStrings.GetString(12982)))
                {
                    pageBuild = new StringBuilder();
                    DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(128986));
                    new DbHelperSQL(DBName).ExecuteNonQuery(SingletonHolder116.ToText(pageBuild));
                }

                // The thirteen fragments are joined in this order into one batch and sent in a
                // single ExecuteNonQuery, so the order of the appends is the order of the SQL
                // text.
                pageBuild = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129041));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129102));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129175));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129224));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129281));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129340));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129397));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129454));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129511));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129560));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129615));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129674));
                DataAccessHelpers.StringBuilderAppender.Append(pageBuild, DataAccessHelpers.ResourceStrings.GetString(129731));
                new DbHelperSQL(DBName).ExecuteNonQuery(SingletonHolder116.ToText(pageBuild));

                pageInsert = new StringBuilder();
                // The filter builder is formatted into the fill template first. The result then
                // goes through string.Format with a fresh object array whose elements are all
                // null, which string.Format writes as empty text for any placeholder still in the
                // template.
                DataAccessHelpers.StringBuilderAppender.Append(pageInsert, string.Format(ScopedHolder092.Format(DataAccessHelpers.ResourceStrings.GetString(129780), timecon), new object[DataAccessHelpers.IntConstants.GetIndex(12660)]));
                // The fill has to run after the setup above and before the count, because the
                // count and page queries take no filter of their own.
                new DbHelperSQL(DBName).ExecuteSql(SingletonHolder116.ToText(pageInsert));

                pageResult = new StringBuilder();
                countSql = DataAccessHelpers.ResourceStrings.GetString(130072);
                // countSql is fixed text, so the total depends only on what the earlier statements
                // left in the database. The scalar must come back as a boxed int, or the cast
                // throws.
                count = (int)new DbHelperSQL(DBName).GetSingle(countSql);
                // The page bounds follow the same rule as the user list: page plus a fixed offset
                // up to page + pagesize.
                DataAccessHelpers.StringBuilderAppender.Append(pageResult, InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(130143), page + DataAccessHelpers.IntConstants.GetIndex(12664), page + pagesize));

                return new DbHelperSQL(DBName).Query(SingletonHolder116.ToText(pageResult)).Tables[DataAccessHelpers.IntConstants.GetIndex(12668)];
            }
            else
            {
                // Same sequence as the branch above, but SqlFormatter fills the filter with all
                // three escaped values in the order billid, billdate, enddate.
                StringBuilder filter = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(filter, SqlFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(130647), EscapeSqlText(billid), EscapeSqlText(billdate), EscapeSqlText(enddate)));

                StringBuilder setupSql = new StringBuilder();
                StringBuilder tableCheckSql = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(tableCheckSql, DataAccessHelpers.ResourceStrings.GetString(128867));

                if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(SingletonHolder116.ToText(tableCheckSql), DataAccessHelpers.IntConstants.GetIndex(12672))), DataAccessHelpers.ResourceStrings.GetString(12982)))
                {
                    setupSql = new StringBuilder();
                    DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(128986));
                    new DbHelperSQL(DBName).ExecuteNonQuery(SingletonHolder116.ToText(setupSql));
                }

                setupSql = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129041));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129102));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129175));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129224));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129281));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129340));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129397));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129454));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129511));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129560));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129615));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129674));
                DataAccessHelpers.StringBuilderAppender.Append(setupSql, DataAccessHelpers.ResourceStrings.GetString(129731));
                new DbHelperSQL(DBName).ExecuteNonQuery(SingletonHolder116.ToText(setupSql));

                StringBuilder insertSql = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(insertSql, string.Format(ScopedHolder092.Format(DataAccessHelpers.ResourceStrings.GetString(129780), filter), new object[DataAccessHelpers.IntConstants.GetIndex(12676)]));
                // As in the other branch, the fill must come after the setup batch and before the
                // count and page queries that read its effects.
                new DbHelperSQL(DBName).ExecuteSql(SingletonHolder116.ToText(insertSql));

                StringBuilder resultSql = new StringBuilder();
                string totalSql = DataAccessHelpers.ResourceStrings.GetString(130072);
                // Same rule for the total as above: fixed count text, with the scalar cast
                // straight to int.
                count = (int)new DbHelperSQL(DBName).GetSingle(totalSql);
                DataAccessHelpers.StringBuilderAppender.Append(resultSql, InstanceHolder012.FormatCommand(DataAccessHelpers.ResourceStrings.GetString(130143), page + DataAccessHelpers.IntConstants.GetIndex(12680), page + pagesize));

                return new DbHelperSQL(DBName).Query(SingletonHolder116.ToText(resultSql)).Tables[DataAccessHelpers.IntConstants.GetIndex(12684)];
            }
        }

        /// <summary>
        /// Writes a call plan as one statement built by concatenation and returns whatever
        /// ExecuteSql returns.
        /// </summary>
        public override int SaveCallPlanning(string billid, string strdate, string enddate, string etypeid, string LoginId, string DBName)
        {
            string iBillID = string.Empty;
            // Looks up a value keyed by the escaped etypeid. If the query returns no more rows
            // than the threshold from IntConstants, iBillID stays empty and empty text is written
            // in its place.
            string strSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(135745), EscapeSqlText(etypeid), DataAccessHelpers.ResourceStrings.GetString(135848));
            DataTable dt = new DbHelperSQL(DBName).Query(strSql).Tables[DataAccessHelpers.IntConstants.GetIndex(12688)];
            if (dt.Rows.Count > DataAccessHelpers.IntConstants.GetIndex(12692))
            {
                iBillID = dt.Rows[DataAccessHelpers.IntConstants.GetIndex(12696)][DataAccessHelpers.ResourceStrings.GetString(135883)].ToString();
            }

            // DateTime.Parse throws FormatException on text it cannot read, so both dates must
            // parse before anything is written. The raw strings are parsed here, while escaped
            // copies go into the SQL.
            DateTime tempDate = DateTime.Parse(strdate);
            // The span is end minus start, so an end date earlier than the start passes a negative
            // TimeSpan into DayCounter.GetDays.
            TimeSpan ts = DateTime.Parse(enddate) - tempDate;

            // toResult is the day figure from DayCounter.GetDays plus a fixed amount from
            // IntConstants, and it is written into the statement as a number.
            int toResult = DayCounter.GetDays(ref ts) + DataAccessHelpers.IntConstants.GetIndex(12700);

            // Entries are assigned as a fixed fragment followed by the value it introduces, seven
            // times, ending with one more fragment. string.Concat joins them in array index order,
            // so the indexes from IntConstants decide where each piece lands in the statement.
            object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(12704)];
            values[DataAccessHelpers.IntConstants.GetIndex(12708)] = DataAccessHelpers.ResourceStrings.GetString(135902);
            values[DataAccessHelpers.IntConstants.GetIndex(12712)] = EscapeSqlText(etypeid);
            values[DataAccessHelpers.IntConstants.GetIndex(12716)] = DataAccessHelpers.ResourceStrings.GetString(107408);
            values[DataAccessHelpers.IntConstants.GetIndex(12720)] = iBillID;
            values[DataAccessHelpers.IntConstants.GetIndex(12724)] = DataAccessHelpers.ResourceStrings.GetString(107435);
            values[DataAccessHelpers.IntConstants.GetIndex(12728)] = EscapeSqlText(strdate);
            values[DataAccessHelpers.IntConstants.GetIndex(12732)] = DataAccessHelpers.ResourceStrings.GetString(107460);
            values[DataAccessHelpers.IntConstants.GetIndex(12736)] = EscapeSqlText(enddate);
            values[DataAccessHelpers.IntConstants.GetIndex(12740)] = DataAccessHelpers.ResourceStrings.GetString(135991);
            values[DataAccessHelpers.IntConstants.GetIndex(12744)] = toResult;
            values[DataAccessHelpers.IntConstants.GetIndex(12748)] = DataAccessHelpers.ResourceStrings.GetString(96868);
            values[DataAccessHelpers.IntConstants.GetIndex(12752)] = EscapeSqlText(LoginId);
            values[DataAccessHelpers.IntConstants.GetIndex(12756)] = DataAccessHelpers.ResourceStrings.GetString(136008);
            values[DataAccessHelpers.IntConstants.GetIndex(12760)] = EscapeSqlText(billid);
            values[DataAccessHelpers.IntConstants.GetIndex(12764)] = DataAccessHelpers.ResourceStrings.GetString(75);
            // string.Concat over an object array writes null elements as empty text and the int
            // toResult in its default string form.
            strSql = string.Concat(values);

            return new DbHelperSQL(DBName).ExecuteSql(strSql);
        }
    }
}
