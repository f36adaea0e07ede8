/*
 * Computes a monthly count of working days and answers attendance queries against a per-database
 * SQLite store. The week-pattern methods read the first cell returned for the WEEK_SOFTID filter
 * and compare it with "1,2,3,4,5,6,7", the pattern that means all seven days. GetWorkDay walks
 * every day of the current month and adds to its count from per-day helper checks.
 * GetAttendanceList runs its filter twice: once to count all matches, once to fetch one window.
 */
using System;
using System.Web;
using System.Data;
using Model;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// Returns 0 when the week pattern covers all seven days. It also returns 0 when the
        /// pattern has no comma, because numday is reset on every day.
        /// </summary>
        public override int GetWorkDay(string DBName)
        {
            int numday = 0;
            string sqlweek = GetWeek(DBName);
            if (sqlweek != "1,2,3,4,5,6,7")
            {

                // The year and month come from today's date formatted with the current culture,
                // and each day is rebuilt as "yyyy-MM-dd". For example, i=5 gives "...-05" through
                // the zero-padding branch.
                DateTime nowDataTime = DateTime.Now;
                string DateStart2 = nowDataTime.Date.ToString("yyyy-MM-01");
                var AllDataDay = DateStart2.Split('-');
                int daydata = int.Parse(AllDataDay[0]);
                string monthString = AllDataDay[1];
                int thedaynum = Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(daydata, int.Parse(monthString));
                for (int i = 1; i <= thedaynum; i += 1)
                {
                    if (sqlweek.Contains(","))
                    {
                        string nowdata = "";
                        if (i < 10)
                        {
                            nowdata = string.Format("{0}-{1}-0{2}", daydata, monthString, i);
                        }
                        else
                        {
                            nowdata = string.Format("{0}-{1}-{2}", daydata, monthString, i);
                        }
                        string dateTime = GetReturndatatime(nowdata);
                        if (ifhbdata(dateTime, DBName))
                        {
                            // A day can add 2 when ifhbdata is true, ifzcdatl is false and
                            // ifjbdata is true.
                            if (!ifzcdatl(nowdata, DBName))
                            {
                                numday = numday + 1;
                            }
                            if (ifjbdata(nowdata, DBName))
                            {
                                numday = numday + 1;
                            }
                        }
                        else
                        {
                            if (ifjbdata(nowdata, DBName))
                            {
                                numday = numday + 1;
                            }
                        }
                    }
                    else
                    {
                        numday = 0;
                    }
                }
            }

            return numday;
        }

        /// <summary>
        /// Quotes in weeks are doubled before they are inlined. The method returns true when no row
        /// matches or when the first cell equals the full seven-day pattern.
        /// </summary>
        public override bool ifdate(string weeks, string DBName)
        {
            bool a = true;
            string sqlweek = "((WEEK_SOFTID)='" + (weeks ?? string.Empty).Replace("'", "''") + "')";
            DataTable dt = SqlDBUtility.SqliteRetDs(SqlDBUtility.SqliteConDB(DBName), sqlweek).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString() == "1,2,3,4,5,6,7")
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
            }
            return a;
        }

        /// <summary>
        /// WEEK_SOFTID is fixed to '1', and the method returns true when no row matches. The check
        /// is a substring test, so weeks "1" matches any stored pattern that contains a 1. A null
        /// weeks throws from Contains.
        /// </summary>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool a = true;
            string sqlweek = "((WEEK_SOFTID)='1')";
            DataTable dt = SqlDBUtility.SqliteRetDs(SqlDBUtility.SqliteConDB(DBName), sqlweek).Tables[0];
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0][0].ToString().Contains(weeks))
                {
                    a = true;
                }
                else
                {
                    a = false;
                }
            }
            return a;
        }

        public override string  Week(string days)
        {
            string[] weeks = {"Sun","Mon","Tue","Wed","Thu","Fri","Sat"};
            // DayOfWeek runs from Sunday as 0, which matches the array order. Parse uses the
            // current culture and throws on text it cannot read.
            return weeks[(int)System.DateTime.Parse(days).DayOfWeek];
        }

        public override string GetZHOUQI(string DBName)
        {
            // This default is returned unchanged when no row matches.
            string a = "1,2,3,4,5,6,7";
            string sqlweek = "((WEEK_SOFTID)='1')";
            DataTable dt = SqlDBUtility.SqliteRetDs(SqlDBUtility.SqliteConDB(DBName), sqlweek).Tables[0];
            if (dt.Rows.Count > 0)
            {
                a = dt.Rows[0][0].ToString();
            }
            return a;
        }

        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page,
            ref int count, string DBName)
        {
            string sql = string.Empty;
            // The date range applies only when both bounds are given; a lone start or end is
            // ignored.
            if (!string.IsNullOrEmpty(starttime))
            {
                if (!string.IsNullOrEmpty(endtime))
                {
                    sql = string.Format("{0} and DataTime>='{1}' and DataTime<='{2}'", sql, starttime.Replace("'", "''"), endtime.Replace("'", "''"));
                }
            }
            if (!string.IsNullOrEmpty(employee))
            {
                sql = string.Format("{0} and EMP_NAME='{1}'", sql, employee.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(zt))
            {
                sql = string.Format("{0} and ZhuangTai='{1}'", sql, zt.Replace("'", "''"));
            }
            // Every clause starts with " and", so it chains after the fixed EMP_FLAG condition.
            string sqlWhere =string.Format("WHERE tb2.EMP_FLAG='Y'{0}",sql);
            DataTable dt = SqlDBUtility.SqliteRetDs(SqlDBUtility.SqliteConDB(DBName), sqlWhere).Tables[0];
            // count is the size of the full filtered set, taken before paging.
            count = dt.Rows.Count;
            // In SQLite, "limit a,b" means skip a rows, then take b. Here page is the offset, so
            // page=20 and pagesize=10 return matches 21 to 30, newest DataTime first.
            string sqlJW = string.Format("WHERE tb2.EMP_FLAG='Y'{0} order by DataTime desc limit {1},{2}", sql, page, pagesize);
            return SqlDBUtility.SqliteRetDs(SqlDBUtility.SqliteConDB(DBName), sqlJW).Tables[0];
        }
    }
}
