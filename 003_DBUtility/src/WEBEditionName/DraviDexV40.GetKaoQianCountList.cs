/*
 * Builds a paged monthly report. It reads per-employee rows for one month, rewrites each day's
 * cell from its recorded state into a display value while tallying counters per row, executes one
 * statement per row built from those values, then queries one page back. The month string drives
 * the whole method: its year and month fix the number of days, and that count chooses the
 * month-dependent SQL fragments, the number of per-day fragments in the setup statement and the
 * bound of the day loop. The order of steps matters: the source query feeds PageDataLoader.Load,
 * the per-day statement runs before any per-row statement, and count is filled before the page
 * query runs.
 */
using Model;
using Support;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// month must hold a parseable year and month even though its filter is optional;
        /// employeeid only narrows the source query; page and pagesize bound the final query; count
        /// receives the row total of the unpaged query, not the size of the page returned; DBName
        /// selects the database for every call made here.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            string empworkupstype = "";
            string empworkdowntype = "";
            string empworkdatatype = "";
            string text = "";
            string sqlwhere = "";
            string filterEmployeeBy = "";
            // The employee filter is added only for a non-empty id; the id passes through SqlText
            // between two fixed fragments and is appended after the month filter at the end of the
            // source query.
            if (!string.IsNullOrEmpty(employeeid))
            {
                filterEmployeeBy = string.Concat(StringTable.GetString(168388), SqlText(employeeid), StringTable.GetString(3626));
            }
            // sqlwhere starts empty, so it ends up as either this single month fragment or nothing
            // at all.
            if (!string.IsNullOrEmpty(month))
            {
                sqlwhere = string.Concat(sqlwhere, StringTable.GetString(168421), SqlText(month), StringTable.GetString(3626));
            }
            // Parsing runs whether or not month was empty, so a month text that does not split
            // into parseable year and month parts makes int.Parse or the array index throw before
            // any query runs.
            string monthText = SingletonHolder116.ToText(month);
            char[] monthSeparators = new char[IntConstants.GetIndex(121728)];
            monthSeparators[IntConstants.GetIndex(121732)] = (char)IntConstants.GetIndex(121736);
            string[] monthParts = monthText.Split(monthSeparators);
            int year = int.Parse(monthParts[IntConstants.GetIndex(121740)]);
            int monthNumber = int.Parse(monthParts[IntConstants.GetIndex(121744)]);
            // The day count comes from the current thread culture's calendar, so the year and
            // month are read in that calendar's terms.
            int daysInMonth = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(year, monthNumber);
            // Exactly one of three day counts sets all three month-dependent fragments; any other
            // count leaves all three empty, which then adds nothing to the source query and
            // selects the other statement head at the per-row step.
            if (daysInMonth == IntConstants.GetIndex(121748))
            {
                empworkupstype = StringTable.GetString(168514);
                empworkdowntype = StringTable.GetString(168605);
                empworkdatatype = StringTable.GetString(168720);
            }
            else if (daysInMonth == IntConstants.GetIndex(121752))
            {
                empworkupstype = StringTable.GetString(168739);
                empworkdowntype = StringTable.GetString(168788);
                empworkdatatype = StringTable.GetString(168847);
            }
            else if (daysInMonth == IntConstants.GetIndex(121756))
            {
                empworkupstype = StringTable.GetString(168858);
                empworkdowntype = StringTable.GetString(168996);
                empworkdatatype = StringTable.GetString(169166);
            }

            DataTable resultTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // The source query is assembled from fixed fragments, with the month-dependent
            // fragments spliced in at two points; those points must stay where they are because
            // the fragments are only text joined into one statement.
            stringBuilder.Append(StringTable.GetString(169193));
            stringBuilder.Append(StringTable.GetString(169559));
            stringBuilder.Append(StringTable.GetString(169919));
            stringBuilder.Append(StringTable.GetString(170145));
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(170413), empworkupstype));
            stringBuilder.Append(StringTable.GetString(170510));
            stringBuilder.Append(StringTable.GetString(170666));
            stringBuilder.Append(StringTable.GetString(170814));
            stringBuilder.Append(StringTable.GetString(170929));
            stringBuilder.Append(StringTable.GetString(171044));
            stringBuilder.Append(StringTable.GetString(171161));
            stringBuilder.Append(StringTable.GetString(171272));
            stringBuilder.Append(StringTable.GetString(171385));
            stringBuilder.Append(StringTable.GetString(171523));
            stringBuilder.Append(StringTable.GetString(171691));
            stringBuilder.Append(StringTable.GetString(171863));
            stringBuilder.Append(StringTable.GetString(172037));
            stringBuilder.Append(StringTable.GetString(172207));
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(172379), empworkdowntype));
            // AppendAll writes the closing fragment, then the month filter, then the employee
            // filter, in that order, so either filter can be empty without breaking the statement.
            SharedHolder036.AppendAll(stringBuilder, StringTable.GetString(172420), sqlwhere, filterEmployeeBy);
            // Query returns a DataSet, and only the table at the configured index is kept.
            dataTable = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(stringBuilder)).Tables[IntConstants.GetIndex(121760)];
            // The row loop reads the output of PageDataLoader.Load, not the raw table; the first
            // of the three column names passed here is also the key column checked before each row
            // is written.
            dataTable2 = PageDataLoader.Load(this, dataTable, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));

            StringBuilder stringBuilder2 = new StringBuilder();
            string commandText = StringTable.GetString(178521);
            // The same statement that runs just before returning is run here too, but only when
            // the check query's single value converts to the matching text; a run that threw
            // before its end and skipped that final call is handled here on the next call.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(commandText, IntConstants.GetIndex(121764))) == StringTable.GetString(12982))
            {
                stringBuilder2 = new StringBuilder();
                stringBuilder2.Append(StringTable.GetString(178632));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder2));
            }

            // The setup statement gets one formatted fragment per day index up to daysInMonth, so
            // its shape changes with the month; the day cells written later must match these
            // fragments.
            stringBuilder2 = new StringBuilder();
            stringBuilder2.Append(StringTable.GetString(178679));
            stringBuilder2.Append(StringTable.GetString(178732));
            stringBuilder2.Append(StringTable.GetString(178807));
            stringBuilder2.Append(StringTable.GetString(178868));
            for (int day = IntConstants.GetIndex(121772); day <= daysInMonth; day += IntConstants.GetIndex(121776))
            {
                stringBuilder2.Append(SingletonHolder45.Format(StringTable.GetString(178925), day, StringTable.GetString(178932)));
            }
            stringBuilder2.Append(StringTable.GetString(178969));
            stringBuilder2.Append(StringTable.GetString(179028));
            stringBuilder2.Append(StringTable.GetString(179085));
            stringBuilder2.Append(StringTable.GetString(179138));
            stringBuilder2.Append(StringTable.GetString(179197));
            stringBuilder2.Append(StringTable.GetString(179254));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));

            // Rows are handled one at a time, and each row that passes the key check causes its
            // own database call.
            int rowIndex = IntConstants.GetIndex(121796);
            while (rowIndex < dataTable2.Rows.Count)
            {
                var row = dataTable2.Rows[rowIndex];
                // The counters are reset for every row, so the totals written for a row count only
                // that row's days.
                double primaryCount = IntConstants.GetDouble(121800);
                double secondaryCount = IntConstants.GetDouble(121808);
                int otherCount = IntConstants.GetIndex(121816);
                int reservedCount1 = IntConstants.GetIndex(121820);
                int reservedCount2 = IntConstants.GetIndex(121824);
                double mixedCount = IntConstants.GetDouble(121828);
                // day is passed by ref to FormatNumber both here and in the date test, so the loop
                // counter holds whatever value that method leaves in it.
                for (int day = IntConstants.GetIndex(121836); day <= daysInMonth; day += IntConstants.GetIndex(122024))
                {
                    string dayColumn = "";
                    // Days below the threshold get their column name from the format pattern, and
                    // the rest from FormatNumber; the resulting name both keys the lookup and
                    // indexes the row's column.
                    if (day < IntConstants.GetIndex(121840))
                    {
                        dayColumn = ScopedHolder092.Format(StringTable.GetString(39499), day);
                    }
                    else
                    {
                        dayColumn = SingletonHolder100.FormatNumber(ref day);
                    }
                    // When the lookup for month, separator and day returns text containing the day
                    // name, the day is skipped entirely: its cell keeps its value and no counter
                    // changes.
                    if (SingletonHolder3.Lookup(this, string.Concat(month, StringTable.GetString(88886), dayColumn), DBName).Contains(dayColumn))
                    {
                        continue;
                    }

                    // DateTime.Now is read again for every day, and today's text is formatted and
                    // split so that one part of it can be compared as a number.
                    DateTime now = DateTime.Now;
                    string todayText = ScopedHolder101.Format(ref now, StringTable.GetString(179537));
                    char[] dateSeparators = new char[IntConstants.GetIndex(121844)];
                    dateSeparators[IntConstants.GetIndex(121848)] = (char)IntConstants.GetIndex(121852);
                    // A day is blanked when the report month is the current month or a later one
                    // and the compared part of today's date is below the day number. For example,
                    // a part of 15 against day 20 gives 15 < 20 and blanks the cell, while day 10
                    // falls through to the state checks.
                    if ((year > now.Year || (year == now.Year && monthNumber >= now.Month)) && int.Parse(todayText.Split(dateSeparators)[IntConstants.GetIndex(121856)]) < int.Parse(SingletonHolder100.FormatNumber(ref day)))
                    {
                        RowValueSetter.SetValue(row, dayColumn, "");
                    }
                    else if (row[dayColumn].ToString().Trim() == StringTable.GetString(39499))
                    {
                        RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                        mixedCount += IntConstants.GetDouble(121860);
                    }
                    else if (row[dayColumn].ToString().Trim().Contains(StringTable.GetString(5350)))
                    {
                        string cellText = row[dayColumn].ToString().Trim();
                        char[] segmentSeparators = new char[IntConstants.GetIndex(121868)];
                        segmentSeparators[IntConstants.GetIndex(121872)] = (char)IntConstants.GetIndex(121876);
                        string[] segments = cellText.Split(segmentSeparators);
                        string firstSegment = segments[IntConstants.GetIndex(121880)];
                        char[] firstSeparators = new char[IntConstants.GetIndex(121884)];
                        firstSeparators[IntConstants.GetIndex(121888)] = (char)IntConstants.GetIndex(121892);
                        string firstState = firstSegment.Split(firstSeparators)[IntConstants.GetIndex(121896)];
                        string secondSegment = segments[IntConstants.GetIndex(121904)];
                        char[] secondSeparators = new char[IntConstants.GetIndex(121908)];
                        secondSeparators[IntConstants.GetIndex(121912)] = (char)IntConstants.GetIndex(121916);
                        string secondState = secondSegment.Split(secondSeparators)[IntConstants.GetIndex(121920)];
                        // The pair of states selects both the display text and the counter. With
                        // first and second both equal to the marker, the cell gets its own value
                        // and primaryCount grows. With the marker followed by the second state,
                        // secondaryCount grows. With the marker followed by either of the last two
                        // states, mixedCount grows. A pair that matches no branch leaves the cell
                        // and the counters unchanged.
                        if (firstState == StringTable.GetString(39499))
                        {
                            if (secondState == StringTable.GetString(39499))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179559));
                                primaryCount += IntConstants.GetDouble(121928);
                            }
                            else if (secondState == StringTable.GetString(12982))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179562));
                                secondaryCount += IntConstants.GetDouble(121936);
                            }
                            else if (secondState == StringTable.GetString(14008))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121944);
                            }
                            else if (secondState == StringTable.GetString(14197))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121952);
                            }
                        }
                        else if (firstState == StringTable.GetString(12982))
                        {
                            if (secondState == StringTable.GetString(39499))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179567));
                                otherCount += IntConstants.GetIndex(121960);
                            }
                            else if (secondState == StringTable.GetString(12982))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179567));
                                otherCount += IntConstants.GetIndex(121964);
                            }
                            else if (secondState == StringTable.GetString(14008))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121968);
                            }
                            else if (secondState == StringTable.GetString(14197))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121976);
                            }
                        }
                        else if (firstState == StringTable.GetString(14008))
                        {
                            if (secondState == StringTable.GetString(39499))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121984);
                            }
                            else if (secondState == StringTable.GetString(12982))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(121992);
                            }
                            else if (secondState == StringTable.GetString(14008))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                mixedCount += IntConstants.GetDouble(122000);
                            }
                            else if (secondState == StringTable.GetString(14197))
                            {
                                RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                                secondaryCount += IntConstants.GetDouble(122008);
                            }
                        }
                        else if (firstState == StringTable.GetString(14197))
                        {
                            RowValueSetter.SetValue(row, dayColumn, StringTable.GetString(179556));
                            secondaryCount += IntConstants.GetDouble(122016);
                        }
                    }
                }

                // A row whose key column, the first column name given to PageDataLoader.Load, is
                // blank after trimming is skipped, so no statement is executed for it; its
                // counters are simply dropped.
                if (!(row[StringTable.GetString(178480)].ToString().Trim() == ""))
                {
                    // text gathers one, two or three extra row columns depending on the day count,
                    // each wrapped in the same opening and closing fragments with a separator
                    // between them; when none of the three counts matches, this step sets nothing.
                    if (daysInMonth == IntConstants.GetIndex(122028))
                    {
                        string[] valueParts = new string[IntConstants.GetIndex(122032)];
                        valueParts[IntConstants.GetIndex(122036)] = StringTable.GetString(6099);
                        valueParts[IntConstants.GetIndex(122040)] = row[StringTable.GetString(179572)].ToString().Trim();
                        valueParts[IntConstants.GetIndex(122044)] = StringTable.GetString(13738);
                        valueParts[IntConstants.GetIndex(122048)] = row[StringTable.GetString(179577)].ToString().Trim();
                        valueParts[IntConstants.GetIndex(122052)] = StringTable.GetString(75);
                        text = string.Concat(valueParts);
                    }
                    else if (daysInMonth == IntConstants.GetIndex(122056))
                    {
                        text = string.Concat(StringTable.GetString(6099), row[StringTable.GetString(179572)].ToString().Trim(), StringTable.GetString(75));
                    }
                    else if (daysInMonth == IntConstants.GetIndex(122060))
                    {
                        string[] valueParts = new string[IntConstants.GetIndex(122064)];
                        valueParts[IntConstants.GetIndex(122068)] = StringTable.GetString(6099);
                        valueParts[IntConstants.GetIndex(122072)] = row[StringTable.GetString(179572)].ToString().Trim();
                        valueParts[IntConstants.GetIndex(122076)] = StringTable.GetString(13738);
                        valueParts[IntConstants.GetIndex(122080)] = row[StringTable.GetString(179577)].ToString().Trim();
                        valueParts[IntConstants.GetIndex(122084)] = StringTable.GetString(13738);
                        valueParts[IntConstants.GetIndex(122088)] = row[StringTable.GetString(179582)].ToString().Trim();
                        valueParts[IntConstants.GetIndex(122092)] = StringTable.GetString(75);
                        text = string.Concat(valueParts);
                    }

                    stringBuilder2 = new StringBuilder();
                    // The statement head depends on whether a month-dependent fragment was chosen
                    // at the start, so the value list that follows must line up with the column
                    // list in whichever head is used.
                    if (string.IsNullOrEmpty(empworkdatatype))
                    {
                        stringBuilder2.Append(StringTable.GetString(179592));
                    }
                    else
                    {
                        stringBuilder2.Append(string.Concat(StringTable.GetString(180024), empworkdatatype, StringTable.GetString(180320)));
                    }

                    // Each pairN array joins two trimmed row values with the same opening,
                    // separator and closing fragments; the column order here is fixed and must
                    // match the statement head.
                    string[] pair1 = new string[IntConstants.GetIndex(122096)];
                    pair1[IntConstants.GetIndex(122100)] = StringTable.GetString(6099);
                    pair1[IntConstants.GetIndex(122104)] = row[StringTable.GetString(178480)].ToString().Trim();
                    pair1[IntConstants.GetIndex(122108)] = StringTable.GetString(13738);
                    pair1[IntConstants.GetIndex(122112)] = row[StringTable.GetString(180460)].ToString().Trim();
                    pair1[IntConstants.GetIndex(122116)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair1));

                    string[] pair2 = new string[IntConstants.GetIndex(122120)];
                    pair2[IntConstants.GetIndex(122124)] = StringTable.GetString(6099);
                    pair2[IntConstants.GetIndex(122128)] = row[StringTable.GetString(179587)].ToString().Trim();
                    pair2[IntConstants.GetIndex(122132)] = StringTable.GetString(13738);
                    pair2[IntConstants.GetIndex(122136)] = row[StringTable.GetString(180485)].ToString().Trim();
                    pair2[IntConstants.GetIndex(122140)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair2));

                    // This value is wrapped on its own rather than as a pair, with the same
                    // opening and closing fragments.
                    stringBuilder2.Append(string.Concat(StringTable.GetString(6099), row[StringTable.GetString(180490)].ToString().Trim(), StringTable.GetString(3631)));

                    string[] pair3 = new string[IntConstants.GetIndex(122144)];
                    pair3[IntConstants.GetIndex(122148)] = StringTable.GetString(6099);
                    pair3[IntConstants.GetIndex(122152)] = row[StringTable.GetString(180495)].ToString().Trim();
                    pair3[IntConstants.GetIndex(122156)] = StringTable.GetString(13738);
                    pair3[IntConstants.GetIndex(122160)] = row[StringTable.GetString(180500)].ToString().Trim();
                    pair3[IntConstants.GetIndex(122164)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair3));

                    string[] pair4 = new string[IntConstants.GetIndex(122168)];
                    pair4[IntConstants.GetIndex(122172)] = StringTable.GetString(6099);
                    pair4[IntConstants.GetIndex(122176)] = row[StringTable.GetString(180505)].ToString().Trim();
                    pair4[IntConstants.GetIndex(122180)] = StringTable.GetString(13738);
                    pair4[IntConstants.GetIndex(122184)] = row[StringTable.GetString(180510)].ToString().Trim();
                    pair4[IntConstants.GetIndex(122188)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair4));

                    string[] pair5 = new string[IntConstants.GetIndex(122192)];
                    pair5[IntConstants.GetIndex(122196)] = StringTable.GetString(6099);
                    pair5[IntConstants.GetIndex(122200)] = row[StringTable.GetString(180515)].ToString().Trim();
                    pair5[IntConstants.GetIndex(122204)] = StringTable.GetString(13738);
                    pair5[IntConstants.GetIndex(122208)] = row[StringTable.GetString(180520)].ToString().Trim();
                    pair5[IntConstants.GetIndex(122212)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair5));

                    string[] pair6 = new string[IntConstants.GetIndex(122216)];
                    pair6[IntConstants.GetIndex(122220)] = StringTable.GetString(6099);
                    pair6[IntConstants.GetIndex(122224)] = row[StringTable.GetString(180525)].ToString().Trim();
                    pair6[IntConstants.GetIndex(122228)] = StringTable.GetString(13738);
                    pair6[IntConstants.GetIndex(122232)] = row[StringTable.GetString(601)].ToString().Trim();
                    pair6[IntConstants.GetIndex(122236)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair6));

                    string[] pair7 = new string[IntConstants.GetIndex(122240)];
                    pair7[IntConstants.GetIndex(122244)] = StringTable.GetString(6099);
                    pair7[IntConstants.GetIndex(122248)] = row[StringTable.GetString(2538)].ToString().Trim();
                    pair7[IntConstants.GetIndex(122252)] = StringTable.GetString(13738);
                    pair7[IntConstants.GetIndex(122256)] = row[StringTable.GetString(180530)].ToString().Trim();
                    pair7[IntConstants.GetIndex(122260)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair7));

                    string[] pair8 = new string[IntConstants.GetIndex(122264)];
                    pair8[IntConstants.GetIndex(122268)] = StringTable.GetString(6099);
                    pair8[IntConstants.GetIndex(122272)] = row[StringTable.GetString(180535)].ToString().Trim();
                    pair8[IntConstants.GetIndex(122276)] = StringTable.GetString(13738);
                    pair8[IntConstants.GetIndex(122280)] = row[StringTable.GetString(180540)].ToString().Trim();
                    pair8[IntConstants.GetIndex(122284)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair8));

                    string[] pair9 = new string[IntConstants.GetIndex(122288)];
                    pair9[IntConstants.GetIndex(122292)] = StringTable.GetString(6099);
                    pair9[IntConstants.GetIndex(122296)] = row[StringTable.GetString(2358)].ToString().Trim();
                    pair9[IntConstants.GetIndex(122300)] = StringTable.GetString(13738);
                    pair9[IntConstants.GetIndex(122304)] = row[StringTable.GetString(753)].ToString().Trim();
                    pair9[IntConstants.GetIndex(122308)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair9));

                    string[] pair10 = new string[IntConstants.GetIndex(122312)];
                    pair10[IntConstants.GetIndex(122316)] = StringTable.GetString(6099);
                    pair10[IntConstants.GetIndex(122320)] = row[StringTable.GetString(180545)].ToString().Trim();
                    pair10[IntConstants.GetIndex(122324)] = StringTable.GetString(13738);
                    pair10[IntConstants.GetIndex(122328)] = row[StringTable.GetString(2378)].ToString().Trim();
                    pair10[IntConstants.GetIndex(122332)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair10));

                    // This single value uses a different opening and closing fragment from the
                    // pairs around it.
                    stringBuilder2.Append(string.Concat(StringTable.GetString(180550), row[StringTable.GetString(180557)].ToString().Trim(), StringTable.GetString(5400)));

                    string[] pair11 = new string[IntConstants.GetIndex(122336)];
                    pair11[IntConstants.GetIndex(122340)] = StringTable.GetString(6099);
                    pair11[IntConstants.GetIndex(122344)] = row[StringTable.GetString(775)].ToString().Trim();
                    pair11[IntConstants.GetIndex(122348)] = StringTable.GetString(13738);
                    pair11[IntConstants.GetIndex(122352)] = row[StringTable.GetString(180562)].ToString().Trim();
                    pair11[IntConstants.GetIndex(122356)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair11));

                    string[] pair12 = new string[IntConstants.GetIndex(122360)];
                    pair12[IntConstants.GetIndex(122364)] = StringTable.GetString(6099);
                    pair12[IntConstants.GetIndex(122368)] = row[StringTable.GetString(180567)].ToString().Trim();
                    pair12[IntConstants.GetIndex(122372)] = StringTable.GetString(13738);
                    pair12[IntConstants.GetIndex(122376)] = row[StringTable.GetString(2533)].ToString().Trim();
                    pair12[IntConstants.GetIndex(122380)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair12));

                    string[] pair13 = new string[IntConstants.GetIndex(122384)];
                    pair13[IntConstants.GetIndex(122388)] = StringTable.GetString(6099);
                    pair13[IntConstants.GetIndex(122392)] = row[StringTable.GetString(180572)].ToString().Trim();
                    pair13[IntConstants.GetIndex(122396)] = StringTable.GetString(13738);
                    pair13[IntConstants.GetIndex(122400)] = row[StringTable.GetString(180577)].ToString().Trim();
                    pair13[IntConstants.GetIndex(122404)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(pair13));

                    // Without month-dependent text, the tail holds two row values and then the
                    // counters in a fixed order: secondaryCount, otherCount, mixedCount,
                    // reservedCount1, reservedCount2, then primaryCount between its own fragments.
                    if (string.IsNullOrEmpty(text))
                    {
                        object[] totals = new object[IntConstants.GetIndex(122408)];
                        totals[IntConstants.GetIndex(122412)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(122416)] = row[StringTable.GetString(180582)].ToString().Trim();
                        totals[IntConstants.GetIndex(122420)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122424)] = row[StringTable.GetString(180587)].ToString().Trim();
                        totals[IntConstants.GetIndex(122428)] = StringTable.GetString(13738);
                        // secondaryCount is rendered through Holder0952.ToText, while the other
                        // counters are objects that string.Concat turns into text with their own
                        // ToString.
                        totals[IntConstants.GetIndex(122432)] = Holder0952.ToText(ref secondaryCount);
                        totals[IntConstants.GetIndex(122436)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122440)] = otherCount;
                        totals[IntConstants.GetIndex(122444)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122448)] = mixedCount;
                        totals[IntConstants.GetIndex(122452)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122456)] = reservedCount1;
                        totals[IntConstants.GetIndex(122460)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122464)] = reservedCount2;
                        totals[IntConstants.GetIndex(122468)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(122472)] = primaryCount;
                        totals[IntConstants.GetIndex(122476)] = StringTable.GetString(22323);
                        stringBuilder2.Append(string.Concat(totals));
                    }
                    else
                    {
                        // With month-dependent text, the same tail is written with text inserted
                        // between the two row values and the counters, inside its own pair of
                        // fragments.
                        object[] totals = new object[IntConstants.GetIndex(122480)];
                        totals[IntConstants.GetIndex(122484)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(122488)] = row[StringTable.GetString(180582)].ToString().Trim();
                        totals[IntConstants.GetIndex(122492)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122496)] = row[StringTable.GetString(180587)].ToString().Trim();
                        totals[IntConstants.GetIndex(122500)] = StringTable.GetString(5400);
                        totals[IntConstants.GetIndex(122504)] = text;
                        totals[IntConstants.GetIndex(122508)] = StringTable.GetString(65462);
                        totals[IntConstants.GetIndex(122512)] = Holder0952.ToText(ref secondaryCount);
                        totals[IntConstants.GetIndex(122516)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122520)] = otherCount;
                        totals[IntConstants.GetIndex(122524)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122528)] = mixedCount;
                        totals[IntConstants.GetIndex(122532)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122536)] = reservedCount1;
                        totals[IntConstants.GetIndex(122540)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(122544)] = reservedCount2;
                        totals[IntConstants.GetIndex(122548)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(122552)] = primaryCount;
                        totals[IntConstants.GetIndex(122556)] = StringTable.GetString(22323);
                        stringBuilder2.Append(string.Concat(totals));
                    }
                    // Each kept row is written as soon as it has been built; an exception here
                    // stops the loop, leaving the rows already written in place and skipping the
                    // final statement.
                    DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
                }
                rowIndex += IntConstants.GetIndex(122564);
            }

            // companyNumber is fetched once and placed in the page query below.
            int companyNumber = Holder1212.GetNumber(this, DBName);
            string pageSql = StringTable.GetString(180592);
            // count is the number of rows the counting query returns, taken before paging, so
            // callers see the full total rather than the size of the page.
            resultTable = DbHelperSQL.getDataBase(DBName).Query(pageSql).Tables[IntConstants.GetIndex(122568)];
            count = resultTable.Rows.Count;
            // The page query places companyNumber, then page plus a fixed offset as the lower
            // bound, then page plus pagesize as the upper bound, so page acts as a row offset. For
            // example, page 20 with pagesize 10 gives an upper bound of 30.
            object[] pageParts = new object[IntConstants.GetIndex(122572)];
            pageParts[IntConstants.GetIndex(122576)] = StringTable.GetString(180669);
            pageParts[IntConstants.GetIndex(122580)] = companyNumber;
            pageParts[IntConstants.GetIndex(122584)] = StringTable.GetString(180969);
            pageParts[IntConstants.GetIndex(122588)] = page + IntConstants.GetIndex(122592);
            pageParts[IntConstants.GetIndex(122596)] = StringTable.GetString(98173);
            pageParts[IntConstants.GetIndex(122600)] = page + pagesize;
            pageSql = string.Concat(pageParts);
            resultTable = DbHelperSQL.getDataBase(DBName).Query(pageSql).Tables[IntConstants.GetIndex(122604)];

            // The same statement that may run before the setup statement runs again here,
            // unconditionally, once the page has been read into resultTable.
            stringBuilder2 = new StringBuilder();
            stringBuilder2.Append(StringTable.GetString(178632));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
            // Only the page table is returned; the total row count reaches the caller through
            // count.
            return resultTable;
        }
    }
}
