/*
 * Produces one page of per-row monthly summaries from the database named by DBName. It turns the
 * month text into a year and month, gets that month's day count, and uses the count to pick query
 * fragments and to decide how many day columns are handled. Rows are loaded with the month and
 * employee filters. Each day cell is rewritten from its stored text while per-row counters are
 * tallied, and one statement per qualifying row sends those cells and counters to the database.
 * Paging queries then produce the returned table, and count receives the unpaged row count.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using Support;
namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// PL版的通用方法
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {

        /// <summary>
        /// 获得出勤统计的数据源
        /// </summary>
        /// <param name="month"></param>
        /// <param name="employeeid"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable temp = new DataTable();
            DataTable data = new DataTable();
            string lunchhour = "";
            string lunchid = "";
            string M = "";
            string dayColumns = "";
            string sql = "";
            string sql1 = "";

            // An empty employeeid leaves sql1 empty, so no employee fragment reaches the query.
            if (!string.IsNullOrEmpty(employeeid))
            {
                sql1 = string.Concat(StringTable.GetString(168388), SqlText(employeeid), StringTable.GetString(3626));
            }
            if (!string.IsNullOrEmpty(month))
            {
                // sql starts empty, so this yields just the wrapped month fragment; an empty month
                // leaves it empty.
                sql = string.Concat(sql, StringTable.GetString(168421), SqlText(month), StringTable.GetString(3626));
            }
            string monthText = SingletonHolder116.ToText(month);
            // Split treats every char of this array as a separator, so any slot left unset adds
            // '\0' as a further separator.
            char[] monthSeparator = new char[IntConstants.GetIndex(90284)];
            monthSeparator[IntConstants.GetIndex(90288)] = (char)IntConstants.GetIndex(90292);
            string[] weekday = monthText.Split(monthSeparator);
            // These reads need the split to give enough parts that read as integers; otherwise
            // IndexOutOfRangeException or FormatException is thrown, even when an empty month
            // skipped the filter above.
            int startweek = int.Parse(weekday[IntConstants.GetIndex(90296)]);
            int endweek = int.Parse(weekday[IntConstants.GetIndex(90300)]);
            // Calendar.GetDaysInMonth(year, month) takes startweek as the year and endweek as the
            // month, in the current culture's calendar. For example, month 2 gives 28 or 29 on the
            // Gregorian calendar. An invalid month throws ArgumentOutOfRangeException.
            int weeknum = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(startweek, endweek);
            // Only three day counts set these three strings. For any other count all three stay
            // empty, and an empty M later selects the other statement prefix.
            if (weeknum == IntConstants.GetIndex(90304))
            {
                lunchhour = StringTable.GetString(168514);
                lunchid = StringTable.GetString(168605);
                M = StringTable.GetString(168720);
            }
            else if (weeknum == IntConstants.GetIndex(90308))
            {
                lunchhour = StringTable.GetString(168739);
                lunchid = StringTable.GetString(168788);
                M = StringTable.GetString(168847);
            }
            else if (weeknum == IntConstants.GetIndex(90312))
            {
                lunchhour = StringTable.GetString(168858);
                lunchid = StringTable.GetString(168996);
                M = StringTable.GetString(169166);
            }
            DataTable result = new DataTable();
            StringBuilder LastWeek = new StringBuilder();
            AppendParts(LastWeek, 169193, 169559, 169919, 170145);
            // lunchhour is placed into the query text, so the shape of the query depends on the
            // day-count case chosen above.
            LastWeek.Append(StringConcatenator3.Concat(StringTable.GetString(170413), lunchhour));
            AppendParts(LastWeek, 170510, 170666, 170814, 170929, 171044, 171161, 171272, 171385, 171523, 171691, 171863, 172037, 172207);
            LastWeek.Append(StringConcatenator3.Concat(StringTable.GetString(172379), lunchid));
            // Hands over the month and employee fragments built at the top, together with one more
            // fragment, to extend the query.
            SharedHolder036.AppendFilters(LastWeek, StringTable.GetString(172420), sql, sql1);
            temp = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(LastWeek)).Tables[IntConstants.GetIndex(90316)];
            // The first name passed here is also the column whose non-empty value later decides
            // whether a row gets written.
            data = PageDataLoader.Load(this, temp, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));

            StringBuilder sb = new StringBuilder();
            string tableName = StringTable.GetString(178521);
            // Convert.ToString turns a null result into an empty string. The statement inside runs
            // only when the lookup returns this exact text, and the same statement text runs again
            // unconditionally just before returning.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(tableName, IntConstants.GetIndex(90320))) == StringTable.GetString(12982))
            {
                sb = new StringBuilder();
                sb.Append(StringTable.GetString(178632));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sb));
            }
            sb = new StringBuilder();
            AppendParts(sb, 178679, 178732, 178807, 178868);
            // Appends one formatted fragment for each i from the start constant up to weeknum
            // inclusive, so the statement grows with the month's length.
            for (int i = IntConstants.GetIndex(90328); i <= weeknum; i += IntConstants.GetIndex(90332))
            {
                sb.Append(SingletonHolder45.Format(StringTable.GetString(178925), i, StringTable.GetString(178932)));
            }
            AppendParts(sb, 178969, 179028, 179085, 179138, 179197, 179254);
            // If anything throws from here to the end, the closing statement before the return is
            // never run.
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sb));

            int j = IntConstants.GetIndex(90352);
            // Rows are walked by index because cells are rewritten in place through SetCell while
            // the loop runs.
            while (j < data.Rows.Count)
            {
                // The counters are declared inside the row loop, so each row's statement carries
                // only that row's own totals. rze, rz and cdscf accumulate doubles; wz, zzb and
                // kqf are ints.
                double rze = IntConstants.GetDouble(90356);
                double rz = IntConstants.GetDouble(90364);
                int wz = IntConstants.GetIndex(90372);
                int zzb = IntConstants.GetIndex(90376);
                int kqf = IntConstants.GetIndex(90380);
                double cdscf = IntConstants.GetDouble(90384);
                // k runs up to weeknum inclusive, matching the per-day fragments appended earlier.
                for (int k = IntConstants.GetIndex(90392); k <= weeknum; k += IntConstants.GetIndex(90580))
                {
                    string sqluse = "";
                    // The column name for day k is built one of two ways, depending on k against a
                    // threshold.
                    if (k < IntConstants.GetIndex(90396))
                    {
                        sqluse = ScopedHolder092.Format(StringTable.GetString(39499), k);
                    }
                    else
                    {
                        // k is passed by reference, so any change the helper makes to it also
                        // changes the loop's progress.
                        sqluse = SingletonHolder100.FromInt(ref k);
                    }
                    // A cell is reclassified only when this lookup for the month and column does
                    // not contain the column name. Otherwise the cell and all counters stay as
                    // loaded.
                    if (!SingletonHolder3.Query(this, string.Concat(month, StringTable.GetString(88886), sqluse), DBName).Contains(sqluse))
                    {
                        // DateTime.Now is read again for every cell, so a long run that crosses
                        // midnight can classify cells against two different days.
                        DateTime nowtime = DateTime.Now;
                        string nowdate = ScopedHolder101.FormatDate(ref nowtime, StringTable.GetString(179537));
                        char[] timeSeparator = new char[IntConstants.GetIndex(90400)];
                        timeSeparator[IntConstants.GetIndex(90404)] = (char)IntConstants.GetIndex(90408);
                        // The clear applies only when the requested year and month are the current
                        // month or later, and a numeric part of today's formatted date is below k.
                        // For example, if that number is 10 and k is 15, the cell is emptied and
                        // no counter moves.
                        if ((startweek > nowtime.Year || (startweek == nowtime.Year && endweek >= nowtime.Month)) && int.Parse(nowdate.Split(timeSeparator)[IntConstants.GetIndex(90412)]) < int.Parse(SingletonHolder100.FromInt(ref k)))
                        {
                            SetCell(data, j, sqluse, "");
                        }
                        else if (CellText(data, j, sqluse) == StringTable.GetString(39499))
                        {
                            SetCell(data, j, sqluse, StringTable.GetString(179556));
                            cdscf += IntConstants.GetDouble(90416);
                        }
                        else if (CellText(data, j, sqluse).Contains(StringTable.GetString(5350)))
                        {
                            string cell = CellText(data, j, sqluse);
                            char[] cellSeparator = new char[IntConstants.GetIndex(90424)];
                            cellSeparator[IntConstants.GetIndex(90428)] = (char)IntConstants.GetIndex(90432);
                            // The halves and parts must contain enough entries for every indexed
                            // read, including the discarded ones, or IndexOutOfRangeException is
                            // thrown.
                            string[] halves = cell.Split(cellSeparator);
                            string firstHalf = halves[IntConstants.GetIndex(90436)];
                            char[] firstSeparator = new char[IntConstants.GetIndex(90440)];
                            firstSeparator[IntConstants.GetIndex(90444)] = (char)IntConstants.GetIndex(90448);
                            string[] firstParts = firstHalf.Split(firstSeparator);
                            string morning = firstParts[IntConstants.GetIndex(90452)];
                            // The discarded read still enforces the bounds requirement on
                            // firstParts.
                            _ = firstParts[IntConstants.GetIndex(90456)];
                            string secondHalf = halves[IntConstants.GetIndex(90460)];
                            char[] secondSeparator = new char[IntConstants.GetIndex(90464)];
                            secondSeparator[IntConstants.GetIndex(90468)] = (char)IntConstants.GetIndex(90472);
                            string[] secondParts = secondHalf.Split(secondSeparator);
                            string afternoon = secondParts[IntConstants.GetIndex(90476)];
                            _ = secondParts[IntConstants.GetIndex(90480)];
                            // The morning and afternoon values are matched against the same four
                            // texts. Any pair not listed leaves the cell and counters unchanged.
                            if (morning == StringTable.GetString(39499))
                            {
                                if (afternoon == StringTable.GetString(39499))
                                {
                                    // Both halves equal to the same first text add to rze. With
                                    // this morning, an afternoon of the second text adds to rz,
                                    // and the third or fourth text adds to cdscf.
                                    SetCell(data, j, sqluse, StringTable.GetString(179559));
                                    rze += IntConstants.GetDouble(90484);
                                }
                                else if (afternoon == StringTable.GetString(12982))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179562));
                                    rz += IntConstants.GetDouble(90492);
                                }
                                else if (afternoon == StringTable.GetString(14008))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90500);
                                }
                                else if (afternoon == StringTable.GetString(14197))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90508);
                                }
                            }
                            else if (morning == StringTable.GetString(12982))
                            {
                                if (afternoon == StringTable.GetString(39499))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179567));
                                    wz += IntConstants.GetIndex(90516);
                                }
                                else if (afternoon == StringTable.GetString(12982))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179567));
                                    wz += IntConstants.GetIndex(90520);
                                }
                                else if (afternoon == StringTable.GetString(14008))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90524);
                                }
                                else if (afternoon == StringTable.GetString(14197))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90532);
                                }
                            }
                            else if (morning == StringTable.GetString(14008))
                            {
                                if (afternoon == StringTable.GetString(39499))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90540);
                                }
                                else if (afternoon == StringTable.GetString(12982))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90548);
                                }
                                else if (afternoon == StringTable.GetString(14008))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    cdscf += IntConstants.GetDouble(90556);
                                }
                                else if (afternoon == StringTable.GetString(14197))
                                {
                                    SetCell(data, j, sqluse, StringTable.GetString(179556));
                                    rz += IntConstants.GetDouble(90564);
                                }
                            }
                            else if (morning == StringTable.GetString(14197))
                            {
                                SetCell(data, j, sqluse, StringTable.GetString(179556));
                                rz += IntConstants.GetDouble(90572);
                            }
                        }
                    }
                }
                // Rows whose key column is empty after trimming are skipped entirely: no statement
                // is built or run for them.
                if (!(CellText(data, j, StringTable.GetString(178480)) == ""))
                {
                    // Builds the day-column text with the same opening, between and closing
                    // fragments as JoinPair, using one, two or three cells depending on the
                    // day-count case.
                    if (weeknum == IntConstants.GetIndex(90584))
                    {
                        // The closing fragment 75 here matches the one used in the single-cell and
                        // three-cell cases below.
                        dayColumns = JoinPair(data, j, 90588, 179572, 179577, 75);
                    }
                    else if (weeknum == IntConstants.GetIndex(90612))
                    {
                        dayColumns = string.Concat(StringTable.GetString(6099), CellText(data, j, StringTable.GetString(179572)), StringTable.GetString(75));
                    }
                    else if (weeknum == IntConstants.GetIndex(90616))
                    {
                        // This is the three-cell form of the JoinPair pattern, with the between
                        // fragment placed after the first and second cells.
                        string[] columns = new string[IntConstants.GetIndex(90620)];
                        columns[IntConstants.GetIndex(90624)] = StringTable.GetString(6099);
                        columns[IntConstants.GetIndex(90628)] = CellText(data, j, StringTable.GetString(179572));
                        columns[IntConstants.GetIndex(90632)] = StringTable.GetString(13738);
                        columns[IntConstants.GetIndex(90636)] = CellText(data, j, StringTable.GetString(179577));
                        columns[IntConstants.GetIndex(90640)] = StringTable.GetString(13738);
                        columns[IntConstants.GetIndex(90644)] = CellText(data, j, StringTable.GetString(179582));
                        columns[IntConstants.GetIndex(90648)] = StringTable.GetString(75);
                        dayColumns = string.Concat(columns);
                    }
                    sb = new StringBuilder();
                    // An empty M, which happens when the day count matched none of the three cases
                    // at the top, selects this fixed prefix.
                    if (string.IsNullOrEmpty(M))
                    {
                        sb.Append(StringTable.GetString(179592));
                    }
                    else
                    {
                        sb.Append(string.Concat(StringTable.GetString(180024), M, StringTable.GetString(180320)));
                    }
                    // Each JoinPair call uses six constant ids starting at its base in steps of 4,
                    // so successive bases are 24 apart, for example 90652 and then 90676.
                    sb.Append(JoinPair(data, j, 90652, 178480, 180460, 3631));
                    sb.Append(JoinPair(data, j, 90676, 179587, 180485, 3631));
                    // This is an inline single-cell form of the same opening and closing
                    // fragments.
                    sb.Append(string.Concat(StringTable.GetString(6099), CellText(data, j, StringTable.GetString(180490)), StringTable.GetString(3631)));
                    sb.Append(JoinPair(data, j, 90700, 180495, 180500, 3631));
                    sb.Append(JoinPair(data, j, 90724, 180505, 180510, 3631));
                    sb.Append(JoinPair(data, j, 90748, 180515, 180520, 3631));
                    sb.Append(JoinPair(data, j, 90772, 180525, 601, 3631));
                    sb.Append(JoinPair(data, j, 90796, 2538, 180530, 3631));
                    sb.Append(JoinPair(data, j, 90820, 180535, 180540, 3631));
                    sb.Append(JoinPair(data, j, 90844, 2358, 753, 3631));
                    sb.Append(JoinPair(data, j, 90868, 180545, 2378, 3631));
                    sb.Append(string.Concat(StringTable.GetString(180550), CellText(data, j, StringTable.GetString(180557)), StringTable.GetString(5400)));
                    sb.Append(JoinPair(data, j, 90892, 775, 180562, 3631));
                    sb.Append(JoinPair(data, j, 90916, 180567, 2533, 3631));
                    sb.Append(JoinPair(data, j, 90940, 180572, 180577, 3631));
                    // An empty dayColumns selects the array without the day-column text. The two
                    // arrays otherwise carry the same counters in the same relative order.
                    if (string.IsNullOrEmpty(dayColumns))
                    {
                        object[] values = new object[IntConstants.GetIndex(90964)];
                        values[IntConstants.GetIndex(90968)] = StringTable.GetString(6099);
                        values[IntConstants.GetIndex(90972)] = CellText(data, j, StringTable.GetString(180582));
                        values[IntConstants.GetIndex(90976)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(90980)] = CellText(data, j, StringTable.GetString(180587));
                        values[IntConstants.GetIndex(90984)] = StringTable.GetString(13738);
                        // rz is passed by reference to the formatter, while the other counters are
                        // placed into the array as boxed values.
                        values[IntConstants.GetIndex(90988)] = Holder0952.FromDouble(ref rz);
                        values[IntConstants.GetIndex(90992)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(90996)] = wz;
                        values[IntConstants.GetIndex(91000)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91004)] = cdscf;
                        values[IntConstants.GetIndex(91008)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91012)] = zzb;
                        values[IntConstants.GetIndex(91016)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91020)] = kqf;
                        values[IntConstants.GetIndex(91024)] = StringTable.GetString(21900);
                        values[IntConstants.GetIndex(91028)] = rze;
                        values[IntConstants.GetIndex(91032)] = StringTable.GetString(22323);
                        // string.Concat(object[]) calls ToString on each entry and turns a null
                        // entry into an empty string.
                        sb.Append(string.Concat(values));
                    }
                    else
                    {
                        object[] values = new object[IntConstants.GetIndex(91036)];
                        values[IntConstants.GetIndex(91040)] = StringTable.GetString(6099);
                        values[IntConstants.GetIndex(91044)] = CellText(data, j, StringTable.GetString(180582));
                        values[IntConstants.GetIndex(91048)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91052)] = CellText(data, j, StringTable.GetString(180587));
                        // Unlike the other branch, a different fragment follows the second cell
                        // here so that dayColumns can be inserted.
                        values[IntConstants.GetIndex(91056)] = StringTable.GetString(5400);
                        values[IntConstants.GetIndex(91060)] = dayColumns;
                        values[IntConstants.GetIndex(91064)] = StringTable.GetString(65462);
                        values[IntConstants.GetIndex(91068)] = Holder0952.FromDouble(ref rz);
                        values[IntConstants.GetIndex(91072)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91076)] = wz;
                        values[IntConstants.GetIndex(91080)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91084)] = cdscf;
                        values[IntConstants.GetIndex(91088)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91092)] = zzb;
                        values[IntConstants.GetIndex(91096)] = StringTable.GetString(13738);
                        values[IntConstants.GetIndex(91100)] = kqf;
                        values[IntConstants.GetIndex(91104)] = StringTable.GetString(21900);
                        values[IntConstants.GetIndex(91108)] = rze;
                        values[IntConstants.GetIndex(91112)] = StringTable.GetString(22323);
                        sb.Append(string.Concat(values));
                    }
                    // One statement is executed per qualifying row, in row order.
                    DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sb));
                }
                j += IntConstants.GetIndex(91120);
            }
            // total is passed into the paging query below as one of its arguments.
            int total = Holder1212.GetTotal(this, DBName);
            string pageSql = StringTable.GetString(180592);
            result = DbHelperSQL.getDataBase(DBName).Query(pageSql).Tables[IntConstants.GetIndex(91124)];
            // count is the row count of this unpaged query, not of the page that is returned.
            count = result.Rows.Count;
            // The paging query is built by concatenating fragments with pagesize, total and page.
            // The array slots are set by constants, so the final text order follows those indexes.
            object[] pageParts = new object[IntConstants.GetIndex(91128)];
            pageParts[IntConstants.GetIndex(91132)] = StringTable.GetString(110099);
            pageParts[IntConstants.GetIndex(91136)] = pagesize;
            pageParts[IntConstants.GetIndex(91140)] = StringTable.GetString(982328);
            pageParts[IntConstants.GetIndex(91144)] = total;
            pageParts[IntConstants.GetIndex(91148)] = StringTable.GetString(982492);
            pageParts[IntConstants.GetIndex(91152)] = page;
            pageParts[IntConstants.GetIndex(91156)] = StringTable.GetString(982613);
            pageSql = string.Concat(pageParts);
            result = DbHelperSQL.getDataBase(DBName).Query(pageSql).Tables[IntConstants.GetIndex(91160)];
            sb = new StringBuilder();
            // This is the same statement text run conditionally near the start. Here it runs on
            // every successful call, using ExecuteSql rather than ExecuteNonQuery.
            sb.Append(StringTable.GetString(178632));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sb));
            return result;
        }

        /// <summary>
        /// 依次追加字符串表中的片段
        /// </summary>
        private static void AppendParts(StringBuilder builder, params int[] ids)
        {
            // Appends the fragments in the order the ids are given. An empty ids array leaves
            // builder unchanged.
            foreach (int id in ids)
            {
                builder.Append(StringTable.GetString(id));
            }
        }

        /// <summary>
        /// 取得指定行列的文本
        /// </summary>
        private static string CellText(DataTable table, int row, string column)
        {
            // DBNull.ToString gives an empty string, so a null cell reads as "". An unknown column
            // throws ArgumentException, and an out-of-range row throws IndexOutOfRangeException.
            return table.Rows[row][column].ToString().Trim();
        }

        /// <summary>
        /// 设置指定行列的值
        /// </summary>
        private static void SetCell(DataTable table, int row, string column, string value)
        {
            // Writes through RowValueSetter, so callers read the change back with CellText on the
            // same row.
            RowValueSetter.SetValue(table.Rows[row], column, value);
        }

        /// <summary>
        /// 拼接两列的值
        /// </summary>
        private static string JoinPair(DataTable table, int row, int indexBase, int firstColumn, int secondColumn, int closing)
        {
            // Fills five slots at offsets 4 to 20 from indexBase. The result is opening fragment,
            // first cell, between fragment, second cell and the caller's closing fragment,
            // concatenated in array index order. Any unfilled slots are null and add nothing.
            string[] parts = new string[IntConstants.GetIndex(indexBase)];
            parts[IntConstants.GetIndex(indexBase + 4)] = StringTable.GetString(6099);
            parts[IntConstants.GetIndex(indexBase + 8)] = CellText(table, row, StringTable.GetString(firstColumn));
            parts[IntConstants.GetIndex(indexBase + 12)] = StringTable.GetString(13738);
            parts[IntConstants.GetIndex(indexBase + 16)] = CellText(table, row, StringTable.GetString(secondColumn));
            parts[IntConstants.GetIndex(indexBase + 20)] = StringTable.GetString(closing);
            return string.Concat(parts);
        }
    }
}
