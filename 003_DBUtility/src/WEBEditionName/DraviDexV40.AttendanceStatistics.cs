/*
 * Provides attendance queries and a row-to-column pivot helper for this database class. The
 * statistics list builds a filter from a time range and an employee, runs preparatory statements,
 * then counts rows and fetches one page. The latest-record query labels each punch 'in', 'out' or
 * 'over' from its position in time order. GetCrossTable turns one column's values into columns,
 * merging consecutive rows that share a key. Each statement opens its own DbHelperSQL for DBName,
 * and most SQL text comes from DataAccessHelpers.ResourceStrings.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// DraviDex v4.0
    /// </summary>
    public partial class DraviDexV40 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取员工考勤统计信息
        /// </summary>
        /// <param name="DBName">数据库类型</param>
        /// <param name="starttime">起始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="employee">人员Id</param>
        /// <param name="pagesize">行数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总行数</param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref Int32 count, string DBName)
        {
            // The range clause is added only when both bounds are given; single quotes in values
            // are doubled before embedding.
            var wheres = string.Empty;
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                wheres =
                    $"{wheres}{"A.PLATONTIME".ToUpper()} >= '{starttime.Replace("'", "''")}' AND {"A.PLATONTIME".ToUpper()} <= '{endtime.Replace("'", "''")}' ";
            }
            // The condition starts with AND, so with a range it yields "A.PLATONTIME >= '…' AND
            // A.PLATONTIME <= '…' AND A.EMPLOYEEID = '…'".
            if (!string.IsNullOrEmpty(employee))
                wheres = $"{wheres} {"AND".ToUpper()} A.EMPLOYEEID = '{employee.Replace("'", "''")}'";
            var builder = new StringBuilder();
            var tableName = DataAccessHelpers.ResourceStrings.GetString(182884);
            // A scalar lookup decides whether an extra statement must run first; it runs only when
            // the result text equals that resource string.
            if (Convert.ToString(new DbHelperSQL(DBName).GetSingle(tableName, DataAccessHelpers.IntConstants.GetIndex(122912))) == DataAccessHelpers.ResourceStrings.GetString(12982))
            {
                builder = new StringBuilder();
                builder.Append(DataAccessHelpers.ResourceStrings.GetString(182997));
                new DbHelperSQL(DBName).ExecuteNonQuery(builder.ToString());
            }
            // Six fragments are joined into one statement and executed before the count and page
            // queries, which follow it.
            builder = new StringBuilder();
            builder.Append(DataAccessHelpers.ResourceStrings.GetString(183046));
            builder.Append(DataAccessHelpers.ResourceStrings.GetString(183101));
            builder.Append(DataAccessHelpers.ResourceStrings.GetString(178807));
            builder.Append(DataAccessHelpers.ResourceStrings.GetString(183146));
            builder.Append(DataAccessHelpers.ResourceStrings.GetString(183211));
            builder.Append(DataAccessHelpers.ResourceStrings.GetString(183268));
            new DbHelperSQL(DBName).ExecuteNonQuery(builder.ToString());
            // The filter text sits between two fragments; count is set from the integer that
            // ExecuteSql returns for this statement.
            var sql = string.Concat(DataAccessHelpers.ResourceStrings.GetString(183319), wheres, DataAccessHelpers.ResourceStrings.GetString(183699));
            count = new DbHelperSQL(DBName).ExecuteSql(sql);
            // pagesize and page are inserted as decimal text between fragments, so pagesize 20 and
            // page 3 place "20" and "3" there.
            sql = string.Concat(new object[]
            {
                DataAccessHelpers.ResourceStrings.GetString(183997),
                pagesize,
                DataAccessHelpers.ResourceStrings.GetString(184022),
                page,
                DataAccessHelpers.ResourceStrings.GetString(184242)
            });
            return new DbHelperSQL(DBName).Query(sql).Tables[DataAccessHelpers.IntConstants.GetIndex(122944)];
        }

        /// <summary>
        /// 获取指定员工和区间的考勤数据
        /// </summary>
        /// <param name="DBName"></param>
        /// <param name="employeeid">员工id</param>
        /// <param name="starttime">开始时间</param>
        /// <returns></returns>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            var newtable = new DataTable();
            var sql = new StringBuilder();
            // ROW_NUMBER here counts across the whole result in time order, not per employee. An
            // odd row is 'in' if the previous record's USTATE (RW) is 1, else 'out' if its own
            // USTATE is 1, else 'in'. An even row with USTATE 2 is 'over'; every other row is
            // 'in'. For example, an odd row with USTATE 1 after a record with USTATE 1 is labelled
            // 'in'.
            sql.Append(
                "SELECT CASE WHEN ROW_NUMBER() OVER(ORDER BY A.PLATONTIME ASC) % 2 = 1 AND A.rw = 1 THEN " +
                "'in' WHEN ROW_NUMBER() OVER(ORDER BY A.PLATONTIME ASC) % 2 = 1 AND A.USTATE = 1 THEN 'out' " +
                "WHEN ROW_NUMBER() OVER(ORDER BY A.PLATONTIME ASC) % 2 = 1 AND A.USTATE != 1 THEN " +
                "'in' WHEN ROW_NUMBER() OVER(ORDER BY A.PLATONTIME ASC) % 2 = 0 AND A.USTATE = 2 THEN " +
                "'over' ELSE 'in' END USTATE,A.EMPLOYEEID,A.DEVICENO,A.PLATONTIME,B.EMPLOYEENAME,B.DEPTID,B.STANDORDER,B.EMPLOYEENO,B.DEPTLEADER,B.DEPTPHONES,B.SYSUSER,A.MANUAL ");
            // Only VALID = 5 records are read; RW is LAG over all filtered records in time order,
            // so the first record's RW is NULL.
            sql.Append($"FROM (SELECT A.USTATE,A.EMPLOYEEID,A.DEVICENO,A.PLATONTIME,A.SHIFTID,A.MANUAL," +
                $"ROW_NUMBER() OVER(PARTITION BY A.USTATE ORDER BY A.PLATONTIME ASC) RN,LAG(A.USTATE,1) " +
                $"OVER(ORDER BY A.PLATONTIME ASC) RW FROM ARM_ATTENDANCERECORD A" +
                $" WHERE A.VALID = 5 ");
            // The employee filter applies only when CleverFunc.CleverInt32 of the id is nonzero.
            if (CleverFunc.CleverInt32(employeeid) != 0)
            {
                sql.Append($" {"AND".ToUpper()} A.EMPLOYEEID = '{employeeid.Replace("'", "''")}' ");
            }
            // A starttime whose CleverInt32 value is zero adds no time filter. Above -999 it keeps
            // records before starttime; otherwise it keeps records after it.
            if (CleverFunc.CleverInt32(starttime) != 0)
            {
                if (CleverFunc.CleverInt32(starttime) > -999)
                {
                    sql.Append($" {"AND".ToUpper()} PLATONTIME < '{starttime.Replace("'", "''")}' ");
                }
                else
                {
                    sql.Append($" {"AND".ToUpper()} PLATONTIME > '{starttime.Replace("'", "''")}' ");
                }

            }
            // The LEFT JOIN keeps records without a matching employee, with null name fields. The
            // final order is by employee then time, while labels were computed over time alone.
            sql.Append($") A LEFT JOIN ATT_EMPLOYEE B ON A.EMPLOYEEID = B.EMPLOYEEID {"ORDER BY".ToUpper()} A.EMPLOYEEID,A.PLATONTIME");
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[DataAccessHelpers.IntConstants.GetIndex(122952)];
        }

        /// <summary>
        /// 表格数据行列转置
        /// </summary>
        /// <param name="Dt">数据源</param>
        /// <param name="OnlyColumn">唯一值的列名称，相同内容一行转列</param>
        /// <param name="CvrtColumn">需要做转列的列名称</param>
        /// <param name="ValueColumn">需要做转列后的值得列名称</param>
        /// <returns></returns>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // The input is returned unchanged when it is null, has fewer than two columns, or has
            // no rows.
            if (Dt == null || Convert.ToInt32(Dt.Columns.Count) < 2 || Convert.ToInt32(Dt.Rows.Count) == 0)
            {
                return Dt;
            }
            // Every column except CvrtColumn and ValueColumn becomes a fixed output column, in
            // source order.
            var newRowlist = new ArrayList();
            for (int i = 0; i <= Convert.ToInt32(Dt.Columns.Count) - 1; i++)
            {
                if (Dt.Columns[i].ColumnName != CvrtColumn & Dt.Columns[i].ColumnName != ValueColumn)
                {
                    newRowlist.Add(Dt.Columns[i].ColumnName);
                }
            }
            var newTable = new DataTable();
            for (int c = 0; c <= Convert.ToInt32(newRowlist.Count) - 1; c++)
            {
                newTable.Columns.Add(newRowlist[c].ToString());
            }

            var dv = Dt.DefaultView;
            // The distinct values of CvrtColumn, in order of first appearance, become the new
            // column names.
            var dtrs = dv.ToTable(DataAccessHelpers.ResourceStrings.GetString(184999), true, new[] { CvrtColumn });
            for (int k = 0; k <= Convert.ToInt32(dtrs.Rows.Count) - 1; k++)
            {
                string colName = string.Empty;
                // DateTime values are named by DateTime.ToString, so names follow the current
                // culture, matching the cell text used later.
                if (dtrs.Rows[k][CvrtColumn] is DateTime)
                {
                    DateTime date = Convert.ToDateTime(dtrs.Rows[k][CvrtColumn]);
                    colName = date.ToString().Trim();
                }
                else
                {
                    colName = dtrs.Rows[k][CvrtColumn].ToString().Trim();
                }
                DataColumn dtc = newTable.Columns.Add(colName);
                // Pivot columns are placed after the first fixed column: fixed [Id, Name] with
                // values A, B gives Id, A, B, Name.
                newTable.Columns[newTable.Columns.Count - 1].SetOrdinal(k + 1);
            }
            // The first output row is seeded from the first source row; OnlyColumn must be one of
            // the fixed columns.
            DataRow newDataRow = newTable.NewRow();

            for (int i = 0; i <= Convert.ToInt32(newRowlist.Count) - 1; i++)
            {
                newDataRow[newRowlist[i].ToString()] = Dt.Rows[0][newRowlist[i].ToString()];
            }

            string findkey = newDataRow[OnlyColumn].ToString();

            foreach (DataRow dr in Dt.Rows)
            {
                string tcolumn = dr[CvrtColumn].ToString().Trim();
                string cvalue = dr[ValueColumn].ToString();
                // Keys are compared case-insensitively and only against the current group, so rows
                // must be sorted by OnlyColumn. Within a group, a later value overwrites an
                // earlier one in the same pivot column.
                if (dr[OnlyColumn].ToString().ToUpper().Equals(findkey.ToUpper()))
                {
                    newDataRow[tcolumn] = cvalue;
                    continue;
                }

                // A key change closes the current row, and a new row starts from this row's fixed
                // values.
                newTable.Rows.Add(newDataRow);
                newDataRow = newTable.NewRow();
                for (int i = 0; i <= Convert.ToInt32(newRowlist.Count) - 1; i++)
                {
                    newDataRow[newRowlist[i].ToString()] = dr[newRowlist[i].ToString()];
                }
                findkey = newDataRow[OnlyColumn].ToString();
                newDataRow[tcolumn] = cvalue;
            }
            // The loop only adds a row on a key change, so the last group is added here; keys 1,
            // 1, 2 give two rows.
            newTable.Rows.Add(newDataRow);
            return newTable;
        }
    }
}
