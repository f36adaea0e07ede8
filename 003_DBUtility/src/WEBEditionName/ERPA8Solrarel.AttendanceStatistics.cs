/*
 * Builds MySQL query text for attendance statistics, runs it on the database named by DBName
 * through the inherited FindOne, ExecuteNonQuery, FindOneToScalar and FindAll helpers, and pivots
 * a DataTable into a cross table. The list method fills the ref count from one query and returns a
 * LIMIT-bounded page from another. The second method appends optional employee and date pieces to
 * a grouped query. Caller text spliced into SQL first goes through EscapeSqlWithBackslash.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlTypes;
using System.Collections;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 客户端ERPA8Solrarel
    /// </summary>
    public partial class ERPA8Solrarel : BaseWEBEditionName
    {
        /// <summary>
        /// 考勤统计表
        /// </summary>
        /// <param name="starttime">开始日期</param>
        /// <param name="endtime">结束日期</param>
        /// <param name="employee">用户主键</param>
        /// <param name="pagesize">分页大小</param>
        /// <param name="page">页码</param>
        /// <param name="count">数量</param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            // Gains text only when both dates pass Func.CheckNull or an employee is given, and is
            // used only in the count query built below.
            string wherestatl = string.Empty;
            if (!Func.CheckNull(starttime))
            {
                if (!Func.CheckNull(endtime))
                {
                    // The six pieces are joined in order, so data[0] keeps whatever wherestatl
                    // already held, which is empty at this point.
                    string[] data = new string[6];
                    data[0] = wherestatl;
                    data[1] = "DATE_FORMAT(`at`.`adate`,'{0}')>=DATE_FORMAT(STR_TO_DATE('";
                    data[2] = EscapeSqlWithBackslash(starttime);
                    data[3] = "<=DATE_FORMAT(STR_TO_DATE('";
                    data[4] = EscapeSqlWithBackslash(endtime);
                    data[5] = "'";
                    wherestatl = string.Concat(data);
                }
            }
            if (!Func.CheckNull(employee))
            {
                wherestatl = string.Concat(wherestatl, "id", EscapeSqlWithBackslash(employee), "id");
            }
            StringBuilder str_sql = new StringBuilder();
            string strStatJudge = "GuoShiFei";
            // Runs the extra statement only when the FindOne result for this key and 9, converted
            // to a string, is exactly "false".
            if (Convert.ToString(FindOne(DBName, strStatJudge, 9)) == "false")
            {
                str_sql = new StringBuilder();
                str_sql.Append("select 1 from ");
                ExecuteNonQuery(DBName, str_sql.ToString());
            }
            // This text is executed once here and reused at the end with a LIMIT suffix to fetch
            // the returned rows.
            str_sql = new StringBuilder();
            // tort adds the two per-group sums; totalt multiplies the combined per-row sum by the
            // employee's Whour.
            str_sql.Append("SELECT `jl`.`No.`,ee.name,SUM(jl.akqdatetime)+SUM(`at`.meetinghour) as tort, ");
            str_sql.Append("SUM(`jl`.`akqdatetime`+`at`.`meetinghour`)*`ee`.`Whour` as totalt,`at`.meeting_attendto,`ee`.ccname FROM `kaoqinjilu` AS jl ");
            str_sql.Append("INNER JOIN `kaoqinwork` AS `at` ON `jl`.`No.`=`at`.`No.` ");
            str_sql.Append("INNER JOIN `employee_detail` AS ee ON `ee`.`id`=`jl`.`No.` ");
            str_sql.Append("GROUP BY `No.`,`at`.`adate`,`ee`.`name` ");
            str_sql.Append("ORDER BY ccname ");
            ExecuteNonQuery(DBName, str_sql.ToString());
            //总行数
            string str_count = string.Concat("SELECT COUNT(`No.`) FROM (SELECT DISTINCT jl.`No.` FROM `kaoqinjilu` AS jl INNER JOIN `kaoqinwork` AS `at` ON `jl`.`No.`=`at`.`No.` INNER JOIN `employee_detail` AS ee ON `ee`.`id`=`jl`.`No.` ", wherestatl, "GROUP BY `No.`,`at`.`adate`,`ee`.`name`)t");
            count = Func.ObjNumConvertType<int>(FindOneToScalar(DBName, str_count));
            //行数据
            object[] objstr_sql2 = new object[5];
            // page goes straight into the first LIMIT slot, which MySQL reads as a row offset:
            // page 2 with pagesize 10 yields "LIMIT 2,10", skipping 2 rows and returning up to 10.
            objstr_sql2[0] = "LIMIT ";
            objstr_sql2[1] = page;
            objstr_sql2[2] = ",";
            objstr_sql2[3] = pagesize;
            objstr_sql2[4] = "";
            string str_sqlout2 = string.Concat(str_sql.ToString(), string.Concat(objstr_sql2));
            return FindAll(DBName, str_sqlout2);
        }

        /// <summary>
        /// 获得员工考勤统计列表的最后
        /// </summary>
        /// <param name="employeeid">employeeid</param>
        /// <param name="starttime">starttime</param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable dt = new DataTable();
            StringBuilder str_sql = new StringBuilder();

            str_sql.Append("SELECT `jl`.`No.`,`ee`.`name`,SUM(`jl`.`akqdatetime`) AS tort,SUM(`jl`.`akqdatetime`)*`ee`.`Whour`as totalt,");
            str_sql.Append("`at`.`adate` FROM `kaoqinjilu` AS jl ");
            str_sql.Append("INNER JOIN `kaoqinwork` AS `at` ON `jl`.`No.`=`at`.`No.` INNER JOIN `employee_detail` AS `ee` ON `ee`.`id`=`jl`.`No.` ");

            //职员
            if (Func.IntTypeConvertObj(employeeid) != 0)
            {
                str_sql.Append(string.Concat("id", EscapeSqlWithBackslash(employeeid), "'"));
            }

            //日期
            if (Func.IntTypeConvertObj(starttime) != 0)
            {
                // The converted number picks the piece: 300000 takes the "date" branch, while 5
                // takes the "month" branch.
                if (Func.IntTypeConvertObj(starttime) > 200000)
                {
                    str_sql.Append(string.Concat("date", EscapeSqlWithBackslash(starttime), "'"));
                }
                else
                {
                    str_sql.Append(string.Concat("month", EscapeSqlWithBackslash(starttime), "'"));
                }
            }
            // One result row is produced per adate value.
            str_sql.Append("GROUP BY `at`.`adate`");

            return FindAll(DBName, str_sql.ToString());
        }

        /// <summary>
        /// 交叉表---用于生资部门计划表
        /// </summary>
        /// <param name="Dt">要交叉的表</param>
        /// <param name="OnlyColumn">单一列名---如计划名称列</param>
        /// <param name="CvrtColumn">要转成列的列名---如日期列</param>
        /// <param name="ValueColumn">值---如数量列</param>
        /// <returns></returns>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // A null table, or one with no rows or no columns, is returned unchanged.
            if (Dt == null || Func.ObjNumConvertType<int>(Dt.Rows.Count) < 1 || Func.ObjNumConvertType<int>(Dt.Columns.Count) == 0)
            {
                return Dt;
            }

            // Every column except CvrtColumn and ValueColumn is kept as a fixed column, in source
            // order; OnlyColumn must be one of them, or the DataRow indexer throws on the missing
            // name.
            ArrayList noRepeat_Ay = new ArrayList(); //除要转成列的列和值列以外的固定列
            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName != CvrtColumn & Dt.Columns[i].ColumnName != ValueColumn)
                {
                    noRepeat_Ay.Add(Dt.Columns[i].ColumnName);
                }
            }
            DataTable newDt = new DataTable();

            for (int i = 0; i <= noRepeat_Ay.Count - 1; i++)
            {
                newDt.Columns.Add(noRepeat_Ay[i].ToString());
            }
            DataView _dataView = Dt.DefaultView;

            // ToTable with true yields the distinct CvrtColumn values, and each becomes one new
            // column.
            DataTable newTable = _dataView.ToTable(true, new string[] { CvrtColumn });
            for (int i = 0; i <= newTable.Rows.Count - 1; i++)
            {
                string columnName = string.Empty;
                if (newTable.Rows[i][0] is DateTime)
                {
                    DateTime date = (DateTime)newTable.Rows[i][0];
                    columnName = date.ToShortDateString().Trim();
                }
                else
                {
                    columnName = newTable.Rows[i][0].ToString().Trim();
                }
                newDt.Columns.Add(columnName);
                // Cells that no source row fills read as "0".
                newDt.Columns[newDt.Columns.Count - 1].DefaultValue = "0"; //没有数据的行要给默认值  0
            }

            // The first output row takes its fixed values from the first source row.
            DataRow newRow = newDt.NewRow();
            for (int i = 0; i <= noRepeat_Ay.Count - 1; i++)
            {
                newRow[noRepeat_Ay[i].ToString()] = Dt.Rows[0][noRepeat_Ay[i].ToString()];
            }

            string strLast = newRow[OnlyColumn].ToString(); //单一列，第一次的值
            // Output rows follow consecutive runs of OnlyColumn, compared case-insensitively;
            // OnlyColumn values A, A, B, A give three rows, because a value that returns after a
            // break starts a new row.
            foreach (DataRow dr in Dt.Rows)
            {
                string cvrtValue = dr[CvrtColumn] is DateTime ? ((DateTime)dr[CvrtColumn]).ToShortDateString().Trim() : dr[CvrtColumn].ToString().Trim();
                string value = dr[ValueColumn].ToString();
                if (dr[OnlyColumn].ToString().Equals(strLast,
                    System.StringComparison.CurrentCultureIgnoreCase)) //名称相同---如生产
                {
                    // If a run repeats a CvrtColumn value, the later row's value overwrites the
                    // earlier one.
                    newRow[cvrtValue] = value;
                }
                else
                {
                    newDt.Rows.Add(newRow); //不等则新增一行

                    newRow = newDt.NewRow();
                    for (int i = 0; i <= noRepeat_Ay.Count - 1; i++)
                    {
                        newRow[noRepeat_Ay[i].ToString()] = dr[noRepeat_Ay[i].ToString()];
                    }

                    strLast = newRow[OnlyColumn].ToString();

                    newRow[cvrtValue] = value; //添加值
                }
            }
            // The row still open when the loop ends is added here, so a non-empty input always
            // yields at least one row.
            newDt.Rows.Add(newRow);
            return newDt;
        }

        /// <summary>
        /// Returns null for null; otherwise it doubles each backslash and each single quote, so
        /// a'b\c becomes a''b\\c.
        /// </summary>
        private static string EscapeSqlWithBackslash(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
