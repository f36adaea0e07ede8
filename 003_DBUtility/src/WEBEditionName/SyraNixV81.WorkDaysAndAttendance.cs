/*
 * Reads settings and records through _baseDBHelper to count weighted workdays in the current month
 * and to return a page of attendance records. GetWorkDay walks every day of the month and, for
 * each date, uses Week to get a label, ifdate to look that label up in the Changban table, and two
 * record checks to score the date. GetZHOUQI supplies the Config setting that decides whether any
 * counting happens. GetAttendanceList builds one filter string and uses it for both a full count
 * and a ROWNUM-paged query.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81:BaseWEBEditionName
    {

        public override int GetWorkDay(string DBName)
        {
            int WorkDay = 0;
            // A setting of "0" (also the default when the Config row is absent) skips counting and
            // returns 0.
            string itemZHOUQI = GetZHOUQI(DBName);
            if (!itemZHOUQI.Equals("0"))
            {
                int year;
                string month;
                DateTime time = DateTime.Now;
                string[] date = time.ToString("yyyy-MM").Split('-');
                year = Convert.ToInt32(date[0]);
                month = date[1];
                // The current culture's calendar gives the month length, such as 29 for a
                // leap-year February.
                int days = Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(year, Convert.ToInt32(month));
                for (int i = 1; i <= days; i++)
                {
                    // Any setting other than this value falls to the else branch, so the method
                    // returns 0.
                    if (itemZHOUQI.Equals("5周最后一天"))
                    {
                        string date1 = "";
                        // Days below 10 get a leading zero, so day 5 of month 03 gives
                        // "2024-03-05", keeping the yyyy-MM-dd shape.
                        if (i >= 10)
                        {
                            date1 = year + "-" + month + "-" + i;
                        }
                        else
                        {
                            date1 = year + "-" + month + "-0" + i;
                        }
                        string time1 = Week(date1);
                        // A matched date scores 2 when it has no workday record, plus 1 more when
                        // it has an assistance record; an unmatched date scores 2 only when it has
                        // an assistance record.
                        if (ifdate(time1, DBName))
                        {
                            if (!GetWorkdayRecordCount(date1,DBName))
                            {
                                WorkDay += 2;
                            }
                            if (GetAssistanceWorkdayRecordCount(date1, DBName))
                            {
                                WorkDay += 1;
                            }
                        }
                        else
                        {
                            if (GetAssistanceWorkdayRecordCount(date1, DBName))
                            {
                                WorkDay += 2;
                            }
                        }
                    }
                    else
                    {
                        WorkDay = 0;
                    }
                }
            }
            return WorkDay;
        }

        public override bool ifdate(string weeks, string DBName)
        {
            bool weekby = false;
            // Single quotes are doubled and a null label becomes empty before it is put into the
            // SQL text.
            string sql = "SELECT * FROM Changban where zhoumo='" + (weeks ?? string.Empty).Replace("'", "''") + "'" + OracleSql.NoDeleted();
            DataTable dtTemp = _baseDBHelper.Select(_baseDBHelper.GetCon(), DBName, sql);
            // With no matching rows the result stays false; when there are several, only the first
            // row's qishitime is checked.
            if (dtTemp.Rows.Count > 0)
            {
                if (new DateTimeOperation().GetDateWeekDays(Convert.ToDateTime(dtTemp.Rows[0]["qishitime"].ToString()).ToString("yyyy-MM-dd")).Equals("星期六"))
                {
                    weekby = true;
                }
                else
                {
                    weekby = false;
                }
            }
            return weekby;
        }

        public override bool ifweeks(string weeks, string DBName)
        {
            bool weekby = false;
            // The weeks argument plays no part in the query; it is only compared with the first
            // row's weekday label.
            string sql = "SELECT * FROM Changban where zhoumo=2";
            DataTable dtTemp = _baseDBHelper.Select(_baseDBHelper.GetCon(), DBName, sql);
            if (dtTemp.Rows.Count > 0)
            {
                if (new DateTimeOperation().GetDateWeekDays(Convert.ToDateTime(dtTemp.Rows[0]["qishitime"].ToString()).ToString("yyyy-MM-dd")).Equals(weeks))
                {
                    weekby = true;
                }
                else
                {
                    weekby = false;
                }
            }
            return weekby;
        }

        /// <summary>
        /// 特殊处理 年月这天是星期几
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public override string Week(string days)
        {
            string[] weeks = new string[7];
            weeks[0] = "星期二";
            weeks[1] = "星期三";
            weeks[2] = "星期四";
            weeks[3] = "星期五";
            weeks[4] = "星期六";
            weeks[5] = "星期日";
            weeks[6] = "星期一";
            DateTime Date = Convert.ToDateTime(days);
            // The index is the DayOfWeek value (Sunday 0 to Saturday 6), so labels are offset:
            // Sunday returns "星期二" and Saturday returns "星期一".
            return weeks[Convert.ToInt32(Date.DayOfWeek)];
        }

        /// <summary>
        /// 周期归集
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string GetZHOUQI(string DBName)
        {
            string HuiZongZHQQ = "0";
            string sql = "SELECT * FROM Config where id=6";
            DataTable dtTemp = _baseDBHelper.Select(_baseDBHelper.GetCon(), DBName, sql);
            if (dtTemp.Rows.Count > 0)
            {
                // Only the first row's UItemName is used.
                HuiZongZHQQ = Convert.ToString(dtTemp.Rows[0]["UItemName"]);
            }
            return HuiZongZHQQ;
        }

        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            string WhereStr = string.Empty;

            // The date filter applies only when both bounds are given, and it compares text, so
            // the bounds must be in YYYY-MM-DD form.
            if (!StringHelper.IsNullOrEmpty(starttime))
            {
                if (!StringHelper.IsNullOrEmpty(endtime))
                {
                    WhereStr = WhereStr + " and TO_CHAR(CurrentTime,'YYYY-MM-DD') >='" + starttime.Replace("'", "''") + "' and TO_CHAR(CurrentTime,'YYYY-MM-DD')<= '" + endtime.Replace("'", "''") + "' ";
                }
            }

            if (!StringHelper.IsNullOrEmpty(employee))
            {
                WhereStr = WhereStr + " and a.UserId='" + employee.Replace("'", "''") + "'";
            }
            if (!StringHelper.IsNullOrEmpty(zt))
            {
                WhereStr = WhereStr + " and a.Status='" + zt.Replace("'", "''") + "'";
            }
            string sql = "SELECT * from KaoQing a where 1=1" + WhereStr + " ORDER BY a.CurrentTime DESC";
            DataTable AttendancedtTempstr = _baseDBHelper.Select(_baseDBHelper.GetCon(), DBName, sql);
            // count is the number of rows that match the filter across all pages, taken from an
            // unpaged query.
            count = Convert.ToInt32(AttendancedtTempstr.Rows.Count);
            // Pages start at 1: pagesize 10 with page 3 keeps rows numbered 21 to 30 in descending
            // CurrentTime order, and each row also carries the total as a column.
            string PageSql = "SELECT * FROM (SELECT ROWNUM rn, t.* FROM (SELECT a.*, " + pagesize + " ps, " + page + " pg, (SELECT COUNT(*) FROM KaoQing a WHERE 1=1" + WhereStr + ") total FROM KaoQing a WHERE 1=1" + WhereStr + " ORDER BY a.CurrentTime DESC) t) WHERE rn > (pg - 1) * ps AND rn <= pg * ps";
            return _baseDBHelper.Select(_baseDBHelper.GetCon(), DBName, PageSql);
        }
    }
}
