/*
 * Reads work-cycle settings from a Week table and attendance records from TimeSheetEmployee joined
 * to TimeSheeteEmpLog, through the connection that Public.GetDbHelper.GetConnection returns for
 * DBName. GetWorkDay builds on GetZHOUQI and counts days of the current month with per-date checks
 * from Public.GetDbHelper. ifdate and ifweeks pass a Week value to Times.GetNowWeek and compare
 * the result. GetAttendanceList runs the same filtered join twice, once for the total count and
 * once for one page. Text values are spliced into the SQL after SqlLiteral escapes their quotes.
 */
using System;
using System.Linq;
using System.Data;

namespace DBUtility.WEBEditionName
{
    public partial class ERPV3IISolrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 获取工作日
        /// </summary>
        /// <param name="DBName">数据源Name</param>
        /// <returns>int型</returns>
        public override int GetWorkDay(string DBName)
        {
            // Stays 0 when GetZHOUQI finds no cycle, so a missing Week row yields no workdays.
            int workday = 0;
            // GetZHOUQI returns Times.TimeMinValueDate() when the table is empty, and the
            // comparison below detects that sentinel.
            string weeks = GetZHOUQI(DBName);
            if (weeks != Times.TimeMinValueDate())
            {
                int n1 = 0;
                string n2 = string.Empty;
                DateTime date = DateTime.Now;
                // The "yyyy-MM" format keeps the month two-digit, so n2 can go straight into the
                // date strings built below.
                string[] shuzhu = date.ToString("yyyy-MM").Split('-');
                n1 = Basic.WEBHelper.Convert.StrToInt(shuzhu[0]);
                n2 = shuzhu[1];
                int m = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(n1, Basic.WEBHelper.Convert.StrToInt(n2));
                for (int i = 1; i <= m; i++)
                {
                    // A cycle value without "(" sets the count to a flat 25 on every pass,
                    // whatever the month's length.
                    if (weeks.Contains("("))
                    {
                        string drs = "";
                        // Pads single-digit days so each drs is a full yyyy-MM-dd string; day 5
                        // becomes "05".
                        if (i < 10)
                        {
                            drs = n1 + "-" + n2 + "-0" + i;
                        }
                        else
                        {
                            drs = n1 + "-" + n2 + "-" + i;
                        }
                        string s = Public.GetDbHelper.GetValue(this, drs);
                        // When the check on s succeeds, a date adds one if ifweekday returns false
                        // and one more if ifsemiworkingday returns true, so a single date can add
                        // 0, 1 or 2.
                        if (Public.GetDbHelper.ifexists_text(this, s, DBName))
                        {
                            if (!Public.GetDbHelper.ifweekday(this, drs, DBName))
                            {
                                workday = workday + 1;
                            }
                            if (Public.GetDbHelper.ifsemiworkingday(this, drs, DBName))
                            {
                                workday = workday + 1;
                            }
                        }
                        else
                        {
                            // When the check fails, only semi-working days are counted.
                            if (Public.GetDbHelper.ifsemiworkingday(this, drs, DBName))
                            {
                                workday = workday + 1;
                            }


                        }
                    }
                    else
                    {
                        workday = 25;
                    }
                }
            }
            return workday;
        }
        /// <summary>
        /// 判断当前时间是否是周期
        /// </summary>
        /// <param name="weeks">周期</param>
        /// <param name="DBName">数据源Name</param>
        /// <returns>bool型</returns>
        public override bool ifdate(string weeks, string DBName)
        {
            bool b = true;
            // The pattern matches values shaped like "(__-M-__)", where M is the current month
            // number without padding, for the given cycle.
            string wrs = "select dates From Week where dates like '" + '(' + "__"+'-'+ DateTime.Now.Month + '-'  + "__" + ')' + "' and weeks='" + SqlLiteral(weeks) + ""+"'";
            DataTable dt = Public.PageHelper.getDS(Public.GetDbHelper.GetConnection(DBName), wrs, 0);
            // With no matching row the method returns true.
            if (Basic.WEBHelper.Convert.ObjToInt(dt.Rows.Count)>0)
            {
                // A cycle result of "5-2" for the current month gives false; any other result
                // gives true.
                if (Times.GetNowWeek(Convert.ToInt32(dt.Rows[0][0]), DateTime.Now.Month) == "5-2")
                {
                    b = false;
                }
                else
                {
                    b = true;
                }
            }
            return b;
        }
        /// <summary>
        /// 判断周期是否正确
        /// </summary>
        /// <param name="weeks">周期</param>
        /// <param name="DBName">数据源Name</param>
        /// <returns>bool型</returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool b = true;
            // Only the first column of the first row is used; the order of rows is left to the
            // database.
            string s = "select * from week";
            DataTable dt = Public.PageHelper.getDS(Public.GetDbHelper.GetConnection(DBName), s, 0);
            // An empty table counts as a correct cycle and returns true.
            if (Basic.WEBHelper.Convert.ObjToInt(dt.Rows.Count)>0)
            {
                if (Times.GetNowWeek(Convert.ToInt32(dt.Rows[0][0]), DateTime.Now.Month) == weeks)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            return b;
        }
        /// <summary>
        /// 得到星期
        /// </summary>
        /// <param name="days">当前时间</param>
        /// <returns>string型</returns>
        public override string Week(string days)
        {
            // Indexed by DayOfWeek, where Sunday is 0, so the array starts with Sunday.
            string[] mydays = new string[7];
            mydays[0] = "星期日";
            mydays[1] = "星期一";
            mydays[2] = "星期二";
            mydays[3] = "星期三";
            mydays[4] = "星期四";
            mydays[5] = "星期五";
            mydays[6] = "星期六";
            // The string is parsed by Basic.WEBHelper.Convert.StrToDateTime, and its weekday
            // selects the name.
            DateTime dt = Basic.WEBHelper.Convert.StrToDateTime(days);
            return mydays[Convert.ToInt32(dt.DayOfWeek)];
        }
        /// <summary>
        /// 得到周期表中的周期
        /// </summary>
        /// <param name="DBName">数据源Name</param>
        /// <returns>string型</returns>
        public override string GetZHOUQI(string DBName)
        {
            string weeks = Times.TimeMinValueDate();
            // The pattern '%%' matches any non-null dates value, so the first such row supplies
            // the cycle.
            string rs = "select weeks from Week where dates like '%%'";
            DataTable dt = Public.PageHelper.getDS(Public.GetDbHelper.GetConnection(DBName), rs, 0);
            if (Basic.WEBHelper.Convert.ObjToInt(dt.Rows.Count)>0)
            {
                weeks = Convert.ToString(dt.Rows[0][0]);
            }
            return weeks;
        }
        /// <summary>
        /// 进入考勤统计信息列表
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="employee">员工名称</param>
        /// <param name="zt">状态</param>
        /// <param name="pagesize">每页展示页数</param>
        /// <param name="page">当前页数</param>
        /// <param name="count">总记录数</param>
        /// <param name="DBName">数据源Name</param>
        /// <returns>DataTable型</returns>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            string sql = string.Empty;
            // The date-range clause is added only when Check.Text returns false for both starttime
            // and endtime; one bound alone adds no filter.
            if (!Check.Text(starttime))
            {
                if (!Check.Text(endtime))
                {
                    sql = sql + " and TimeSheetEmployee.txffdates>='" + SqlLiteral(starttime) + "' and TimeSheetEmployee.txffdates<='" + SqlLiteral(endtime) + "'";
                }
            }
            if (!Check.Text(employee))
            {
                // Matches the employee value as a substring anywhere in the name.
                sql += " and TimeSheetEmployee.employee like"+"'%"+SqlLiteral(employee)+"%'";
            }
            if (!Check.Text(zt))
            {
                sql += " and TimeSheetEmployee.flag='" + SqlLiteral(zt) + "'";
            }
            // This unpaged query exists only to count rows; all its rows are loaded just to read
            // Rows.Count.
            string s = "select TimeSheetEmployee.flag,TimeSheetEmployee.guid,TimeSheetEmployee.todate,TimeSheetEmployee.txffdates,TimeSheetEmployee.employee,TimeSheeteEmpLog.a1,TimeSheeteEmpLog.a2,TimeSheeteEmpLog.b1,TimeSheeteEmpLog.b2,TimeSheeteEmpLog.c1,TimeSheeteEmpLog.c2,TimeSheeteEmpLog.d1,TimeSheeteEmpLog.d2,TimeSheeteEmpLog.worktime,TimeSheeteEmpLog.cdzt,TimeSheeteEmpLog.remark from TimeSheetEmployee inner join TimeSheeteEmpLog on TimeSheeteEmpLog.masterGuid=TimeSheetEmployee.guid where 1=1 " +sql + "order by todate desc";
            DataTable dt = Public.PageHelper.getDS(Public.GetDbHelper.GetConnection(DBName), s, 0);
            count = Basic.WEBHelper.Convert.ObjToInt(dt.Rows.Count);
            // page works as a row offset, not a page number: page 20 with pagesize 10 returns row
            // numbers 21 to 30.
            string str = "select * from (SELECT ROW_NUMBER() OVER(Order By TimeSheetEmployee.todate desc) AS row_number , TimeSheetEmployee.flag,TimeSheetEmployee.guid,TimeSheetEmployee.todate,TimeSheetEmployee.txffdates,TimeSheetEmployee.employee,TimeSheeteEmpLog.a1,TimeSheeteEmpLog.a2,TimeSheeteEmpLog.b1,TimeSheeteEmpLog.b2,TimeSheeteEmpLog.c1,TimeSheeteEmpLog.c2,TimeSheeteEmpLog.d1,TimeSheeteEmpLog.d2,TimeSheeteEmpLog.worktime,TimeSheeteEmpLog.cdzt,TimeSheeteEmpLog.remark from TimeSheetEmployee inner join TimeSheeteEmpLog on TimeSheeteEmpLog.masterGuid=TimeSheetEmployee.guid where 1=1 " + sql + ") as t where row_number between " + (page + 1) + " and " + (page + pagesize);
            return Public.PageHelper.getDS(Public.GetDbHelper.GetConnection(DBName), str, 0);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b; null gives null, which concatenates as empty text.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
