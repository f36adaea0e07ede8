/*
 * Customer visiting-order plans (KP_CustomerPlan_Detail) are read and rearranged in the SQLite
 * file at DBName + "/SysData.db", with every query built as SQL text and run through
 * SQLAccessLite. GetNewCallPlanningList reads a plan with each customer's latest sales-order row,
 * may renumber Sort, then returns order totals and fills two ref values. DelCallPlanningCustomer
 * and UpOrDown edit Sort values within one billid. GetCusByLode, SaveCustomerLine and IfExistDate
 * run caller-shaped lookups or statements.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.SQLite;
using Model;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using zlib;
namespace DBUtility.WEBEditionName
{
    public partial class SyraNixV81 : BaseWEBEditionName
    {
        public override DataTable GetNewCallPlanningList(string Billid, ref string etypeid, ref string date, string DBName)
        {
            // 客户摆放日程
            StringBuilder strSql = new StringBuilder();


            strSql.Append(" select a.customerid,b.customercode,b.customername,b.addr,a.sort,c.salebillid,c.Drivername,c.staticPlanNum,c.WorkRate,c.Drivertime from KP_customerPlan_Detail a  ");
            strSql.Append(" left join Customer b on a.customerid = b.customerid ");
            // The subquery keeps only the highest id per customer for this BillDate, so the join
            // below attaches at most one work-rate row to each plan line.
            strSql.Append(" left join (select max(id) as id,customerid from View_JDCustomerSalebill_WorkRate where BillDate='" + EscapeSql(Billid) + ("' group by customerid) d on a.customerid=d.customerid "));
            strSql.Append(" left join View_JDCustomerSalebill_WorkRate c on d.id=c.id where salebilltypename='销售订单'  order by  a.sort ");

            DataTable dt = SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql);


            #region 20160724

            // Renumbering only starts when the first row has no DriverTime. It walks rows from
            // index 1001 up, so a table of 1002 rows or fewer adds no update. With 1003 rows,
            // indexes 1001 and 1002 get Sort 2000 and 3000.
            if (dt.Rows.Count > 0)
            {
                if (string.IsNullOrEmpty(dt.Rows[0]["DriverTime"].ToString()))
                {
                    int startSort = 1000;
                    int currSort = 1001;
                    while (currSort < dt.Rows.Count)
                    {
                        startSort += 1000;

                        // These updates are appended to the builder that still holds the select
                        // above, so the ExecSql call below runs the whole accumulated text.
                        strSql.Append(" update KP_CustomerPlan_Detail set Sort='" + startSort + "' where billid='" + EscapeSql(Billid) + "' and  CustomerID ='" + dt.Rows[currSort]["customerid"].ToString() + "' ");

                        currSort += 1;
                    }
                }

            }

            #endregion

            int cnt = SQLAccessLite.ExecSql(DBName + "/SysData.db", strSql);

            StringBuilder strSql2 = new StringBuilder();


            //下订情况
            strSql2.Append(" select cast(TOTALCTN as integer) as 件数,cast(amt as decimal(19,2)) as 金额 from View_JDCustomerSalebill_WorkRate where salebilltypename='销售订单' and BillDate='" + EscapeSql(Billid) + ("' "));

            StringBuilder strSql3 = new StringBuilder();

            // 最后一次登单日期.。
            strSql3.Append(" select TotalPreparation,DriverTime from View_JDCustomerSalebill_WorkRate where salebilltypename='销售订单' and BillDate='" + EscapeSql(Billid) + ("' order by billdate desc limit 0,1  "));


            // Only the first row of this query is read: column 0 (TotalPreparation) goes to
            // etypeid and column 1 (DriverTime) to date. If there is no row, both ref values keep
            // what the caller passed in.
            DataTable JChang = SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql3);

            if (JChang.Rows.Count > 0)
            {
                etypeid = JChang.Rows[0][0].ToString();

                date = JChang.Rows[0][1].ToString();
            }

            // The returned table holds the per-order piece count and amount, not the plan lines
            // read above.
            return SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql2);
        }

        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" delete from KP_CustomerPlan_Detail  where billid='" + EscapeSql(billid) + "'  and CustomerID ='" + EscapeSql(customerid) + "'  and sort ='" + EscapeSql(num) + "' ");

            // Sort is matched as well as customer, so only the entry at that exact position is
            // removed.
            int cn = SQLAccessLite.ExecSql(DBName + "/SysData.db", strSql);


            if (cn > 0)
            {
                StringBuilder strSql1 = new StringBuilder();

                // billid is placed unquoted here, so it must be numeric text. Entries at or after
                // the removed position move up one: after deleting position 3, position 4 becomes
                // 3.
                strSql1.Append("update KP_CustomerPlan_Detail set Sort=Sort-1 where  billid= " + billid + " and sort >='" + num + "' ");

                strSql1.Append(" select * from codeBill  where BillID=" + billid + " ");

                // The update and the codeBill select run as one text. The row count shows whether
                // a codeBill row exists for this billid.
                if (SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql1).Rows.Count <= 0)
                {

                    StringBuilder strSql2 = new StringBuilder();

                    strSql2.Append(" insert into codeBill (BillID,CurrentNum) values(" + billid + ",'0') ");

                    // When a codeBill row is inserted, the return value becomes the insert's count
                    // rather than the delete's.
                    cn = SQLAccessLite.ExecSql(DBName + "/SysData.db", strSql2);
                }
            }

            // Returns 0 when nothing was deleted.
            return cn;
        }

        public override int UpOrDown(string billid, int sort, string customerid, string newcustomerid, string operation, string DBName)
        {
            StringBuilder strSql = new StringBuilder();


            // The two customers trade places. Moving up from sort 5 puts customerid at 4 and
            // newcustomerid at 5. Any other operation text leaves the builder empty, and that
            // empty text is still executed.
            if (operation == "向上")
            {
                strSql.Append(" update KP_CustomerPlan_Detail set sort ='" + (sort - 1) + "' where  CustomerID='" + EscapeSql(customerid) + "' and billid= " + billid + "  ");

                strSql.Append(" update KP_CustomerPlan_Detail set sort ='" + sort + "' where  CustomerID='" + EscapeSql(newcustomerid) + "' and billid= " + billid + " ");
            }
            else if (operation == "向下")
            {
                strSql.Append(" update KP_CustomerPlan_Detail set sort ='" + (sort + 1) + "' where  CustomerID='" + EscapeSql(customerid) + "' and billid= " + billid + "  ");

                strSql.Append(" update KP_CustomerPlan_Detail set sort ='" + sort + "' where  CustomerID='" + EscapeSql(newcustomerid) + "' and billid= " + billid + "  ");
            }

            return SQLAccessLite.ExecSql(DBName + "/SysData.db", strSql);
        }

        public override DataTable GetCusByLode(string strWhere, string DBName)
        {
            // 客户摆放日程
            StringBuilder strSql = new StringBuilder();


            // strWhere follows "where 1=1" directly, so it must begin with its own " and ...".
            strSql.Append(" select  a.customerid,b.customercode,b.customername,b.addr from customer  b left join KP_CustomerPlan_Detail  a on a.customerid=b.customerid  where 1=1" + strWhere + "");

            DataTable dt = SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql);

            if (dt.Rows.Count > 0)
            {
                StringBuilder sqlSort = new StringBuilder();

                // The column check stops the DriverTime lookup from failing when the result has no
                // such column. In that case no renumbering happens.
                if (dt.Columns.Contains("DriverTime") && string.IsNullOrEmpty(dt.Rows[0]["DriverTime"].ToString()))
                {
                    int startSort = 1000;
                    int currSort = 1001;
                    while (currSort < dt.Rows.Count)
                    {
                        startSort += 1000;

                        sqlSort.Append(" update KP_CustomerPlan_Detail set Sort='" + startSort + "' where CustomerID ='" + dt.Rows[currSort]["customerid"].ToString() + "' and  billid='" + strWhere + "' and typeid='28667' ");

                        currSort += 1;
                    }

                    SQLAccessLite.ExecSql(DBName + "/SysData.db", sqlSort);
                }
            }

            StringBuilder strSql2 = new StringBuilder();

            // The same select is run again so the returned table reflects any renumbering just
            // applied.
            strSql2.Append(" select  a.customerid,b.customercode,b.customername,b.addr from customer  b left join KP_CustomerPlan_Detail  a on a.customerid=b.customerid  where 1=1" + strWhere + "");

            return SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql2);
        }

        public override int SaveCustomerLine(string sql, string DBName)
        {
            // The caller's SQL text is executed as given. The return value is whatever ExecSql
            // reports.
            return SQLAccessLite.ExecSql(DBName + "/SysData.db", sql);
        }

        public override DataTable IfExistDate(string etypeid, string date, string DBName)
        {
            StringBuilder strSql = new StringBuilder();


            // An empty result means no plan exists for this source etypeid on that CreateDate.
            strSql.Append(" select billid from KP_CustomerPlan where SourceetypeID='" + EscapeSql(etypeid) + "' and CreateDate='" + EscapeSql(date) + "'  ");


            return SQLAccessLite.ExecDataTable(DBName + "/SysData.db", strSql);
        }
    }
}
