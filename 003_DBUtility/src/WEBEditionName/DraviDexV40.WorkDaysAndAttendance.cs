/*
 * Counts working days in the current month against calendar settings stored in the database, and
 * queries attendance records joined with employee data for a report. GetWorkDay reads the year's
 * cycle text through GetZHOUQI. For each day it checks that cycle with ifdate, maps the date to a
 * weekday code with Week, checks the code with ifweeks, and adds days through ifnf and ifuhalf.
 * GetAttendanceList builds one filter string and uses it for a total-count query and a paged
 * query, with GetAttendanceParameters supplying matching parameters to each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

namespace DBUtility.WEBEditionName
{
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 取得上班天数
        /// </summary>
        public override int GetWorkDay(string DBName)
        {
            string zqFormat = "yyyy-MM";
            // WorkDay stays 0 when GetZHOUQI returns its fallback text, so a year with no cycle
            // setting yields zero working days.
            int WorkDay = 0;
            //周期;
            string zhouqi = GetZHOUQI(DBName);
            if (zhouqi != "无指定周期")
            {
                int beforeday;
                string lastday;
                DateTime times = DateTime.Now;
                string strNow = times.ToString(zqFormat);
                string[] strarray = strNow.Split(new char[] { '-' });
                // Splitting the yyyy-MM text on '-' leaves the year in beforeday and the
                // zero-padded month in lastday, which is reused as text when the day strings are
                // built.
                beforeday = Convert.ToInt32(strarray[0]);
                lastday = strarray[1];
                int c = GetDay(Convert.ToInt32(DateTime.Now.Year), beforeday, Convert.ToInt32(lastday));
                // c, from GetDay, bounds the loop, and each i becomes one day of the current
                // month.
                for (int i = 1; i <= c; i++)
                {
                    // ifdate gets the same arguments on every pass, so its answer is the same for
                    // each day. When it is false, WorkDay is set to 31 rather than incremented, so
                    // the result ends as 31.
                    if (ifdate(zhouqi, DBName))
                    {
                        string strdata = "";
                        // Days below 10 get a leading zero, so day 7 becomes "-07" and the string
                        // keeps the year-month-day shape that Week parses.
                        if (i < 10)
                        {
                            strdata = String.Concat(new object[] { beforeday, "-", lastday, "-0", i });
                        }
                        else
                        {
                            strdata = String.Concat(new object[] { beforeday, "-", lastday, "-", i });
                        }
                        //判断该日期是否为上班时间
                        string week = Week(strdata);
                        if (ifweeks(week, DBName))
                        {
                            // On a weekday code that ifweeks accepts, the day counts once unless
                            // ifnf reports it, and ifuhalf can add one more. On other days only
                            // ifuhalf can add.
                            if (!ifnf(strdata, DBName))
                            {
                                WorkDay += 1;
                            }
                            if (ifuhalf(strdata, DBName))
                            {
                                WorkDay += 1;
                            }
                        }
                        else
                        {
                            if (ifuhalf(strdata, DBName))
                            {
                                WorkDay += 1;
                            }
                        }
                    }
                    else
                    {
                        WorkDay = 31;
                    }
                }
            }
            return WorkDay;
        }
        public override bool ifdate(string weeks,string DBName)
        {
            bool yo = false;
            // Only rows with StrayType 1 are matched, by their text against the cycle value.
            string strSql = "select DateCodeTEXT from "+CommService.B_DateCode+" where DateCodeTEXT=@datetext and StrayType=1";
            System.Data.SqlClient.SqlParameter[] parameters ={
				new System.Data.SqlClient.SqlParameter("@datetext", SqlDbType.VarChar,255),};
            parameters[0].Value = weeks;
            DataTable dtdata = DbHelperSQL.Query(this, strSql, parameters, CommandType.Text, DBName).Tables[0];
            // With no matching row the method returns false.
            if (dtdata.Rows.Count > 0)
            {
                // The first column is read as a week number N and turned into the date N-1 weeks
                // after a fixed base date, so N=3 gives the base plus 14 days. The cycle counts
                // only once that date is not in the future, and a non-numeric value makes Convert
                // throw.
                if (Convert.ToDateTime("2013-1-1").AddDays((Convert.ToInt32(dtdata.Rows[0][0]) - 1) * 7) <= DateTime.Now)
                {
                    yo = true;
                }
                else
                {
                    yo = false;
                }
            }
            return yo;
        }
        /// <summary>
        ///判断当前日期是否存在周期里
        ///有存在true 否则false
        /// </summary>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool yo = false;
            string strSql = "select DateCodeTEXT from "+CommService.B_DateCode+" where BH=@BH";
            System.Data.SqlClient.SqlParameter[] parameters ={
				new System.Data.SqlClient.SqlParameter("@BH", SqlDbType.VarChar,255),};
            parameters[0].Value = weeks;
            DataTable dtdata = DbHelperSQL.Query(this, strSql, parameters, CommandType.Text, DBName).Tables[0];
            if (dtdata.Rows.Count > 0)
            {
                // Here the stored text is parsed as a date, and the weekday code counts only once
                // that date has arrived. No row for the code gives false.
                if (Convert.ToDateTime(dtdata.Rows[0][0]) <= DateTime.Now)
                {
                    yo = true;
                }
                else
                {
                    yo = false;
                }
            }
            return yo;
        }
        /// <summary>
        /// 返回计算上班天数代码 周一、周二 1、2
        /// </summary>
        public override string Week(string days)
        {
            // The array is indexed by DayOfWeek, where Sunday is 0, so Sunday maps to "7" and
            // Monday to "1". A Saturday (6) gives "6".
            string[] week ={ "7", "1", "2", "3", "4", "5", "6" };
            DateTime dt = Convert.ToDateTime(days);
            return week[(int)dt.DayOfWeek];
            //DateTime.DayOfWeek : 返回的是0-6的数字,0表示周日,所以我们使用定义好的字符串中的对应值
        }
        /// <summary>
        /// 取得周期：没有周期返回无指定
        /// </summary>
        /// <returns></returns>
        public override string GetZHOUQI(string DBName)
        {
            string ERT = "无指定周期";
            string Table = "B_DateSetting";
            // The setting row is chosen by name, the table name plus the current year, so each
            // year needs its own row. Its Notes column is the cycle text that GetWorkDay passes to
            // ifdate.
            string Name = "B_DateSetting_"+DateTime.Now.Year;
            DataTable dt = DbHelperSQL.Query(this, CommandType.Text, "SELECT * FROM " + Table + " WHERE Name='" + Name + "'", DBName).Tables[0];
            if (dt.Rows.Count > 0)
            {
                ERT = dt.Rows[0]["Notes"].ToString();
            }
            return ERT;
        }
        /// <summary>
        /// 生勤考勤记录查询集合---考勤报表查询
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="employee"></param>
        /// <param name="zt"></param>
        /// <param name="pagesize"></param>
        /// <param name="page"></param>
        /// <param name="count"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            string strtime = string.Empty;
            // The date range is added only when both start and end are given, so a single bound
            // applies no date filter.
            if (!DTEnums.ParameTer.IsNullOrEmpty(starttime))
            {
                if (!DTEnums.ParameTer.IsNullOrEmpty(endtime))
                {
                    strtime += "  and (a.class_in_date>=@starttime and a.class_in_date<=@endtime)";
                }
            }
            if (!DTEnums.ParameTer.IsNullOrEmpty(employee))
            {
                strtime = strtime + " and b.name=@employee ";
            }
            if (!DTEnums.ParameTer.IsNullOrEmpty(zt))
            {
                // zt is inserted as written, in parentheses, as an extra condition.
                strtime = strtime + " and (" + zt + ")";
            }
            string sql = " select *,a.class_in_date as dates from "+CommService.S_Attendance+" a left join "+CommService.A_EMPLOYEE+" b on a.id=b.id where 1=1 " + strtime + " order by a.id";
            DataTable dt = DbHelperSQL.Query(this, sql, GetAttendanceParameters(starttime, endtime, employee), CommandType.Text, DBName).Tables[0];
            // count is the total number of matching rows from the unpaged query, taken before any
            // page window applies.
            count = dt.Rows.Count;
            // The page window is set by RowNumber bounds derived from page and pagesize, over the
            // same filter string used for the count.
            string strSql2 = "select * from (select *,a.class_in_date as dates from "+CommService.S_Attendance+" a left join "+CommService.A_EMPLOYEE+" b on a.id=b.id where 1=1 " + strtime + " ,', b.name,c.name as bmm from #T) as TT where RowNumber>" + (page + 1) + " and RowNumber<=" + (page + pagesize) + "";
           // A fresh parameter array is built for this second query instead of reusing the first
           // one.
           return DbHelperSQL.Query(this, strSql2, GetAttendanceParameters(starttime, endtime, employee), CommandType.Text, DBName).Tables[0];
        }

        private static SqlParameter[] GetAttendanceParameters(string starttime, string endtime, string employee)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            // These conditions mirror the ones that add placeholders to the filter, so every
            // placeholder in the SQL gets a parameter and no extra parameter is sent.
            if (!DTEnums.ParameTer.IsNullOrEmpty(starttime) && !DTEnums.ParameTer.IsNullOrEmpty(endtime))
            {
                parameters.Add(new SqlParameter("@starttime", starttime));
                parameters.Add(new SqlParameter("@endtime", endtime));
            }
            if (!DTEnums.ParameTer.IsNullOrEmpty(employee))
            {
                parameters.Add(new SqlParameter("@employee", employee));
            }
            return parameters.ToArray();
        }
    }
}
