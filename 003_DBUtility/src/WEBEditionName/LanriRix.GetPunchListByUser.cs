/*
 * Builds SQL filter fragments from the login, type and date arguments, formats them into one query
 * text, and runs a fixed sequence of commands on the database chosen by DBName. A conditional
 * command and a fixed multi-part command run first. The formatted query is then appended to an
 * insert prefix and executed. A count query fills recordCount, and a page query built from
 * pageSize and page supplies the returned DataTable.
 */
using System;
using System.Data;
using System.Text;
using Support;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix:BaseWEBEditionName
    {
        //个人工单查询
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            string curSysDate = "";
            // An empty start date falls back to the current time, rendered as text so both paths
            // reach the same parse below.
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime tempdate = DateTime.Now;
                curSysDate = ScopedHolder015.GetText(ref tempdate);
            }
            else
                curSysDate = aStrDate;

            // A non-empty aStrDate must parse as a DateTime, or Convert.ToDateTime throws a
            // FormatException before any SQL runs.
            DateTime dtnow = Convert.ToDateTime(curSysDate);
            string dateNow = ScopedHolder101.Format(ref dtnow, StringTable.GetString(181070));

            string orgFilter = "";
            StringBuilder sbqx = new StringBuilder();
            // An empty login gets a fixed fragment instead of a per-user condition; a non-empty
            // login is escaped before it is formatted into the text.
            if (string.IsNullOrEmpty(aLoginID))
            {
                sbqx.Append(StringTable.GetString(292455));
            }
            else
            {
                Upland.AppendFormat(sbqx, StringTable.GetString(292480), EscapeSql(aLoginID));
            }

            StringBuilder sbAlarm = new StringBuilder();
            StringBuilder sbTowardsTime = new StringBuilder();
            // For this type, aStrDate is reused as text holding two numbers. For the other type,
            // it is a range start. Any other type leaves both time builders empty and orgFilter as
            // "".
            if (aType == StringTable.GetString(39499))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    sbqx.Append(StringTable.GetString(292551));
                    string hoursText = SingletonHolder116.ToText(aStrDate);
                    char[] separators = new char[IntConstants.GetIndex(95360)];
                    separators[IntConstants.GetIndex(95364)] = (char)IntConstants.GetIndex(95368);
                    // The text is split on the single separator character built above. Too few
                    // parts gives IndexOutOfRangeException, and a non-numeric part makes int.Parse
                    // throw.
                    string[] timetemp = hoursText.Split(separators);
                    int TowardsHours = int.Parse(timetemp[IntConstants.GetIndex(95372)]);
                    int ExpiredHours = int.Parse(timetemp[IntConstants.GetIndex(95376)]);
                    // The same two hour values feed both fragments, so the two builders stay in
                    // step.
                    SharedHolder036.AppendFormat(sbAlarm, StringTable.GetString(292646), TowardsHours, ExpiredHours);
                    SharedHolder036.AppendFormat(sbTowardsTime, StringTable.GetString(292944), TowardsHours, ExpiredHours);
                }
                // orgFilter starts from a fixed base, so with no rows returned it still holds that
                // base text.
                orgFilter = StringTable.GetString(195092);
                DataTable orgTable = Holder107.Query(this, StringTable.GetString(14008), dateNow, DBName);
                if (orgTable.Rows.Count > IntConstants.GetIndex(95380))
                {
                    for (int rowIndex = IntConstants.GetIndex(95384); rowIndex < orgTable.Rows.Count; rowIndex += IntConstants.GetIndex(95388))
                    {
                        // Each row adds a prefix, its column value and a suffix, so the filter
                        // grows by one entry per row, in query order.
                        orgFilter = string.Concat(orgFilter, StringTable.GetString(293238), orgTable.Rows[rowIndex][StringTable.GetString(293277)].ToString(), StringTable.GetString(151464));
                    }
                }
            }
            else if (aType == StringTable.GetString(12982))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    // With both dates, the alarm and time fragments get a range condition; with
                    // only the start date, they get a single-bound condition.
                    if (!string.IsNullOrEmpty(aEndDate))
                    {
                        SharedHolder036.AppendFormat(sbAlarm, StringTable.GetString(293298), EscapeSql(aStrDate), EscapeSql(aEndDate));
                        SharedHolder036.AppendFormat(sbTowardsTime, StringTable.GetString(293298), EscapeSql(aStrDate), EscapeSql(aEndDate));
                    }
                    else
                    {
                        Upland.AppendFormat(sbAlarm, StringTable.GetString(293454), EscapeSql(aStrDate));
                        Upland.AppendFormat(sbTowardsTime, StringTable.GetString(293454), EscapeSql(aStrDate));
                    }
                }
            }

            object[] punchListArgs = new object[IntConstants.GetIndex(95392)];
            punchListArgs[IntConstants.GetIndex(95396)] = sbAlarm;
            punchListArgs[IntConstants.GetIndex(95400)] = sbTowardsTime;
            punchListArgs[IntConstants.GetIndex(95404)] = sbqx;
            punchListArgs[IntConstants.GetIndex(95408)] = orgFilter;
            // string.Format fills the template's placeholders from these four arguments, using
            // each builder's ToString.
            string punchListSQL = string.Format(StringTable.GetString(293529), punchListArgs);

            StringBuilder sbCommand = new StringBuilder();
            string checkTableSQL = StringTable.GetString(300259);
            // The scalar result is compared as text, and only a match runs the extra command
            // below.
            if (DbHelperSQL.getDataBase(DBName).GetSingle(checkTableSQL).ToString() == StringTable.GetString(12982))
            {
                sbCommand = new StringBuilder();
                sbCommand.Append(StringTable.GetString(300372));
                DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sbCommand));
                IntConstants.GetIndex(95412);
            }

            // The fixed command parts are joined in this order and run as one batch before the
            // insert.
            sbCommand = new StringBuilder();
            sbCommand.Append(StringTable.GetString(300421));
            sbCommand.Append(StringTable.GetString(183101));
            sbCommand.Append(StringTable.GetString(223922));
            sbCommand.Append(StringTable.GetString(300476));
            sbCommand.Append(StringTable.GetString(300533));
            sbCommand.Append(StringTable.GetString(300586));
            sbCommand.Append(StringTable.GetString(300651));
            sbCommand.Append(StringTable.GetString(300716));
            sbCommand.Append(StringTable.GetString(300777));
            sbCommand.Append(StringTable.GetString(300840));
            sbCommand.Append(StringTable.GetString(300899));
            sbCommand.Append(StringTable.GetString(300956));
            sbCommand.Append(StringTable.GetString(301021));
            sbCommand.Append(StringTable.GetString(301086));
            sbCommand.Append(StringTable.GetString(301149));
            sbCommand.Append(StringTable.GetString(301200));
            sbCommand.Append(StringTable.GetString(301251));
            sbCommand.Append(StringTable.GetString(301314));
            DbHelperSQL.getDataBase(DBName).ExecuteNonQuery(SingletonHolder116.ToText(sbCommand));

            // The formatted punch-list query is appended to the insert prefix, so its rows are
            // written before the count and page queries read them.
            string insertSQL = StringConcatenator3.Concat(StringTable.GetString(301375), punchListSQL);
            DbHelperSQL.getDataBase(DBName).Query(insertSQL);

            string querySQL = StringTable.GetString(301807);
            DataTable aliFrom = DbHelperSQL.getDataBase(DBName).Query(querySQL).Tables[IntConstants.GetIndex(95416)];
            // recordCount is returned through ref from the cell picked by the index lookups; a
            // non-integer value makes int.Parse throw.
            recordCount = int.Parse(aliFrom.Rows[IntConstants.GetIndex(95420)][IntConstants.GetIndex(95424)].ToString());

            object[] pageArgs = new object[IntConstants.GetIndex(95428)];
            pageArgs[IntConstants.GetIndex(95432)] = StringTable.GetString(183997);
            pageArgs[IntConstants.GetIndex(95436)] = pageSize;
            pageArgs[IntConstants.GetIndex(95440)] = StringTable.GetString(769351);
            pageArgs[IntConstants.GetIndex(95444)] = page;
            pageArgs[IntConstants.GetIndex(95448)] = StringTable.GetString(769773);
            // string.Concat joins the five parts, so pageSize and page are placed in the text as
            // their integer strings.
            querySQL = string.Concat(pageArgs);
            aliFrom = DbHelperSQL.getDataBase(DBName).Query(SingletonHolder116.ToText(querySQL)).Tables[IntConstants.GetIndex(95452)];
            return aliFrom;
        }
    }
}
