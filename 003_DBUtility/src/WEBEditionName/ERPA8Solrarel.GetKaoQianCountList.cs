/*
 * Builds a paged monthly report table for a month and an optional employee filter. SQL text
 * assembled from resource strings is run to load a source table, and a page loader narrows it to
 * the rows processed here. A per-day statement whose length follows the month's day count is
 * executed. Then the day cells of each row are reclassified by comparing their text with fixed
 * strings, and per-row counters are accumulated and passed into one SQL statement per qualifying
 * row. Finally a total and a page window are computed, the page is loaded as the returned table,
 * and a closing statement runs whose text matches the conditional pre-step. GetKaoQianCell,
 * SetKaoQianCell and LoadKaoQianTable are the small row and query helpers used throughout.
 */
using System;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        #region 实施顾问迟到、早退、缺卡、旷工报表 SEL_YJH_CDZTQKKG
        /// <summary>
        /// Returns a page of report rows and sets count to the row count of the table loaded just
        /// before paging, not to the size of the page returned. page is used as a row offset rather
        /// than a page number, because the window's upper bound is page + pagesize. Each database
        /// step opens its own DbHelperSQL on DBName. The steps run in this order: the optional
        /// pre-step, the per-day statement, the per-row statements, the page queries and the
        /// closing statement.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            // source holds the raw result of the first query. dt is the narrowed table whose rows
            // the main loop edits in place through SetKaoQianCell.
            DataTable source = new DataTable();
            DataTable dt = new DataTable();
            // fieldname, jisuan_sql and showname are chosen once from the month's day count and
            // stay empty when it matches none of the three cases. fieldshow is filled from row
            // cells for each qualifying row.
            string fieldname = "";
            string jisuan_sql = "";
            string showname = "";
            string fieldshow = "";
            // monthSql and countSql stay empty when their inputs are empty, so the final format
            // call of the first query then receives empty strings for them.
            string monthSql = "";
            string countSql = "";
            // employeeid only adds a filter when it is non-empty. Its single quotes are doubled so
            // the value fits inside a quoted SQL literal.
            if (!string.IsNullOrEmpty(employeeid))
            {
                // countSql places the escaped employeeid between a fixed filter string and a
                // closing string. It is used only as an argument of the first query's final
                // format.
                countSql = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(168388), employeeid.Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            if (!string.IsNullOrEmpty(month))
            {
                // month is escaped the same way before it is appended to monthSql. The unescaped
                // month is still used later for splitting and for the per-day lookup.
                monthSql = DataAccessHelpers.SqlClauseBuilder.Append(monthSql, DataAccessHelpers.ResourceStrings.GetString(168421), month.Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(3626));
            }
            // The split and the two int.Parse calls run whether or not month was empty, so month
            // must yield numeric year and month segments here. int.Parse throws FormatException on
            // non-numeric text, and a missing segment throws IndexOutOfRangeException.
            string temp = DataAccessHelpers.SingletonHolder116.ToText(month);
            // The separator array's length, the slot written and the character stored all come
            // from constants. The same pattern is repeated below for every split.
            char[] monthSeparator = new char[DataAccessHelpers.IntConstants.GetIndex(13868)];
            monthSeparator[DataAccessHelpers.IntConstants.GetIndex(13872)] = (char)DataAccessHelpers.IntConstants.GetIndex(13876);
            string[] seg = temp.Split(monthSeparator);
            int temp_year = int.Parse(seg[DataAccessHelpers.IntConstants.GetIndex(13880)]);
            int temp_month = int.Parse(seg[DataAccessHelpers.IntConstants.GetIndex(13884)]);
            // day is the length of the month in the current culture's calendar, for example 29 for
            // year 2024, month 2 under the Gregorian calendar. GetDaysInMonth throws
            // ArgumentOutOfRangeException for a month outside the calendar's range. day bounds
            // both the per-day statement and the inner day loop.
            int day = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.Calendar.GetDaysInMonth(temp_year, temp_month);
            // Only three day counts are handled. For any other count, fieldname, jisuan_sql and
            // showname remain empty, and the first query and the per-row statement are built with
            // those empty pieces.
            if (day == DataAccessHelpers.IntConstants.GetIndex(13888))
            {
                fieldname = DataAccessHelpers.ResourceStrings.GetString(168514);
                jisuan_sql = DataAccessHelpers.ResourceStrings.GetString(168605);
                showname = DataAccessHelpers.ResourceStrings.GetString(168720);
            }
            else if (day == DataAccessHelpers.IntConstants.GetIndex(13892))
            {
                fieldname = DataAccessHelpers.ResourceStrings.GetString(168739);
                jisuan_sql = DataAccessHelpers.ResourceStrings.GetString(168788);
                showname = DataAccessHelpers.ResourceStrings.GetString(168847);
            }
            else if (day == DataAccessHelpers.IntConstants.GetIndex(13896))
            {
                fieldname = DataAccessHelpers.ResourceStrings.GetString(168858);
                jisuan_sql = DataAccessHelpers.ResourceStrings.GetString(168996);
                showname = DataAccessHelpers.ResourceStrings.GetString(169166);
            }
            DataTable result = new DataTable();
            StringBuilder str = new StringBuilder();

            // The first query is concatenated piece by piece. fieldname is spliced in mid-query
            // and jisuan_sql near the end, so each must be text that fits its position, or empty.
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(169193));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(169559));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(169919));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(170145));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(170413), fieldname));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(170510));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(170666));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(170814));

            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(170929));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171044));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171161));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171272));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171385));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171523));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171691));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(171863));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(172037));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.ResourceStrings.GetString(172207));
            DataAccessHelpers.StringBuilderAppender.Append(str, DataAccessHelpers.StringConcatenator3.Concat(DataAccessHelpers.ResourceStrings.GetString(172379), jisuan_sql));
            // The last piece is a format string that takes monthSql and countSql as its arguments,
            // which places the optional month and employee filters.
            DataAccessHelpers.SharedHolder036.AppendFormat(str, DataAccessHelpers.ResourceStrings.GetString(172420), monthSql, countSql);

            // LoadKaoQianTable picks one result set of the query by a constant index. The page
            // loader then reduces source to dt, using the column name that later decides whether a
            // row gets its own statement.
            source = LoadKaoQianTable(DBName, DataAccessHelpers.SingletonHolder116.ToText(str), DataAccessHelpers.IntConstants.GetIndex(13900));
            dt = DataAccessHelpers.PageDataLoader.Load(this, source, DataAccessHelpers.ResourceStrings.GetString(178480), DataAccessHelpers.ResourceStrings.GetString(178501), DataAccessHelpers.ResourceStrings.GetString(178510));
            StringBuilder sqlemp = new StringBuilder();
            // A scalar check decides whether a statement runs before the per-day build.
            // Convert.ToString turns a null scalar into an empty string, so a missing value simply
            // fails the comparison. The statement run here has the same text as the one run at the
            // very end.
            string cl = DataAccessHelpers.ResourceStrings.GetString(178521);
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(cl, DataAccessHelpers.IntConstants.GetIndex(13904))), DataAccessHelpers.ResourceStrings.GetString(12982)))
            {
                sqlemp = new StringBuilder();
                DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178632));
                int emp_cnt = new DbHelperSQL(DBName).ExecuteNonQuery(DataAccessHelpers.SingletonHolder116.ToText(sqlemp));
            }

            // The second statement is rebuilt from a fresh builder. It gets one fragment per day
            // number from the starting constant up to day inclusive, so a longer month produces
            // more fragments.
            sqlemp = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178679));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178732));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178807));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178868));
            for (int id = DataAccessHelpers.IntConstants.GetIndex(13912); id <= day; id += DataAccessHelpers.IntConstants.GetIndex(13916))
            {
                // Each fragment formats the loop number between two fixed strings.
                DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.SingletonHolder45.Format(DataAccessHelpers.ResourceStrings.GetString(178925), id, DataAccessHelpers.ResourceStrings.GetString(178932)));
            }
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178969));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(179028));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(179085));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(179138));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(179197));
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(179254));
            // ExecuteSql runs the assembled per-day statement once, before any row of dt is
            // processed.
            int t2cnt = new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(sqlemp));

            // Each dt row is processed on its own. Its counters are re-initialised from constants
            // at the start of each iteration, so totals never carry over from one row to the next.
            for (int i = DataAccessHelpers.IntConstants.GetIndex(13936); i < dt.Rows.Count; i += DataAccessHelpers.IntConstants.GetIndex(14704))
            {
                // kzdays, expectdays and tempsum1 are doubles; d1, d2 and d3 are ints. Their
                // values reach SQL only if the row passes the emptiness check after the day loop.
                double kzdays = DataAccessHelpers.IntConstants.GetDouble(13940);
                double expectdays = DataAccessHelpers.IntConstants.GetDouble(13948);
                int d1 = DataAccessHelpers.IntConstants.GetIndex(13956);
                int d2 = DataAccessHelpers.IntConstants.GetIndex(13960);
                int d3 = DataAccessHelpers.IntConstants.GetIndex(13964);
                double tempsum1 = DataAccessHelpers.IntConstants.GetDouble(13968);
                // The inner loop visits each day number up to day. val, derived from j, serves
                // both as the column name read and written in the row and as the token searched
                // for in the lookup result.
                for (int j = DataAccessHelpers.IntConstants.GetIndex(13976); j <= day; j += DataAccessHelpers.IntConstants.GetIndex(14164))
                {
                    string val = "";
                    // Day numbers below a threshold are formatted with a fixed string, and the
                    // rest go through SingletonHolder100.Format. j is passed by ref there and
                    // again in the date comparison, so that helper must leave j unchanged or the
                    // loop would skip or repeat days.
                    if (j < DataAccessHelpers.IntConstants.GetIndex(13980))
                    {
                        val = DataAccessHelpers.ScopedHolder092.Format(DataAccessHelpers.ResourceStrings.GetString(39499), j);
                    }
                    else
                    {
                        val = DataAccessHelpers.SingletonHolder100.Format(ref j);
                    }
                    // A lookup runs with month and val joined by a fixed separator. When its text
                    // contains val, the day is skipped entirely: the cell keeps its loaded value
                    // and no counter changes. One lookup runs per day per row, so a 31-day month
                    // over 50 rows makes 1550 calls.
                    if (!DataAccessHelpers.SingletonHolder3.Query(this, DataAccessHelpers.TextFormatter.Format(month, DataAccessHelpers.ResourceStrings.GetString(88886), val), DBName).Contains(val))
                    {
                        // DateTime.Now is read once for each cell that reaches this point. Its
                        // formatted text is split on a separator, and one segment is parsed as an
                        // int for the comparison below.
                        DateTime dateTime = DateTime.Now;
                        string adate = DataAccessHelpers.ScopedHolder101.Format(ref dateTime, DataAccessHelpers.ResourceStrings.GetString(179537));
                        char[] dateSeparator = new char[DataAccessHelpers.IntConstants.GetIndex(13984)];
                        dateSeparator[DataAccessHelpers.IntConstants.GetIndex(13988)] = (char)DataAccessHelpers.IntConstants.GetIndex(13992);

                        // A cell is blanked without counting when the report month is the current
                        // month or a later one and the number parsed from today's formatted date
                        // is smaller than the number formatted from j. For a report month before
                        // the current one, the first part is false and the cell falls through to
                        // the text checks. Either parse throws if its text is not numeric.
                        if ((temp_year > dateTime.Year || (temp_year == dateTime.Year && temp_month >= dateTime.Month)) && int.Parse(adate.Split(dateSeparator)[DataAccessHelpers.IntConstants.GetIndex(13996)]) < int.Parse(DataAccessHelpers.SingletonHolder100.Format(ref j)))
                        {
                            SetKaoQianCell(dt, i, val, "");
                        }
                        else if (string.Equals(GetKaoQianCell(dt, i, val), DataAccessHelpers.ResourceStrings.GetString(39499)))
                        {
                            SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                            tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14000);
                        }
                        else if (GetKaoQianCell(dt, i, val).Contains(DataAccessHelpers.ResourceStrings.GetString(5350)))
                        {
                            // cellText is read again rather than reused. Segment and piece
                            // positions all come from constants, so the cell text must match that
                            // layout.
                            string cellText = GetKaoQianCell(dt, i, val);
                            char[] partSeparator = new char[DataAccessHelpers.IntConstants.GetIndex(14008)];
                            partSeparator[DataAccessHelpers.IntConstants.GetIndex(14012)] = (char)DataAccessHelpers.IntConstants.GetIndex(14016);
                            string[] segments = cellText.Split(partSeparator);
                            string onDutyPart = segments[DataAccessHelpers.IntConstants.GetIndex(14020)];
                            char[] onDutySeparator = new char[DataAccessHelpers.IntConstants.GetIndex(14024)];
                            onDutySeparator[DataAccessHelpers.IntConstants.GetIndex(14028)] = (char)DataAccessHelpers.IntConstants.GetIndex(14032);
                            string[] onDutySegments = onDutyPart.Split(onDutySeparator);
                            // kzsh is one piece of the on-duty part and kbsh one piece of the
                            // off-duty part. string.Equals compares them ordinally and
                            // case-sensitively, so stray spaces or case differences match nothing.
                            string kzsh = onDutySegments[DataAccessHelpers.IntConstants.GetIndex(14036)];
                            string offDutyPart = segments[DataAccessHelpers.IntConstants.GetIndex(14044)];
                            char[] offDutySeparator = new char[DataAccessHelpers.IntConstants.GetIndex(14048)];
                            offDutySeparator[DataAccessHelpers.IntConstants.GetIndex(14052)] = (char)DataAccessHelpers.IntConstants.GetIndex(14056);
                            string[] offDutySegments = offDutyPart.Split(offDutySeparator);
                            string kbsh = offDutySegments[DataAccessHelpers.IntConstants.GetIndex(14060)];

                            // kzsh and kbsh are each compared with the same four strings,
                            // resources 39499, 12982, 14008 and 14197, called A to D here. With
                            // kzsh A: kbsh A adds to kzdays, B adds to expectdays, and C or D adds
                            // to tempsum1. With kzsh B: A or B adds to d1, and C or D adds to
                            // tempsum1. With kzsh C: A, B or C adds to tempsum1, and D adds to
                            // expectdays. kzsh D adds to expectdays whatever kbsh is. Any other
                            // value leaves the cell and the counters unchanged.
                            if (string.Equals(kzsh, DataAccessHelpers.ResourceStrings.GetString(39499)))
                            {
                                if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(39499)))
                                {
                                    // When both parts equal A, the cell gets a replacement string
                                    // of its own and kzdays grows by a constant step.
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179559));
                                    kzdays += DataAccessHelpers.IntConstants.GetDouble(14068);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(12982)))
                                {
                                    // A followed by B gives another distinct replacement string
                                    // and counts into expectdays rather than tempsum1.
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179562));
                                    expectdays += DataAccessHelpers.IntConstants.GetDouble(14076);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(14008)))
                                {
                                    // For kbsh C or D, the cell gets the shared replacement string
                                    // also written for a plain A cell, and tempsum1 grows, each
                                    // branch by its own constant step.
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14084);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(14197)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14092);
                                }
                            }
                            else if (string.Equals(kzsh, DataAccessHelpers.ResourceStrings.GetString(12982)))
                            {
                                // With kzsh B, the cases A and B write one shared string and both
                                // add to the int counter d1, while C and D fall to the common
                                // string and tempsum1.
                                if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(39499)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179567));
                                    d1 += DataAccessHelpers.IntConstants.GetIndex(14100);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(12982)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179567));
                                    d1 += DataAccessHelpers.IntConstants.GetIndex(14104);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(14008)))
                                {
                                    // These are the same shared string and counter as the matching
                                    // kzsh A cases, again each with its own constant step.
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14108);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(14197)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14116);
                                }
                            }
                            else if (string.Equals(kzsh, DataAccessHelpers.ResourceStrings.GetString(14008)))
                            {
                                // With kzsh C every matched case writes the common replacement
                                // string. Only the counter differs: D counts into expectdays and
                                // the others into tempsum1.
                                if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(39499)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14124);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(12982)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14132);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(14008)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    tempsum1 += DataAccessHelpers.IntConstants.GetDouble(14140);
                                }
                                else if (string.Equals(kbsh, DataAccessHelpers.ResourceStrings.GetString(14197)))
                                {
                                    SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                    expectdays += DataAccessHelpers.IntConstants.GetDouble(14148);
                                }
                            }
                            else if (string.Equals(kzsh, DataAccessHelpers.ResourceStrings.GetString(14197)))
                            {
                                // kzsh D ignores kbsh: the cell gets the common string and
                                // expectdays grows even when kbsh matches none of the four
                                // strings.
                                SetKaoQianCell(dt, i, val, DataAccessHelpers.ResourceStrings.GetString(179556));
                                expectdays += DataAccessHelpers.IntConstants.GetDouble(14156);
                            }
                        }
                    }
                }
                // Only rows whose column named by resource 178480 is non-empty after trimming get
                // a statement. This is the same name passed to the page loader. Other rows keep
                // their edited cells in dt but produce no SQL.
                if (!string.Equals(GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(178480)), ""))
                {
                    // day is fixed for the whole call, so every qualifying row takes the same
                    // branch here. When day matches none of the three constants, fieldshow stays
                    // empty for all rows and the shorter value list below is used.
                    if (day == DataAccessHelpers.IntConstants.GetIndex(14168))
                    {
                        // fieldshow concatenates a prefix, row cells joined by a fixed separator,
                        // and a closing string. The three branches differ in how many cells they
                        // include.
                        string[] array = new string[DataAccessHelpers.IntConstants.GetIndex(14172)];
                        array[DataAccessHelpers.IntConstants.GetIndex(14176)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                        array[DataAccessHelpers.IntConstants.GetIndex(14180)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179572));
                        array[DataAccessHelpers.IntConstants.GetIndex(14184)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        array[DataAccessHelpers.IntConstants.GetIndex(14188)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179577));
                        array[DataAccessHelpers.IntConstants.GetIndex(14192)] = DataAccessHelpers.ResourceStrings.GetString(75);
                        fieldshow = string.Concat(array);
                    }
                    else if (day == DataAccessHelpers.IntConstants.GetIndex(14196))
                    {
                        // For this day count fieldshow holds a single cell, with the prefix and
                        // closing string passed as TextFormatter.Format arguments instead of a
                        // joined array.
                        fieldshow = DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(6099), GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179572)), DataAccessHelpers.ResourceStrings.GetString(75));
                    }
                    else if (day == DataAccessHelpers.IntConstants.GetIndex(14200))
                    {
                        // Here three cells are joined, with the separator placed between each
                        // pair.
                        string[] str32 = new string[DataAccessHelpers.IntConstants.GetIndex(14204)];
                        str32[DataAccessHelpers.IntConstants.GetIndex(14208)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                        str32[DataAccessHelpers.IntConstants.GetIndex(14212)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179572));
                        str32[DataAccessHelpers.IntConstants.GetIndex(14216)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        str32[DataAccessHelpers.IntConstants.GetIndex(14220)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179577));
                        str32[DataAccessHelpers.IntConstants.GetIndex(14224)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        str32[DataAccessHelpers.IntConstants.GetIndex(14228)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179582));
                        str32[DataAccessHelpers.IntConstants.GetIndex(14232)] = DataAccessHelpers.ResourceStrings.GetString(75);
                        fieldshow = string.Concat(str32);
                    }
                    // The per-row statement starts from a fresh builder and one of two heads: a
                    // fixed one when showname is empty, otherwise one with showname formatted
                    // between two fixed strings.
                    sqlemp = new StringBuilder();
                    if (string.IsNullOrEmpty(showname))
                    {
                        DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(179592));
                    }
                    else
                    {
                        DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(180024), showname, DataAccessHelpers.ResourceStrings.GetString(180320)));
                    }

                    // Each following block appends the prefix, a cell, the separator, another cell
                    // and a closing string for a pair of columns. The pairs therefore appear in
                    // the statement in this fixed order, with cell text inserted as GetKaoQianCell
                    // returns it, trimmed.
                    string[] parts = new string[DataAccessHelpers.IntConstants.GetIndex(14236)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14240)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14244)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(178480));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14248)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14252)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180460));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14256)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14260)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14264)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14268)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(179587));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14272)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14276)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180485));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14280)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    // This block carries a single column between the prefix and the closing string
                    // instead of a pair.
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(6099), GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180490)), DataAccessHelpers.ResourceStrings.GetString(3631)));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14284)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14288)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14292)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180495));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14296)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14300)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180500));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14304)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14308)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14312)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14316)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180505));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14320)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14324)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180510));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14328)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14332)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14336)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14340)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180515));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14344)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14348)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180520));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14352)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14356)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14360)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14364)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180525));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14368)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14372)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(601));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14376)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14380)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14384)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14388)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(2538));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14392)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14396)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180530));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14400)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14404)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14408)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14412)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180535));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14416)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14420)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180540));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14424)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14428)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14432)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14436)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(2358));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14440)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14444)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(753));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14448)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14452)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14456)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14460)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180545));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14464)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14468)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(2378));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14472)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    // A single column is placed here between a different pair of fixed strings
                    // from the surrounding blocks.
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.TextFormatter.Format(DataAccessHelpers.ResourceStrings.GetString(180550), GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180557)), DataAccessHelpers.ResourceStrings.GetString(5400)));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14476)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14480)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14484)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(775));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14488)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14492)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180562));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14496)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14500)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14504)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14508)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180567));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14512)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14516)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(2533));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14520)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    parts = new string[DataAccessHelpers.IntConstants.GetIndex(14524)];
                    parts[DataAccessHelpers.IntConstants.GetIndex(14528)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14532)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180572));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14536)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                    parts[DataAccessHelpers.IntConstants.GetIndex(14540)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180577));
                    parts[DataAccessHelpers.IntConstants.GetIndex(14544)] = DataAccessHelpers.ResourceStrings.GetString(3631);
                    DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(parts));

                    // The tail lists two more cells, then the counters in a fixed order:
                    // expectdays through Holder0952.Format, d1, tempsum1, d2, d3 and kzdays.
                    // string.Concat calls ToString on the int and double values, so tempsum1 and
                    // kzdays follow the current culture's number format; for example, 1.5 can
                    // appear as 1,5.
                    if (string.IsNullOrEmpty(fieldshow))
                    {
                        object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(14548)];
                        values[DataAccessHelpers.IntConstants.GetIndex(14552)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                        values[DataAccessHelpers.IntConstants.GetIndex(14556)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180582));
                        values[DataAccessHelpers.IntConstants.GetIndex(14560)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14564)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180587));
                        values[DataAccessHelpers.IntConstants.GetIndex(14568)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14572)] = DataAccessHelpers.Holder0952.Format(ref expectdays);
                        values[DataAccessHelpers.IntConstants.GetIndex(14576)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14580)] = d1;
                        values[DataAccessHelpers.IntConstants.GetIndex(14584)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14588)] = tempsum1;
                        values[DataAccessHelpers.IntConstants.GetIndex(14592)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14596)] = d2;
                        values[DataAccessHelpers.IntConstants.GetIndex(14600)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14604)] = d3;
                        values[DataAccessHelpers.IntConstants.GetIndex(14608)] = DataAccessHelpers.ResourceStrings.GetString(21900);
                        values[DataAccessHelpers.IntConstants.GetIndex(14612)] = kzdays;
                        values[DataAccessHelpers.IntConstants.GetIndex(14616)] = DataAccessHelpers.ResourceStrings.GetString(22323);
                        DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(values));
                    }
                    else
                    {
                        // With fieldshow present the same tail is used, but fieldshow is inserted
                        // between the two cells and the counters, wrapped in its own pair of fixed
                        // strings.
                        object[] values = new object[DataAccessHelpers.IntConstants.GetIndex(14620)];
                        values[DataAccessHelpers.IntConstants.GetIndex(14624)] = DataAccessHelpers.ResourceStrings.GetString(6099);
                        values[DataAccessHelpers.IntConstants.GetIndex(14628)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180582));
                        values[DataAccessHelpers.IntConstants.GetIndex(14632)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14636)] = GetKaoQianCell(dt, i, DataAccessHelpers.ResourceStrings.GetString(180587));
                        values[DataAccessHelpers.IntConstants.GetIndex(14640)] = DataAccessHelpers.ResourceStrings.GetString(5400);
                        values[DataAccessHelpers.IntConstants.GetIndex(14644)] = fieldshow;
                        values[DataAccessHelpers.IntConstants.GetIndex(14648)] = DataAccessHelpers.ResourceStrings.GetString(65462);
                        values[DataAccessHelpers.IntConstants.GetIndex(14652)] = DataAccessHelpers.Holder0952.Format(ref expectdays);
                        values[DataAccessHelpers.IntConstants.GetIndex(14656)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14660)] = d1;
                        values[DataAccessHelpers.IntConstants.GetIndex(14664)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14668)] = tempsum1;
                        values[DataAccessHelpers.IntConstants.GetIndex(14672)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14676)] = d2;
                        values[DataAccessHelpers.IntConstants.GetIndex(14680)] = DataAccessHelpers.ResourceStrings.GetString(13738);
                        values[DataAccessHelpers.IntConstants.GetIndex(14684)] = d3;
                        values[DataAccessHelpers.IntConstants.GetIndex(14688)] = DataAccessHelpers.ResourceStrings.GetString(21900);
                        values[DataAccessHelpers.IntConstants.GetIndex(14692)] = kzdays;
                        values[DataAccessHelpers.IntConstants.GetIndex(14696)] = DataAccessHelpers.ResourceStrings.GetString(22323);
                        DataAccessHelpers.StringBuilderAppender.Append(sqlemp, string.Concat(values));
                    }

                    // One statement runs per qualifying row, in dt row order, each on a new
                    // DbHelperSQL.
                    int flag = new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(sqlemp));
                }
            }

            // rowTotal comes from a helper given this instance and DBName. It is written into the
            // page query text below.
            int rowTotal = DataAccessHelpers.Holder1212.GetValue(this, DBName);
            string pageSql = DataAccessHelpers.ResourceStrings.GetString(180592);
            // This load only supplies count: the caller receives the row count of this table, not
            // of the page returned.
            result = LoadKaoQianTable(DBName, pageSql, DataAccessHelpers.IntConstants.GetIndex(14708));
            count = result.Rows.Count;
            // The page query is text built from rowTotal, page plus a constant, and page +
            // pagesize. With page 40 and pagesize 20, the last number written is 60.
            object[] pageParts = new object[DataAccessHelpers.IntConstants.GetIndex(14712)];
            pageParts[DataAccessHelpers.IntConstants.GetIndex(14716)] = DataAccessHelpers.ResourceStrings.GetString(180669);
            pageParts[DataAccessHelpers.IntConstants.GetIndex(14720)] = rowTotal;
            pageParts[DataAccessHelpers.IntConstants.GetIndex(14724)] = DataAccessHelpers.ResourceStrings.GetString(180969);
            pageParts[DataAccessHelpers.IntConstants.GetIndex(14728)] = page + DataAccessHelpers.IntConstants.GetIndex(14732);
            pageParts[DataAccessHelpers.IntConstants.GetIndex(14736)] = DataAccessHelpers.ResourceStrings.GetString(98173);
            pageParts[DataAccessHelpers.IntConstants.GetIndex(14740)] = page + pagesize;
            pageSql = string.Concat(pageParts);
            // result is replaced by the page window, which is the table the method returns.
            result = LoadKaoQianTable(DBName, pageSql, DataAccessHelpers.IntConstants.GetIndex(14744));

            // The closing statement repeats the text of the conditional pre-step and runs without
            // any condition. An exception earlier in the method skips it, because no try/finally
            // surrounds the work.
            sqlemp = new StringBuilder();
            DataAccessHelpers.StringBuilderAppender.Append(sqlemp, DataAccessHelpers.ResourceStrings.GetString(178632));
            int dropCnt = new DbHelperSQL(DBName).ExecuteSql(DataAccessHelpers.SingletonHolder116.ToText(sqlemp));
            return result;
        }

        /// <summary>
        /// Reads a cell as trimmed text. DBNull.Value becomes an empty string, so the emptiness
        /// check and the comparisons above treat database nulls as empty. An unknown column name
        /// throws ArgumentException, and a row index out of range throws IndexOutOfRangeException.
        /// </summary>
        private static string GetKaoQianCell(DataTable table, int index, string column)
        {
            return table.Rows[index][column].ToString().Trim();
        }

        /// <summary>
        /// Writes through RowValueSetter into the row of table at index. dt is changed in place, so
        /// later reads of the same row see the new value.
        /// </summary>
        private static void SetKaoQianCell(DataTable table, int index, string column, string value)
        {
            DataAccessHelpers.RowValueSetter.SetValue(table.Rows[index], column, value);
        }

        /// <summary>
        /// Each call opens a new DbHelperSQL for DBName, runs the query and returns the result set
        /// at position option. A query yielding fewer result sets throws.
        /// </summary>
        private static DataTable LoadKaoQianTable(string DBName, string sql, int option)
        {
            return new DbHelperSQL(DBName).Query(sql).Tables[option];
        }
        #endregion
    }
}
