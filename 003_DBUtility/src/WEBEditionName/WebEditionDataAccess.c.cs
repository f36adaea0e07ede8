/*
 * Builds a monthly attendance-exception summary for one database and returns one page of it. The
 * month text is split into a year and a month, and its day count picks the SQL fragments and the
 * number of day columns. Raw attendance rows are queried and passed through LoadPageData, and a
 * work table is rebuilt with one column per day. Each day cell is reclassified from its morning
 * and afternoon status parts, and one summary row per qualifying record is inserted with the
 * resulting counters. The work table is then counted and paged. The same statement that can run
 * before the work table is built runs once more after the page is read.
 */
using System;
using System.Text;
using System.Data;
using System.Threading;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 功能:考勤异常统计
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        ///  考勤异常统计
        ///  期间：
        ///  员工编号：
        /// </summary>
        /// <returns>考勤异常统计</returns>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            // The filter and column fragments start empty, and any that no branch sets are spliced
            // into the SQL as empty text.
            DataTable data = new DataTable();
            DataTable sumdata = new DataTable();
            string sum = "";
            string count_field = "";
            string where = "";
            string day_field = "";
            string month_where = "";
            string emp_where = "";

            if (!string.IsNullOrEmpty(employeeid))
            {
                // Any single quote in the employee id is doubled, the SQL literal escape, before
                // the id is spliced between two fixed fragments.
                emp_where = StringTable.GetString(168388) + employeeid.Replace("'", "''") + StringTable.GetString(3626);
            }

            if (!string.IsNullOrEmpty(month))
            {
                // The month is escaped the same way; if no employee id was given, emp_where stays
                // empty and the query is filtered by month only.
                month_where = month_where + StringTable.GetString(168421) + month.Replace("'", "''") + StringTable.GetString(3626);
            }

            // A null or empty month ends the call here with count 0 and an empty table, so the
            // month_where built just above is discarded.
            if (string.IsNullOrEmpty(month))
            {
                count = 0;
                return data;
            }

            // The month text must hold at least two numeric parts around this separator; int.Parse
            // throws on non-numeric parts, and GetDaysInMonth throws if the month part is out of
            // range for the current culture's calendar.
            char[] separator = new char[] { (char)IntConstants.GetIndex(31220) };
            string[] str = month.Split(separator);
            int year = int.Parse(str[IntConstants.GetIndex(31224)]);
            int month1 = int.Parse(str[IntConstants.GetIndex(31228)]);
            int num = Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(year, month1);

            // The day count selects one of three sets of sum, column and where fragments; if it
            // matches none of them, all three stay empty.
            if (num == IntConstants.GetIndex(31232))
            {
                sum = StringTable.GetString(168514);
                count_field = StringTable.GetString(168605);
                where = StringTable.GetString(168720);
            }
            else if (num == IntConstants.GetIndex(31236))
            {
                sum = StringTable.GetString(168739);
                count_field = StringTable.GetString(168788);
                where = StringTable.GetString(168847);
            }
            else if (num == IntConstants.GetIndex(31240))
            {
                sum = StringTable.GetString(168858);
                count_field = StringTable.GetString(168996);
                where = StringTable.GetString(169166);
            }

            DataTable pageData = new DataTable();
            StringBuilder builder = new StringBuilder();
            builder.Append(StringTable.GetString(169193));
            builder.Append(StringTable.GetString(169559));
            builder.Append(StringTable.GetString(169919));
            builder.Append(StringTable.GetString(170145));
            // The sum fragment chosen above is appended here, and the count fragment is appended
            // further down.
            builder.Append(StringTable.GetString(170413) + sum);
            builder.Append(StringTable.GetString(170510));
            builder.Append(StringTable.GetString(170666));
            builder.Append(StringTable.GetString(170814));
            builder.Append(StringTable.GetString(170929));
            builder.Append(StringTable.GetString(171044));
            builder.Append(StringTable.GetString(171161));
            builder.Append(StringTable.GetString(171272));
            builder.Append(StringTable.GetString(171385));
            builder.Append(StringTable.GetString(171523));
            builder.Append(StringTable.GetString(171691));
            builder.Append(StringTable.GetString(171863));
            builder.Append(StringTable.GetString(172037));
            builder.Append(StringTable.GetString(172207));
            builder.Append(StringTable.GetString(172379) + count_field);
            // AppendFormat places month_where at index {0} and emp_where at index {1} of the final
            // fragment, so an empty emp_where adds no employee filter.
            builder.AppendFormat(StringTable.GetString(172420), month_where, emp_where);

            data = DbHelperSQL.getDataBase(DBName).Query(builder.ToString()).Tables[IntConstants.GetIndex(31244)];
            // LoadPageData reshapes the raw rows into sumdata, whose rows drive the classification
            // loop and the inserts below; its first key is the same column later tested to decide
            // whether a row is written.
            sumdata = LoadPageData(data, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));

            StringBuilder sqlBuilder = new StringBuilder();
            string tableName = StringTable.GetString(178521);
            // The single value read for this table name decides whether a statement runs first; it
            // is the same statement that runs just before the method returns.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(tableName, IntConstants.GetIndex(31248))) == StringTable.GetString(12982))
            {
                sqlBuilder = new StringBuilder();
                sqlBuilder.Append(StringTable.GetString(178632));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(sqlBuilder.ToString());
            }

            sqlBuilder = new StringBuilder();
            sqlBuilder.Append(StringTable.GetString(178679));
            sqlBuilder.Append(StringTable.GetString(178732));
            sqlBuilder.Append(StringTable.GetString(178807));
            sqlBuilder.Append(StringTable.GetString(178868));
            // One fragment is appended per day from the start index up to num, so a 30-day month
            // yields 30 day columns and a 31-day month yields 31.
            for (int day = IntConstants.GetIndex(31256); day <= num; day += IntConstants.GetIndex(31260))
            {
                sqlBuilder.Append(StringTable.GetString(178925) + day + StringTable.GetString(178932));
            }
            sqlBuilder.Append(StringTable.GetString(178969));
            sqlBuilder.Append(StringTable.GetString(179028));
            sqlBuilder.Append(StringTable.GetString(179085));
            sqlBuilder.Append(StringTable.GetString(179138));
            sqlBuilder.Append(StringTable.GetString(179197));
            sqlBuilder.Append(StringTable.GetString(179254));
            // The work table must exist before the per-row inserts below run against it.
            DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlBuilder.ToString());

            // status0 uses the same text as the prefix given to low day numbers when column names
            // are built, and status1 uses the same text that the single-value check above compares
            // against.
            string status0 = StringTable.GetString(39499);
            string status1 = StringTable.GetString(12982);
            string status2 = StringTable.GetString(14008);
            string status3 = StringTable.GetString(14197);
            string normalMark = StringTable.GetString(179556);

            // The counters are reset for every summary row, so each inserted row carries only its
            // own month's tallies.
            for (int rowIndex = IntConstants.GetIndex(31280); rowIndex < sumdata.Rows.Count; rowIndex += IntConstants.GetIndex(32048))
            {
                DataRow row = sumdata.Rows[rowIndex];
                double s0_count = IntConstants.GetDouble(31284);
                double s1_count = IntConstants.GetDouble(31292);
                int s2_count = IntConstants.GetIndex(31300);
                int s3_count = IntConstants.GetIndex(31304);
                int s4_count = IntConstants.GetIndex(31308);
                double S_count = IntConstants.GetDouble(31312);

                for (int day = IntConstants.GetIndex(31320); day <= num; day += IntConstants.GetIndex(31508))
                {
                    string column = "";
                    // Days below a threshold get a prefix text and later days use the bare number,
                    // which gives the column name read from the row and the key passed to the
                    // per-day lookup.
                    if (day < IntConstants.GetIndex(31324))
                    {
                        column = StringTable.GetString(39499) + day;
                    }
                    else
                    {
                        column = day.ToString();
                    }

                    // GetKaoQianInfoStatisticsMonthReal is called once per row and per day; when
                    // its result contains the column name, the cell keeps its raw value and adds
                    // to no counter.
                    if (!GetKaoQianInfoStatisticsMonthReal(month + StringTable.GetString(88886) + column, DBName).Contains(column))
                    {
                        string date = DateTime.Now.ToString(StringTable.GetString(179537));
                        char[] dateSeparator = new char[] { (char)IntConstants.GetIndex(31336) };
                        // When the queried month is the current month or a later one, and the
                        // number parsed from today's formatted date is below this day, the cell is
                        // blanked and counted nowhere.
                        if ((year > DateTime.Now.Year || (year == DateTime.Now.Year && month1 >= DateTime.Now.Month)) && int.Parse(date.Split(dateSeparator)[IntConstants.GetIndex(31340)]) < int.Parse(day.ToString()))
                        {
                            row[column] = "";
                        }
                        else if (row[column].ToString().Trim() == status0)
                        {
                            // A cell equal to status0 as a whole becomes the normal mark and
                            // counts toward S_count.
                            row[column] = normalMark;
                            S_count += IntConstants.GetDouble(31344);
                        }
                        else if (row[column].ToString().Trim().Contains(StringTable.GetString(5350)))
                        {
                            // A cell that contains the marker text is split into a morning part
                            // and an afternoon part, and each part is split again to take its
                            // status; if a split yields too few parts, an IndexOutOfRangeException
                            // stops the whole call.
                            string cell = row[column].ToString().Trim();
                            string[] time = cell.Split(new char[] { (char)IntConstants.GetIndex(31360) });
                            string[] am_time = time[IntConstants.GetIndex(31364)].Split(new char[] { (char)IntConstants.GetIndex(31376) });
                            string am = am_time[IntConstants.GetIndex(31380)];
                            string[] pm_time = time[IntConstants.GetIndex(31388)].Split(new char[] { (char)IntConstants.GetIndex(31400) });
                            string pm = pm_time[IntConstants.GetIndex(31404)];

                            // With a status0 morning, an afternoon status0 adds to s0_count and an
                            // afternoon status1 adds to s1_count, each with its own text; an
                            // afternoon status2 or status3 becomes normal in S_count, and any
                            // other afternoon leaves the cell and the counters unchanged.
                            if (am == status0)
                            {
                                if (pm == status0)
                                {
                                    row[column] = StringTable.GetString(179559);
                                    s0_count += IntConstants.GetDouble(31412);
                                }
                                else if (pm == status1)
                                {
                                    row[column] = StringTable.GetString(179562);
                                    s1_count += IntConstants.GetDouble(31420);
                                }
                                else if (pm == status2)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31428);
                                }
                                else if (pm == status3)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31436);
                                }
                            }
                            else if (am == status1)
                            {
                                // With a status1 morning, an afternoon status0 or status1 writes
                                // the same text and adds to s2_count, while status2 or status3
                                // becomes normal in S_count.
                                if (pm == status0)
                                {
                                    row[column] = StringTable.GetString(179567);
                                    s2_count += IntConstants.GetIndex(31444);
                                }
                                else if (pm == status1)
                                {
                                    row[column] = StringTable.GetString(179567);
                                    s2_count += IntConstants.GetIndex(31448);
                                }
                                else if (pm == status2)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31452);
                                }
                                else if (pm == status3)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31460);
                                }
                            }
                            else if (am == status2)
                            {
                                // With a status2 morning the cell is always normal, but an
                                // afternoon status3 adds to s1_count and not to S_count.
                                if (pm == status0)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31468);
                                }
                                else if (pm == status1)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31476);
                                }
                                else if (pm == status2)
                                {
                                    row[column] = normalMark;
                                    S_count += IntConstants.GetDouble(31484);
                                }
                                else if (pm == status3)
                                {
                                    row[column] = normalMark;
                                    s1_count += IntConstants.GetDouble(31492);
                                }
                            }
                            else if (am == status3)
                            {
                                // A status3 morning ignores the afternoon entirely: the cell
                                // becomes normal and s1_count grows.
                                row[column] = normalMark;
                                s1_count += IntConstants.GetDouble(31500);
                            }
                        }
                    }
                }

                // Only rows whose key column is non-empty after trimming get an insert; a DBNull
                // cell also reads as empty here.
                if (GetCellText(row, 178480) != "")
                {
                    string open = StringTable.GetString(6099);
                    string comma = StringTable.GetString(13738);
                    string close = StringTable.GetString(3631);

                    // num is fixed for the whole call, so either every qualifying row sets
                    // day_field or none does, and then it stays empty; the three branches append
                    // one, two or three cell values.
                    if (num == IntConstants.GetIndex(31512))
                    {
                        day_field = open + GetCellText(row, 179572) + comma + GetCellText(row, 179577) + StringTable.GetString(75);
                    }
                    else if (num == IntConstants.GetIndex(31540))
                    {
                        day_field = open + GetCellText(row, 179572) + StringTable.GetString(75);
                    }
                    else if (num == IntConstants.GetIndex(31544))
                    {
                        day_field = open + GetCellText(row, 179572) + comma + GetCellText(row, 179577) + comma + GetCellText(row, 179582) + StringTable.GetString(75);
                    }

                    sqlBuilder = new StringBuilder();
                    // With no where fragment the insert uses a plain prefix; otherwise the where
                    // fragment chosen from the day count is placed between two fixed fragments.
                    if (string.IsNullOrEmpty(where))
                    {
                        sqlBuilder.Append(StringTable.GetString(179592));
                    }
                    else
                    {
                        sqlBuilder.Append(StringTable.GetString(180024) + where + StringTable.GetString(180320));
                    }
                    // Every cell value goes through GetCellText, so it is trimmed and its quotes
                    // are doubled before it is wrapped in the open, comma and close texts.
                    sqlBuilder.Append(open + GetCellText(row, 178480) + comma + GetCellText(row, 180460) + close);
                    sqlBuilder.Append(open + GetCellText(row, 179587) + comma + GetCellText(row, 180485) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180490) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180495) + comma + GetCellText(row, 180500) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180505) + comma + GetCellText(row, 180510) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180515) + comma + GetCellText(row, 180520) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180525) + comma + GetCellText(row, 601) + close);
                    sqlBuilder.Append(open + GetCellText(row, 2538) + comma + GetCellText(row, 180530) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180535) + comma + GetCellText(row, 180540) + close);
                    sqlBuilder.Append(open + GetCellText(row, 2358) + comma + GetCellText(row, 753) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180545) + comma + GetCellText(row, 2378) + close);
                    sqlBuilder.Append(StringTable.GetString(180550) + GetCellText(row, 180557) + StringTable.GetString(5400));
                    sqlBuilder.Append(open + GetCellText(row, 775) + comma + GetCellText(row, 180562) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180567) + comma + GetCellText(row, 2533) + close);
                    sqlBuilder.Append(open + GetCellText(row, 180572) + comma + GetCellText(row, 180577) + close);

                    // The two insert forms differ only in whether day_field sits between the row
                    // values and the counters; the doubles are rendered by the current culture, so
                    // 1.5 prints as "1,5" under a culture that uses a decimal comma.
                    if (string.IsNullOrEmpty(day_field))
                    {
                        sqlBuilder.Append(open + GetCellText(row, 180582) + comma + GetCellText(row, 180587) + comma + s1_count.ToString() + comma + s2_count + comma + S_count + comma + s3_count + comma + s4_count + StringTable.GetString(21900) + s0_count + StringTable.GetString(22323));
                    }
                    else
                    {
                        sqlBuilder.Append(open + GetCellText(row, 180582) + comma + GetCellText(row, 180587) + StringTable.GetString(5400) + day_field + StringTable.GetString(65462) + s1_count.ToString() + comma + s2_count + comma + S_count + comma + s3_count + comma + s4_count + StringTable.GetString(21900) + s0_count + StringTable.GetString(22323));
                    }
                    // Each qualifying summary row is written with its own statement, giving one
                    // round trip per row.
                    DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlBuilder.ToString());
                }
            }

            int week_count = GetWeekOfYear(DBName);
            string pageSql = StringTable.GetString(180592);
            // The full result is loaded only so that its row count can become the caller's total.
            pageData = DbHelperSQL.getDataBase(DBName).Query(pageSql).Tables[IntConstants.GetIndex(32052)];
            count = pageData.Rows.Count;

            // page acts as a row offset, not a page number: with page 20 and pagesize 10, the
            // upper bound in the query is 30.
            pageSql = StringTable.GetString(180669) + week_count + StringTable.GetString(180969) + (page + IntConstants.GetIndex(32076)) + StringTable.GetString(98173) + (page + pagesize);
            pageData = DbHelperSQL.getDataBase(DBName).Query(pageSql).Tables[IntConstants.GetIndex(32088)];

            sqlBuilder = new StringBuilder();
            // This statement runs only after the page has been read into pageData, so the returned
            // table does not depend on the work table any longer.
            sqlBuilder.Append(StringTable.GetString(178632));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(sqlBuilder.ToString());
            return pageData;
        }

        /// <summary>
        /// Reads the column named by the StringTable key, trims it and doubles its single quotes
        /// for splicing into SQL; a DBNull cell yields an empty string, and a missing column throws
        /// ArgumentException.
        /// </summary>
        private static string GetCellText(DataRow row, int columnKey)
        {
            return row[StringTable.GetString(columnKey)].ToString().Trim().Replace("'", "''");
        }
    }
}
