/*
 * Counts working days in the current month and pages attendance records, reading settings from
 * atEmployeeChange and results from at_boonresult through SQLHelper.myQuery with the given
 * database name. GetWorkDay drives the count: GetZHOUQI supplies the cycle text, Week turns each
 * date into a weekday code, and ifweeks and ifdate test that code or date against atEmployeechange
 * rows. GetAttendanceList builds one filter string, uses it for a row count, then passes it
 * re-escaped to the P_Page stored procedure.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        /// <summary>
        /// 总天数
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override int GetWorkDay(string DBName)
        {
            int zongtian = 0;
            // An empty cycle text skips the loop, so the method returns 0.
            string zhouqi = GetZHOUQI(DBName);
            if (!string.IsNullOrEmpty(zhouqi))
            {
                DateTime nows = DateTime.Now;
                string nowstime = Convert.ToString(nows.ToString("yyyy-MM-dd"));
                // Splitting the formatted date keeps the month as two digits, so the yyyy-MM-dd
                // strings built below line up with the SQL date text.
                string[] times = nowstime.Split('-');
                int nian = Convert.ToInt32(times[0]);
                string yue = times[1];
                // The day count comes from the current thread culture's calendar; for a 30-day
                // month the loop visits i = 1 to 30.
                int tianshu = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(nian, Convert.ToInt32(yue));
                for (int i = 1; i <= tianshu; i = i + 1)
                {
                    // Only cycle text containing 固定周末 is counted; any other text sets the total to
                    // 0 on every pass, so the method returns 0.
                    if (zhouqi.Contains("固定周末"))
                    {
                        string riqi = "";
                        // Days below 10 are zero-padded (5 becomes 05) so riqi matches the
                        // style-120 date text that ifdate compares against.
                        if (i < 10) riqi = nian + "-" + yue + "-0" + i;
                        else riqi = nian + "-" + yue + "-" + i;
                        string mr_time = Week(riqi);
                        // When the weekday code is listed, a day can add up to 2: one if the full
                        // date string is not found in the ChangeTypeId text, and one more if
                        // ifdate finds a change row on that date; otherwise only ifdate can add 1.
                        if (ifweeks(mr_time, DBName))
                        {
                            if (!ifweeks(riqi, DBName))
                            {
                                zongtian = zongtian + 1;
                            }
                            if (ifdate(riqi, DBName))
                            {
                                zongtian = zongtian + 1;
                            }
                        }
                        else if (ifdate(riqi, DBName))
                        {
                            zongtian = zongtian + 1;
                        }
                    }
                    else
                    {
                        zongtian = 0;
                    }
                }
            }
            return zongtian;
        }

        /// <summary>
        /// 通过日期判断正常上班
        /// </summary>
        ///<param name="weeks">此期间日期</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool ifdate(string weeks, string DBName)
        {
            bool ifday = false;
            // Style 120 turns ChangeDate into yyyy-mm-dd text, so weeks must use that form; single
            // quotes are doubled and null becomes an empty string.
            string sql = "select Top 1 * from atEmployeechange where convert(nvarchar(10),ChangeDate,120)='" + (weeks ?? "").Replace("'", "''") + "'";
            DataTable dt = SQLHelper.myQuery(DBName, sql).Tables[0];
            if (Convert.ToInt32(dt.Rows.Count) > 0)
            {
                // With Top 1 there is at most one row, so the index is 0; an empty or null
                // ChangeTypeId counts as no match.
                if (Convert.ToString(dt.Rows[Convert.ToInt32(dt.Rows.Count) - 1]["ChangeTypeId"]) == "")
                {
                    ifday = false;
                }
                else
                {
                    ifday = true;
                }
            }
            return ifday;
        }

        /// <summary>
        /// 通过星期判断休息
        /// </summary>
        ///<param name="weeks">此期间星期</param>
        /// <param name="DBName">库名</param>
        /// <returns></returns>
        public override bool ifweeks(string weeks, string DBName)
        {
            bool ifday = false;
            // No filter is applied, so the check uses whichever single row the server returns.
            string sql = "select Top 1 * from atEmployeechange";
            DataTable dt = SQLHelper.myQuery(DBName, sql).Tables[0];
            if (Convert.ToInt32(dt.Rows.Count) > 0)
            {
                // A substring test: code 1 matches any ChangeTypeId containing the character 1.
                if (Convert.ToString(dt.Rows[Convert.ToInt32(dt.Rows.Count) - 1]["ChangeTypeId"]).Contains(weeks))
                {
                    ifday = true;
                }
                else
                {
                    ifday = false;
                }
            }
            return ifday;
        }

        /// <summary>
        /// 判断周期
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public override string Week(string days)
        {
            // Indexed by DayOfWeek, where Sunday is 0: Sunday gives 2, Monday 3, and Saturday 1.
            string[] biaozhun = { "2", "3", "4", "5", "6", "7", "1" };
            DateTime clei = Convert.ToDateTime(days);
            return biaozhun[Convert.ToInt32(Convert.ToInt32(clei.DayOfWeek))];
        }

        /// <summary>
        /// 获取轮休周期
        /// </summary>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override string GetZHOUQI(string DBName)
        {
            string zhouqi = "";
            // Rows with ChangeTypeId 0 hold the cycle text in Remark; with no such row the result
            // stays empty.
            string sql = "select top 1 * from atEmployeeChange where changetypeId='0'";
            DataTable dt = SQLHelper.myQuery(DBName, Convert.ToString(sql)).Tables[0];
            if (Convert.ToInt32(dt.Rows.Count) > 0)
            {
                zhouqi = Convert.ToString(Convert.ToString(dt.Rows[Convert.ToInt32(dt.Rows.Count) - 1]["Remark"]));
            }
            return zhouqi;
        }

        /// <summary>
        /// 获取考勤明细
        /// </summary>
        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            string searchSql = string.Empty;
            if (!string.IsNullOrEmpty(starttime))
            {
                // The date range is applied only when both bounds are given; a single bound is
                // ignored.
                if (!string.IsNullOrEmpty(endtime))
                {
                    searchSql += " AND (CONVERT(nvarchar(10), a.AttDate, 120) >= '" + Convert.ToString(starttime).Replace("'", "''") + "' AND CONVERT(nvarchar(10),a.AttDate, 120) <= '" + Convert.ToString(endtime).Replace("'", "''") + "' ) ";
                }
            }
            if (!string.IsNullOrEmpty(employee))
            {
                searchSql = searchSql + " and employee='" + employee.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(zt))
            {
                searchSql = searchSql + " and ivolidate='" + zt.Replace("'", "''") + "'";
            }
            // WHERE 1=1 lets every filter fragment begin with AND; count(*) always yields one row,
            // read at Rows[0][0] into count.
            string sqltext = "select count(*) from at_boonresult a where 1=1 " + searchSql + "";
            DataTable dt = SQLHelper.myQuery(DBName, Convert.ToString(sqltext)).Tables[0];
            count = Convert.ToInt32(dt.Rows[0][0]);
            // The filter already holds escaped literals; doubling quotes again lets it travel
            // inside the @strWhere string literal of the exec statement.
            string whereLiteral = searchSql.Replace("'", "''");
            // P_Page receives page size and index, table at_boonresult with alias a, and a column
            // list adding empty Tsxx and boon columns; the same filter goes to both where
            // parameters.
            string strSQL = "exec dbo.P_Page @PageSize=" + pagesize + ",  @PageIndex=" + page + ", @TabName ='at_boonresult', @OrderBy =' ' , @TotalCount =0, @FdShow='*, '''' as Tsxx,'''' as boon', @strWhere ='" + whereLiteral + "', @FlashAs ='a', @FdSortOut ='*', @strWhereOut ='" + whereLiteral + "'";
            return SQLHelper.myQuery(DBName, strSQL).Tables[0];
        }
    }

}
