/*
 * Builds a paged month report from employee day cells. It reads a month's rows with a query whose
 * columns depend on how many days the month has. It turns each day's cell into a marker and adds
 * to per-row counters, then writes one summary statement per row back to the database. Finally it
 * reads one page of the result. GetKaoQianCountList drives the whole flow and reaches the database
 * only through DbHelperSQL.getDataBase(DBName), while GetCellText and SetCellText are its row
 * accessors. The statement from table entry 178632 runs before the per-day build if a probe query
 * returns a given value, and always runs again just before the page is returned.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {

        /// <summary>
        /// Runs the whole pipeline: filter, classify, write summaries, then page. month must split
        /// into a year part and a month part, because both are parsed below. employeeid is
        /// optional. pagesize and page are passed only into the final paging query. On return,
        /// count holds the row count of the unpaged result query, not the page size. Every database
        /// call uses the same DBName.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, String DBName)
        {
            // dataTable holds the raw query result. dataTable2 is the loaded copy that the day
            // loop reads and rewrites cell by cell.
            DataTable dataTable = new DataTable();
            DataTable dataTable2 = new DataTable();
            // text, text2 and text3 are fragments picked by the month's day count. text4 is
            // rebuilt for each written row. text5 and value hold the month and employee filters
            // and stay empty when their parameter is null or empty.
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string text5 = "";
            string value = "";
            if (!string.IsNullOrEmpty(employeeid))
            {
                // Single quotes in the id are doubled before it is placed between the two
                // fragments, so "ab'c" becomes "ab''c" inside the literal.
                value = string.Concat(StringTable.GetString(168388), employeeid.Replace("'", "''"), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(month))
            {
                // The month filter gets the same quote doubling and is appended to text5, which is
                // still empty at this point.
                text5 = string.Concat(text5, StringTable.GetString(168421), month.Replace("'", "''"), StringTable.GetString(3626));
            }
            string s = SingletonHolder116.ToText(month);
            char[] separator = new char[IntConstants.GetIndex(106396)];
            separator[IntConstants.GetIndex(106400)] = (char)IntConstants.GetIndex(106404);
            // The month text is split on the one separator character set just above. If the split
            // yields too few parts, the indexing below throws; a non-numeric part makes int.Parse
            // throw a FormatException.
            string[] array = s.Split(separator);
            // num is used as the year and num2 as the month. Both Calendar.GetDaysInMonth and the
            // current-date comparison later treat them that way.
            int num = int.Parse(array[IntConstants.GetIndex(106408)]);
            int num2 = int.Parse(array[IntConstants.GetIndex(106412)]);
            // num3 is the number of days in that month under the current thread culture's
            // calendar. It bounds both the per-day fragment loop and the per-row day loop.
            int num3 = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(num, num2);
            // Three fixed day counts each choose their own set of text, text2 and text3 fragments.
            // Any other count leaves all three empty, so the query gets empty splices and the
            // summary falls back to the header at 272.
            if (num3 == IntConstants.GetIndex(106416))
            {
                text = StringTable.GetString(168514);
                text2 = StringTable.GetString(168605);
                text3 = StringTable.GetString(168720);
            }
            else if (num3 == IntConstants.GetIndex(106420))
            {
                text = StringTable.GetString(168739);
                text2 = StringTable.GetString(168788);
                text3 = StringTable.GetString(168847);
            }
            else if (num3 == IntConstants.GetIndex(106424))
            {
                text = StringTable.GetString(168858);
                text2 = StringTable.GetString(168996);
                text3 = StringTable.GetString(169166);
            }
            DataTable dataTable3 = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // Builds the month query. text is spliced in at 61 and text2 at 75, so the query's
            // shape follows the month length chosen above.
            stringBuilder.Append(StringTable.GetString(169193));
            stringBuilder.Append(StringTable.GetString(169559));
            stringBuilder.Append(StringTable.GetString(169919));
            stringBuilder.Append(StringTable.GetString(170145));
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(170413), text));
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
            stringBuilder.Append(StringConcatenator3.Concat(StringTable.GetString(172379), text2));
            // The month and employee filters are appended here through SharedHolder036.Append; an
            // empty filter string adds nothing of its own.
            SharedHolder036.Append(stringBuilder, StringTable.GetString(172420), text5, value);
            dataTable = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(stringBuilder)).Tables[IntConstants.GetIndex(106428)];
            // PageDataLoader.Load builds dataTable2 from the raw table using three column keys.
            // The first key, 178480, is also the column tested at 240 and written into each
            // summary at 280.
            dataTable2 = PageDataLoader.Load(this, dataTable, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));
            StringBuilder stringBuilder2 = new StringBuilder();
            string sqlStr = StringTable.GetString(178521);
            // Probe query: if its single value, converted to a string, equals entry 12982, the
            // statement from 178632 runs now. Convert.ToString turns a null result into an empty
            // string rather than throwing.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(sqlStr, IntConstants.GetIndex(106432))) == StringTable.GetString(12982))
            {
                stringBuilder2 = new StringBuilder();
                stringBuilder2.Append(StringTable.GetString(178632));
                // Entry 178632 is the same statement executed again at 437 after the page is read.
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(stringBuilder2));
            }
            stringBuilder2 = new StringBuilder();
            // Builds a second statement whose middle part grows with the month. The loop adds one
            // formatted fragment per value of k up to and including num3, so a 30-day month ends
            // with k equal to 30.
            stringBuilder2.Append(StringTable.GetString(178679));
            stringBuilder2.Append(StringTable.GetString(178732));
            stringBuilder2.Append(StringTable.GetString(178807));
            stringBuilder2.Append(StringTable.GetString(178868));
            for (int k = IntConstants.GetIndex(106440); k <= num3; k += IntConstants.GetIndex(106444))
            {
                stringBuilder2.Append(SingletonHolder45.Format(StringTable.GetString(178925), k, StringTable.GetString(178932)));
            }
            stringBuilder2.Append(StringTable.GetString(178969));
            stringBuilder2.Append(StringTable.GetString(179028));
            stringBuilder2.Append(StringTable.GetString(179085));
            stringBuilder2.Append(StringTable.GetString(179138));
            stringBuilder2.Append(StringTable.GetString(179197));
            stringBuilder2.Append(StringTable.GetString(179254));
            // This runs before any row is processed, so every per-row summary executed at 417
            // comes after it.
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
            string text6 = StringTable.GetString(179343);
            DataTable dataTable5 = DbHelperSQL.getDataBase(DBName).Query(text6).Tables[IntConstants.GetIndex(106448)];
            if (dataTable5.Rows.Count > IntConstants.GetIndex(106452))
            {
                _ = dataTable5.Rows[IntConstants.GetIndex(106456)][StringTable.GetString(179479)].ToString();
                _ = dataTable5.Rows[IntConstants.GetIndex(106460)][StringTable.GetString(179510)].ToString();
            }
            int l = IntConstants.GetIndex(106464);
            // Walks every loaded row. Each row gets its own counters, its day cells rewritten in
            // place, and at most one summary statement.
            while (l < dataTable2.Rows.Count)
            {
                // Per-row counters, reset for every row. num8, num9 and num13 are doubles
                // increased by GetDouble steps; num10 is an int. num11 and num12 are never changed
                // in the day loop and are written out with their starting values.
                double num8 = IntConstants.GetDouble(106468);
                double num9 = IntConstants.GetDouble(106476);
                int num10 = IntConstants.GetIndex(106484);
                int num11 = IntConstants.GetIndex(106488);
                int num12 = IntConstants.GetIndex(106492);
                double num13 = IntConstants.GetDouble(106496);
                // Visits each day of the month up to num3, using the same bound as the fragment
                // loop at 92.
                for (int m = IntConstants.GetIndex(106504); m <= num3; m += IntConstants.GetIndex(106692))
                {
                    string residValue = "";
                    // residValue is the day's column key in dataTable2. Days below the threshold
                    // are formatted with ScopedHolder092 and entry 39499; the rest are formatted
                    // by SingletonHolder100.ToText.
                    if (m < IntConstants.GetIndex(106508))
                    {
                        residValue = ScopedHolder092.Format(StringTable.GetString(39499), m);
                    }
                    else
                    {
                        residValue = SingletonHolder100.ToText(ref m);
                    }
                    // SingletonHolder3.Query gets the month joined with the day key. If its result
                    // contains the key, that day is skipped completely: its cell stays as loaded
                    // and no counter changes.
                    if (!SingletonHolder3.Query(this, string.Concat(month, StringTable.GetString(88886), residValue), DBName).Contains(residValue))
                    {
                        // DateTime.Now is read on every day pass. It is formatted with entry
                        // 179537, and one part of the split text is compared with the day number.
                        DateTime checkInTime = DateTime.Now;
                        string recordDefine = ScopedHolder101.Format(ref checkInTime, StringTable.GetString(179537));
                        char[] anArray = new char[IntConstants.GetIndex(106512)];
                        anArray[IntConstants.GetIndex(106516)] = (char)IntConstants.GetIndex(106520);
                        // A day is cleared and not counted if the report month is the current
                        // month or later and that part of the current time is smaller than m. For
                        // example, if the part is 10, days 11 and later are blanked. For earlier
                        // months the second half of the test is never evaluated.
                        if ((num > checkInTime.Year || (num == checkInTime.Year && num2 >= checkInTime.Month)) && int.Parse(recordDefine.Split(anArray)[IntConstants.GetIndex(106524)]) < int.Parse(SingletonHolder100.ToText(ref m)))
                        {
                            SetCellText(dataTable2, l, residValue, "");
                        }
                        else if (GetCellText(dataTable2, l, residValue) == StringTable.GetString(39499))
                        {
                            SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                            num13 += IntConstants.GetDouble(106528);
                        }
                        else if (GetCellText(dataTable2, l, residValue).Contains(StringTable.GetString(5350)))
                        {
                            string text12 = GetCellText(dataTable2, l, residValue);
                            char[] separator2 = new char[IntConstants.GetIndex(106536)];
                            separator2[IntConstants.GetIndex(106540)] = (char)IntConstants.GetIndex(106544);
                            string[] array7 = text12.Split(separator2);
                            string text13 = array7[IntConstants.GetIndex(106548)];
                            char[] separator3 = new char[IntConstants.GetIndex(106552)];
                            separator3[IntConstants.GetIndex(106556)] = (char)IntConstants.GetIndex(106560);
                            string[] array8 = text13.Split(separator3);
                            string text14 = array8[IntConstants.GetIndex(106564)];
                            _ = array8[IntConstants.GetIndex(106568)];
                            string text15 = array7[IntConstants.GetIndex(106572)];
                            char[] separator4 = new char[IntConstants.GetIndex(106576)];
                            separator4[IntConstants.GetIndex(106580)] = (char)IntConstants.GetIndex(106584);
                            string[] array9 = text15.Split(separator4);
                            string text16 = array9[IntConstants.GetIndex(106588)];
                            _ = array9[IntConstants.GetIndex(106592)];
                            // With text14 equal to 39499, text16 selects the outcome. 39499 gives
                            // marker 179559 and adds to num8; 12982 gives marker 179562 and adds
                            // to num9; 14008 or 14197 gives marker 179556 and adds to num13. Any
                            // other text16 leaves the cell and counters as they were.
                            if (text14 == StringTable.GetString(39499))
                            {
                                if (text16 == StringTable.GetString(39499))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179559));
                                    num8 += IntConstants.GetDouble(106596);
                                }
                                else if (text16 == StringTable.GetString(12982))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179562));
                                    num9 += IntConstants.GetDouble(106604);
                                }
                                else if (text16 == StringTable.GetString(14008))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106612);
                                }
                                else if (text16 == StringTable.GetString(14197))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106620);
                                }
                            }
                            else if (text14 == StringTable.GetString(12982))
                            {
                                if (text16 == StringTable.GetString(39499))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179567));
                                    num10 += IntConstants.GetIndex(106628);
                                }
                                else if (text16 == StringTable.GetString(12982))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179567));
                                    num10 += IntConstants.GetIndex(106632);
                                }
                                else if (text16 == StringTable.GetString(14008))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106636);
                                }
                                else if (text16 == StringTable.GetString(14197))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106644);
                                }
                            }
                            else if (text14 == StringTable.GetString(14008))
                            {
                                if (text16 == StringTable.GetString(39499))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106652);
                                }
                                else if (text16 == StringTable.GetString(12982))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106660);
                                }
                                else if (text16 == StringTable.GetString(14008))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num13 += IntConstants.GetDouble(106668);
                                }
                                else if (text16 == StringTable.GetString(14197))
                                {
                                    SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                    num9 += IntConstants.GetDouble(106676);
                                }
                            }
                            else if (text14 == StringTable.GetString(14197))
                            {
                                SetCellText(dataTable2, l, residValue, StringTable.GetString(179556));
                                num9 += IntConstants.GetDouble(106684);
                            }
                        }
                    }
                }
                // Rows whose 178480 cell is blank get no summary statement. GetCellText trims the
                // value, and a DBNull cell reads as an empty string, so a missing key also skips
                // the row.
                if (!(GetCellText(dataTable2, l, StringTable.GetString(178480)) == ""))
                {
                    // text4 joins two, one or three cells, separated by entry 13738, depending on
                    // the day count. num3 is fixed for the whole call, so every written row sets
                    // text4 or none does; in the second case it stays empty and the insert at 373
                    // is used.
                    if (num3 == IntConstants.GetIndex(106696))
                    {
                        string[] array10 = new string[IntConstants.GetIndex(106700)];
                        array10[IntConstants.GetIndex(106704)] = StringTable.GetString(6099);
                        array10[IntConstants.GetIndex(106708)] = GetCellText(dataTable2, l, StringTable.GetString(179572));
                        array10[IntConstants.GetIndex(106712)] = StringTable.GetString(13738);
                        array10[IntConstants.GetIndex(106716)] = GetCellText(dataTable2, l, StringTable.GetString(179577));
                        array10[IntConstants.GetIndex(106720)] = StringTable.GetString(75);
                        text4 = string.Concat(array10);
                    }
                    else if (num3 == IntConstants.GetIndex(106724))
                    {
                        text4 = string.Concat(StringTable.GetString(6099), GetCellText(dataTable2, l, StringTable.GetString(179572)), StringTable.GetString(75));
                    }
                    else if (num3 == IntConstants.GetIndex(106728))
                    {
                        string[] array11 = new string[IntConstants.GetIndex(106732)];
                        array11[IntConstants.GetIndex(106736)] = StringTable.GetString(6099);
                        array11[IntConstants.GetIndex(106740)] = GetCellText(dataTable2, l, StringTable.GetString(179572));
                        array11[IntConstants.GetIndex(106744)] = StringTable.GetString(13738);
                        array11[IntConstants.GetIndex(106748)] = GetCellText(dataTable2, l, StringTable.GetString(179577));
                        array11[IntConstants.GetIndex(106752)] = StringTable.GetString(13738);
                        array11[IntConstants.GetIndex(106756)] = GetCellText(dataTable2, l, StringTable.GetString(179582));
                        array11[IntConstants.GetIndex(106760)] = StringTable.GetString(75);
                        text4 = string.Concat(array11);
                    }
                    stringBuilder2 = new StringBuilder();
                    _ = GetCellText(dataTable2, l, StringTable.GetString(179587));
                    // The statement's opening depends on text3. Without a day-count fragment it
                    // uses entry 179592; otherwise text3 is placed between entries 180024 and
                    // 180320.
                    if (string.IsNullOrEmpty(text3))
                    {
                        stringBuilder2.Append(StringTable.GetString(179592));
                    }
                    else
                    {
                        stringBuilder2.Append(string.Concat(StringTable.GetString(180024), text3, StringTable.GetString(180320)));
                    }
                    // Each of these groups writes two cells of the current row, opened by entry
                    // 6099, separated by 13738 and closed by 3631. Group order fixes the order of
                    // values in the statement, so reordering groups changes which value lands
                    // where.
                    string[] row = new string[IntConstants.GetIndex(106764)];
                    row[IntConstants.GetIndex(106768)] = StringTable.GetString(6099);
                    row[IntConstants.GetIndex(106772)] = GetCellText(dataTable2, l, StringTable.GetString(178480));
                    row[IntConstants.GetIndex(106776)] = StringTable.GetString(13738);
                    row[IntConstants.GetIndex(106780)] = GetCellText(dataTable2, l, StringTable.GetString(180460));
                    row[IntConstants.GetIndex(106784)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row));
                    string[] row2 = new string[IntConstants.GetIndex(106788)];
                    row2[IntConstants.GetIndex(106792)] = StringTable.GetString(6099);
                    row2[IntConstants.GetIndex(106796)] = GetCellText(dataTable2, l, StringTable.GetString(179587));
                    row2[IntConstants.GetIndex(106800)] = StringTable.GetString(13738);
                    row2[IntConstants.GetIndex(106804)] = GetCellText(dataTable2, l, StringTable.GetString(180485));
                    row2[IntConstants.GetIndex(106808)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row2));
                    stringBuilder2.Append(string.Concat(StringTable.GetString(6099), GetCellText(dataTable2, l, StringTable.GetString(180490)), StringTable.GetString(3631)));
                    string[] row3 = new string[IntConstants.GetIndex(106812)];
                    row3[IntConstants.GetIndex(106816)] = StringTable.GetString(6099);
                    row3[IntConstants.GetIndex(106820)] = GetCellText(dataTable2, l, StringTable.GetString(180495));
                    row3[IntConstants.GetIndex(106824)] = StringTable.GetString(13738);
                    row3[IntConstants.GetIndex(106828)] = GetCellText(dataTable2, l, StringTable.GetString(180500));
                    row3[IntConstants.GetIndex(106832)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row3));
                    string[] row4 = new string[IntConstants.GetIndex(106836)];
                    row4[IntConstants.GetIndex(106840)] = StringTable.GetString(6099);
                    row4[IntConstants.GetIndex(106844)] = GetCellText(dataTable2, l, StringTable.GetString(180505));
                    row4[IntConstants.GetIndex(106848)] = StringTable.GetString(13738);
                    row4[IntConstants.GetIndex(106852)] = GetCellText(dataTable2, l, StringTable.GetString(180510));
                    row4[IntConstants.GetIndex(106856)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row4));
                    string[] row5 = new string[IntConstants.GetIndex(106860)];
                    row5[IntConstants.GetIndex(106864)] = StringTable.GetString(6099);
                    row5[IntConstants.GetIndex(106868)] = GetCellText(dataTable2, l, StringTable.GetString(180515));
                    row5[IntConstants.GetIndex(106872)] = StringTable.GetString(13738);
                    row5[IntConstants.GetIndex(106876)] = GetCellText(dataTable2, l, StringTable.GetString(180520));
                    row5[IntConstants.GetIndex(106880)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row5));
                    string[] row6 = new string[IntConstants.GetIndex(106884)];
                    row6[IntConstants.GetIndex(106888)] = StringTable.GetString(6099);
                    row6[IntConstants.GetIndex(106892)] = GetCellText(dataTable2, l, StringTable.GetString(180525));
                    row6[IntConstants.GetIndex(106896)] = StringTable.GetString(13738);
                    row6[IntConstants.GetIndex(106900)] = GetCellText(dataTable2, l, StringTable.GetString(601));
                    row6[IntConstants.GetIndex(106904)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row6));
                    string[] row7 = new string[IntConstants.GetIndex(106908)];
                    row7[IntConstants.GetIndex(106912)] = StringTable.GetString(6099);
                    row7[IntConstants.GetIndex(106916)] = GetCellText(dataTable2, l, StringTable.GetString(2538));
                    row7[IntConstants.GetIndex(106920)] = StringTable.GetString(13738);
                    row7[IntConstants.GetIndex(106924)] = GetCellText(dataTable2, l, StringTable.GetString(180530));
                    row7[IntConstants.GetIndex(106928)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row7));
                    string[] row8 = new string[IntConstants.GetIndex(106932)];
                    row8[IntConstants.GetIndex(106936)] = StringTable.GetString(6099);
                    row8[IntConstants.GetIndex(106940)] = GetCellText(dataTable2, l, StringTable.GetString(180535));
                    row8[IntConstants.GetIndex(106944)] = StringTable.GetString(13738);
                    row8[IntConstants.GetIndex(106948)] = GetCellText(dataTable2, l, StringTable.GetString(180540));
                    row8[IntConstants.GetIndex(106952)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row8));
                    string[] row9 = new string[IntConstants.GetIndex(106956)];
                    row9[IntConstants.GetIndex(106960)] = StringTable.GetString(6099);
                    row9[IntConstants.GetIndex(106964)] = GetCellText(dataTable2, l, StringTable.GetString(2358));
                    row9[IntConstants.GetIndex(106968)] = StringTable.GetString(13738);
                    row9[IntConstants.GetIndex(106972)] = GetCellText(dataTable2, l, StringTable.GetString(753));
                    row9[IntConstants.GetIndex(106976)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row9));
                    string[] row10 = new string[IntConstants.GetIndex(106980)];
                    row10[IntConstants.GetIndex(106984)] = StringTable.GetString(6099);
                    row10[IntConstants.GetIndex(106988)] = GetCellText(dataTable2, l, StringTable.GetString(180545));
                    row10[IntConstants.GetIndex(106992)] = StringTable.GetString(13738);
                    row10[IntConstants.GetIndex(106996)] = GetCellText(dataTable2, l, StringTable.GetString(2378));
                    row10[IntConstants.GetIndex(107000)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row10));
                    // This single cell uses different wrappers, 180550 and 5400, from the paired
                    // groups around it.
                    stringBuilder2.Append(string.Concat(StringTable.GetString(180550), GetCellText(dataTable2, l, StringTable.GetString(180557)), StringTable.GetString(5400)));
                    string[] row11 = new string[IntConstants.GetIndex(107004)];
                    row11[IntConstants.GetIndex(107008)] = StringTable.GetString(6099);
                    row11[IntConstants.GetIndex(107012)] = GetCellText(dataTable2, l, StringTable.GetString(775));
                    row11[IntConstants.GetIndex(107016)] = StringTable.GetString(13738);
                    row11[IntConstants.GetIndex(107020)] = GetCellText(dataTable2, l, StringTable.GetString(180562));
                    row11[IntConstants.GetIndex(107024)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row11));
                    string[] row12 = new string[IntConstants.GetIndex(107028)];
                    row12[IntConstants.GetIndex(107032)] = StringTable.GetString(6099);
                    row12[IntConstants.GetIndex(107036)] = GetCellText(dataTable2, l, StringTable.GetString(180567));
                    row12[IntConstants.GetIndex(107040)] = StringTable.GetString(13738);
                    row12[IntConstants.GetIndex(107044)] = GetCellText(dataTable2, l, StringTable.GetString(2533));
                    row12[IntConstants.GetIndex(107048)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row12));
                    string[] row13 = new string[IntConstants.GetIndex(107052)];
                    row13[IntConstants.GetIndex(107056)] = StringTable.GetString(6099);
                    row13[IntConstants.GetIndex(107060)] = GetCellText(dataTable2, l, StringTable.GetString(180572));
                    row13[IntConstants.GetIndex(107064)] = StringTable.GetString(13738);
                    row13[IntConstants.GetIndex(107068)] = GetCellText(dataTable2, l, StringTable.GetString(180577));
                    row13[IntConstants.GetIndex(107072)] = StringTable.GetString(3631);
                    stringBuilder2.Append(string.Concat(row13));
                    // Both branches end with the same counters in the same order: num9, num10,
                    // num13, num11, num12 and then num8. The second branch also places text4
                    // between the last two cells and the counters, using wrappers 5400 and 65462.
                    if (string.IsNullOrEmpty(text4))
                    {
                        object[] array12 = new object[IntConstants.GetIndex(107076)];
                        array12[IntConstants.GetIndex(107080)] = StringTable.GetString(6099);
                        array12[IntConstants.GetIndex(107084)] = GetCellText(dataTable2, l, StringTable.GetString(180582));
                        array12[IntConstants.GetIndex(107088)] = StringTable.GetString(13738);
                        array12[IntConstants.GetIndex(107092)] = GetCellText(dataTable2, l, StringTable.GetString(180587));
                        array12[IntConstants.GetIndex(107096)] = StringTable.GetString(13738);
                        // num9 is formatted through Holder0952.ToText. The other counters go
                        // through string.Concat, which uses each value's default ToString, so the
                        // doubles num13 and num8 follow the current culture's number format.
                        array12[IntConstants.GetIndex(107100)] = Holder0952.ToText(ref num9);
                        array12[IntConstants.GetIndex(107104)] = StringTable.GetString(13738);
                        array12[IntConstants.GetIndex(107108)] = num10;
                        array12[IntConstants.GetIndex(107112)] = StringTable.GetString(13738);
                        array12[IntConstants.GetIndex(107116)] = num13;
                        array12[IntConstants.GetIndex(107120)] = StringTable.GetString(13738);
                        array12[IntConstants.GetIndex(107124)] = num11;
                        array12[IntConstants.GetIndex(107128)] = StringTable.GetString(13738);
                        array12[IntConstants.GetIndex(107132)] = num12;
                        array12[IntConstants.GetIndex(107136)] = StringTable.GetString(21900);
                        array12[IntConstants.GetIndex(107140)] = num8;
                        array12[IntConstants.GetIndex(107144)] = StringTable.GetString(22323);
                        stringBuilder2.Append(string.Concat(array12));
                    }
                    else
                    {
                        object[] array13 = new object[IntConstants.GetIndex(107148)];
                        array13[IntConstants.GetIndex(107152)] = StringTable.GetString(6099);
                        array13[IntConstants.GetIndex(107156)] = GetCellText(dataTable2, l, StringTable.GetString(180582));
                        array13[IntConstants.GetIndex(107160)] = StringTable.GetString(13738);
                        // Same cells as 375 and 377, but closed with 5400 rather than 13738 so
                        // that text4 can follow them.
                        array13[IntConstants.GetIndex(107164)] = GetCellText(dataTable2, l, StringTable.GetString(180587));
                        array13[IntConstants.GetIndex(107168)] = StringTable.GetString(5400);
                        array13[IntConstants.GetIndex(107172)] = text4;
                        array13[IntConstants.GetIndex(107176)] = StringTable.GetString(65462);
                        array13[IntConstants.GetIndex(107180)] = Holder0952.ToText(ref num9);
                        array13[IntConstants.GetIndex(107184)] = StringTable.GetString(13738);
                        array13[IntConstants.GetIndex(107188)] = num10;
                        array13[IntConstants.GetIndex(107192)] = StringTable.GetString(13738);
                        array13[IntConstants.GetIndex(107196)] = num13;
                        array13[IntConstants.GetIndex(107200)] = StringTable.GetString(13738);
                        array13[IntConstants.GetIndex(107204)] = num11;
                        array13[IntConstants.GetIndex(107208)] = StringTable.GetString(13738);
                        array13[IntConstants.GetIndex(107212)] = num12;
                        array13[IntConstants.GetIndex(107216)] = StringTable.GetString(21900);
                        array13[IntConstants.GetIndex(107220)] = num8;
                        array13[IntConstants.GetIndex(107224)] = StringTable.GetString(22323);
                        stringBuilder2.Append(string.Concat(array13));
                    }
                    // One statement is executed per written row, after that row's day cells have
                    // been rewritten in dataTable2.
                    DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
                }
                l += IntConstants.GetIndex(107232);
            }
            // num15 comes from Holder1212.GetCount and is used only as a value inside the paging
            // query below.
            int num15 = Holder1212.GetCount(this, DBName);
            string sqlStr2 = StringTable.GetString(180592);
            dataTable3 = DbHelperSQL.getDataBase(DBName).Query(sqlStr2).Tables[IntConstants.GetIndex(107236)];
            // count is the number of rows the unpaged query returns, read before the paging query
            // runs.
            count = dataTable3.Rows.Count;
            // The paging query is made by placing pagesize, num15 and page between fixed text
            // entries, in that order.
            object[] objects = new object[IntConstants.GetIndex(107240)];
            objects[IntConstants.GetIndex(107244)] = StringTable.GetString(110099);
            objects[IntConstants.GetIndex(107248)] = pagesize;
            objects[IntConstants.GetIndex(107252)] = StringTable.GetString(982328);
            objects[IntConstants.GetIndex(107256)] = num15;
            objects[IntConstants.GetIndex(107260)] = StringTable.GetString(982492);
            objects[IntConstants.GetIndex(107264)] = page;
            objects[IntConstants.GetIndex(107268)] = StringTable.GetString(1120572);
            sqlStr2 = string.Concat(objects);
            dataTable3 = DbHelperSQL.getDataBase(DBName).Query(sqlStr2).Tables[IntConstants.GetIndex(107272)];
            stringBuilder2 = new StringBuilder();
            // Runs the same statement as 85, this time unconditionally, after the page has already
            // been read into dataTable3.
            stringBuilder2.Append(StringTable.GetString(178632));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(stringBuilder2));
            return dataTable3;
        }

        /// <summary>
        /// Reads a cell as trimmed text. A DBNull value becomes an empty string. A column name
        /// missing from the table makes the DataRow indexer throw, and a row index out of range
        /// throws as well.
        /// </summary>
        private static string GetCellText(DataTable table, int row, string column)
        {
            return table.Rows[row][column].ToString().Trim();
        }

        /// <summary>
        /// Writes text into the named column of the given row through RowValueSetter.SetValue. The
        /// row loop uses it to replace each day cell with a marker or an empty string.
        /// </summary>
        private static void SetCellText(DataTable table, int row, string column, string text)
        {
            RowValueSetter.SetValue(table.Rows[row], column, text);
        }
    }
}
