/*
 * Builds attendance reports from MySQL and reshapes them for display. GetAttendanceStatisticsList
 * turns the caller's filters into SQL text and writes per-shift, per-staff totals into a numbered
 * temporary table. It then counts the groups and returns one page of that table.
 * GetAttendanceStatLat lists surplus-money change records for a staff member and a start time.
 * Both methods put caller strings into SQL only after passing them through SqlEscape.
 * GetCrossTable pivots a result set so that each distinct value of one column becomes its own
 * column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Collections;
using System.Text;
using DBUtility;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        #region 根据考勤进行统计

        /// <summary>
        /// 获取人员考勤统计报表
        /// </summary>
        /// <param name="starttime">考勤开始时间</param>
        /// <param name="endtime">考勤结束时间</param>
        /// <param name="employee">职员</param>
        /// <param name="pagesize">分页大小</param>
        /// <param name="page">页数</param>
        /// <param name="count">总记录数</param>
        /// <returns>考勤批次列表</returns>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee,
            int pagesize, int page, ref int count, string DBName)
        {
            // Each filter fragment follows the query's fixed 1=1, so it starts with and. The time
            // range is applied only when both bounds are given; a single bound is ignored.
            string where = string.Empty;
            //考勤时间
            if (!StringPlus.IsNullOrEmpty(starttime) && !StringPlus.IsNullOrEmpty(endtime))
            {
                where = where + " and C.starttime >= '" + SqlEscape(starttime.ToString()) + "' and C.starttime <= '" + SqlEscape(endtime.ToString()) + "' ";
            }
            //职员
            if (!StringPlus.IsNullOrEmpty(employee))
            {
                where = where + " and userId = '" + SqlEscape(employee) + "'";
            }

            System.Text.StringBuilder Str = StringPlus.GetStrBuilder();
            string closeSql = "select IsOpen from TalnoNixFoodSys.TClosePostSetting where shoptype = 1 and servicecategoryid =0";
            // The close-period temporary table is created only when the setting query returns the
            // text 1.
            if (DBUtility.ADO.MySql.ExecuteScalar(SysConfig.GetStrConn(DBName), closeSql, 0) == "1")
            {
                Str = StringPlus.GetStrBuilder();
                Str.Append(" create temporary table tmp_attendance_close (key starttime(starttime),key endtime(endtime)) select starttime,endtime from  TalnoNixFoodSys.TAttendanceClose where shoptype=1 and servicecategoryid=0 and endtime >= @starttime and endtime <= @endtime ");
                int closeResult = DBUtility.ADO.MySql.ExecuteSql(SysConfig.GetStrConn(DBName), Str.ToString());
            }
            //编写统计SQL
            Str = StringPlus.GetStrBuilder();
            // Rows are numbered by incrementing the session variable @rowNo, which the cross join
            // with (select @rowNo:=0) first sets to zero. Numbering follows the inner order,
            // newest start time first, so rowNo 1 is the latest group. MySQL temporary tables
            // belong to one session, so the final select sees this table only when these calls
            // share that session.
            Str.Append("create temporary table tmp_attendance_statistics select @rowNo:=@rowNo+1 as rowNo,S.* from (select CONCAT(DATE_FORMAT(C.starttime, '%Y'),'年',DATE_FORMAT(C.starttime, '%m'),'月',DATE_FORMAT(C.starttime, '%d'),'日', ");
            // Characters 12 to 19 of the 19-character 'yyyy-mm-dd hh:mi:ss' text are its time
            // part. %h is MySQL's 12-hour hour, so Dateshow shows start and end clock times
            // without AM or PM.
            Str.Append("' ',SUBSTRING(DATE_FORMAT(C.starttime, '%Y-%m-%d %h:%i:%s'),12,8),'-',SUBSTRING(DATE_FORMAT(C.endtime, '%Y-%m-%d %h:%i:%s'),12,8)) as Dateshow,");
            Str.Append("CONCAT(DATE_FORMAT(C.starttime, '%Y-%m-%d %h:%i:%s'),'-',DATE_FORMAT(C.endtime, '%Y-%m-%d %h:%i:%s')) as Date,");
            Str.Append("sum(C.actualWorkingTime) as AttendanceTime,");
            Str.Append("e.heartbeatTime,(case when e.userName is null or e.userName='' then '--无职员人员--' else e.userName end) as userName,");
            // Grouping by start time and userId gives one row per shift per person. AttendanceTime
            // sums actualWorkingTime and actualAttendanceCount counts that group's records. Staff
            // with no matching TStaff name get the placeholder text.
            Str.Append("count(C.id) as actualAttendanceCount from TalnoNixFoodSys.TAttendance C left join TalnoNixFoodSys.TStaff e on C.staffID = e.id where 1=1 " + where + " GROUP BY C.starttime,e.userId order by C.starttime desc) S,(select @rowNo:=0) R");
            int statResult = DBUtility.ADO.MySql.ExecuteSql(SysConfig.GetStrConn(DBName), Str.ToString());

            // Uses the same join, filter and grouping as the temporary table, so count equals the
            // number of numbered rows available for paging.
            string countSql = "select count(1) from (select C.starttime from TalnoNixFoodSys.TAttendance C left join TalnoNixFoodSys.TStaff e on C.staffID = e.id where 1=1 " + where + " GROUP BY C.starttime,e.userId ) T";
            count = DBUtility.ADO.MySql.ExecuteSqlCount(SysConfig.GetStrConn(DBName), countSql);

            // CEIL(rowNo/pagesize)=page picks rows by number, with pages starting at 1. With
            // pagesize 10, page 2 keeps rowNo 11 to 20: CEIL(11/10) and CEIL(20/10) are 2, while
            // CEIL(21/10) is 3.
            string sql1 = "select * from tmp_attendance_statistics T where CEIL(T.rowNo/" + pagesize + ")=" + page + " order by T.`Date` desc";
            return DBUtility.ADO.MySql.Query(SysConfig.GetStrConn(DBName), sql1).Tables[0];
        }

        /// <summary>
        /// 获取具体考勤统计
        /// </summary>
        /// <param name="employeeid">职员编号</param>
        /// <param name="starttime">考勤开始时间</param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable Dt = new DataTable();
            #region 编写sql 根据考勤进行统计

            System.Text.StringBuilder Str = StringPlus.GetStrBuilder();
            Str.Append("select C.*,DATE_FORMAT(C.updateTime,'%Y年%m月%d日 %h点%i分') TimeShow, (case when T.userName is null or T.userName='' then ' --无职员人员-- ' else T.userName end) as userName ");
            Str.Append("from TalnoNixFoodSys.TSurplusMoneyChange C left join TalnoNixFoodSys.TStaff T on C.staffID = T.id where ");
            Str.Append(" 1=1 ");
            // Each filter is added only when Utils.StrLength reports non-empty text. With neither
            // filter given, every change record is returned.
            if (Utils.StrLength(employeeid) != 0)
            {
                Str.Append(" and userId = '" + SqlEscape(employeeid) + "' ");
            }
            if (Utils.StrLength(starttime) != 0)
            {
                // A value longer than 19 characters is matched as a suffix behind a leading %
                // wildcard. A shorter value must equal starttime exactly. Any % or _ inside the
                // value still acts as a LIKE wildcard.
                if (Utils.StrLength(starttime) > 19)
                    Str.Append(" and C.starttime like '%" + SqlEscape(starttime) + "' ");
                else
                    Str.Append(" and C.starttime = '" + SqlEscape(starttime) + "' ");
            }

            Str.Append(" order by C.updateTime desc");
            #endregion

            return DBUtility.ADO.MySql.Query(SysConfig.GetStrConn(DBName), Str.ToString()).Tables[0];
        }

        /// <summary>
        /// Prepares a value for a single-quoted MySQL literal by doubling backslashes and single
        /// quotes. For example, O'Brien becomes O''Brien and a\b becomes a\\b. Null is returned
        /// unchanged, and string concatenation then treats it as empty.
        /// </summary>
        private static string SqlEscape(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

        #region 将DT行转换为列输出

        /// <summary>
        /// 将DT行转换为列输出
        /// </summary>
        /// <param name="Dt">统计考勤后的记录集</param>
        /// <param name="OnlyColumn">只显示某列的唯一</param>
        /// <param name="CvrtColumn">所有要转表头的DT行的列</param>
        /// <param name="ValueColumn">指定第一个值列为之后转表头之后的列值</param>
        /// <returns></returns>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // Pivoting needs a key column plus at least one more, and a row to seed the first
            // output row. Otherwise the input table itself is returned.
            if (Dt == null || Dt.Columns.Count < 2 || Dt.Rows.Count == 0)
            {
                return Dt;
            }

            // Every column except CvrtColumn and ValueColumn is kept as a fixed column and copied
            // into each output row. OnlyColumn must be one of these, because it is read back from
            // the new row.
            ArrayList ColumnsArr = new ArrayList();
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName != CvrtColumn && Dt.Columns[i].ColumnName != ValueColumn)
                {
                    ColumnsArr.Add(Dt.Columns[i].ColumnName);
                }
            }

            //定义用于当工作表头的DataTable
            DataTable TableCds = new DataTable();
            for (int i = 0; i <= ColumnsArr.Count - 1; i++)
            {
                DataColumn ColumnName = new DataColumn(Utils.ObjToString(ColumnsArr[i]));
                TableCds.Columns.Add(ColumnName);
            }
            DataView AddRowsDv = Dt.DefaultView;
            DataTable Table1 = AddRowsDv.ToTable("Table1", true, new string[] { CvrtColumn });

            for (int i = 0; i <= Table1.Rows.Count - 1; i++)
            {
                DateTime DDTime;
                string _CvrtColumn = string.Empty;
                // DateTime values are named by their default ToString text. This matches the
                // ToString used when rows are filled below, so column lookups by name line up.
                if (Table1.Rows[i][0] is DateTime)
                {
                    DDTime = (DateTime)Table1.Rows[i][0];
                    _CvrtColumn = DDTime.ToString().Trim();
                }
                else
                {
                    _CvrtColumn = Table1.Rows[i][0].ToString().Trim();
                }

                DataColumn AddColumnName = TableCds.Columns.Add(_CvrtColumn);
                // The default 0 fills any pivot cell that a group never writes. Two distinct
                // values that trim to the same text would produce a duplicate column name, which
                // the column collection rejects.
                TableCds.Columns[TableCds.Columns.Count - 1].DefaultValue = "0";
            }

            // The first output row takes its fixed columns from the first source row, and its
            // OnlyColumn text becomes the key of the current run.
            DataRow NewRow = TableCds.NewRow();
            for (int i = 0; i <= ColumnsArr.Count - 1; i++)
            {
                NewRow[Utils.ObjToString(ColumnsArr[i])] = Dt.Rows[0][Utils.ObjToString(ColumnsArr[i])];
            }

            string OnlyColumnequals = NewRow[OnlyColumn].ToString();

            //循环生成转列的数据集
            foreach (DataRow Rows in Dt.Rows)
            {

                //处理所有需要生成列的字段
                string VCvrtColumn = Rows[CvrtColumn].ToString().Trim();
                string ValueColumnColumn = Rows[ValueColumn].ToString();

                // Rows are merged only while consecutive ones share the OnlyColumn value, compared
                // case-insensitively. If that value appears again after a different one, it starts
                // another output row. Within a run, a later row with the same CvrtColumn value
                // overwrites the earlier cell.
                if (Rows[OnlyColumn].ToString().Equals(OnlyColumnequals, StringComparison.OrdinalIgnoreCase))
                {
                    NewRow[VCvrtColumn] = ValueColumnColumn.ToString();
                }
                else
                {
                    // Closes the run: the finished row is stored, then a fresh row is seeded with
                    // this row's fixed columns and key.
                    TableCds.Rows.Add(NewRow);
                    NewRow = TableCds.NewRow();


                    for (int i = 0; i <= ColumnsArr.Count - 1; i++)
                    {
                        NewRow[Utils.ObjToString(ColumnsArr[i])] = Rows[Utils.ObjToString(ColumnsArr[i])];
                    }

                    OnlyColumnequals = NewRow[OnlyColumn].ToString();

                    NewRow[VCvrtColumn] = ValueColumnColumn.ToString();
                }
            }


            // The last run is never closed inside the loop, so its row is added here. Example:
            // rows (A, Mon, 3), (A, Tue, 5), (B, Mon, 2), pivoted on day with name as OnlyColumn,
            // give A with Mon 3 and Tue 5, and B with Mon 2 and Tue 0.
            TableCds.Rows.Add(NewRow);

            return TableCds;
        }
        #endregion
    }
}
