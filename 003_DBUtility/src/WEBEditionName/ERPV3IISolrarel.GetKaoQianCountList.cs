/*
 * Builds a per-day status table for one month and returns one page of it. It first queries rows
 * for the month, optionally narrowed to one employeeid, and expands them through PageDataLoader
 * into myjd. Then it rewrites each row's day cells from their stored values into markers while
 * summing per-row counters, and runs one insert-style statement per row that has a value in its
 * first key column. The month string drives the whole flow: its two numeric parts give the day
 * count, which picks the statement fragments, the number of per-day fragments and the rule values
 * read from each row. After the loop, a paged query reads the result back, and the statement also
 * tried at the start runs once more before the page is returned.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// ERPV3IISolrarel
    /// </summary>
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// Returns one page of rows and reports through count the row count of the total query at
        /// 468, which does not depend on page or pagesize. DBName selects the connection on every
        /// DbHelperSQL call, so every statement below runs against the same database.
        /// </summary>
        public override DataTable GetKaoQianCountList(string month, string employeeid, int pagesize, int page, ref int count, string DBName)
        {
            DataTable dtemployee = new DataTable();
            DataTable myjd = new DataTable();
            // shichangstart, shichangend and kaoqianrule stay empty unless countdate matches one
            // of the three values tested at 43. kaoqianrulejb is filled later, per row, under the
            // same three-way test.
            string shichangstart = "";
            string shichangend = "";
            string kaoqianrule = "";
            string kaoqianrulejb = "";
            string qjts = "";
            string employeewhere = "";

            // employeewhere stays empty when no id is given, so the query built below is not
            // narrowed. Single quotes are doubled so the id stays inside a SQL string literal; for
            // example a'b becomes a''b.
            if (!string.IsNullOrEmpty(employeeid))
            {
                employeewhere = string.Concat(StringTable.GetString(168388), employeeid.Replace("'", "''"), StringTable.GetString(3626));
            }

            // qjts is built the same way from month. Both filter fragments are passed to
            // SharedHolder036 at 83 together with the query builder.
            if (!string.IsNullOrEmpty(month))
            {
                qjts = string.Concat(qjts, StringTable.GetString(168421), month.Replace("'", "''"), StringTable.GetString(3626));
            }

            // month is converted to text and split at one separator character, and two of its
            // parts are parsed as integers. A non-numeric part makes int.Parse throw
            // FormatException, and too few parts make the array access throw, before any statement
            // has run.
            string strDays = SingletonHolder116.ToText(month);
            char[] daySeparators = new char[IntConstants.GetIndex(47524)];
            daySeparators[IntConstants.GetIndex(47528)] = (char)IntConstants.GetIndex(47532);
            string[] arrDate = strDays.Split(daySeparators);
            int StartDay = int.Parse(arrDate[IntConstants.GetIndex(47536)]);
            int EndDay = int.Parse(arrDate[IntConstants.GetIndex(47540)]);
            // The Calendar overload takes (year, month), so StartDay is used as the year and
            // EndDay as the month. The same pairing is compared with DateTime.Now at 155.
            // countdate is the number of days in that month, for example 30 for a thirty-day
            // month, and it bounds both day loops.
            int countdate = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(StartDay, EndDay);

            // Each branch picks three statement fragments for one month length. A length matching
            // none of the three leaves them empty, and an empty kaoqianrule later switches the
            // statement head at 298 to its other form.
            if (countdate == IntConstants.GetIndex(47544))
            {
                shichangstart = StringTable.GetString(168514);
                shichangend = StringTable.GetString(168605);
                kaoqianrule = StringTable.GetString(168720);
            }
            else if (countdate == IntConstants.GetIndex(47548))
            {
                shichangstart = StringTable.GetString(168739);
                shichangend = StringTable.GetString(168788);
                kaoqianrule = StringTable.GetString(168847);
            }
            else if (countdate == IntConstants.GetIndex(47552))
            {
                shichangstart = StringTable.GetString(168858);
                shichangend = StringTable.GetString(168996);
                kaoqianrule = StringTable.GetString(169166);
            }

            DataTable mydt = new DataTable();
            StringBuilder sbwhereemp = new StringBuilder();
            // The row query is assembled from fixed fragments, with shichangstart and shichangend
            // spliced in at two points. Both therefore come from the same branch above.
            sbwhereemp.Append(StringTable.GetString(169193));
            sbwhereemp.Append(StringTable.GetString(169559));
            sbwhereemp.Append(StringTable.GetString(169919));
            sbwhereemp.Append(StringTable.GetString(170145));
            sbwhereemp.Append(StringConcatenator3.Concat(StringTable.GetString(170413), shichangstart));
            sbwhereemp.Append(StringTable.GetString(170510));
            sbwhereemp.Append(StringTable.GetString(170666));
            sbwhereemp.Append(StringTable.GetString(170814));
            sbwhereemp.Append(StringTable.GetString(170929));
            sbwhereemp.Append(StringTable.GetString(171044));
            sbwhereemp.Append(StringTable.GetString(171161));
            sbwhereemp.Append(StringTable.GetString(171272));
            sbwhereemp.Append(StringTable.GetString(171385));
            sbwhereemp.Append(StringTable.GetString(171523));
            sbwhereemp.Append(StringTable.GetString(171691));
            sbwhereemp.Append(StringTable.GetString(171863));
            sbwhereemp.Append(StringTable.GetString(172037));
            sbwhereemp.Append(StringTable.GetString(172207));
            sbwhereemp.Append(StringConcatenator3.Concat(StringTable.GetString(172379), shichangend));
            // SharedHolder036 receives the builder with the two filter fragments. When month and
            // employeeid were empty, both fragments are empty strings.
            SharedHolder036.Invoke(sbwhereemp, StringTable.GetString(172420), qjts, employeewhere);

            // Only the first result table is kept. PageDataLoader then turns it into myjd using
            // three column names. The first of these names is the column tested at 267, which
            // decides whether a row's statement is run.
            dtemployee = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(sbwhereemp)).Tables[IntConstants.GetIndex(47556)];
            myjd = PageDataLoader.Invoke(this, dtemployee, StringTable.GetString(178480), StringTable.GetString(178501), StringTable.GetString(178510));

            StringBuilder sbselect = new StringBuilder();
            string checkColumn = StringTable.GetString(178521);
            // The probe query's single value is converted to a string and compared. Only on a
            // match is the statement run here. The same statement text runs again,
            // unconditionally, at 484 after the page has been read.
            if (Convert.ToString(DbHelperSQL.getDataBase(DBName).GetSingle(checkColumn, IntConstants.GetIndex(47560))) == StringTable.GetString(12982))
            {
                sbselect = new StringBuilder();
                sbselect.Append(StringTable.GetString(178632));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sbselect));
            }

            sbselect = new StringBuilder();
            // The second statement is a fixed head, then one formatted fragment for each day value
            // d from the starting constant up to and including countdate, then a fixed tail. A
            // longer month therefore adds more day fragments, matching the day cells that the loop
            // below rewrites.
            sbselect.Append(StringTable.GetString(178679));
            sbselect.Append(StringTable.GetString(178732));
            sbselect.Append(StringTable.GetString(178807));
            sbselect.Append(StringTable.GetString(178868));
            for (int d = IntConstants.GetIndex(47568); d <= countdate; d += IntConstants.GetIndex(47572))
            {
                sbselect.Append(SingletonHolder45.Format(StringTable.GetString(178925), d, StringTable.GetString(178932)));
            }
            sbselect.Append(StringTable.GetString(178969));
            sbselect.Append(StringTable.GetString(179028));
            sbselect.Append(StringTable.GetString(179085));
            sbselect.Append(StringTable.GetString(179138));
            sbselect.Append(StringTable.GetString(179197));
            sbselect.Append(StringTable.GetString(179254));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sbselect));

            string getemployeest = StringTable.GetString(179343);
            DataTable dtemployeem = DbHelperSQL.getDataBase(DBName).Query(getemployeest).Tables[IntConstants.GetIndex(47576)];

            if (dtemployeem.Rows.Count > IntConstants.GetIndex(47580))
            {
                string shichangstartm = dtemployeem.Rows[IntConstants.GetIndex(47584)][StringTable.GetString(179479)].ToString();
                string shichangendm = dtemployeem.Rows[IntConstants.GetIndex(47588)][StringTable.GetString(179510)].ToString();
            }

            int i1 = IntConstants.GetIndex(47592);
            // Each row of myjd is processed in place. Its day cells are rewritten, and the
            // counters summed for it are written into that row's statement.
            while (i1 < myjd.Rows.Count)
            {
                var row = myjd.Rows[i1];

                // Counters restart for every row. dcqa, qqa and kqa are doubles that receive
                // GetDouble constants; dcqt, qqt and qjt are integers that receive GetIndex
                // constants.
                double dcqa = IntConstants.GetDouble(47596);
                double qqa = IntConstants.GetDouble(47604);
                int dcqt = IntConstants.GetIndex(47612);
                int qqt = IntConstants.GetIndex(47616);
                int qjt = IntConstants.GetIndex(47620);
                double kqa = IntConstants.GetDouble(47624);

                // Walks every day of the month. dstr becomes the column name for that day: a
                // format string produces it for days below a threshold, and SingletonHolder100
                // produces it otherwise. The same name is used both to read and to write the cell.
                for (int day = IntConstants.GetIndex(47632); day <= countdate; day += IntConstants.GetIndex(47820))
                {
                    string dstr = "";

                    if (day < IntConstants.GetIndex(47636))
                    {
                        dstr = ScopedHolder092.Format(StringTable.GetString(39499), day);
                    }
                    else
                    {
                        dstr = SingletonHolder100.Invoke(ref day);
                    }

                    // SingletonHolder3 is given month and dstr joined by a separator. When its
                    // result contains dstr, the day is skipped entirely, so the cell keeps its
                    // loaded value and no counter changes.
                    if (!SingletonHolder3.Invoke(this, string.Concat(month, StringTable.GetString(88886), dstr), DBName).Contains(dstr))
                    {
                        // today is DateTime.Now formatted with a fixed pattern. One part of it,
                        // split on a single separator, is compared as an integer with the day
                        // number.
                        DateTime now = DateTime.Now;
                        string today = ScopedHolder101.Invoke(ref now, StringTable.GetString(179537));
                        char[] todaySeparators = new char[IntConstants.GetIndex(47640)];
                        todaySeparators[IntConstants.GetIndex(47644)] = (char)IntConstants.GetIndex(47648);

                        // The cell is blanked and nothing is counted when two things hold. First,
                        // the requested year is later than now, or it is the current year with a
                        // month not earlier than now's. Second, the selected part of today is less
                        // than the day number. Example: when the requested month is the current
                        // month, a today part of 10 with day 12 gives an empty cell.
                        if ((StartDay > now.Year || (StartDay == now.Year && EndDay >= now.Month)) && int.Parse(today.Split(todaySeparators)[IntConstants.GetIndex(47652)]) < int.Parse(SingletonHolder100.Invoke(ref day)))
                        {
                            RowValueSetter.SetValue(row, dstr, "");
                        }
                        else
                        {
                            // Otherwise the trimmed stored value decides the marker. An exact
                            // match with one string adds to kqa, and a value containing the
                            // separator is handled as two halves.
                            string kqs = row[dstr].ToString().Trim();

                            if (kqs == StringTable.GetString(39499))
                            {
                                RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                kqa += IntConstants.GetDouble(47656);
                            }
                            else if (kqs.Contains(StringTable.GetString(5350)))
                            {
                                // kqs is split into two halves, and each half is split again. Only
                                // the first piece of each half, ss1 and ss11, steers the branches
                                // below. A value with fewer pieces than the indexes read throws
                                // IndexOutOfRangeException.
                                char[] kqSeparators = new char[IntConstants.GetIndex(47664)];
                                kqSeparators[IntConstants.GetIndex(47668)] = (char)IntConstants.GetIndex(47672);
                                string[] arrkq = kqs.Split(kqSeparators);

                                string ksk1 = arrkq[IntConstants.GetIndex(47676)];
                                char[] firstSeparators = new char[IntConstants.GetIndex(47680)];
                                firstSeparators[IntConstants.GetIndex(47684)] = (char)IntConstants.GetIndex(47688);
                                string[] arrk1 = ksk1.Split(firstSeparators);
                                string ss1 = arrk1[IntConstants.GetIndex(47692)];
                                string end1 = arrk1[IntConstants.GetIndex(47696)];

                                string ksk11 = arrkq[IntConstants.GetIndex(47700)];
                                char[] secondSeparators = new char[IntConstants.GetIndex(47704)];
                                secondSeparators[IntConstants.GetIndex(47708)] = (char)IntConstants.GetIndex(47712);
                                string[] arrk11 = ksk11.Split(secondSeparators);
                                string ss11 = arrk11[IntConstants.GetIndex(47716)];
                                string end11 = arrk11[IntConstants.GetIndex(47720)];

                                // The pair (ss1, ss11) selects both the marker written back and
                                // which counter grows. A pair not listed leaves the cell and all
                                // counters untouched.
                                if (ss1 == StringTable.GetString(39499))
                                {
                                    if (ss11 == StringTable.GetString(39499))
                                    {
                                        // When both first pieces match this value, a distinct
                                        // marker is written and dcqa grows. The next case writes
                                        // another marker and adds to qqa instead.
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179559));
                                        dcqa += IntConstants.GetDouble(47724);
                                    }
                                    else if (ss11 == StringTable.GetString(12982))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179562));
                                        qqa += IntConstants.GetDouble(47732);
                                    }
                                    else if (ss11 == StringTable.GetString(14008))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47740);
                                    }
                                    else if (ss11 == StringTable.GetString(14197))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47748);
                                    }
                                }
                                else if (ss1 == StringTable.GetString(12982))
                                {
                                    // Under this ss1 value, the first two ss11 values write the
                                    // same marker and both add to the integer dcqt rather than to
                                    // a double counter.
                                    if (ss11 == StringTable.GetString(39499))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179567));
                                        dcqt += IntConstants.GetIndex(47756);
                                    }
                                    else if (ss11 == StringTable.GetString(12982))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179567));
                                        dcqt += IntConstants.GetIndex(47760);
                                    }
                                    else if (ss11 == StringTable.GetString(14008))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47764);
                                    }
                                    else if (ss11 == StringTable.GetString(14197))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47772);
                                    }
                                }
                                else if (ss1 == StringTable.GetString(14008))
                                {
                                    // Under this ss1 value, all four ss11 values write the same
                                    // marker. The last one adds to qqa, while the other three add
                                    // to kqa.
                                    if (ss11 == StringTable.GetString(39499))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47780);
                                    }
                                    else if (ss11 == StringTable.GetString(12982))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47788);
                                    }
                                    else if (ss11 == StringTable.GetString(14008))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        kqa += IntConstants.GetDouble(47796);
                                    }
                                    else if (ss11 == StringTable.GetString(14197))
                                    {
                                        RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                        qqa += IntConstants.GetDouble(47804);
                                    }
                                }
                                else if (ss1 == StringTable.GetString(14197))
                                {
                                    // When ss1 matches this last value, ss11 is not checked at
                                    // all, and every such cell adds to qqa.
                                    RowValueSetter.SetValue(row, dstr, StringTable.GetString(179556));
                                    qqa += IntConstants.GetDouble(47812);
                                }
                            }
                        }
                    }
                }

                // Rows whose first PageDataLoader column is blank get their day cells rewritten
                // and counters summed, but no statement is run for them.
                if (!(row[StringTable.GetString(178480)].ToString().Trim() == ""))
                {
                    // kaoqianrulejb is rebuilt from one, two or three row values depending on
                    // countdate, each one quote-doubled and joined by the same separator.
                    // countdate is fixed for the call, so either every processed row assigns it
                    // here or none does. When none does, it keeps its initial empty value and the
                    // test at 415 takes the first branch for every row.
                    if (countdate == IntConstants.GetIndex(47824))
                    {
                        string[] ruleParts = new string[IntConstants.GetIndex(47828)];
                        ruleParts[IntConstants.GetIndex(47832)] = StringTable.GetString(6099);
                        ruleParts[IntConstants.GetIndex(47836)] = row[StringTable.GetString(179572)].ToString().Trim().Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47840)] = StringTable.GetString(13738);
                        ruleParts[IntConstants.GetIndex(47844)] = row[StringTable.GetString(179577)].ToString().Trim().Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47848)] = StringTable.GetString(75);
                        kaoqianrulejb = string.Concat(ruleParts);
                    }
                    else if (countdate == IntConstants.GetIndex(47852))
                    {
                        kaoqianrulejb = string.Concat(StringTable.GetString(6099), row[StringTable.GetString(179572)].ToString().Trim().Replace("'", "''"), StringTable.GetString(75));
                    }
                    else if (countdate == IntConstants.GetIndex(47856))
                    {
                        string[] ruleParts = new string[IntConstants.GetIndex(47860)];
                        ruleParts[IntConstants.GetIndex(47864)] = StringTable.GetString(6099);
                        ruleParts[IntConstants.GetIndex(47868)] = row[StringTable.GetString(179572)].ToString().Trim().Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47872)] = StringTable.GetString(13738);
                        ruleParts[IntConstants.GetIndex(47876)] = row[StringTable.GetString(179577)].ToString().Trim().Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47880)] = StringTable.GetString(13738);
                        ruleParts[IntConstants.GetIndex(47884)] = row[StringTable.GetString(179582)].ToString().Trim().Replace("'", "''");
                        ruleParts[IntConstants.GetIndex(47888)] = StringTable.GetString(75);
                        kaoqianrulejb = string.Concat(ruleParts);
                    }

                    sbselect = new StringBuilder();
                    string rowKey = row[StringTable.GetString(179587)].ToString().Trim();
                    // The statement head depends on kaoqianrule. When the month length matched
                    // none of the three values, a fixed head is used; otherwise kaoqianrule is
                    // wrapped between two fragments.
                    if (string.IsNullOrEmpty(kaoqianrule))
                    {
                        sbselect.Append(StringTable.GetString(179592));
                    }
                    else
                    {
                        sbselect.Append(string.Concat(StringTable.GetString(180024), kaoqianrule, StringTable.GetString(180320)));
                    }

                    // Each parts array adds two row values, trimmed and quote-doubled, joined by
                    // one separator and closed by another. The order of these appends fixes the
                    // order of values in the statement, so any change here must stay aligned with
                    // the head chosen above.
                    string[] parts1 = new string[IntConstants.GetIndex(47892)];
                    parts1[IntConstants.GetIndex(47896)] = StringTable.GetString(6099);
                    parts1[IntConstants.GetIndex(47900)] = row[StringTable.GetString(178480)].ToString().Trim().Replace("'", "''");
                    parts1[IntConstants.GetIndex(47904)] = StringTable.GetString(13738);
                    parts1[IntConstants.GetIndex(47908)] = row[StringTable.GetString(180460)].ToString().Trim().Replace("'", "''");
                    parts1[IntConstants.GetIndex(47912)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts1));

                    string[] parts2 = new string[IntConstants.GetIndex(47916)];
                    parts2[IntConstants.GetIndex(47920)] = StringTable.GetString(6099);
                    parts2[IntConstants.GetIndex(47924)] = row[StringTable.GetString(179587)].ToString().Trim().Replace("'", "''");
                    parts2[IntConstants.GetIndex(47928)] = StringTable.GetString(13738);
                    parts2[IntConstants.GetIndex(47932)] = row[StringTable.GetString(180485)].ToString().Trim().Replace("'", "''");
                    parts2[IntConstants.GetIndex(47936)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts2));

                    // A single row value is added here, with the same opening and closing strings
                    // as the pairs.
                    sbselect.Append(string.Concat(StringTable.GetString(6099), row[StringTable.GetString(180490)].ToString().Trim().Replace("'", "''"), StringTable.GetString(3631)));

                    string[] parts3 = new string[IntConstants.GetIndex(47940)];
                    parts3[IntConstants.GetIndex(47944)] = StringTable.GetString(6099);
                    parts3[IntConstants.GetIndex(47948)] = row[StringTable.GetString(180495)].ToString().Trim().Replace("'", "''");
                    parts3[IntConstants.GetIndex(47952)] = StringTable.GetString(13738);
                    parts3[IntConstants.GetIndex(47956)] = row[StringTable.GetString(180500)].ToString().Trim().Replace("'", "''");
                    parts3[IntConstants.GetIndex(47960)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts3));

                    string[] parts4 = new string[IntConstants.GetIndex(47964)];
                    parts4[IntConstants.GetIndex(47968)] = StringTable.GetString(6099);
                    parts4[IntConstants.GetIndex(47972)] = row[StringTable.GetString(180505)].ToString().Trim().Replace("'", "''");
                    parts4[IntConstants.GetIndex(47976)] = StringTable.GetString(13738);
                    parts4[IntConstants.GetIndex(47980)] = row[StringTable.GetString(180510)].ToString().Trim().Replace("'", "''");
                    parts4[IntConstants.GetIndex(47984)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts4));

                    string[] parts5 = new string[IntConstants.GetIndex(47988)];
                    parts5[IntConstants.GetIndex(47992)] = StringTable.GetString(6099);
                    parts5[IntConstants.GetIndex(47996)] = row[StringTable.GetString(180515)].ToString().Trim().Replace("'", "''");
                    parts5[IntConstants.GetIndex(48000)] = StringTable.GetString(13738);
                    parts5[IntConstants.GetIndex(48004)] = row[StringTable.GetString(180520)].ToString().Trim().Replace("'", "''");
                    parts5[IntConstants.GetIndex(48008)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts5));

                    string[] parts6 = new string[IntConstants.GetIndex(48012)];
                    parts6[IntConstants.GetIndex(48016)] = StringTable.GetString(6099);
                    parts6[IntConstants.GetIndex(48020)] = row[StringTable.GetString(180525)].ToString().Trim().Replace("'", "''");
                    parts6[IntConstants.GetIndex(48024)] = StringTable.GetString(13738);
                    parts6[IntConstants.GetIndex(48028)] = row[StringTable.GetString(601)].ToString().Trim().Replace("'", "''");
                    parts6[IntConstants.GetIndex(48032)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts6));

                    string[] parts7 = new string[IntConstants.GetIndex(48036)];
                    parts7[IntConstants.GetIndex(48040)] = StringTable.GetString(6099);
                    parts7[IntConstants.GetIndex(48044)] = row[StringTable.GetString(2538)].ToString().Trim().Replace("'", "''");
                    parts7[IntConstants.GetIndex(48048)] = StringTable.GetString(13738);
                    parts7[IntConstants.GetIndex(48052)] = row[StringTable.GetString(180530)].ToString().Trim().Replace("'", "''");
                    parts7[IntConstants.GetIndex(48056)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts7));

                    string[] parts8 = new string[IntConstants.GetIndex(48060)];
                    parts8[IntConstants.GetIndex(48064)] = StringTable.GetString(6099);
                    parts8[IntConstants.GetIndex(48068)] = row[StringTable.GetString(180535)].ToString().Trim().Replace("'", "''");
                    parts8[IntConstants.GetIndex(48072)] = StringTable.GetString(13738);
                    parts8[IntConstants.GetIndex(48076)] = row[StringTable.GetString(180540)].ToString().Trim().Replace("'", "''");
                    parts8[IntConstants.GetIndex(48080)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts8));

                    string[] parts9 = new string[IntConstants.GetIndex(48084)];
                    parts9[IntConstants.GetIndex(48088)] = StringTable.GetString(6099);
                    parts9[IntConstants.GetIndex(48092)] = row[StringTable.GetString(2358)].ToString().Trim().Replace("'", "''");
                    parts9[IntConstants.GetIndex(48096)] = StringTable.GetString(13738);
                    parts9[IntConstants.GetIndex(48100)] = row[StringTable.GetString(753)].ToString().Trim().Replace("'", "''");
                    parts9[IntConstants.GetIndex(48104)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts9));

                    string[] parts10 = new string[IntConstants.GetIndex(48108)];
                    parts10[IntConstants.GetIndex(48112)] = StringTable.GetString(6099);
                    parts10[IntConstants.GetIndex(48116)] = row[StringTable.GetString(180545)].ToString().Trim().Replace("'", "''");
                    parts10[IntConstants.GetIndex(48120)] = StringTable.GetString(13738);
                    parts10[IntConstants.GetIndex(48124)] = row[StringTable.GetString(2378)].ToString().Trim().Replace("'", "''");
                    parts10[IntConstants.GetIndex(48128)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts10));

                    // This value is wrapped in a different opening string and closing string from
                    // the others.
                    sbselect.Append(string.Concat(StringTable.GetString(180550), row[StringTable.GetString(180557)].ToString().Trim().Replace("'", "''"), StringTable.GetString(5400)));

                    string[] parts11 = new string[IntConstants.GetIndex(48132)];
                    parts11[IntConstants.GetIndex(48136)] = StringTable.GetString(6099);
                    parts11[IntConstants.GetIndex(48140)] = row[StringTable.GetString(775)].ToString().Trim().Replace("'", "''");
                    parts11[IntConstants.GetIndex(48144)] = StringTable.GetString(13738);
                    parts11[IntConstants.GetIndex(48148)] = row[StringTable.GetString(180562)].ToString().Trim().Replace("'", "''");
                    parts11[IntConstants.GetIndex(48152)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts11));

                    string[] parts12 = new string[IntConstants.GetIndex(48156)];
                    parts12[IntConstants.GetIndex(48160)] = StringTable.GetString(6099);
                    parts12[IntConstants.GetIndex(48164)] = row[StringTable.GetString(180567)].ToString().Trim().Replace("'", "''");
                    parts12[IntConstants.GetIndex(48168)] = StringTable.GetString(13738);
                    parts12[IntConstants.GetIndex(48172)] = row[StringTable.GetString(2533)].ToString().Trim().Replace("'", "''");
                    parts12[IntConstants.GetIndex(48176)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts12));

                    string[] parts13 = new string[IntConstants.GetIndex(48180)];
                    parts13[IntConstants.GetIndex(48184)] = StringTable.GetString(6099);
                    parts13[IntConstants.GetIndex(48188)] = row[StringTable.GetString(180572)].ToString().Trim().Replace("'", "''");
                    parts13[IntConstants.GetIndex(48192)] = StringTable.GetString(13738);
                    parts13[IntConstants.GetIndex(48196)] = row[StringTable.GetString(180577)].ToString().Trim().Replace("'", "''");
                    parts13[IntConstants.GetIndex(48200)] = StringTable.GetString(3631);
                    sbselect.Append(string.Concat(parts13));

                    // The totals close the statement. Without a rule fragment, two row values are
                    // followed directly by the counters; otherwise kaoqianrulejb sits between them
                    // with its own separators. string.Concat calls ToString on each counter, so
                    // the doubles follow the current culture's number format, and qqa first passes
                    // through Holder0952.
                    if (string.IsNullOrEmpty(kaoqianrulejb))
                    {
                        object[] totals = new object[IntConstants.GetIndex(48204)];
                        totals[IntConstants.GetIndex(48208)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(48212)] = row[StringTable.GetString(180582)].ToString().Trim().Replace("'", "''");
                        totals[IntConstants.GetIndex(48216)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48220)] = row[StringTable.GetString(180587)].ToString().Trim().Replace("'", "''");
                        totals[IntConstants.GetIndex(48224)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48228)] = Holder0952.Invoke(ref qqa);
                        totals[IntConstants.GetIndex(48232)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48236)] = dcqt;
                        totals[IntConstants.GetIndex(48240)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48244)] = kqa;
                        totals[IntConstants.GetIndex(48248)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48252)] = qqt;
                        totals[IntConstants.GetIndex(48256)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48260)] = qjt;
                        totals[IntConstants.GetIndex(48264)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(48268)] = dcqa;
                        totals[IntConstants.GetIndex(48272)] = StringTable.GetString(22323);
                        sbselect.Append(string.Concat(totals));
                    }
                    else
                    {
                        // The counters keep the same order as in the branch above. Both statement
                        // shapes therefore end with qqa, dcqt, kqa, qqt, qjt and dcqa.
                        object[] totals = new object[IntConstants.GetIndex(48276)];
                        totals[IntConstants.GetIndex(48280)] = StringTable.GetString(6099);
                        totals[IntConstants.GetIndex(48284)] = row[StringTable.GetString(180582)].ToString().Trim().Replace("'", "''");
                        totals[IntConstants.GetIndex(48288)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48292)] = row[StringTable.GetString(180587)].ToString().Trim().Replace("'", "''");
                        totals[IntConstants.GetIndex(48296)] = StringTable.GetString(5400);
                        totals[IntConstants.GetIndex(48300)] = kaoqianrulejb;
                        totals[IntConstants.GetIndex(48304)] = StringTable.GetString(65462);
                        totals[IntConstants.GetIndex(48308)] = Holder0952.Invoke(ref qqa);
                        totals[IntConstants.GetIndex(48312)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48316)] = dcqt;
                        totals[IntConstants.GetIndex(48320)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48324)] = kqa;
                        totals[IntConstants.GetIndex(48328)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48332)] = qqt;
                        totals[IntConstants.GetIndex(48336)] = StringTable.GetString(13738);
                        totals[IntConstants.GetIndex(48340)] = qjt;
                        totals[IntConstants.GetIndex(48344)] = StringTable.GetString(21900);
                        totals[IntConstants.GetIndex(48348)] = dcqa;
                        totals[IntConstants.GetIndex(48352)] = StringTable.GetString(22323);
                        sbselect.Append(string.Concat(totals));
                    }

                    // One statement runs per qualifying row, after all of that row's day cells
                    // have been processed.
                    DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sbselect));
                }
                i1 += IntConstants.GetIndex(48360);
            }

            // countemployee from Holder1212 is spliced into the paging query below. count takes
            // the row count of the separate total query.
            int countemployee = Holder1212.Invoke(this, DBName);
            string sfrom = StringTable.GetString(180592);
            mydt = DbHelperSQL.getDataBase(DBName).Query(sfrom).Tables[IntConstants.GetIndex(48364)];
            count = mydt.Rows.Count;

            // The paging query embeds countemployee and a row range. The lower bound is page plus
            // a constant, and the upper bound is page plus pagesize; with page 20 and pagesize 10
            // the upper bound is 30. page therefore works as a starting offset rather than a page
            // number.
            object[] sqlp = new object[IntConstants.GetIndex(48368)];
            sqlp[IntConstants.GetIndex(48372)] = StringTable.GetString(180669);
            sqlp[IntConstants.GetIndex(48376)] = countemployee;
            sqlp[IntConstants.GetIndex(48380)] = StringTable.GetString(180969);
            sqlp[IntConstants.GetIndex(48384)] = page + IntConstants.GetIndex(48388);
            sqlp[IntConstants.GetIndex(48392)] = StringTable.GetString(98173);
            sqlp[IntConstants.GetIndex(48396)] = page + pagesize;
            sfrom = string.Concat(sqlp);

            mydt = DbHelperSQL.getDataBase(DBName).Query(sfrom).Tables[IntConstants.GetIndex(48400)];

            // Runs the same statement text as at 94, here through ExecuteSql and without the probe
            // check. mydt already holds the page read at 481, so this step runs after the returned
            // rows have been fetched.
            sbselect = new StringBuilder();
            sbselect.Append(StringTable.GetString(178632));
            DbHelperSQL.getDataBase(DBName).ExecuteSql(SingletonHolder116.ToText(sbselect));

            return mydt;
        }
    }
}
