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

    /// <summary>
    /// Builds the monthly attendance report. Punch records are read, each day cell is rewritten
    /// with a status, per-employee totals go into a report table, and one slice of that table is
    /// returned.
    /// </summary>
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        /// <summary>
        /// The month text must split into at least two numeric parts (year, then month) on the
        /// separator set up below, or parsing fails. count is set to the full number of report rows
        /// before the page query runs.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {

            DataTable dt1 = SharedSlot139.CreateTable(); DataTable dt = SharedSlot139.CreateTable(); string signintime = ""; string signouttime = ""; string overtimebegin = ""; string remark = ""; string monthSearch = ""; string search = "";
            // The employee filter is added only when an id is given. If it is empty, the query
            // covers every employee.
            if (!TextChecks.IsEmpty(employeeid))
            {
                search = TextFormatter.Format(ResourceStrings.GetString(168388), EscapeSql(employeeid), ResourceStrings.GetString(3626));
            }
            // The month filter is likewise optional. The month is still parsed below either way,
            // so an empty month breaks the year/month split.
            if (!TextChecks.IsEmpty(month))
            {
                monthSearch = SqlClauseBuilder.Append(monthSearch, ResourceStrings.GetString(168421), EscapeSql(month), ResourceStrings.GetString(3626));
            }
            // The month text is split on one separator character so its parts can be parsed as
            // integers.
            string monthText = SingletonHolder116.ToText(month);
            char[] dateSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(64084));
            dateSeparators[IntConstants.GetIndex(64088)] = (char)IntConstants.GetIndex(64092);
            string[] datearray = StringSplitter.Split(monthText, dateSeparators);
            int year = InstanceHolder50.ParseInt(datearray[IntConstants.GetIndex(64096)]); int dmonth = InstanceHolder50.ParseInt(datearray[IntConstants.GetIndex(64100)]);
            // Day count comes from the current culture's calendar. This value decides the
            // sign-in/sign-out times, the number of day columns, the loop bounds and the remark
            // layout.
            int days = Holder0642.GetDaysInMonth(DateAdder.GetCalendar(DateMath.GetCulture(ContextSource.Current())), year, dmonth);
            // Only three month lengths pick time settings. For any other length, signintime,
            // signouttime and overtimebegin stay empty, and the empty overtimebegin changes the
            // insert form later.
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
            DataTable result = SharedSlot139.CreateTable();
            // The punch query is assembled in pieces. The sign-in and sign-out times are spliced
            // in as text, so they must be valid SQL fragments for the chosen month length.
            System.Text.StringBuilder strSql = StringBuilderFactory.Create();
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(169193));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(169559));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(169919));
            StringBuilderAppender.Append(strSql, ResourceStrings.GetString(170145));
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
            StringBuilderAppender.Append(strSql, StringConcatenator3.Concat(ResourceStrings.GetString(172379), signouttime));
            // The month and employee filters go in last. When a filter is empty, an empty string
            // fills its slot.
            SharedHolder036.AppendFormat(strSql, ResourceStrings.GetString(172420), monthSearch, search);
            dt1 = DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), SingletonHolder116.ToText(strSql))), IntConstants.GetIndex(64116));
            // dt is the working set that gets edited and summarised. dt1 is only the raw query
            // result handed to the loader.
            dt = PageDataLoader.Load(this, dt1, ResourceStrings.GetString(178480), ResourceStrings.GetString(178501), ResourceStrings.GetString(178510));
            System.Text.StringBuilder stringBuilder1 = StringBuilderFactory.Create();
            string tableName = ResourceStrings.GetString(178521);
            // If the report table already has the checked column, the same statement used at the
            // end of the method runs first. This keeps leftovers from an earlier call out of this
            // one.
            if (StringEquality.AreEqual(Holder0032.FindColumn(DatabaseNameResolver.Resolve(DBName), tableName, IntConstants.GetIndex(64120)), ResourceStrings.GetString(12982)))
            {
                stringBuilder1 = StringBuilderFactory.Create();
                StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178632));
                SingletonHolder044.ExecuteNonQuery(DatabaseNameResolver.Resolve(DBName), SingletonHolder116.ToText(stringBuilder1));
            }
            // The report table definition gets one column per day of the month. This matches the
            // day columns written into each row below.
            stringBuilder1 = StringBuilderFactory.Create();
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178679));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178732));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178807));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178868));
            string settingsSql;
            DataTable settingsTable;
            int total;
            string sql;
            int day;
            // The loop is bounded by days, so a 28-day month gets fewer day columns than a 31-day
            // month.
            for (day = IntConstants.GetIndex(64128); day <= days; day += IntConstants.GetIndex(64132))
            {
                StringBuilderAppender.Append(stringBuilder1, SingletonHolder45.Format(ResourceStrings.GetString(178925), day, ResourceStrings.GetString(178932)));
            }
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178969));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179028));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179085));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179138));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179197));
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179254));
            // The table definition must run before any row is inserted, because the inserts below
            // assume its columns exist.
            NonQueryExecutor.ExecuteScalar(DatabaseNameResolver.Resolve(DBName), SingletonHolder116.ToText(stringBuilder1));
            settingsSql = ResourceStrings.GetString(179343);
            settingsTable = DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), settingsSql)), IntConstants.GetIndex(64136));
            if (IntComparer.CountOf(Holder1342.GetRows(settingsTable)) > IntConstants.GetIndex(64140))
            {
                string firstSetting = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(settingsTable), IntConstants.GetIndex(64144)), ResourceStrings.GetString(179479)));
                string secondSetting = SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(SharedSlot141.GetColumnValue(Holder1342.GetRows(settingsTable), IntConstants.GetIndex(64148)), ResourceStrings.GetString(179510)));
            }
            // Each employee row is processed in place. Day cells are overwritten with status text,
            // and the counters restart for every row.
            int rowIndex = IntConstants.GetIndex(64152);
            while (rowIndex < IntComparer.CountOf(Holder1342.GetRows(dt)))
            {
                var row = SharedSlot141.GetColumnValue(Holder1342.GetRows(dt), rowIndex);
                // Counters per row: full days, half days, one-flag count, two more flag counts
                // that nothing here increments, and empty days. Only these feed the totals written
                // below.
                double fullDays = IntConstants.GetDouble(64156);
                double halfDays = IntConstants.GetDouble(64164);
                int flagCount = IntConstants.GetIndex(64172);
                int secondFlagCount = IntConstants.GetIndex(64176);
                int thirdFlagCount = IntConstants.GetIndex(64180);
                double emptyDays = IntConstants.GetDouble(64184);
                for (int dayIndex = IntConstants.GetIndex(64192); dayIndex <= days; dayIndex += IntConstants.GetIndex(64380))
                {
                    string dayColumn = "";
                    // Day numbers below the threshold are formatted with a pattern, and higher
                    // ones use plain integer text. The column name must match how the record
                    // lookup and the row columns are named.
                    if (dayIndex < IntConstants.GetIndex(64196))
                    {
                        dayColumn = ScopedHolder092.Format(ResourceStrings.GetString(39499), dayIndex);
                    }
                    else
                    {
                        dayColumn = SingletonHolder100.IntToString(ref dayIndex);
                    }
                    // Only days whose looked-up record does not contain the column name are
                    // classified. Days with such a record keep their cell untouched and add
                    // nothing to any counter.
                    if (!SingletonHolder058.Contains(SingletonHolder3.GetDayRecord(this, TextFormatter.Format(month, ResourceStrings.GetString(88886), dayColumn), DBName), dayColumn))
                    {
                        DateTime now = InstanceHolder044.Now();
                        string today = ScopedHolder101.Format(ref now, ResourceStrings.GetString(179537));
                        char[] todaySeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(64200));
                        todaySeparators[IntConstants.GetIndex(64204)] = (char)IntConstants.GetIndex(64208);
                        // Only in the current month (or a later one) is the day-of-month part of
                        // today compared with the loop day. A day later than today is blanked and
                        // not counted.
                        if ((year > now.Year || (year == now.Year && dmonth >= now.Month)) && InstanceHolder50.ParseInt(StringSplitter.Split(today, todaySeparators)[IntConstants.GetIndex(64212)]) < InstanceHolder50.ParseInt(SingletonHolder100.IntToString(ref dayIndex)))
                        {
                            RowValueSetter.SetValue(row, dayColumn, "");
                        }
                        else if (StringEquality.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dayColumn))), ResourceStrings.GetString(39499)))
                        {
                            RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                            emptyDays += IntConstants.GetDouble(64216);
                        }
                        else if (SingletonHolder058.Contains(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dayColumn))), ResourceStrings.GetString(5350)))
                        {
                            string cellText = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, dayColumn)));
                            char[] cellSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(64224));
                            cellSeparators[IntConstants.GetIndex(64228)] = (char)IntConstants.GetIndex(64232);
                            // Indexing assumes both parts exist. A cell holding the separator test
                            // text but too few pieces throws IndexOutOfRangeException here.
                            string[] cellParts = StringSplitter.Split(cellText, cellSeparators);
                            string firstPart = cellParts[IntConstants.GetIndex(64236)];
                            char[] firstSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(64240));
                            firstSeparators[IntConstants.GetIndex(64244)] = (char)IntConstants.GetIndex(64248);
                            string[] firstPieces = StringSplitter.Split(firstPart, firstSeparators);
                            string firstState = firstPieces[IntConstants.GetIndex(64252)];
                            // These discard reads still index the second piece. A part without it
                            // throws instead of passing silently.
                            _ = firstPieces[IntConstants.GetIndex(64256)];
                            string secondPart = cellParts[IntConstants.GetIndex(64260)];
                            char[] secondSeparators = CharArrayFactory.CreateArray(IntConstants.GetIndex(64264));
                            secondSeparators[IntConstants.GetIndex(64268)] = (char)IntConstants.GetIndex(64272);
                            string[] secondPieces = StringSplitter.Split(secondPart, secondSeparators);
                            string secondState = secondPieces[IntConstants.GetIndex(64276)];
                            _ = secondPieces[IntConstants.GetIndex(64280)];
                            // The two states form a 4x4 table. Both in the first state gives a
                            // full day. First then second gives a half day. Pairs in the third or
                            // fourth state mostly count as empty days.
                            if (StringEquality.AreEqual(firstState, ResourceStrings.GetString(39499)))
                            {
                                // A state value matching none of the four branches leaves the cell
                                // unchanged and adds to no counter.
                                if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(39499)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179559));
                                    fullDays += IntConstants.GetDouble(64284);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(12982)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179562));
                                    halfDays += IntConstants.GetDouble(64292);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(14008)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64300);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64308);
                                }
                            }
                            else if (StringEquality.AreEqual(firstState, ResourceStrings.GetString(12982)))
                            {
                                // When the first state is the second value, both the first and
                                // second follow-up states give the same flag mark and add one to
                                // flagCount.
                                if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(39499)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179567));
                                    flagCount += IntConstants.GetIndex(64316);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(12982)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179567));
                                    flagCount += IntConstants.GetIndex(64320);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(14008)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64324);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64332);
                                }
                            }
                            else if (StringEquality.AreEqual(firstState, ResourceStrings.GetString(14008)))
                            {
                                // With the third state first, only a fourth-state follow-up counts
                                // as a half day. The other three count as empty days, even though
                                // all four write the same cell text.
                                if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(39499)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64340);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(12982)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64348);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(14008)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    emptyDays += IntConstants.GetDouble(64356);
                                }
                                else if (StringEquality.AreEqual(secondState, ResourceStrings.GetString(14197)))
                                {
                                    RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                    halfDays += IntConstants.GetDouble(64364);
                                }
                            }
                            else if (StringEquality.AreEqual(firstState, ResourceStrings.GetString(14197)))
                            {
                                RowValueSetter.SetValue(row, dayColumn, ResourceStrings.GetString(179556));
                                halfDays += IntConstants.GetDouble(64372);
                            }
                        }
                    }
                }
                // Rows whose key column is empty after normalising are skipped. They get no
                // insert, although their day cells were still rewritten.
                if (!StringEquality.AreEqual(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(178480)))), ""))
                {
                    // days is fixed for the whole call, so either every row gets a remark in the
                    // same shape or none does. The number of joined fields depends on the month
                    // length.
                    if (days == IntConstants.GetIndex(64384))
                    {
                        string[] remarkParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(64388));
                        remarkParts[IntConstants.GetIndex(64392)] = ResourceStrings.GetString(6099);
                        // Every value taken from the row is escaped before it is joined into SQL
                        // text.
                        remarkParts[IntConstants.GetIndex(64396)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179572)))));
                        remarkParts[IntConstants.GetIndex(64400)] = ResourceStrings.GetString(13738);
                        remarkParts[IntConstants.GetIndex(64404)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179577)))));
                        remarkParts[IntConstants.GetIndex(64408)] = ResourceStrings.GetString(75);
                        remark = StringJoiner.Join(remarkParts);
                    }
                    else if (days == IntConstants.GetIndex(64412))
                    {
                        remark = TextFormatter.Format(ResourceStrings.GetString(6099), EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179572))))), ResourceStrings.GetString(75));
                    }
                    else if (days == IntConstants.GetIndex(64416))
                    {
                        string[] remarkParts = StringArrayFactory.CreateArray(IntConstants.GetIndex(64420));
                        remarkParts[IntConstants.GetIndex(64424)] = ResourceStrings.GetString(6099);
                        remarkParts[IntConstants.GetIndex(64428)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179572)))));
                        remarkParts[IntConstants.GetIndex(64432)] = ResourceStrings.GetString(13738);
                        remarkParts[IntConstants.GetIndex(64436)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179577)))));
                        remarkParts[IntConstants.GetIndex(64440)] = ResourceStrings.GetString(13738);
                        remarkParts[IntConstants.GetIndex(64444)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179582)))));
                        remarkParts[IntConstants.GetIndex(64448)] = ResourceStrings.GetString(75);
                        remark = StringJoiner.Join(remarkParts);
                    }
                    stringBuilder1 = StringBuilderFactory.Create();
                    string rowKey = StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179587))));
                    // An empty overtimebegin, which means the month length matched none of the
                    // three cases, selects a different insert prefix from the one that takes the
                    // overtime start.
                    if (TextChecks.IsEmpty(overtimebegin))
                    {
                        StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(179592));
                    }
                    else
                    {
                        StringBuilderAppender.Append(stringBuilder1, TextFormatter.Format(ResourceStrings.GetString(180024), overtimebegin, ResourceStrings.GetString(180320)));
                    }

                    // Each block appends two quoted values followed by a separator. The order of
                    // the blocks must follow the column order in the insert prefix.
                    string[] fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64452));
                    fields[IntConstants.GetIndex(64456)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64460)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(178480)))));
                    fields[IntConstants.GetIndex(64464)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64468)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180460)))));
                    fields[IntConstants.GetIndex(64472)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64476));
                    fields[IntConstants.GetIndex(64480)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64484)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(179587)))));
                    fields[IntConstants.GetIndex(64488)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64492)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180485)))));
                    fields[IntConstants.GetIndex(64496)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    // This single value uses the same quote-and-separator form as the paired
                    // blocks.
                    StringBuilderAppender.Append(stringBuilder1, TextFormatter.Format(ResourceStrings.GetString(6099), EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180490))))), ResourceStrings.GetString(3631)));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64500));
                    fields[IntConstants.GetIndex(64504)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64508)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180495)))));
                    fields[IntConstants.GetIndex(64512)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64516)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180500)))));
                    fields[IntConstants.GetIndex(64520)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64524));
                    fields[IntConstants.GetIndex(64528)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64532)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180505)))));
                    fields[IntConstants.GetIndex(64536)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64540)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180510)))));
                    fields[IntConstants.GetIndex(64544)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64548));
                    fields[IntConstants.GetIndex(64552)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64556)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180515)))));
                    fields[IntConstants.GetIndex(64560)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64564)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180520)))));
                    fields[IntConstants.GetIndex(64568)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64572));
                    fields[IntConstants.GetIndex(64576)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64580)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180525)))));
                    fields[IntConstants.GetIndex(64584)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64588)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(601)))));
                    fields[IntConstants.GetIndex(64592)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64596));
                    fields[IntConstants.GetIndex(64600)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64604)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(2538)))));
                    fields[IntConstants.GetIndex(64608)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64612)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180530)))));
                    fields[IntConstants.GetIndex(64616)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64620));
                    fields[IntConstants.GetIndex(64624)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64628)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180535)))));
                    fields[IntConstants.GetIndex(64632)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64636)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180540)))));
                    fields[IntConstants.GetIndex(64640)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64644));
                    fields[IntConstants.GetIndex(64648)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64652)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(2358)))));
                    fields[IntConstants.GetIndex(64656)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64660)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(753)))));
                    fields[IntConstants.GetIndex(64664)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64668));
                    fields[IntConstants.GetIndex(64672)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64676)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180545)))));
                    fields[IntConstants.GetIndex(64680)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64684)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(2378)))));
                    fields[IntConstants.GetIndex(64688)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    // This value is wrapped with a different leading and trailing fragment from
                    // its neighbours, so it does not share their quoting.
                    StringBuilderAppender.Append(stringBuilder1, TextFormatter.Format(ResourceStrings.GetString(180550), EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180557))))), ResourceStrings.GetString(5400)));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64692));
                    fields[IntConstants.GetIndex(64696)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64700)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(775)))));
                    fields[IntConstants.GetIndex(64704)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64708)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180562)))));
                    fields[IntConstants.GetIndex(64712)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64716));
                    fields[IntConstants.GetIndex(64720)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64724)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180567)))));
                    fields[IntConstants.GetIndex(64728)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64732)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(2533)))));
                    fields[IntConstants.GetIndex(64736)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    fields = StringArrayFactory.CreateArray(IntConstants.GetIndex(64740));
                    fields[IntConstants.GetIndex(64744)] = ResourceStrings.GetString(6099);
                    fields[IntConstants.GetIndex(64748)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180572)))));
                    fields[IntConstants.GetIndex(64752)] = ResourceStrings.GetString(13738);
                    fields[IntConstants.GetIndex(64756)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180577)))));
                    fields[IntConstants.GetIndex(64760)] = ResourceStrings.GetString(3631);
                    StringBuilderAppender.Append(stringBuilder1, StringJoiner.Join(fields));

                    // The two totals layouts differ only in whether the remark is put between the
                    // row values and the counters. An empty remark leaves it out completely.
                    if (TextChecks.IsEmpty(remark))
                    {
                        object[] totals = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(64764));
                        totals[IntConstants.GetIndex(64768)] = ResourceStrings.GetString(6099);
                        totals[IntConstants.GetIndex(64772)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180582)))));
                        totals[IntConstants.GetIndex(64776)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64780)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180587)))));
                        totals[IntConstants.GetIndex(64784)] = ResourceStrings.GetString(13738);
                        // halfDays goes through a text conversion, while the other counters are
                        // joined as raw objects, so their textual form comes from the default
                        // conversion.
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
                        totals[IntConstants.GetIndex(64828)] = fullDays;
                        totals[IntConstants.GetIndex(64832)] = ResourceStrings.GetString(22323);
                        StringBuilderAppender.Append(stringBuilder1, ScopedHolder093.Join(totals));
                    }
                    else
                    {
                        object[] totals = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(64836));
                        totals[IntConstants.GetIndex(64840)] = ResourceStrings.GetString(6099);
                        totals[IntConstants.GetIndex(64844)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180582)))));
                        totals[IntConstants.GetIndex(64848)] = ResourceStrings.GetString(13738);
                        totals[IntConstants.GetIndex(64852)] = EscapeSql(StaticHolder010.Normalize(SingletonHolder116.ToText(RowFieldAccessor.IsNotNull(row, ResourceStrings.GetString(180587)))));
                        totals[IntConstants.GetIndex(64856)] = ResourceStrings.GetString(5400);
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
                        StringBuilderAppender.Append(stringBuilder1, ScopedHolder093.Join(totals));
                    }
                    // One insert runs per qualifying row. If one insert fails, the exception ends
                    // the method after earlier rows have already been written.
                    NonQueryExecutor.ExecuteScalar(DatabaseNameResolver.Resolve(DBName), SingletonHolder116.ToText(stringBuilder1));
                }
                rowIndex += IntConstants.GetIndex(64920);
            }
            // total is read before paging and then placed into the page query text.
            total = Holder1212.GetValue(this, DBName);
            sql = ResourceStrings.GetString(180592);
            result = DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), sql)), IntConstants.GetIndex(64924));
            // count is the number of rows in the unpaged result, so callers get the full total and
            // not the page size.
            count = IntComparer.CountOf(Holder1342.GetRows(result));
            object[] pageParts = ObjectArrayFactory.CreateArray(IntConstants.GetIndex(64928));
            pageParts[IntConstants.GetIndex(64932)] = ResourceStrings.GetString(180669);
            pageParts[IntConstants.GetIndex(64936)] = total;
            pageParts[IntConstants.GetIndex(64940)] = ResourceStrings.GetString(180969);
            // page is added directly to pagesize, so it works as a zero-based row offset. For
            // example, page 20 with pagesize 10 selects rows 21 to 30.
            pageParts[IntConstants.GetIndex(64944)] = page + IntConstants.GetIndex(64948);
            pageParts[IntConstants.GetIndex(64952)] = ResourceStrings.GetString(98173);
            pageParts[IntConstants.GetIndex(64956)] = page + pagesize;
            sql = ScopedHolder093.Join(pageParts);
            result = DataTableQuery.Wrap(Lilac.CreateCommand(ConnectionFactory.Build(DatabaseNameResolver.Resolve(DBName), sql)), IntConstants.GetIndex(64960));
            // The statement that was run conditionally at the start now runs unconditionally,
            // after the page has been read into memory.
            stringBuilder1 = StringBuilderFactory.Create();
            StringBuilderAppender.Append(stringBuilder1, ResourceStrings.GetString(178632));
            NonQueryExecutor.ExecuteScalar(DatabaseNameResolver.Resolve(DBName), SingletonHolder116.ToText(stringBuilder1));
            return result;
        }
    }
}
