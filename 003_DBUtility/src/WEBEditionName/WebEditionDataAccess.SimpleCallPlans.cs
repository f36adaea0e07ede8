/*
 * Runs SQL Server queries and deletes for simple call plans. Each plan is a simplecallplanning
 * header row keyed by scpid and billid, and its lines are simplecallplanningdetail rows linked by
 * scpid. Every method builds its SQL as text, passing caller values through EscapeSqlLiteral, and
 * runs it on a new DbHelperSQL for the database named by DBName. The list and search methods
 * return the first result table. The delete methods keep the detail rows consistent with their
 * header: they either remove details before the header or renumber the remaining lines after one
 * is removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// 版本接口实现（BaseWEBEditionName改造）
    /// </summary>
    public partial class WebEditionDataAccess : BaseWEBEditionName
    {
        #region　简易计划登记

        /// <summary>
        /// 检索单据
        /// </summary>
        public override DataTable GetSimpleCallPlanningList(string begindate, string enddate,
                                                           string etypeid, string customerid, string DBName)
        {
            // Each filter that is supplied adds an "and" clause. Because the base query ends in
            // "where 1=1", any mix of filters, or none at all, still forms valid SQL.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                strWhere = " and t1.customerid = '" + EscapeSqlLiteral(customerid) + "'";
            }

            if (!string.IsNullOrEmpty(etypeid))
            {
                strWhere = strWhere + " and e.etypeid = '" + EscapeSqlLiteral(etypeid) + "'";
            }

            // The dates are compared as quoted literals, and both ends are inclusive, so a begin
            // and end of the same day keep that day's plans.
            if (!string.IsNullOrEmpty(begindate))
            {
                strWhere = strWhere +
                    " and t1.simplecallplanningdate>='" + EscapeSqlLiteral(begindate) + "'";
            }

            if (!string.IsNullOrEmpty(enddate))
            {
                strWhere = strWhere +
                    " and t1.simplecallplanningdate<='" + EscapeSqlLiteral(enddate) + "'";
            }

            // The LEFT JOINs keep plans that have no matching customer or creator, with null
            // names. Results are listed newest first.
            string sql = @"select t1.scpid, t1.billid,t1.simplecallplanningdate,t1.customerid,t1.status,c.customername,e.loginname,e.ename from simplecallplanning t1
                                                    LEFT JOIN customer c on t1.customerid=c.customerid
                                                    LEFT JOIN employee e on t1.creator=e.employeeid
                                                         where 1=1 " + strWhere + @" order by t1.simplecallplanningdate desc ";
            return new DbHelperSQL(DBName).Query(sql).Tables[0];
        }


        /// <summary>
        /// 检索单据
        /// </summary>
        public override DataTable GetSimpleCallPlannings(string DBName)
        {
            // Uses the same columns and joins as GetSimpleCallPlanningList but has no filters, so
            // it returns every plan.
            StringBuilder sql = new StringBuilder();
            sql.Append("select t1.scpid, t1.billid,t1.simplecallplanningdate,t1.customerid,t1.status," +
                       "c.customername,e.loginname,e.ename from simplecallplanning t1 LEFT JOIN customer c on t1.customerid=c.customerid " +
                       "LEFT JOIN employee e on t1.creator=e.employeeid  order by t1.simplecallplanningdate desc ");
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除计划主单
        /// </summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The batch finds the header's scpId, deletes its detail rows, and then deletes the
            // header. The details must go first, because the scpId lookup needs the header row to
            // still exist.
            sql.Append("declare @scpId bigint;Select @scpId = scpId from simplecallplanning where billid='" + EscapeSqlLiteral(billid) +
                       "';delete from simplecallplanningdetail where scpid = @scpId;delete from simplecallplanning where billid='" +
                       EscapeSqlLiteral(billid) + "'");
            return new DbHelperSQL(DBName).ExecuteSql(sql.ToString());
        }

        /// <summary>
        /// 根据BillID检索计划编号
        /// </summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Returns only the detail columns. A billid with no header gives an empty table.
            sql.Append(
                "select b.* from simplecallplanning a inner join simplecallplanningdetail b on a.scpid = b.scpid where " +
                "a.billid = '" + EscapeSqlLiteral(billid) + "'");
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 添加简易计划编号界面检索数据
        /// </summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The inner join to customer drops lines whose customer row is missing. Ordering by
            // num gives the line sequence.
            sql.Append("select b.*,a.customerid,c.customername from simplecallplanning a inner join " +
                       "simplecallplanningdetail b on a.scpid = b.scpid inner join customer c on a.customerid = c.customerid " +
                       "where a.billid = '" + EscapeSqlLiteral(billid) + "' order by b.num");
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 删除简易计划编号界面删除数据
        /// </summary>
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // Removes the single line numbered num from the plan that matches both billid and
            // customerid.
            sql.Append("declare @scpId bigint;select @scpId = scpId from simplecallplanning " +
                       "where billid = '" + EscapeSqlLiteral(billid) + "' and customerid = '" + EscapeSqlLiteral(customerid) +
                       "';delete from simplecallplanningdetail where scpid = @scpId and num = '" + EscapeSqlLiteral(num) + "'");
            int flag = new DbHelperSQL(DBName).ExecuteSql(sql.ToString());
            // The renumbering runs only when a line was actually deleted, so a miss leaves the
            // numbers alone.
            if (flag > 0)
            {
                StringBuilder sqlcount = new StringBuilder();
                sqlcount.Append("update simplecallplanningdetail set num = num - 1 where scpid in (select scpid from simplecallplanning " +
                                "where billid = '" + EscapeSqlLiteral(billid) + "') and num > '" + EscapeSqlLiteral(num) + "';");
                sqlcount.Append("select count(*) from simplecallplanning a inner join " +
                                "simplecallplanningdetail b on a.scpId = b.scpId " +
                                "where a.billid='" + EscapeSqlLiteral(billid) + "'");
                if (new DbHelperSQL(DBName).Query(sqlcount.ToString()).Tables[0].Rows.Count <= 0)
                {
                    StringBuilder update = new StringBuilder();
                    update.Append("update callplanning set scpstate=1 where billid = '" + EscapeSqlLiteral(billid) + "'");
                    new DbHelperSQL(DBName).ExecuteSql(update.ToString());
                }
            }
            // Returns the row count of the delete, not of the follow-up statements.
            return flag;
        }
        /// <summary>
        /// 模糊检索地区
        /// </summary>
        public override DataTable GetLodeCusListByLodeid(string where, string billid, string DBName)
        {
            StringBuilder sql = new StringBuilder();
            // The caller's where text goes in unescaped after "1=1", so it must begin with a
            // connector such as "and". Customers already planned under this billid are excluded.
            sql.Append("select a.* from customer a where 1=1 " + where + " and customerid not in (select customerid from " +
                       "simplecallplanning where billid = '" + EscapeSqlLiteral(billid) + "')");
            return new DbHelperSQL(DBName).Query(sql.ToString()).Tables[0];
        }

        /// <summary>
        /// 检索添加客户界面
        /// </summary>
        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            // The customerid value is expected as comma-separated "id;flag" items, and each item
            // needs a ";" for the flag to be read.
            string[] cusids = new string[0];
            string pscustomerid = string.Empty;
            if (!string.IsNullOrEmpty(customerid))
            {
                cusids = customerid.Split(',');
            }
            else
            {
                // With no ids, the clause becomes " 1=1" once the trailing " or" is trimmed, so
                // every customer not yet on the bill is matched.
                pscustomerid = " 1=1 or";
            }

            StringBuilder sqlAll = new StringBuilder();
            for (int i = 0; i < cusids.Length; i++)
            {
                string[] idprice = cusids[i].Split(';');
                // For "A1;T,B2;F,C3;X", the clause builds to " customerid = 'A1' or '1'='2' or
                // customerid = 'C3' or". A flag of F adds a term that is never true, so that id is
                // left out.
                if (idprice[1] == "T")
                {
                    pscustomerid = pscustomerid + " customerid = '" + EscapeSqlLiteral(idprice[0]) + "' or";
                }
                else if (idprice[1] == "F")
                {
                    pscustomerid = pscustomerid + " '1'='2' or";
                }
                else
                {
                    pscustomerid = pscustomerid + " customerid = '" + EscapeSqlLiteral(idprice[0]) + "' or";
                }
            }
            // Strips the final " or" (three characters) left by the last appended term.
            pscustomerid = pscustomerid.Remove(pscustomerid.Length - 3, 3);
            sqlAll.Append("select * from customer where (" + pscustomerid + ") and customerid not in(select customerid from simplecallplanning where " +
                          "billid = '" + EscapeSqlLiteral(billid) + "')");
            return new DbHelperSQL(DBName).Query(sqlAll.ToString()).Tables[0];
        }

        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder sqlcount = new StringBuilder();
            if (issave == "true")
            {
                // With issave "true", only rows whose plan also has issave = 0 are deleted. Either
                // way, only plans created by count with status 0 are affected.
                sqlcount.Append(
                    "delete from customercallplanning where cpid in(select cpid from simplecallplanning where " +
                    "creator = '" + EscapeSqlLiteral(count) + "' and status = 0 and issave = 0)");
            }
            else
            {
                sqlcount.Append(
                    "delete from customercallplanning where cpid in(select cpid from simplecallplanning where " +
                    "creator = '" + EscapeSqlLiteral(count) + "' and status = 0)");
            }
            // Deletes from customercallplanning rows whose cpid comes from the matching
            // simplecallplanning rows, and returns the row count of that delete.
            return new DbHelperSQL(DBName).ExecuteSql(sqlcount.ToString());
        }

        #endregion
    }
}
