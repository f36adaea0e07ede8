/*
 * Counts working days in the current month and reads the related settings, weekday names and paged
 * attendance rows from the database named by DBName. GetWorkDay drives most of it: it reads
 * GetNIANDU once, then for each day of the month builds a date string and passes it to Week,
 * ifdate, ifsunday and ifsaturday. Each query helper opens its own database object through
 * DBHelperFactory and reads only the first table of the result. GetAttendanceList builds one
 * filter string and reuses it in both a row-count query and a page query.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Globalization;
using DBUtility.WEBEditionName.DataAccessHelpers;
using Maticsoft.DBUtility;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        #region 其他相关
        /// <summary>
        /// 実働日数
        /// </summary>
        /// <returns></returns>
        public override int GetWorkDay(string DBName)
        {
            // Returned unchanged when GetNIANDU yields the string resource 39499; any other value
            // triggers the per-day count below.
            int day = 25;
            string SPECIAL_WORK_DAY_OVER = this.GetNIANDU(DBName);
            if (!string.Equals(SPECIAL_WORK_DAY_OVER, ResourceStrings.GetString(39499)))
            {
                day = 0;
                DateTime Firstday = DateTime.Now;
                // The current date is formatted with a resource format and split on '-', so that
                // format must put the year first and the month second; the year is parsed as an
                // int, while the month stays text for the date strings.
                string[] firstdays = Firstday.ToString(ResourceStrings.GetString(181070)).Split('-');
                int SPECIAL_WORKDAY_ID;
                string SPECIAL_WORKDAY_TIME;
                SPECIAL_WORKDAY_ID = Convert.ToInt32(firstdays[0]);
                SPECIAL_WORKDAY_TIME = firstdays[1];
                int maxDay = 0;
                maxDay = CultureInfo.CurrentCulture.Calendar.GetDaysInMonth(SPECIAL_WORKDAY_ID, Convert.ToInt32(SPECIAL_WORKDAY_TIME));
                for (int i = 1; i <= maxDay; i++)
                {
                    // This value does not change inside the loop, so when it matches resource 64
                    // every pass resets day, and the method returns 0.
                    if (SPECIAL_WORK_DAY_OVER != ResourceStrings.GetString(64))
                    {
                        string datestr = "";
                        // Days 1 to 9 use a different separator resource than days 10 and up, so
                        // single-digit days can be written differently in the date string.
                        if (i < 10)
                            datestr = string.Concat(new object[] { SPECIAL_WORKDAY_ID, ResourceStrings.GetString(88886), SPECIAL_WORKDAY_TIME, ResourceStrings.GetString(181085), i });
                        else
                            datestr = string.Concat(new object[] { SPECIAL_WORKDAY_ID, ResourceStrings.GetString(88886), SPECIAL_WORKDAY_TIME, ResourceStrings.GetString(88886), i });
                        string strWeek = this.Week(datestr);
                        // When ifdate passes, a day counts once if ifsunday is false and once more
                        // if ifsaturday is true, so one day can add up to 2; otherwise only days
                        // that pass ifsaturday count.
                        if (this.ifdate(strWeek, DBName))
                        {

                            if (!this.ifsunday(datestr, DBName))
                            {
                                day++;
                            }
                            if (this.ifsaturday(datestr, DBName))
                            {
                                day++;
                            }
                        }
                        else
                        {
                            if (this.ifsaturday(datestr, DBName))
                            {
                                day++;
                            }
                        }
                    }
                    else
                    {
                        day = 25 - 25;
                    }
                }
            }
            return day;
        }
        /// <summary>
        /// 计算日期是否中断
        /// </summary>
        /// <returns></returns>
        public override bool ifdate(string weeks, string DBName)
        {
            // An empty result keeps true, so a weekday with no stored row counts as passing.
            bool result = true;
            string sqlIfDate = string.Format(ResourceStrings.GetString(181090), weeks, ResourceStrings.GetString(181232));
            DataTable ifdateTable = DBHelperFactory.CreateDataBase(DBName).Query(sqlIfDate).Tables[0];
            if (ifdateTable.Rows.Count > 0)
            {
                // Only a first cell equal to resource 39499 gives false; any other value,
                // including an empty one, gives true.
                if (!string.Equals(ifdateTable.Rows[0][0].ToString(), ResourceStrings.GetString(39499)))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// 是不是一个服务周期前的时间
        /// </summary>
        /// <param name="weeks"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            // True when WEEKCALENDAR is empty, or when its first TIMES value equals weeks as text.
            bool result = true;
            string sqlIfWorkDay = "select top 1 TIMES as days from WEEKCALENDAR";
            DataTable ifweekTable = DBHelperFactory.CreateDataBase(DBName).Query(sqlIfWorkDay).Tables[0];
            if (ifweekTable.Rows.Count > 0)
            {
                if (string.Equals(ifweekTable.Rows[0][0].ToString(), weeks))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 将日期转换为星期
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public override string Week(string days)
        {
            string[] weeks = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            // Parsing uses the current culture; DayOfWeek numbers Sunday as 0, so the array starts
            // with Sunday, and a Monday maps to index 1.
            DateTime date = Convert.ToDateTime(days);
            return weeks[Convert.ToInt32((object)date.DayOfWeek)];
        }

        /// <summary>
        /// 服务周期
        /// </summary>
        /// <returns></returns>
        public override string GetZHOUQI(string DBName)
        {
            // Falls back to resource 39499 when the query returns no rows.
            string zhouqi = ResourceStrings.GetString(39499);
            string sqlzhouqi = ResourceStrings.GetString(181403);
            DataTable dt = DBHelperFactory.CreateDataBase(DBName).Query(sqlzhouqi).Tables[0];
            if (dt.Rows.Count > 0)
            {
                zhouqi = dt.Rows[0][0].ToString();
            }
            return zhouqi;

        }
        /// <summary>
        /// 获取考勤列表
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="employee"></param>
        /// <param name="zt"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            // Each filter is added only when its argument is non-empty, and single quotes are
            // doubled before the text is put into the SQL.
            string sqlWhere = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                sqlWhere = string.Concat(new string[] { sqlWhere, ResourceStrings.GetString(181502), starttime.Replace("'", "''"), ResourceStrings.GetString(181597), endtime.Replace("'", "''"), ResourceStrings.GetString(3626) });

            }
            if (!string.IsNullOrEmpty(employee))
                sqlWhere = string.Concat(sqlWhere, ResourceStrings.GetString(181612), employee.Replace("'", "''"), ResourceStrings.GetString(75));
            if (!string.IsNullOrEmpty(zt))
                sqlWhere = string.Concat(sqlWhere, ResourceStrings.GetString(181653), zt.Replace("'", "''"), ResourceStrings.GetString(75));
            string sqlCount = string.Format(ResourceStrings.GetString(181690), sqlWhere, ResourceStrings.GetString(181886));
            DataTable dtCount = DBHelperFactory.CreateDataBase(DBName).Query(sqlCount).Tables[0];
            // count is the number of rows returned by the count query, not a value read from a
            // cell.
            count = dtCount.Rows.Count;
            // pagesize and page go into the SQL as numbers, and sqlWhere is used twice, so both
            // parts of the page query filter the same rows.
            string sql = string.Concat(new object[] { ResourceStrings.GetString(183997), pagesize, ResourceStrings.GetString(1120714), page, ResourceStrings.GetString(737456), sqlWhere, ResourceStrings.GetString(737620), sqlWhere, ResourceStrings.GetString(737894) });
            DataTable dtDetil = DBHelperFactory.CreateDataBase(DBName).Query(sql).Tables[0];
            return dtDetil;
        }

        #endregion
    }
}
