/*
 * Holds this edition's work-calendar and attendance lookups. GetWorkDay reads the cycle setting
 * through GetZHOUQI, then walks every day of the current month, naming each date through Week and
 * asking base-class checks whether it counts. The other methods each query a table through
 * Tools.OrderByTable and reduce the first row or a filtered view to a flag, string or page.
 */
using DBUtility;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;

namespace DBUtility.WEBEditionName
{
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        public override int GetWorkDay(string DBName)
        {
            // Returned unchanged when the cycle setting is "0", including when the settings table
            // has no rows.
            int num = 0x1a0;
            string str = GetZHOUQI(DBName);
            if (!str.Equals("0"))
            {
                num = 0;
                int num6;
                string str2;
                int num7;
                int num8;
                DateTime time = DateTime.Now;
                // Splitting the "yyyy,MM" text keeps the month zero-padded, so for February 2024
                // str2 is "02" and the built dates read like "2024-02-05".
                string[] strArray = time.ToString("yyyy,MM").Split(new char[] { ',' });
                num6 = Convert.ToInt32(strArray[0]);
                str2 = strArray[1];
                num8 = Thread.CurrentThread.CurrentCulture.Calendar.GetDaysInMonth(num6, Convert.ToInt32(str2));
                num7 = 1;
                while (num7 <= num8)
                {
                    // This test does not depend on the day, so a cycle without "1" sets the result
                    // to 0xc8 on every pass and returns that.
                    if (str.Contains("1"))
                    {
                        string str3 = "";
                        // Pads single-digit days so every date string has the yyyy-MM-dd shape.
                        if (num7 < 10)
                        {
                            str3 = num6 + "-" + str2 + "-0" + num7;
                        }
                        else
                        {
                            str3 = num6 + "-" + str2 + "-" + num7;
                        }
                        string week = Week(str3);
                        // When CheckField accepts the weekday, one day can add up to two: one when
                        // CheckZhou is false and one more when GetWanQinZhou is true. Otherwise
                        // only GetWanQinZhou can add one.
                        if (base.CheckField(week, DBName))
                        {
                            if (!base.CheckZhou(str3, DBName))
                            {
                                num++;
                            }
                            if (base.GetWanQinZhou(str3, DBName))
                            {
                                num++;
                            }
                        }
                        else if (base.GetWanQinZhou(str3, DBName))
                        {
                            num++;
                        }
                    }
                    else
                    {
                        num = 0xc8;
                    }
                    num7++;
                }
            }
            return num;
        }

        public override bool ifdate(string weeks, string DBName)
        {
            bool flag = true;
            string query = SQLServerDAL.MyStatic.MyZiDuan("work_day", weeks, "DateToWorkDay");
            DataTable table = Tools.OrderByTable(DBName, query);
            // An empty result keeps the default true, so false comes only from a stored "0".
            if (table.Rows.Count > 0)
            {
                if (table.Rows[0][0].ToString().Equals("0"))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }

        public override bool ifweeks(string weeks, string DBName)
        {
            bool flag = true;
            string query = "select workweeks from DateToWorkDay";
            DataTable table = Tools.OrderByTable(DBName, query);
            if (table.Rows.Count > 0)
            {
                // Substring match on the first row's workweeks text: a match gives false, and no
                // match or no rows gives true.
                if (table.Rows[0][0].ToString().Contains(weeks))
                {
                    flag = false;
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }

        public override string Week(string days)
        {
            string[] strArray = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            DateTime time = Convert.ToDateTime(days);
            // DayOfWeek counts from Sunday as 0, which lines up with the array's order.
            return strArray[(int) time.DayOfWeek];
        }

        public override string GetZHOUQI(string DBName)
        {
            string str = "0";
            string query = "select CalendarCyle from WF_ApsDataAcquisitionExpand";
            DataTable table = Tools.OrderByTable(DBName, query.ToString());
            // Only the first row is read, and "0" is returned when the table is empty.
            if (table.Rows.Count > 0)
            {
                str = table.Rows[0][0].ToString();
            }
            return str;
        }

        public override DataTable GetAttendanceList(string starttime, string endtime, string employee, string zt, int pagesize, int page, ref int count, string DBName)
        {
            string sql = string.Empty;
            if ((!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime)))
            {
                sql = sql + " and cast(OnDutyDate as date) between '" + starttime.Replace("'", "''") + "' and '" + endtime.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(employee))
            {
                sql = sql + " and EmployeeID='" + employee.Replace("'", "''") + "'";
            }
            if (!string.IsNullOrEmpty(zt))
            {
                sql = sql + " and OnDutyTypeID='" + zt.Replace("'", "''") + "'";
            }
            string query = SQLServerDAL.MyStatic.MyZiDuan("*", sql, "v_Z_S_DataCollectionOnDuty");
            DataTable table = Tools.OrderByTable(DBName, query);
            // The total comes from loading every filtered row without paging.
            count = Convert.ToInt32(table.Rows.Count);
            // page is used as a row offset, not a page index: page 20 with pagesize 10 selects
            // rows 21 to 30, newest OnDutyDate first.
            object[] objArray = new object[] { "select * from (select row_number() over(order by cast(OnDutyDate as date) desc) as RowNumber, * from v_Z_S_DataCollectionOnDuty where 1=1", sql, ") t where RowNumber between ", page + 1, " and ", page + pagesize };
            string str2 = string.Concat(objArray);
            return Tools.OrderByTable(DBName, str2);
        }
    }
}
