/*
 * Serves three attendance-related methods for the web edition: a paged statistics query, a lookup
 * of device coordinates, and an in-memory pivot of a DataTable into a cross table. The two query
 * methods build SQL text from numbered resource fragments plus caller values with single quotes
 * doubled, and run it against the database named by DBName. The statistics method runs its
 * statements in a fixed order: an optional setup statement, a six-part batch, a count query, then
 * the page query. GetCrossTable works only on the DataTable passed to it.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;


namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 对应 WEB 版本号的相关方法
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region 新增方法04

        /// <summary>
        /// 获取考勤统计数据
        /// </summary>
        /// <param name="starttime">开始时间</param>
        /// <param name="endtime">结束时间</param>
        /// <param name="employee">被考核人</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="page">页码</param>
        /// <param name="count">总行数</param>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            #region 日期格式化

            // Starts empty so each filter below is appended to whatever came before; the date
            // filter is added only when both dates are given.
            var strWhere = string.Empty;

            //日期格式化
            if (!string.IsNullOrEmpty(starttime) && !string.IsNullOrEmpty(endtime))
            {
                // Parts are joined in this order: earlier text, resource fragment, start, literal
                // quote-and-quote, end, then " 23:59:59'", so an end value X becomes "X 23:59:59"
                // and the whole end day is included.
                var tmpTime = new string[6];
                tmpTime[0] = strWhere;
                tmpTime[1] = DataAccessHelpers.ResourceStrings.GetString(182758);
                tmpTime[2] = starttime.Replace("'", "''");
                tmpTime[3] = "' and '";
                tmpTime[4] = endtime.Replace("'", "''");
                tmpTime[5] = " 23:59:59' ";
                strWhere = string.Concat(tmpTime);
            }

            //添加人员过滤
            if (!string.IsNullOrEmpty(employee))
            {
                // Passing the current strWhere lets comm.GetWhere combine the employee filter on
                // A.EmployeeID with any date filter already built.
                strWhere = comm.GetWhere(strWhere, " A.EmployeeID", employee, " ");
            }

            #endregion 日期格式化

            var sTable = new StringBuilder();

            const string sqlLinkEmployeeId = "select top 1 1 from SystemModel where systemcomId = 1";
            // The check query yields 1 only when a SystemModel row with systemcomId 1 exists; for
            // any other result, resource statement 182997 runs before the main batch.
            if (TypeConverter.ObjectToInt(DbHelperSQL.GetSingle(DBName, sqlLinkEmployeeId)) != 1)
            {
                sTable = new StringBuilder();
                sTable.Append(DataAccessHelpers.ResourceStrings.GetString(182997));
                DbHelperSQL.ExecuteSql(DBName, sTable.ToString());
            }

            sTable = new StringBuilder();

            // Six fragments form one batch, executed before counting so the count and page queries
            // run after it.
            sTable.Append(DataAccessHelpers.ResourceStrings.GetString(183046));
            sTable.Append(DataAccessHelpers.ResourceStrings.GetString(183101));
            sTable.Append(DataAccessHelpers.ResourceStrings.GetString(178807));
            sTable.Append(DataAccessHelpers.ResourceStrings.GetString(183146));
            sTable.Append(DataAccessHelpers.ResourceStrings.GetString(183211));
            sTable.Append(DataAccessHelpers.ResourceStrings.GetString(183268));
            DbHelperSQL.ExecuteSql(DBName, sTable.ToString());

            // strWhere sits between two fixed fragments; the row total goes back through the ref
            // count parameter for the caller's paging.
            var sqlCount = string.Concat(DataAccessHelpers.ResourceStrings.GetString(183319), strWhere, DataAccessHelpers.ResourceStrings.GetString(183699));
            count = DbHelperSQL.GetCountByTable(DBName, sqlCount);

            // The page query joins a fragment, pagesize, a second fragment and page in that order.
            object[] tmpSelect = new object[5];
            tmpSelect[0] = DataAccessHelpers.ResourceStrings.GetString(183997);
            tmpSelect[1] = pagesize;
            tmpSelect[2] = DataAccessHelpers.ResourceStrings.GetString(184022);
            tmpSelect[3] = page;
            tmpSelect[4] = "";
            var sql = string.Concat(tmpSelect);

            // Only the first table of the returned DataSet is used.
            return DbHelperSQL.Query(DBName, sql).Tables[0];
        }

        #region 获取考勤设备经纬度

        /// <summary>
        /// 获取考勤设备经纬度
        /// </summary>
        /// <param name="starttime">考勤开始时间</param>
        /// <param name="employeeid">员工账号</param>
        /// <param name="DBName">数据库名</param>
        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            // Replaced by the query result before returning.
            var sTable = new DataTable();
            var kqdc = new StringBuilder();

            kqdc.Append(DataAccessHelpers.ResourceStrings.GetString(184291));
            kqdc.Append(DataAccessHelpers.ResourceStrings.GetString(184699));
            kqdc.Append(DataAccessHelpers.ResourceStrings.GetString(184831));

            // An empty employeeid adds no employee condition.
            if (employeeid.Length != 0)
            {
                kqdc.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(182849), employeeid.Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(3626)));
            }

            if (starttime.Length != 0)
            {
                // The length of starttime selects which of two fragments precedes it; both end
                // with fragment 3626.
                if (starttime.Length > DataAccessHelpers.IntConstants.GetIndex(32432))
                {
                    kqdc.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(184854), starttime.Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(3626)));
                }
                else
                {
                    kqdc.Append(string.Concat(DataAccessHelpers.ResourceStrings.GetString(184877), starttime.Replace("'", "''"), DataAccessHelpers.ResourceStrings.GetString(3626)));
                }
            }

            // The closing fragment is appended after all optional conditions.
            kqdc.Append(DataAccessHelpers.ResourceStrings.GetString(184932));

            sTable = DbHelperSQL.Query(DBName, kqdc.ToString()).Tables[0];

            return sTable;
        }

        #endregion 获取考勤设备经纬度


        /// <summary>
        /// 转换成交叉表输出
        /// </summary>
        /// <param name="Dt">表</param>
        /// <param name="OnlyColumn">独立的字段名</param>
        /// <param name="CvrtColumn">允许交叉转换的字段名</param>
        /// <param name="ValueColumn">输出字段名</param>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // Returns the input unchanged when it is null, has fewer than two columns, or has no
            // rows.
            if (Dt == null || Dt.Columns.Count < 2 || Dt.Rows.Count == 0)
            {
                return Dt;
            }
            // Collects every column except CvrtColumn and ValueColumn; these become the fixed
            // leading columns of the output.
            ArrayList columns = new ArrayList();

            for (int i = 0; i <= Dt.Columns.Count - 1; i++)
            {
                if (Dt.Columns[i].ColumnName != CvrtColumn && Dt.Columns[i].ColumnName != ValueColumn)
                {
                    int columnIndex = columns.Add(Dt.Columns[i].ColumnName);
                }
            }

            DataTable table = new DataTable();

            for (int i = 0; i <= columns.Count - 1; i++)
            {
                DataColumn column = table.Columns.Add(columns[i].ToString());
            }

            DataTable cvrtTable;
            DataView dtView = Dt.DefaultView;

            string utypePara = OnlyColumn;
            bool isDistinct = true;
            string[] columnsPara = { CvrtColumn };

            // The first argument of ToTable is the table name, so distinct rows are taken over
            // CvrtColumn alone; each distinct value becomes one output column.
            cvrtTable = dtView.ToTable(utypePara, isDistinct, columnsPara);	//过滤出独立的栏位

            for (int i = 0; i <= cvrtTable.Rows.Count - 1; i++)
            {
                string _rowName = GetResultString(cvrtTable.Rows[i][CvrtColumn]);
                DateTime value;
                // DateTime values are named through ToString, so those column names follow the
                // current culture's format.
                if ((cvrtTable.Rows[i][CvrtColumn] as DateTime?) != null)
                {
                    value = System.Convert.ToDateTime(cvrtTable.Rows[i][CvrtColumn]);
                    _rowName = GetResultString(value.ToString());
                }
                else
                {
                    _rowName = GetResultString(cvrtTable.Rows[i][CvrtColumn]);
                }

                DataColumn c = table.Columns.Add(_rowName);
                // MaxLength of -1 removes the length limit on the new column.
                table.Columns[_rowName].MaxLength = -1;
            }

            // The first output row is seeded from the first input row's fixed columns.
            DataRow tableRow = table.NewRow();

            for (int i = 0; i <= columns.Count - 1; i++)
            {
                tableRow[columns[i].ToString()] = Dt.Rows[0][columns[i].ToString()];
            }

            string _column = OnlyColumn;
            // Holds the key of the group being filled, compared as a string.
            string notValue = GetResultString(tableRow[_column]);

            // Consecutive rows with the same OnlyColumn value (case-insensitive) fill one output
            // row, so input should be grouped by that column; e.g.
            // (E1,Mon,8),(E1,Tue,9),(E2,Mon,7) gives E1 with Mon=8,Tue=9 and E2 with Mon=7.
            foreach (DataRow dr in Dt.Rows)
            {
                string _cNmae = GetResultString(dr[CvrtColumn]);
                string _value = GetResultString(dr[ValueColumn]);

                if (GetResultString(dr[OnlyColumn]).Equals(notValue, StringComparison.CurrentCultureIgnoreCase))
                {
                    tableRow[_cNmae] = GetResultString(_value);
                }
                else
                {
                    // A key change stores the finished row and starts a new one from the current
                    // row's fixed columns.
                    table.Rows.Add(tableRow);
                    tableRow = table.NewRow();
                    for (int i2 = 0; i2 <= columns.Count - 1; i2++)
                    {
                        tableRow[GetResultString(columns[i2])] = GetResultString(dr[GetResultString(columns[i2])]);
                    }

                    notValue = GetResultString(tableRow[OnlyColumn]);

                    tableRow[_cNmae] = GetResultString(_value);
                }
            }

            // The last group is never stored inside the loop, so it is added here.
            table.Rows.Add(tableRow);

            return table;
        }

        #endregion 新增方法
    }
}
