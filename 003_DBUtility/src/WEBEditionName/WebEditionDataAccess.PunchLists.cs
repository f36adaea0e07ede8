/*
 * Reads patrol punch records from an SQLite database, with and without paging. Both methods build
 * one query that joins the point-execution, point-class, patrol-route and point-group-details
 * tables and left-joins the group-balance table. Date conditions are added to that query according
 * to aType. GetPunchListByUser copies the result into a punch_temp table so it can count the rows
 * and return one page. GetExcelPunchListByUser runs the query directly and returns every row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;


namespace DBUtility.WEBEditionName
{
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        /// <summary>
        /// 带分页查询所选登陆账号巡更记录
        /// </summary>
        /// <param name="aLoginID">登陆账号,为空时查询所有账号记录</param>
        /// <param name="aStrDate">为空时显示所有数据，否则显示当天的数据.Format(2010-08-07)</param>
        /// <param name="aEndDate">为null时 单位内只显示当天 否则才显示最近几天的</param>
        public override DataTable GetPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, int pageSize, int page, ref int recordCount, string order, string DBName)
        {
            // When aStrDate is empty, the current time, formatted by SQLTimeFormat, is used as the
            // reference date.
            string tempDate;
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime tempTime = DateTime.Now;
                tempDate = SQLTimeFormat(ref tempTime);
            }
            else
                tempDate = aStrDate;
            // Convert.ToDateTime throws if the given date string cannot be parsed.
            DateTime tmpTrueTime = Convert.ToDateTime(tempDate);

            // The "yyyy-MM" month string, such as "2010-08", is what GetPostInfo receives below.
            string smonth = GetFormatDateTime(ref tmpTrueTime, "yyyy-MM");
            string tabTime = "";
            StringBuilder whereName1 = new StringBuilder();
            // The login filter doubles single quotes so the account name stays inside the SQL
            // literal.
            if (string.IsNullOrEmpty(aLoginID))
                whereName1.Append(" 1=1 ");
            else
                whereName1.AppendFormat(" SvrIdentityName='{0}' ", aLoginID.Replace("'", "''"));

            StringBuilder xt = new StringBuilder();
            StringBuilder pgb = new StringBuilder();
            if (aType.Equals(xj_gh))
            {

                if (!string.IsNullOrEmpty(aStrDate))
                {
                    whereName1.Append(" and rowdate BETWEEN  ");

                    // Needs at least three dash-separated numeric parts. "2010-08-07" gives month
                    // 8 and day 7. Fewer parts throw IndexOutOfRangeException, and non-numeric
                    // parts throw FormatException.
                    string[] dt = aStrDate.Split(new char[] { '-' });
                    int month = Convert.ToInt32(dt[1]);
                    int day = Convert.ToInt32(dt[2]);
                    xt.AppendFormat(" AND pos_id={0} AND day={1} ", month, day);
                    // Only placeholder {1} appears, so only the day reaches the balance filter: "
                    // AND day=7 ".
                    pgb.AppendFormat(" AND day={1} ", month, day);
                }
                tabTime = xj_gh_table;
                DataTable dtt = GetPostInfo(DBUtility.ComConst.ALLPostArea, smonth, DBName);
                if (dtt.Rows.Count > 0)
                {
                    for (int n = 0; n < dtt.Rows.Count; n++)
                    {
                        // Each row returned by GetPostInfo appends "_", its first column and ","
                        // to tabTime.
                        tabTime += "_" + dtt.Rows[n][0].ToString() + ",";
                    }
                }

            }
            else if (aType.Equals(xj_zy))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    if (!string.IsNullOrEmpty(aEndDate))
                    {
                        // With both dates set, the outer query and the balance subquery each get
                        // the same inclusive BETWEEN range, with quotes doubled.
                        xt.AppendFormat(" AND rowdate BETWEEN  '{0}' AND '{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                        pgb.AppendFormat(" AND rowdate BETWEEN  '{0}' AND '{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    }
                    else if (!string.IsNullOrEmpty(aStrDate))
                    {
                        // With only a start date, both get an exact rowdate match.
                        xt.AppendFormat(" AND rowdate ='{0}' ", aStrDate.Replace("'", "''"));
                        pgb.AppendFormat(" AND rowdate ='{0}' ", aStrDate.Replace("'", "''"));
                    }
                }
            }

            // Placeholder {0} (xt) extends the outer WHERE, and {1} (pgb) goes inside the
            // group-balance subquery. Balance rows are therefore filtered before the LEFT JOIN, so
            // detail rows without a match keep NULL balance columns.
            string sql = string.Format("SELECT * FROM  " + tablename_point_excute + " as no_point,(SELECT pc.id as pc_id, pc.pc_name,pc.detail,pc.guid_point FROM " + tablename_point_class + " as pc) pc," +
                " (SELECT prg.pr_id,prg.pr_name,prg.nextPR_id FROM "+tablename_patrol_route+" as prg) prg," +
                    " (SELECT pgd.id,pgd.result_id FROM "+tablename_point_group_details+" as pgd) pgd LEFT JOIN (SELECT pgb.* FROM "+tablename_point_Group_balance+" as pgb WHERE 1=1 {1})" +
                 " AS pgb on pgd.result_id=pgb.id  where no_point.pc_id=pc.pc_id and no_point.pr_id=prg.pr_id and no_point.pgd_id=pgd.id {0}", xt, pgb, whereName1, tabTime);

            StringBuilder tempSql = new StringBuilder();
            // The query returns the number of tables named punch_temp. The existing table is
            // dropped only when that count, compared as a string, equals xj_zy.
            string checkSql = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='punch_temp'";
            if (Convert.ToString(DataOperation.GetSingle(checkSql, DBName)).Equals(xj_zy))
            {
                tempSql = new StringBuilder();
                tempSql.Append("DROP TABLE punch_temp");
                DataOperation.ExecuteSql(tempSql.ToString(), DBName);
            }
            tempSql = new StringBuilder();
            // Because t_row_between is an AUTOINCREMENT key in a freshly created table, inserted
            // rows are numbered 1, 2, 3 and so on in insertion order. That numbering is the paging
            // key.
            tempSql.Append("CREATE TABLE punch_temp (");
            tempSql.Append(" t_row_between INTEGER PRIMARY KEY AUTOINCREMENT,");
            tempSql.Append(" pc_name TEXT,");
            tempSql.Append(" detail TEXT,");
            tempSql.Append(" guid_point TEXT,");
            tempSql.Append(" pr_name TEXT,");
            tempSql.Append(" nextPR_id TEXT,");
            tempSql.Append(" id TEXT,");
            tempSql.Append(" result_id TEXT");
            tempSql.Append(")");
            DataOperation.ExecuteSql(tempSql.ToString(), DBName);

            // Keeps the built query from its first " FROM " onward and replaces "SELECT *" with
            // the column list of punch_temp, so the join and filters are reused unchanged.
            string strSql = "INSERT INTO punch_temp (pc_name,detail,guid_point,pr_name,nextPR_id,id,result_id) Select pc.pc_name,pc.detail,pc.guid_point,prg.pr_name,prg.nextPR_id ,pgd.id,pgd.result_id " + sql.Substring(sql.IndexOf(" FROM ", StringComparison.Ordinal));
            DataOperation.ExecuteSql(strSql, DBName);
            string countSql = "SELECT COUNT(*) FROM punch_temp";
            DataTable dtCount = DataSetFactory.ds<SQLiteDataSet>(DBName, countSql).Tables[0];
            // The total row count reaches the caller through the ref parameter before the page is
            // read.
            recordCount = int.Parse(dtCount.Rows[0][0].ToString());
            // Page acts as a row offset, not a page number. With page 20 and pageSize 10, rows
            // numbered 21 to 30 are returned.
            sql = string.Format("SELECT * FROM punch_temp AS t WHERE t_row_between >{0} AND t_row_between <={1} ", page, page + pageSize);
            return DataSetFactory.ds<SQLiteDataSet>(DBName, sql).Tables[0];
        }
        /// <summary>
        /// 不分页查询所选登陆账号巡更记录
        /// </summary>
        /// <param name="aLoginID">登陆账号,为空时查询所有账号记录</param>
        /// <param name="aStrDate">为空时显示所有数据，否则显示当天的数据.Format(2010-08-07)</param>
        /// <param name="aEndDate">为null时 单位内只显示当天 否则才显示最近几天的</param>
        public override System.Data.DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string DBName)
        {
            // The filter building from here to the query matches GetPunchListByUser, so a change
            // to one should be made to the other as well.
            string tempDate;
            if (string.IsNullOrEmpty(aStrDate))
            {
                DateTime tempTime = DateTime.Now;
                tempDate = SQLTimeFormat(ref tempTime);
            }
            else
                tempDate = aStrDate;
            DateTime tmpTrueTime = Convert.ToDateTime(tempDate);

            string smonth = GetFormatDateTime(ref tmpTrueTime, "yyyy-MM");
            string tabTime = "";
            StringBuilder whereName1 = new StringBuilder();
            if (string.IsNullOrEmpty(aLoginID))
                whereName1.Append(" 1=1 ");
            else
                whereName1.AppendFormat(" SvrIdentityName='{0}' ", aLoginID.Replace("'", "''"));

            StringBuilder xt = new StringBuilder();
            StringBuilder pgb = new StringBuilder();
            // In the xj_gh branch, a start date narrows the rows by position and day. The balance
            // subquery is narrowed by day only.
            if (aType.Equals(xj_gh))
            {

                if (!string.IsNullOrEmpty(aStrDate))
                {
                    whereName1.Append(" and rowdate BETWEEN  ");

                    string[] dt = aStrDate.Split(new char[] { '-' });
                    int month = Convert.ToInt32(dt[1]);
                    int day = Convert.ToInt32(dt[2]);
                    xt.AppendFormat(" AND pos_id={0} AND day={1} ", month, day);
                    pgb.AppendFormat(" AND day={1} ", month, day);
                }
                tabTime = xj_gh_table;
                DataTable dtt = GetPostInfo(DBUtility.ComConst.ALLPostArea, smonth, DBName);
                if (dtt.Rows.Count > 0)
                {
                    for (int n = 0; n < dtt.Rows.Count; n++)
                    {
                        tabTime += "_" + dtt.Rows[n][0].ToString() + ",";
                    }
                }

            }
            else if (aType.Equals(xj_zy))
            {
                if (!string.IsNullOrEmpty(aStrDate))
                {
                    if (!string.IsNullOrEmpty(aEndDate))
                    {
                        xt.AppendFormat(" AND rowdate BETWEEN  '{0}' AND '{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                        pgb.AppendFormat(" AND rowdate BETWEEN  '{0}' AND '{1}' ", aStrDate.Replace("'", "''"), aEndDate.Replace("'", "''"));
                    }
                    else if (!string.IsNullOrEmpty(aStrDate))
                    {
                        xt.AppendFormat(" AND rowdate ='{0}' ", aStrDate.Replace("'", "''"));
                        pgb.AppendFormat(" AND rowdate ='{0}' ", aStrDate.Replace("'", "''"));
                    }
                }
            }

            // Same join and placeholders as the paged query. Here no temp table is built, so
            // nothing in the database is written.
            string sql = string.Format("SELECT * FROM  " + tablename_point_excute + " as no_point,(SELECT pc.id as pc_id, pc.pc_name,pc.detail,pc.guid_point FROM " + tablename_point_class + " as pc) pc," +
                  " (SELECT prg.pr_id,prg.pr_name,prg.nextPR_id FROM "+tablename_patrol_route+" as prg) prg," +
                    " (SELECT pgd.id,pgd.result_id FROM "+tablename_point_group_details+" as pgd) pgd LEFT JOIN (SELECT pgb.* FROM "+tablename_point_Group_balance+" as pgb WHERE 1=1 {1})" +
                 " AS pgb on pgd.result_id=pgb.id  where no_point.pc_id=pc.pc_id and no_point.pr_id=prg.pr_id and no_point.pgd_id=pgd.id {0}", xt, pgb, whereName1, tabTime);
            // Returns the first table of the result set, holding all matching rows unpaged.
            return DataSetFactory.ds<SQLiteDataSet>(DBName, sql).Tables[0];
        }
    }
}
