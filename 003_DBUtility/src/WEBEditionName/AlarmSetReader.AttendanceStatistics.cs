/*
 * Builds and runs the SQL for attendance statistics, then reshapes tables in memory. The list
 * query writes a filter fragment of " and ..." clauses that is added after "where 1=1". Both the
 * row count and the page query use that same fragment. The table is created on first use, so both
 * queries work on a new database. GetCrossTable pivots an already loaded DataTable, turning
 * distinct values of one column into new columns.
 */
using System.Data;
using System.Text;
using System;
using DBUtility;
using Model;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Collections;
using Newtonsoft.Json.Linq;
using Newtonsoft;
using Newtonsoft.Json;

namespace DBUtility.WEBEditionName
{
    public partial class AlarmSetReader : BaseWEBEditionName
    {
        /// <summary>
        /// 查询考勤统计
        /// </summary>
        /// <param name="starttime">开始日期</param>
        /// <param name="endtime">结束日期</param>
        /// <param name="employee">人员编号</param>
        /// <param name="pagesize">当前页显示条数</param>
        /// <param name="page">第几页</param>
        /// <param name="count">总条数</param>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            // Each fragment below begins with " and ", so it can be added after "where 1=1" in any
            // order.
            string wheresql = string.Empty;
            // The date range is applied only when both bounds are given; a single bound is
            // ignored.
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                string[] fomatTime = new string[6];
                fomatTime[0] = wheresql;
                fomatTime[1] = " and Punchcarddate >= '";
                // Single quotes are doubled so the value stays inside its SQL string literal.
                fomatTime[2] = starttime.Replace("'", "''");
                fomatTime[3] = "' and Punchcarddate <= '";
                fomatTime[4] = endtime.Replace("'", "''");
                fomatTime[5] = "' ";
                wheresql = String.Concat(fomatTime);
            }
            if (!string.IsNullOrEmpty(employee))
            {
                wheresql = wheresql + " and " + "emp_code" + "='" + employee.Replace("'", "''") + "'";
            }
            StringBuilder strsql1 = new StringBuilder();
            String Database_table = "SwipingInformation";
            if (DbHelperSQL.doesTableExist(DbHelperSQL.GetDbByName(DBName), Database_table, 1) == "1")
            {
                strsql1 = new StringBuilder();
                strsql1.Append("select distinct(Punchcarddate) from swipinginformation");
                DbHelperSQL.ExecuteSql(DbHelperSQL.GetDbByName(DBName), strsql1.ToString());
            }
            strsql1 = new StringBuilder();
            // Creating the table when it is missing lets the count and page queries below run on a
            // fresh database instead of failing.
            strsql1.Append("if not exists (select * from sysobjects where id = object_id('Attendancestatistics'))");
            strsql1.Append(" create table [Attendancestatistics] (emp_code varchar(50), LastName nvarchar(50),");
            strsql1.Append(" Punchcarddate varchar(20), SchedulingNumber varchar(50),");
            strsql1.Append(" Sign_in_01 varchar(20), Sign_out_01 varchar(20), AttSumTime int,");
            strsql1.Append(" WorkPerformed int, leavetime int, overtime int, Lateminute int,");
            strsql1.Append(" MinutesLeaveEarly int, areamac varchar(50), space nvarchar(100))");
            DbHelperSQL.ExecuteSql(DbHelperSQL.GetDbByName(DBName), strsql1.ToString());
            string _search = String.Concat("select count(1) from [Attendancestatistics] where 1=1 ", wheresql, " ");
            // The count uses the same filter as the page query, so the total matches the rows that
            // can be paged through.
            count = PageHelper.Count(DbHelperSQL.GetDbByName(DBName), _search);
            // Rows are numbered newest first and grouped into pages; with pagesize 10, row numbers
            // 1 to 10 give (0..9)/10+1 = 1 and row 11 gives 10/10+1 = 2, so page 2 returns rows 11
            // to 20.
            object[] pags = { "select * from (select (row_number() over (order by Punchcarddate desc) - 1) / ", pagesize, " + 1 as PageNo, * from [Attendancestatistics] where 1=1 ", wheresql, ") t where t.PageNo = ", page, " order by t.Punchcarddate desc" };
            string _PagSql = String.Concat(pags);
            return DbHelperSQL.Query(DbHelperSQL.GetDbByName(DBName), _PagSql).Tables[0];
        }
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable Detailed = new DataTable();
            StringBuilder strsql1 = new StringBuilder();
            strsql1.Append("SELECT * ");
            strsql1.Append("from [Attendancestatistics] ");
            strsql1.Append("where 1=1 ");
            // The employee filter is added only when the converted id is nonzero.
            if (ConvertHelper.ObjectToInt(employeeid) != 0)
            {
                strsql1.Append(" and " + "emp_code" + "='" + employeeid.Replace("'", "''") + "' ");
            }
            if (ConvertHelper.ObjectToInt(starttime) != 0)
            {
                // A value above 23 is used as a lower bound, so "100" gives >= '100'; a value from
                // 1 to 23 is matched as a suffix, so "5" gives like '%5'.
                if (ConvertHelper.ObjectToInt(starttime) > 23)
                {
                    strsql1.Append(" and " + "考勤日期" + " >= '" + starttime.Replace("'", "''") + "' ");
                }
                else
                {
                    strsql1.Append(" and " + "考勤日期" + " like '%" + starttime.Replace("'", "''") + "' ");
                }
            }
            strsql1.Append(" order by 考勤日期");
            return DbHelperSQL.Query(DbHelperSQL.GetDbByName(DBName), strsql1.ToString()).Tables[0];
        }
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // Input with fewer than three columns or no rows is returned unchanged.
            if (Dt == null || Dt.Columns.Count < 3 || Dt.Rows.Count == 0)
                return Dt;
            ArrayList arrHZ = new ArrayList();
            // Only columns up to the third from last are examined, and the pivot and value columns
            // are left out; the rest become the fixed heading columns.
            for (int i = 0; i <= Dt.Columns.Count - 3; i++)
            {
                if (Convert.ToString(Dt.Columns[i].ColumnName) != CvrtColumn & Convert.ToString(Dt.Columns[i].ColumnName) != ValueColumn)
                {
                    arrHZ.Add(Convert.ToString(Dt.Columns[i].ColumnName));
                }
            }
            DataTable dt = new DataTable();
            for (int column = 0; column <= arrHZ.Count - 1; column++)
            {
                dt.Columns.Add(Convert.ToString(arrHZ[column]));
            }
            // Each distinct value of the pivot column becomes one new output column.
            DataTable dtSource = Dt.DefaultView.ToTable("CvrtTable", true, CvrtColumn);
            for (int k = 0; k <= dtSource.Rows.Count - 1; k++)
            {
                string strColumn = string.Empty;
                if (dtSource.Rows[k][0] is DateTime)
                {
                    DateTime objdate = Convert.ToDateTime(dtSource.Rows[k][0]);
                    strColumn = objdate.ToString().Trim();
                }
                else
                {
                    strColumn = Convert.ToString(dtSource.Rows[k][0]).Trim();
                }
                dt.Columns.Add(strColumn);
                // An empty-string default fills pivot cells that no source row sets.
                dt.Columns[dt.Columns.Count - 1].DefaultValue = "";
            }
            DataRow drNew = dt.NewRow();
            for (int column = 0; column <= arrHZ.Count - 1; column++)
            {
                // The first output row is seeded from the first source row's heading values.
                drNew[Convert.ToString(arrHZ[column])] = Dt.Rows[0][Convert.ToString(arrHZ[column])];
            }
            string strLastOnlyValue = Convert.ToString(drNew[OnlyColumn]);
            // A new output row starts each time OnlyColumn changes, so the source must be grouped
            // by it. For example, rows (A,Mon,8), (A,Tue,7), (B,Mon,6) give A with Mon=8 and
            // Tue=7, and B with Mon=6 and Tue="".
            for (int j = 0; j <= Dt.Rows.Count - 1; j++)
            {
                string strCvrt = Convert.ToString(Dt.Rows[j][CvrtColumn]).Trim();
                string strVal = Convert.ToString(Dt.Rows[j][ValueColumn]);
                if (string.Equals(Convert.ToString(Dt.Rows[j][OnlyColumn]), strLastOnlyValue, StringComparison.Ordinal))
                {
                    drNew[strCvrt] = strVal;
                }
                else
                {
                    dt.Rows.Add(drNew);
                    drNew = dt.NewRow();
                    for (int column = 0; column <= arrHZ.Count - 1; column++)
                    {
                        drNew[Convert.ToString(arrHZ[column])] = Dt.Rows[j][Convert.ToString(arrHZ[column])];
                    }
                    strLastOnlyValue = Convert.ToString(drNew[OnlyColumn]);
                    drNew[strCvrt] = strVal;
                }
            }
            // The last group is never closed inside the loop, so its row is added here.
            dt.Rows.Add(drNew);
            return dt;
        }

    }
}
