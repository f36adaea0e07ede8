/*
 * Builds SQL text from filter arguments and runs it through DbHelperSQL against the database named
 * by DBName. Every fixed SQL fragment, column name and format string comes from StringTable, and
 * array sizes, slot positions, indexes and steps come from IntConstants. Text arguments pass
 * through EscapeSql, and numeric accuracy bounds pass through ToSqlNumber, before being joined
 * into the statement. GetBtypeSignList runs a counting query and a paged query with the same
 * filter, then writes formatted time spans into the paged rows. The other two methods each run a
 * single query or command.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// HHII成功率统计版本
    /// Top101成功率统计版本
    /// </summary>
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 获取商家签收列表
        /// </summary>
        /// <param name="loginid"></param>
        /// <param name="EtypeId"></param>
        /// <param name="BtypeId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="page"></param>
        /// <param name="pagesize"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <param name="maxAccuracy"></param>
        /// <param name="minAccuracy"></param>
        public override DataTable GetBtypeSignList(string loginid, string EtypeId,
            string BtypeId, string BeginTime, string EndTime, int page,
            int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy)
        {
            DataTable retDt = new DataTable();
            StringBuilder sb = new StringBuilder();
            // where collects every filter fragment and stays empty when no argument is given; the
            // counting query and the paged query both reuse it unchanged.
            string where = "";
            string etypeCondition = "";
            // The login-based restriction is added only when loginid is non-empty; without
            // loginid, EtypeId is ignored and only the later filters apply.
            if (!string.IsNullOrEmpty(loginid))
            {
                if (!string.IsNullOrEmpty(EtypeId))
                {
                    // An EtypeId equal to loginid selects a template that uses loginid twice plus
                    // the EtypeId condition; a different EtypeId uses loginid once.
                    if (EtypeId == loginid)
                    {
                        etypeCondition = string.Concat(StringTable.GetString(99527), EscapeSql(EtypeId), StringTable.GetString(3626));
                        // Pieces go into looked-up array slots and are joined in array order, so
                        // the slot indices decide the final text, not the order of the
                        // assignments.
                        string[] parts = new string[IntConstants.GetIndex(87940)];
                        parts[IntConstants.GetIndex(87944)] = StringTable.GetString(99558);
                        parts[IntConstants.GetIndex(87948)] = EscapeSql(loginid);
                        parts[IntConstants.GetIndex(87952)] = StringTable.GetString(99601);
                        parts[IntConstants.GetIndex(87956)] = EscapeSql(loginid);
                        parts[IntConstants.GetIndex(87960)] = StringTable.GetString(3626);
                        parts[IntConstants.GetIndex(87964)] = etypeCondition;
                        parts[IntConstants.GetIndex(87968)] = StringTable.GetString(99769);
                        where = string.Concat(parts);
                    }
                    else
                    {
                        etypeCondition = string.Concat(StringTable.GetString(99527), EscapeSql(EtypeId), StringTable.GetString(3626));
                        string[] parts = new string[IntConstants.GetIndex(87972)];
                        parts[IntConstants.GetIndex(87976)] = StringTable.GetString(99788);
                        parts[IntConstants.GetIndex(87980)] = EscapeSql(loginid);
                        parts[IntConstants.GetIndex(87984)] = StringTable.GetString(3626);
                        parts[IntConstants.GetIndex(87988)] = etypeCondition;
                        parts[IntConstants.GetIndex(87992)] = StringTable.GetString(99948);
                        where = string.Concat(parts);
                    }
                }
                else
                {
                    // This branch has the same shape as the first one but a different middle
                    // fragment, and etypeCondition is still empty here, so it adds nothing.
                    string[] parts = new string[IntConstants.GetIndex(87996)];
                    parts[IntConstants.GetIndex(88000)] = StringTable.GetString(99558);
                    parts[IntConstants.GetIndex(88004)] = EscapeSql(loginid);
                    parts[IntConstants.GetIndex(88008)] = StringTable.GetString(99965);
                    parts[IntConstants.GetIndex(88012)] = EscapeSql(loginid);
                    parts[IntConstants.GetIndex(88016)] = StringTable.GetString(3626);
                    parts[IntConstants.GetIndex(88020)] = etypeCondition;
                    parts[IntConstants.GetIndex(88024)] = StringTable.GetString(100129);
                    where = string.Concat(parts);
                }
            }

            // These filters do not depend on loginid and are appended in a fixed order, each only
            // when its argument is non-empty.
            if (!string.IsNullOrEmpty(BtypeId))
            { where = string.Concat(where, StringTable.GetString(935841), EscapeSql(BtypeId), StringTable.GetString(75)); }
            if (!string.IsNullOrEmpty(BeginTime)) { where = string.Concat(where, StringTable.GetString(100179), EscapeSql(BeginTime), StringTable.GetString(75)); }
            if (!string.IsNullOrEmpty(EndTime)) { where = string.Concat(where, StringTable.GetString(100242), EscapeSql(EndTime), StringTable.GetString(75)); }
            // The accuracy bounds are converted by ToSqlNumber, not escaped, so a non-numeric
            // value makes the method throw before any query runs.
            if (!string.IsNullOrEmpty(minAccuracy)) { where = string.Concat(where, StringTable.GetString(100303), ToSqlNumber(minAccuracy)); }
            if (!string.IsNullOrEmpty(maxAccuracy)) { where = string.Concat(where, StringTable.GetString(100338), ToSqlNumber(maxAccuracy)); }

            sb.Append(StringTable.GetString(100373));
            sb.Append(StringTable.GetString(935874));
            sb.Append(StringTable.GetString(936176));
            sb.Append(StringTable.GetString(101185));
            sb.Append(string.Concat(StringTable.GetString(101319), where, StringTable.GetString(101342)));
            sb.Append(StringTable.GetString(101351));

            // count is the row count of the unpaged statement, so every matching row is fetched
            // just to count it.
            retDt = DbHelperSQL.getDataBase(DBName).Query(sb.ToString()).Tables[IntConstants.GetIndex(88028)];
            count = retDt.Rows.Count;

            sb = new StringBuilder();
            // One format template takes pagesize, page and the same where as its placeholders 0, 1
            // and 2.
            sb.Append(string.Format(StringTable.GetString(936424), pagesize, page, where));
            retDt = DbHelperSQL.getDataBase(DBName).Query(sb.ToString()).Tables[IntConstants.GetIndex(88032)];

            int index = IntConstants.GetIndex(88036);
            while (index < retDt.Rows.Count)
            {
                // Rows with an empty value in the first time column are left as they are.
                // Otherwise both time columns must convert to DateTime, or the exception ends the
                // whole call.
                if (retDt.Rows[index][StringTable.GetString(102812)].ToString() != "")
                {
                    TimeSpan span;
                    DateTime time = Convert.ToDateTime(retDt.Rows[index][StringTable.GetString(102812)]);
                    // The span is the first time column minus the second; for example, 10:30 minus
                    // 09:00 gives 1.5 hours before conversion.
                    span = time.Subtract(Convert.ToDateTime(retDt.Rows[index][StringTable.GetString(102827)]));
                    DataRow row = retDt.Rows[index];
                    string column = StringTable.GetString(102836);
                    // The span becomes a double through DoubleConverter, passes through Holder0952
                    // and then Holder1153, and is written as text using a looked-up format and
                    // suffix. The neighbour calculation below uses the same steps.
                    double value = DoubleConverter.ToDouble(ref span);
                    value = Holder1153.Invoke(Holder0952.Invoke(ref value));
                    row[column] = string.Concat(value.ToString(StringTable.GetString(39499)), StringTable.GetString(102849));

                    // A row is paired only with the row at a looked-up offset from it, so the
                    // result depends on the order in which the paged query returns rows.
                    if (index != retDt.Rows.Count - IntConstants.GetIndex(88040))
                    {
                        // The neighbour gets a value only when it shares the first key column with
                        // this row, differs in the second, and both rows' second time column
                        // format to the same text.
                        if (retDt.Rows[index][StringTable.GetString(102854)].ToString() == retDt.Rows[index + IntConstants.GetIndex(88044)][StringTable.GetString(102854)].ToString())
                        {
                            if (retDt.Rows[index][StringTable.GetString(102875)].ToString() != retDt.Rows[index + IntConstants.GetIndex(88048)][StringTable.GetString(102875)].ToString())
                            {
                                // DateTime.Parse works on the cell text with the current culture,
                                // while the Convert.ToDateTime calls above convert the cell value
                                // itself.
                                time = DateTime.Parse(retDt.Rows[index][StringTable.GetString(102827)].ToString());
                                string day = time.ToString(StringTable.GetString(94773));
                                time = DateTime.Parse(retDt.Rows[index + IntConstants.GetIndex(88052)][StringTable.GetString(102827)].ToString());
                                if (day == time.ToString(StringTable.GetString(94773)))
                                {
                                    time = Convert.ToDateTime(retDt.Rows[index + IntConstants.GetIndex(88056)][StringTable.GetString(102827)]);
                                    // This span runs from this row's first time column to the
                                    // neighbour's second time column. It is written into a
                                    // separate column of the neighbour row, not of this row.
                                    TimeSpan nextSpan = time.Subtract(Convert.ToDateTime(retDt.Rows[index][StringTable.GetString(102812)]));
                                    DataRow nextRow = retDt.Rows[index + IntConstants.GetIndex(88060)];
                                    string nextColumn = StringTable.GetString(102890);
                                    value = DoubleConverter.ToDouble(ref nextSpan);
                                    value = Holder1153.Invoke(Holder0952.Invoke(ref value));
                                    nextRow[nextColumn] = string.Concat(value.ToString(StringTable.GetString(39499)), StringTable.GetString(102849));
                                }
                            }
                        }
                    }
                }
                index += IntConstants.GetIndex(88064);
            }
            // Only the paged rows are returned, with the computed columns filled in as strings;
            // the unpaged total reaches the caller through count.
            return retDt;
        }

        /// <summary>
        /// 获取资金账户信息
        /// </summary>
        /// <param name="fullname"></param>
        /// <param name="loginname"></param>
        /// <param name="usercode"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetCollectionInfoList(string fullname, string loginname,
            string usercode, string DBName)
        {
            // The three optional filters are appended in the order fullname, loginname, usercode,
            // each with its own opening fragment and the same closing fragment. When all three are
            // empty, the statement is just the two fixed fragments.
            string where = String.Empty;
            if (!string.IsNullOrEmpty(fullname))
            {
                where = string.Concat(where, StringTable.GetString(939898), EscapeSql(fullname), StringTable.GetString(102952));
            }
            if (!string.IsNullOrEmpty(loginname))
            {
                where = string.Concat(where, StringTable.GetString(102959), EscapeSql(loginname), StringTable.GetString(102952));
            }
            if (!string.IsNullOrEmpty(usercode))
            {
                where = string.Concat(where, StringTable.GetString(939947), EscapeSql(usercode), StringTable.GetString(102952));
            }

            var cmWayList = new StringBuilder();
            cmWayList.Append(StringTable.GetString(939996));
            cmWayList.Append(string.Concat(StringTable.GetString(940270), where));

            // The filter text ends the statement, and the table at a looked-up index of the query
            // result is returned.
            return DbHelperSQL.getDataBase(DBName).Query(cmWayList.ToString()).Tables[IntConstants.GetIndex(88068)];
        }

        /// <summary>
        /// 删除账号
        /// </summary>
        /// <param name="nub"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int DeleteCollectionInfo(string nub, string DBName)
        {
            // nub is escaped and placed into one format template; the int returned is whatever
            // ExecuteSql reports for that statement.
            string sql = string.Format(StringTable.GetString(103497), EscapeSql(nub));
            return DbHelperSQL.getDataBase(DBName).ExecuteSql(sql);
        }

        /// <summary>
        /// Turns user text into invariant decimal text so that only a numeric literal is joined
        /// into the SQL. For example, " 1e2 " trims and parses under NumberStyles.Float to 100 and
        /// returns "100", while "0.50" keeps its scale and returns "0.50". Text like "0,5" or
        /// whitespace-only text throws FormatException, and values beyond decimal's range throw
        /// OverflowException.
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            decimal number = decimal.Parse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
