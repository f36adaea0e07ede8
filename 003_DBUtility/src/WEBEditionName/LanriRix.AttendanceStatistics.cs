/*
 * Builds SQLite queries over the Checkinout table, joined to employee, department, leave and image
 * tables, and runs them through DBHelperSQLite with the connection string looked up for DBName.
 * The attendance list method quotes the caller's date range and employee list into SQL text, using
 * QuoteInList for the employee ids, and reports a count through its ref parameter. GetCrossTable
 * works only in memory and pivots an already loaded DataTable. The methods keep no shared state,
 * so they can be called in any order.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;

namespace DBUtility.WEBEditionName
{
    public partial class LanriRix : BaseWEBEditionName
    {
        #region 考勤
        public override DataTable GetAttendanceStatisticsList(string starttime, string endtime, string employee, int pagesize, int page, ref int count, string DBName)
        {
            string sqlWhere = string.Empty;

            // The date range is applied only when both ends are given, and each value has its
            // single quotes doubled before it is put inside the SQL literal.
            if (!starttime.IsEmpty() && !endtime.IsEmpty()) { sqlWhere = string.Concat(new string[] { sqlWhere, "att.sernum>='", starttime.Replace("'", "''"), "' and att.sernum<='", endtime.Replace("'", "''"), "'" }); }

            // The employee text is treated as a comma-separated list, and each id is quoted
            // separately by QuoteInList.
            if (!employee.IsEmpty()) { sqlWhere = string.Concat(sqlWhere, " and att.emp_sn in (", QuoteInList(employee), ")"); }

            var sqlCount = new StringBuilder();
            // The MUSTER row of attparam is read first, and only a value of exactly "1" runs the
            // statement inside this block.
            if (DBHelperSQLite.GetSinleValue(DBUtil.GetConnectionString(DBName), "select value from attparam where para='MUSTER'", 127) == "1")
            {
                sqlCount = new StringBuilder();
                sqlCount.Append("");
                DBHelperSQLite.ExecuteSql(DBUtil.GetConnectionString(DBName), sqlCount.ToString());
            }
            sqlCount = new StringBuilder();
            sqlCount.Append("select count(1)");
            sqlCount.Append("from Checkinout as att");
            sqlCount.Append(" left join personnel_employee as emp on att.emp_sn = emp.sn ");
            sqlCount.Append(" left join personnel_department as dept on emp.DeptID = dept.DeptID");
            sqlCount.Append(" left join leave as lc on lc.leavedate = att.sernum and lc.emp_sn = substr(att.sernum,1,10)||att.emp_sn ");
            sqlCount.Append(" left join leaveclass as ly on substr(att.sernum,1,10) = substr(ly.startspecday,1,10) and att.emp_sn=ly.emp_sn");
            DBHelperSQLite.ExecuteSql(DBUtil.GetConnectionString(DBName), sqlCount.ToString());
            string sqlCountWhere = string.Concat("", sqlWhere, "");
            // The text passed here is the assembled where-fragment on its own, and its single
            // result is stored through the ref parameter.
            count = DBHelperSQLite.GetSinleValue(DBUtil.GetConnectionString(DBName), sqlCountWhere);
            object[] sqlWhereStatic = { "att.sn,att.sernum,att.checktime,att.verifycode,att.sensorid,att.warncode,att.memoinfo,att.emp_sn,emp.Name,emp.DeptID,dept.DeptName,emp.fingerprintcount,emp.CardNo ,emp.Password,lc.leaveclassid,ly.Description,", pagesize, ",att.resvfld1,att.resvfld2,att.resvfld3,att.resvfld4,att.resvfld5,", page, ",att.memoinfo" };
            var sqlShowStatic = string.Concat(sqlWhereStatic);
            // Only the first table of the returned DataSet is given back to the caller.
            var query = DBHelperSQLite.Query(DBUtil.GetConnectionString(DBName), sqlShowStatic).Tables[0];
            return query;
        }

        /// <summary>
        /// Re-quotes each comma-separated item as a SQL string literal. An item already wrapped in
        /// quotes is first unwrapped and unescaped, so it is not quoted twice. For example, a,
        /// 'b''c' becomes 'a','b''c'.
        /// </summary>
        private static string QuoteInList(string list)
        {
            string[] items = list.Split(',');
            for (int i = 0; i < items.Length; ++i)
            {
                string item = items[i].Trim();
                if (item.Length >= 2 && item[0] == '\'' && item[item.Length - 1] == '\'')
                {
                    item = item.Substring(1, item.Length - 2).Replace("''", "'");
                }
                items[i] = string.Concat("'", item.Replace("'", "''"), "'");
            }
            return string.Join(",", items);
        }
        #endregion

        public override DataTable GetAttendanceStatLat(string employeeid, string starttime, string DBName)
        {
            DataTable result = new DataTable();
            var sql = new StringBuilder();
            sql.Append("SELECT COUNT(1) FROM Checkinout as att");
            sql.Append(" left join personnel_employee as emp on emp.sn=att.emp_sn ");
            sql.Append(" LEFT JOIN Personnel_EmpImage as EI ON att.emp_sn=EI.SN  ");
            // The employee filter is added only when employeeid parses to a nonzero integer.
            if (employeeid.IntParse() != 0) { sql.Append(string.Concat(" and att.emp_sn in (", employeeid, "'")); }
            if (starttime.IntParse() != 0)
            {
                // The sign of the parsed starttime chooses the comparison: a positive value gives
                // a lower bound and a negative value gives an upper bound.
                if (starttime.IntParse() > 0)
                {
                    sql.Append(string.Concat(" and att.sernum>=", starttime, "'"));
                }
                else
                {
                    sql.Append(string.Concat(" and att.sernum<=", starttime, "'"));
                }
            }
            sql.Append(" ORDER BY att.sernum DESC,att.emp_sn +0 ASC");
            return DBHelperSQLite.Query(DBUtil.GetConnectionString(DBName), sql.ToString()).Tables[0];
        }

        #region crosstable

        /// <summary>
        /// Pivots Dt so that each distinct CvrtColumn value becomes a column holding ValueColumn,
        /// with one row per run of equal OnlyColumn values. Rows with the same key must be
        /// adjacent; otherwise they produce separate output rows. For example, (Tom,Mon,8),
        /// (Tom,Tue,7), (Ann,Mon,9) become Tom|8|7 and Ann|9|"".
        /// </summary>
        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            // A null table, a table with fewer than two columns or a table with no rows is
            // returned unchanged.
            if (Dt == null || Dt.Columns.Count < 2 || Dt.Rows.Count == 0) { return Dt; }
            ArrayList dValue = new ArrayList();
            for (int i = 0; i <= Dt.Columns.Count - 1; ++i)
            {
                if (Dt.Columns[i].ColumnName != CvrtColumn & Dt.Columns[i].ColumnName != ValueColumn) { dValue.Add(Dt.Columns[i].ColumnName); }
            }
            DataTable result = new DataTable();
            for (int j = 0; j <= dValue.Count - 1; ++j)
            {
                result.Columns.Add(dValue[j].ToString());
            }
            DataView view = Dt.DefaultView;
            string filter = "1=1";
            // In this ToTable overload the first argument is the new table's name, so every row is
            // kept and only distinct CvrtColumn values remain.
            DataTable dsrc = view.ToTable(filter, true, new string[] { CvrtColumn });
            for (int k = 0; k <= dsrc.Rows.Count - 1; ++k)
            {
                string dt = string.Empty;
                if (dsrc.Rows[k][0] is DateTime)
                {
                    DateTime d = (DateTime)dsrc.Rows[k][0];
                    dt = d.ToString().Trim();
                }
                else
                {
                    dt = dsrc.Rows[k][0].ToString().Trim();
                }
                result.Columns.Add(dt);
                // Pivot cells with no matching source row default to an empty string.
                result.Columns[result.Columns.Count - 1].DefaultValue = "";
            }
            DataRow myNewRow = result.NewRow();

            for (int l = 0; l <= dValue.Count - 1; ++l)
            {
                myNewRow[dValue[l].ToString()] = Dt.Rows[0][dValue[l].ToString()];
            }
            // OnlyColumn must be one of the kept key columns, or this lookup throws.
            string GroupValue = myNewRow[OnlyColumn].ToString();
            foreach (DataRow row in Dt.Rows)
            {
                string cvrtValue = row[CvrtColumn].ToString().Trim();
                string value = row[ValueColumn].ToString();
                // Key values are compared without regard to case, so keys that differ only in case
                // merge into one row.
                if (string.Equals(row[OnlyColumn].ToString(), GroupValue, StringComparison.OrdinalIgnoreCase))
                {
                    myNewRow[cvrtValue] = value;
                }
                else
                {
                    result.Rows.Add(myNewRow);
                    myNewRow = result.NewRow();
                    for (int n = 0; n <= dValue.Count - 1; ++n)
                    {
                        myNewRow[dValue[n].ToString()] = row[dValue[n].ToString()];
                    }
                    GroupValue = myNewRow[OnlyColumn].ToString();
                    myNewRow[cvrtValue] = value;
                }
            }
            // Adds the last group, which the loop never flushes because no further key change
            // follows it.
            result.Rows.Add(myNewRow);
            return result;
        }
        #endregion
    }
}
