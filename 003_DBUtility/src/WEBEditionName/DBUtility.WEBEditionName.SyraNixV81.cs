/*
 * Builds a paged monthly summary table for SyraNixV81 through a single long method, rebuilding a
 * working table in the database on every call. It queries raw rows for the month with optional
 * employee and month filters, and reshapes them with PageDataLoader. It then recreates a table
 * with one column fragment per day of the month. Each row's day cells are rewritten into fixed
 * marker strings, and per-row counters are tallied from them. Every qualifying row is written back
 * with one statement. The method finally reads a page of that data and runs the same statement
 * used for cleanup at the start.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using Support;

///打卡记录统计
namespace DBUtility.WEBEditionName
{
    using DBUtility.WEBEditionName.DataAccessHelpers;

    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// Returns the page of summary rows and sets count to the number of rows in the full,
        /// unpaged summary query. Every database step opens its own DbHelperSQL on DBName, and all
        /// SQL is built as text. Row values pass through EscapeSql before they are joined into the
        /// text. The caller's month must hold a year and a month part, because it is parsed even
        /// when it is not used as a filter.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {

            // remark is declared once for the whole call rather than per row. It keeps its last
            // value across rows, and an empty remark picks the shorter totals layout later.
            // signintime, signouttime and overtimebegin stay empty unless one of the month-length
            // branches below sets them.
            DataTable dt1 = new DataTable(); DataTable dt = new DataTable(); string signintime = ""; string signouttime = ""; string overtimebegin = ""; string remark = ""; string monthSearch = ""; string search = "";
            // A null or empty employeeid leaves search as an empty string, so the format
            // placeholder at the end of the main query receives nothing.
            if (!string.IsNullOrEmpty(employeeid))
            {
                // The employee id is escaped before it is placed between the two resource
                // fragments, so it becomes part of the SQL text.
                search = TextFormatter.Format(ResourceStrings.GetString(168388), EscapeSql(employeeid), ResourceStrings.GetString(3626));
            }
            // The month filter is optional here, but the same month value is still split and
            // parsed below whatever this check finds.
            if (!string.IsNullOrEmpty(month))
            {
                // The escaped month is appended to the still-empty monthSearch between two
                // resource fragments.
                monthSearch = SqlClauseBuilder.Append(monthSearch, ResourceStrings.GetString(168421), EscapeSql(month), ResourceStrings.GetString(3626));
            }
            // The normalised month text is split on one separator character; the array length and
            // the slot holding that character both come from IntConstants.
            string monthText = SingletonHolder116.ToText(month);
            char[] dateSeparators = new char[IntConstants.GetIndex(64084)];
            dateSeparators[IntConstants.GetIndex(64088)] = (char)IntConstants.GetIndex(64092);
            string[] datearray = monthText.Split(dateSeparators);
            // int.Parse throws a FormatException if either selected part is not a whole number. It
            // throws IndexOutOfRangeException if the split yields too few parts, so malformed
            // month text aborts the call before any database work.
            int year = int.Parse(datearray[IntConstants.GetIndex(64096)]); int dmonth = int.Parse(datearray[IntConstants.GetIndex(64100)]);
            // The day count comes from the calendar of the current thread's culture. The per-day
            // statement and every day loop below follow that number.
            int days = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(year, dmonth);
            // Exactly one of three month lengths picks the sign-in, sign-out and threshold
            // strings. A length matching none of them leaves all three empty, which changes the
            // statement prefix chosen for each written row.
            if (days == IntConstants.GetIndex(64104))
            {
                signintime = ResourceStrings.GetString(168514); signouttime = ResourceStrings.GetString(168605); overtimebegin = ResourceStrings.GetString(168720);
            }
            else if (days == IntConstants.GetIndex(64108))
            {
                signintime = ResourceStrings.GetString(168739); signouttime = ResourceStrings.GetString(168788); overtimebegin = ResourceStrings.GetString(168847);
            }
            else if (days == IntConstants.GetIndex(64112))
            {
                signintime = ResourceStrings.GetString(168858); signouttime = ResourceStrings.GetString(168996); overtimebegin = ResourceStrings.GetString(169166);
            }
            DataTable result = new DataTable();
            System.Text.StringBuilder strSql = new StringBuilder();
            // The main query is assembled from resource fragments in a fixed order; reordering the
            // appends changes the SQL text.
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(169193));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(169559));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(169919));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(170145));
            // signintime is concatenated straight into the SQL text; when no branch above set it,
            // nothing is inserted here.
            StringBuilderAppender.Append(strSql, StringConcatenator3.Concat(ResourceStrings.GetString(170413), signintime));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(170510));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(170666));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(170814));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(170929));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171044));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171161));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171272));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171385));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171523));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171691));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(171863));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(172037));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(172207));
            // signouttime is joined into the query in the same way.
            StringBuilderAppender.Append(strSql, StringConcatenator3.Concat(ResourceStrings.GetString(172379), signouttime));
            // AppendFormat fills the placeholders of the final fragment with monthSearch and
            // search in that order; an empty filter inserts an empty string.
            SharedHolder036.AppendFormat(strSql, ResourceStrings.GetString(172420), monthSearch, search);
            // Only the first table of the returned DataSet is kept as the raw result.
            dt1 = new DbHelperSQL(DBName).Query(SingletonHolder116.ToText(strSql)).Tables[IntConstants.GetIndex(64116)];
            // PageDataLoader turns the raw rows into dt using three resource-string arguments. dt
            // is the table whose day columns and field columns the row loop below reads and
            // overwrites.
            dt = PageDataLoader.Load(this, dt1, ResourceStrings.GetString(178480), ResourceStrings.GetString(178501), ResourceStrings.GetString(178510));
            System.Text.StringBuilder stringBuilder1 = new StringBuilder();
            string tableName = ResourceStrings.GetString(178521);
            // Convert.ToString turns the scalar from GetSingle into a string, returning an empty
            // string for null. Only an exact match with the resource string runs the statement
            // below. That statement is the same one executed as the last step of the method.
            if (string.Equals(Convert.ToString(new DbHelperSQL(DBName).GetSingle(tableName, IntConstants.GetIndex(64120))), ResourceStrings.GetString(12982)))
            {
                stringBuilder1 = new StringBuilder();
                StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178632));
                // This runs through ExecuteNonQuery and must finish before the creation statement
                // built next is executed.
                new DbHelperSQL(DBName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder1));
            }
            stringBuilder1 = new StringBuilder();
            // The statement is built from a fixed head, one fragment per day, and a fixed tail, so
            // its shape depends on the month length.
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178679));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178732));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178807));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178868));
            string settingsSql;
            DataTable settingsTable;
            int total;
            string sql;
            int day;
            // day counts from the start constant up to and including days. A month of the current
            // culture with 30 days therefore yields one more fragment than a 29-day month.
            for (day = IntConstants.GetIndex(64128); day <= days; day += IntConstants.GetIndex(64132))
            {
                // Each day fragment is formatted with the day number between two resource pieces.
                StringBuilderAppender.Append(stringBuilder1, SingletonHolder45.Format(ResourceStrings.GetString(178925), day, ResourceStrings.GetString(178932)));
            }
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178969));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179028));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179085));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179138));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179197));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179254));
            // The table is created before any row is written; every per-row statement below
            // depends on this step having succeeded.
            new DbHelperSQL(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder1));
            settingsSql = ResourceStrings.GetString(179343);
            // The first table of the settings query is read here.
            settingsTable = new DbHelperSQL(DBName).Query(settingsSql).Tables[IntConstants.GetIndex(64136)];
            if (settingsTable.Rows.Count > IntConstants.GetIndex(64140))
            {
                string firstSetting = settingsTable.Rows[IntConstants.GetIndex(64144)][ResourceStrings.GetString(179479)].ToString();
                string secondSetting = settingsTable.Rows[IntConstants.GetIndex(64148)][ResourceStrings.GetString(179510)].ToString();
            }
            int rowIndex = IntConstants.GetIndex(64152);
            // Each row of dt is processed in order; rowIndex advances by a constant step at the
            // end of the loop body.
            while (rowIndex < dt.Rows.Count)
            {
                var row = dt.Rows[rowIndex];
                // The counters are reset for every row, so each written row carries only its own
                // tallies. They start from values held in IntConstants.
                double fullDays = IntConstants.GetDouble(64156);
                double halfDays = IntConstants.GetDouble(64164);
                int flagCount = IntConstants.GetIndex(64172);
                int secondFlagCount = IntConstants.GetIndex(64176);
                int thirdFlagCount = IntConstants.GetIndex(64180);
                double emptyDays = IntConstants.GetDouble(64184);
                // dayIndex walks the days of the month up to and including days, matching the
                // per-day fragments of the created table.
                for (int dayIndex = IntConstants.GetIndex(64192); dayIndex <= days; dayIndex += IntConstants.GetIndex(64380))
                {
                    string dayColumn = "";
                    // Day numbers below a threshold get their column name through a format string;
                    // larger ones use the plain number text.
                    if (dayIndex < IntConstants.GetIndex(64196))
                    {
                        dayColumn = ScopedHolder092.Format(ResourceStrings.GetString(39499), dayIndex);
                    }
                    else
                    {
                        // IntToString receives dayIndex by reference, the same variable that
                        // drives this loop.
                        dayColumn = SingletonHolder100.IntToString(ref dayIndex);
                    }
                    // A day record is looked up for the key built from month, a separator and the
                    // column name. A cell is rewritten and counted only when that record does not
                    // contain the column name; otherwise the loaded value stays as it is. This
                    // costs one lookup per day per row.
                    if (!SingletonHolder3.GetDayRecord(this, TextFormatter.Format(month, ResourceStrings.GetString(88886), dayColumn), DBName).Contains(dayColumn))
                    {
                        DateTime now = DateTime.Now;
                        // Today's date is formatted and split on one separator. The part picked by
                        // IntConstants is compared with the day number in the condition below.
                        string today = ScopedHolder101.Format(ref now, ResourceStrings.GetString(179537));
                        char[] todaySeparators = new char[IntConstants.GetIndex(64200)];
                        todaySeparators[IntConstants.GetIndex(64204)] = (char)IntConstants.GetIndex(64208);
                        // Only in the current month (or a later one) is the day-of-month part of
                        // today compared with the loop day. A day later than today is blanked and
                        // not counted.
                        if ((year > now.Year || (year == now.Year && dmonth >= now.Month)) && int.Parse(today.Split(todaySeparators)[IntConstants.GetIndex(64212)]) < int.Parse(SingletonHolder100.IntToString(ref dayIndex)))
                        {
                            RowValueSetter.SetValue(row, dayColumn, "");
                        }
                        else if (string.Equals(row[dayColumn].ToString().Trim(), ResourceStrings.GetString(39499)))
                        {
                            // A cell whose trimmed text equals the string with key 39499 is
                            // replaced by marker 179556 and adds to emptyDays.
                            RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                            emptyDays += IntConstants.GetDouble(64216);
                        }
                        else if (row[dayColumn].ToString().Trim().Contains(ResourceStrings.GetString(5350)))
                        {
                            // A cell containing the string with key 5350 is split into two parts,
                            // and each part is split again on its own separator. From each part
                            // only the piece at a fixed index is kept as its state.
                            string cellText = row[dayColumn].ToString().Trim();
                            char[] cellSeparators = new char[IntConstants.GetIndex(64224)];
                            cellSeparators[IntConstants.GetIndex(64228)] = (char)IntConstants.GetIndex(64232);
                            string[] cellParts = cellText.Split(cellSeparators);
                            string firstPart = cellParts[IntConstants.GetIndex(64236)];
                            char[] firstSeparators = new char[IntConstants.GetIndex(64240)];
                            firstSeparators[IntConstants.GetIndex(64244)] = (char)IntConstants.GetIndex(64248);
                            string[] firstPieces = firstPart.Split(firstSeparators);
                            string firstState = firstPieces[IntConstants.GetIndex(64252)];
                            _ = firstPieces[IntConstants.GetIndex(64256)];
                            string secondPart = cellParts[IntConstants.GetIndex(64260)];
                            char[] secondSeparators = new char[IntConstants.GetIndex(64264)];
                            secondSeparators[IntConstants.GetIndex(64268)] = (char)IntConstants.GetIndex(64272);
                            string[] secondPieces = secondPart.Split(secondSeparators);
                            string secondState = secondPieces[IntConstants.GetIndex(64276)];
                            _ = secondPieces[IntConstants.GetIndex(64280)];
                            // States are compared against four strings, keys 39499, 12982, 14008
                            // and 14197. With a first state of 39499, a second state of 39499
                            // counts a full day, and a second state of 12982 counts a half day. A
                            // second state of 14008 or 14197 counts an empty day.
                            if (string.Equals(firstState, ResourceStrings.GetString(39499)))
                            {
                                if (string.Equals(secondState, ResourceStrings.GetString(39499)))
                                {
                                    // This is the only combination that writes marker 179559 and
                                    // increments fullDays.
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179559));
                                    fullDays += IntConstants.GetDouble(64284);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(12982)))
                                {
                                    // A second state matching none of the four strings leaves the
                                    // cell text unchanged, and no counter moves for that day.
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179562));
                                    halfDays += IntConstants.GetDouble(64292);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(14008)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64300);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64308);
                                }
                            }
                            else if (string.Equals(firstState, ResourceStrings.GetString(12982)))
                            {
                                // With a first state of 12982, a second state of 39499 or 12982
                                // writes the same marker 179567 and increments flagCount. A second
                                // state of 14008 or 14197 counts an empty day.
                                if (string.Equals(secondState, ResourceStrings.GetString(39499)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179567));
                                    flagCount += IntConstants.GetIndex(64316);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(12982)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179567));
                                    flagCount += IntConstants.GetIndex(64320);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(14008)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64324);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64332);
                                }
                            }
                            else if (string.Equals(firstState, ResourceStrings.GetString(14008)))
                            {
                                // With a first state of 14008, only a second state of 14197 counts
                                // a half day; the other three count an empty day. All four write
                                // marker 179556.
                                if (string.Equals(secondState, ResourceStrings.GetString(39499)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64340);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(12982)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64348);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(14008)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64356);
                                }
                                else if (string.Equals(secondState, ResourceStrings.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    halfDays += IntConstants.GetDouble(64364);
                                }
                            }
                            else if (string.Equals(firstState, ResourceStrings.GetString(14197)))
                            {
                                // A first state of 14197 counts a half day whatever the second
                                // state is. A first state matching none of the four leaves the
                                // cell untouched.
                                RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                halfDays += IntConstants.GetDouble(64372);
                            }
                        }
                    }
                }
                // Only rows whose 178480 column is non-blank after trimming are written to the
                // created table; other rows are still processed in memory but never stored.
                if (!string.Equals(row[ResourceStrings.GetString(178480)].ToString().Trim(), ""))
                {
                    // The remark layout is chosen by month length with the same three-way split as
                    // the time strings. Because days is fixed for the call, either every written
                    // row takes one branch or remark stays empty throughout.
                    if (days == IntConstants.GetIndex(64384))
                    {
                        // The five pieces join two escaped row values. They are wrapped in the
                        // 6099 and 75 strings and separated by the 13738 string.
                        string[] remarkParts = new string[IntConstants.GetIndex(64388)];
                        remarkParts[IntConstants.GetIndex(64392)] = ResourceStrings.GetString(6099);
                        remarkParts[IntConstants.GetIndex(64396)] = EscapeSql(row[ResourceStrings.GetString(179572)].ToString().Trim());
                        remarkParts[IntConstants.GetIndex(64400)] = ResourceStrings.GetString(13738);
                        remarkParts[IntConstants.GetIndex(64404)] = EscapeSql(row[ResourceStrings.GetString(179577)].ToString().Trim());
                        remarkParts[IntConstants.GetIndex(64408)] = ResourceStrings.GetString(75);
                        remark = string.Concat(remarkParts);
                    }
                    else if (days == IntConstants.GetIndex(64412))
                    {
                        // This month length uses a single escaped row value wrapped in the same
                        // opening and closing strings.
                        remark = TextFormatter.Format(ResourceStrings.GetString(6099), EscapeSql(row[ResourceStrings.GetString(179572)].ToString().Trim()), ResourceStrings.GetString(75));
                    }
                    else if (days == IntConstants.GetIndex(64416))
                    {
                        // This layout joins three escaped row values with the separator string,
                        // giving seven pieces.
                        string[] remarkParts = new string[IntConstants.GetIndex(64420)];
                        remarkParts[IntConstants.GetIndex(64424)] = ResourceStrings.GetString(6099);
                        remarkParts[IntConstants.GetIndex(64428)] = EscapeSql(row[ResourceStrings.GetString(179572)].ToString().Trim());
                        remarkParts[IntConstants.GetIndex(64432)] = ResourceStrings.GetString(13738);
                        remarkParts[IntConstants.GetIndex(64436)] = EscapeSql(row[ResourceStrings.GetString(179577)].ToString().Trim());
                        remarkParts[IntConstants.GetIndex(64440)] = ResourceStrings.GetString(13738);
                        remarkParts[IntConstants.GetIndex(64444)] = EscapeSql(row[ResourceStrings.GetString(179582)].ToString().Trim());
                        remarkParts[IntConstants.GetIndex(64448)] = ResourceStrings.GetString(75);
                        remark = string.Concat(remarkParts);
                    }
                    // A fresh builder is used for every row, so each row becomes one independent
                    // statement.
                    stringBuilder1 = new StringBuilder();
                    string rowKey = row[ResourceStrings.GetString(179587)].ToString().Trim();
                    // An empty overtimebegin selects a fixed prefix. Otherwise overtimebegin is
                    // formatted between two resource fragments, so the month-length branch at the
                    // top decides which prefix every row uses.
                    if (string.IsNullOrEmpty(overtimebegin))
                    {
                        StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179592));
                    }
                    else
                    {
                        StringBuilderAppender.Append(stringBuilder1, TextFormatter.Format(ResourceStrings.GetString(180024), overtimebegin, ResourceStrings.GetString(180320)));
                    }

                    // Each group follows the same pattern. An opening string is followed by an
                    // escaped row value, the separator, a second escaped row value and the closing
                    // string 3631. Groups are appended in a fixed order that the statement text
                    // relies on.
                    string[] fields = new string[IntConstants.GetIndex(64452)];
                    fields[IntConstants.GetIndex(64456)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64460)] = EscapeSql(row[ResourceStrings.GetString(178480)].ToString().Trim());
                    fields[IntConstants.GetIndex(64464)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64468)] = EscapeSql(row[ResourceStrings.GetString(180460)].ToString().Trim());
                    fields[IntConstants.GetIndex(64472)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64476)];
                    fields[IntConstants.GetIndex(64480)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64484)] = EscapeSql(row[ResourceStrings.GetString(179587)].ToString().Trim());
                    fields[IntConstants.GetIndex(64488)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64492)] = EscapeSql(row[ResourceStrings.GetString(180485)].ToString().Trim());
                    fields[IntConstants.GetIndex(64496)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    // This group carries a single escaped row value between the same opening and
                    // closing strings.
                    StringBuilderAppender.Append(stringBuilder1, TextFormatter.Format(ResourceStrings.GetString(6099), EscapeSql(row[ResourceStrings.GetString(180490)].ToString().Trim()), ResourceStrings.GetString(3631)));

                    fields = new string[IntConstants.GetIndex(64500)];
                    fields[IntConstants.GetIndex(64504)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64508)] = EscapeSql(row[ResourceStrings.GetString(180495)].ToString().Trim());
                    fields[IntConstants.GetIndex(64512)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64516)] = EscapeSql(row[ResourceStrings.GetString(180500)].ToString().Trim());
                    fields[IntConstants.GetIndex(64520)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64524)];
                    fields[IntConstants.GetIndex(64528)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64532)] = EscapeSql(row[ResourceStrings.GetString(180505)].ToString().Trim());
                    fields[IntConstants.GetIndex(64536)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64540)] = EscapeSql(row[ResourceStrings.GetString(180510)].ToString().Trim());
                    fields[IntConstants.GetIndex(64544)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64548)];
                    fields[IntConstants.GetIndex(64552)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64556)] = EscapeSql(row[ResourceStrings.GetString(180515)].ToString().Trim());
                    fields[IntConstants.GetIndex(64560)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64564)] = EscapeSql(row[ResourceStrings.GetString(180520)].ToString().Trim());
                    fields[IntConstants.GetIndex(64568)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64572)];
                    fields[IntConstants.GetIndex(64576)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64580)] = EscapeSql(row[ResourceStrings.GetString(180525)].ToString().Trim());
                    fields[IntConstants.GetIndex(64584)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64588)] = EscapeSql(row[ResourceStrings.GetString(601)].ToString().Trim());
                    fields[IntConstants.GetIndex(64592)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64596)];
                    fields[IntConstants.GetIndex(64600)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64604)] = EscapeSql(row[ResourceStrings.GetString(2538)].ToString().Trim());
                    fields[IntConstants.GetIndex(64608)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64612)] = EscapeSql(row[ResourceStrings.GetString(180530)].ToString().Trim());
                    fields[IntConstants.GetIndex(64616)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64620)];
                    fields[IntConstants.GetIndex(64624)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64628)] = EscapeSql(row[ResourceStrings.GetString(180535)].ToString().Trim());
                    fields[IntConstants.GetIndex(64632)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64636)] = EscapeSql(row[ResourceStrings.GetString(180540)].ToString().Trim());
                    fields[IntConstants.GetIndex(64640)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64644)];
                    fields[IntConstants.GetIndex(64648)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64652)] = EscapeSql(row[ResourceStrings.GetString(2358)].ToString().Trim());
                    fields[IntConstants.GetIndex(64656)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64660)] = EscapeSql(row[ResourceStrings.GetString(753)].ToString().Trim());
                    fields[IntConstants.GetIndex(64664)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64668)];
                    fields[IntConstants.GetIndex(64672)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64676)] = EscapeSql(row[ResourceStrings.GetString(180545)].ToString().Trim());
                    fields[IntConstants.GetIndex(64680)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64684)] = EscapeSql(row[ResourceStrings.GetString(2378)].ToString().Trim());
                    fields[IntConstants.GetIndex(64688)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    // This single value uses a different wrapper, 180550 and 5400, from the
                    // surrounding groups.
                    StringBuilderAppender.Append(stringBuilder1, TextFormatter.Format(ResourceStrings.GetString(180550), EscapeSql(row[ResourceStrings.GetString(180557)].ToString().Trim()), ResourceStrings.GetString(5400)));

                    fields = new string[IntConstants.GetIndex(64692)];
                    fields[IntConstants.GetIndex(64696)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64700)] = EscapeSql(row[ResourceStrings.GetString(775)].ToString().Trim());
                    fields[IntConstants.GetIndex(64704)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64708)] = EscapeSql(row[ResourceStrings.GetString(180562)].ToString().Trim());
                    fields[IntConstants.GetIndex(64712)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64716)];
                    fields[IntConstants.GetIndex(64720)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64724)] = EscapeSql(row[ResourceStrings.GetString(180567)].ToString().Trim());
                    fields[IntConstants.GetIndex(64728)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64732)] = EscapeSql(row[ResourceStrings.GetString(2533)].ToString().Trim());
                    fields[IntConstants.GetIndex(64736)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    fields = new string[IntConstants.GetIndex(64740)];
                    fields[IntConstants.GetIndex(64744)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64748)] = EscapeSql(row[ResourceStrings.GetString(180572)].ToString().Trim());
                    fields[IntConstants.GetIndex(64752)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64756)] = EscapeSql(row[ResourceStrings.GetString(180577)].ToString().Trim());
                    fields[IntConstants.GetIndex(64760)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, string.Concat(fields));

                    // Without a remark the totals follow the two escaped values directly. With
                    // one, the remark is inserted between the 5400 and 65462 strings. All other
                    // pieces are the same in both layouts.
                    if (string.IsNullOrEmpty(remark))
                    {
                        object[] totals = new object[IntConstants.GetIndex(64764)];
                        totals[IntConstants.GetIndex(64768)] = ResourceStrings.GetString(6099);
                        totals[IntConstants.GetIndex(64772)] = EscapeSql(row[ResourceStrings.GetString(180582)].ToString().Trim());
                        totals[IntConstants.GetIndex(64776)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64780)] = EscapeSql(row[ResourceStrings.GetString(180587)].ToString().Trim());
                        totals[IntConstants.GetIndex(64784)] = ResourceStrings.GetString(13738);
                        // halfDays is turned into text by Holder0952.ToText. The other numeric
                        // counters are turned into text by string.Concat, which calls each
                        // object's default ToString under the current culture.
                        totals[IntConstants.GetIndex(64788)] = Holder0952.ToText(ref halfDays);
                        totals[IntConstants.GetIndex(64792)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64796)] = flagCount;
                        totals[IntConstants.GetIndex(64800)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64804)] = emptyDays;
                        totals[IntConstants.GetIndex(64808)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64812)] = secondFlagCount;
                        totals[IntConstants.GetIndex(64816)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64820)] = thirdFlagCount;
                        totals[IntConstants.GetIndex(64824)] = ResourceStrings.GetString(21900);
                        // fullDays comes last, just before the closing string 22323.
                        totals[IntConstants.GetIndex(64828)] = fullDays;
                        totals[IntConstants.GetIndex(64832)] = ResourceStrings.GetString(22323);
                        StringBuilderAppender.Append(stringBuilder1, string.Concat(totals));
                    }
                    else
                    {
                        object[] totals = new object[IntConstants.GetIndex(64836)];
                        totals[IntConstants.GetIndex(64840)] = ResourceStrings.GetString(6099);
                        // The leading pieces match the no-remark layout, so both forms begin with
                        // the same two escaped row values.
                        totals[IntConstants.GetIndex(64844)] = EscapeSql(row[ResourceStrings.GetString(180582)].ToString().Trim());
                        totals[IntConstants.GetIndex(64848)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64852)] = EscapeSql(row[ResourceStrings.GetString(180587)].ToString().Trim());
                        totals[IntConstants.GetIndex(64856)] = ResourceStrings.GetString(5400);
                        // remark already carries escaped values and its own wrapping strings, so
                        // it is placed without further escaping.
                        totals[IntConstants.GetIndex(64860)] = remark;
                        totals[IntConstants.GetIndex(64864)] = ResourceStrings.GetString(65462);
                        totals[IntConstants.GetIndex(64868)] = Holder0952.ToText(ref halfDays);
                        totals[IntConstants.GetIndex(64872)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64876)] = flagCount;
                        totals[IntConstants.GetIndex(64880)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64884)] = emptyDays;
                        totals[IntConstants.GetIndex(64888)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64892)] = secondFlagCount;
                        totals[IntConstants.GetIndex(64896)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64900)] = thirdFlagCount;
                        totals[IntConstants.GetIndex(64904)] = ResourceStrings.GetString(21900);
                        totals[IntConstants.GetIndex(64908)] = fullDays;
                        totals[IntConstants.GetIndex(64912)] = ResourceStrings.GetString(22323);
                        StringBuilderAppender.Append(stringBuilder1, string.Concat(totals));
                    }
                    // Each qualifying row is executed as its own statement as soon as it is built.
                    new DbHelperSQL(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder1));
                }
                rowIndex += IntConstants.GetIndex(64920);
            }
            // Holder1212 supplies a value that is placed into the paging query below.
            total = Holder1212.GetValue(this, DBName);
            sql = ResourceStrings.GetString(180592);
            // The full summary is read once only to count its rows.
            result = new DbHelperSQL(DBName).Query(sql).Tables[IntConstants.GetIndex(64924)];
            // count reports the unpaged row total to the caller, before the page bounds are
            // applied.
            count = result.Rows.Count;
            // The paging query is joined from resource text, total and two bounds. The lower bound
            // is page plus a constant, and the upper bound is page plus pagesize, so page works as
            // a row offset. For example, page 40 and pagesize 20 give an upper bound of 60.
            object[] pageParts = new object[IntConstants.GetIndex(64928)];
            pageParts[IntConstants.GetIndex(64932)] = ResourceStrings.GetString(180669);
            pageParts[IntConstants.GetIndex(64936)] = total;
            pageParts[IntConstants.GetIndex(64940)] = ResourceStrings.GetString(180969);
            pageParts[IntConstants.GetIndex(64944)] = page + IntConstants.GetIndex(64948);
            pageParts[IntConstants.GetIndex(64952)] = ResourceStrings.GetString(98173);
            pageParts[IntConstants.GetIndex(64956)] = page + pagesize;
            sql = string.Concat(pageParts);
            // result is replaced by the paged table, which is what the caller receives.
            result = new DbHelperSQL(DBName).Query(sql).Tables[IntConstants.GetIndex(64960)];
            stringBuilder1 = new StringBuilder();
            // The same statement as the conditional step near the start runs here, after the page
            // has been read into memory. No try/finally surrounds the method, so an exception
            // earlier skips this step.
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178632));
            new DbHelperSQL(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder1));
            // The returned table comes from the paging query, not from dt, so the in-memory cell
            // rewrites reach the caller only through the rows that were written.
            return result;
        }
    }
}
