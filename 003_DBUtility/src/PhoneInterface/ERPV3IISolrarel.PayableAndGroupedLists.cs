/*
 * Computes a running payable balance for report rows, using several SQL Server queries on the
 * database that DbName names. The first batch collects matching document ids into a temporary
 * table and returns totals grouped by the caller's column, ordered by date. A stored procedure and
 * a second query, limited to dates before starttime, supply the opening amount. The loop then adds
 * each row's SellTotal and PayableTotal to that amount and writes the result into oldEndTime. The
 * two grouped-query overrides only throw.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Model;
using DBUtility.PhoneInterface;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel : BasePhoneInterface
    {

        public override DataTable GetPayableList(string DbName, string STypeID_, string starttime,string endtime, string BTypeID_)
        {
            DataTable dt = new DataTable();

            StringBuilder strSqlAll = new StringBuilder();
            // 过滤特批价单据
            strSqlAll.Append(" select d.id into #doc from Billlog_Map d ");
            strSqlAll.Append(" left join t_userinfo u on d.Maker=u.userid ");
            strSqlAll.Append(" left join Checks c on d.checkid=c.checkid and c.Bill_id=1933809 and c.checkers<>'' ");
            strSqlAll.Append(" left join Checks c1 on d.checkid=c1.checkid and c1.Bill_id=d.BilltypeID and c1.checkmark='T' ");
            strSqlAll.Append(" left join Bascurrencybook cb on cb.currencyid=d.currencyid ");
            strSqlAll.Append(" left join userbases ub1 on d.userid=ub1.userid ");
            strSqlAll.Append(" left join userbases ub on ub.userid=ub1.parentid ");
            strSqlAll.Append(" left join Bascurrencybook over on d.OtherExpenses=over.currencyid ");
            strSqlAll.Append(" left join basunit un on d.StockUnitID=un.unitid ");
            strSqlAll.Append(" left join baswarehouse ss on d.warehouseid=ss.warehouseid ");
            strSqlAll.Append(" left join baswarehouse ss1 on d.warehouseoutid=ss1.warehouseid ");
            strSqlAll.Append(" left join t_role ro on u.roleid=ro.roleid ");
            strSqlAll.Append(" left join basdept de on u.deptid=de.deptid ");
            strSqlAll.Append(" left join basdept de1 on u.parentdeptid=de1.deptid ");
            strSqlAll.Append(" left join baswarehousearea wh on d.AreaID=wh.AreaID and wh.State=0 ");
            strSqlAll.Append(" left join Billlog mb on d.billlogid=mb.billlogid ");
            strSqlAll.Append(" left join basprice bp on mb.Priceid=bp.Priceid  where d.billtypeid in (1933810,1293988,1290936,1291332,1291731,1292113,1292461,1292713,1293122,1292545,1294077,1294605,1295182,1294302,1293628,1294747,1294949,1295522,1295740,1296024,1296249,1934272,1309471) and isnull(d.activeprice,0) =2 ");
            strSqlAll.Append(" select sum([SellTotal]) as SellTotal ");
            strSqlAll.Append(" ,sum([PayableTotal]) as PayableTotal ");
            strSqlAll.Append(" ,case  when datalength(max(orderdate))>1 then max(orderdate)  else '' end  as orderdate ");
            strSqlAll.Append(" from  ( ");
            strSqlAll.Append(" CAL_SellTotalWeight ");
            // BTypeID_ is a column name, not a value, so it goes through QuoteIdentifier instead
            // of quote doubling.
            strSqlAll.Append(" )as tt group by " + QuoteIdentifier(BTypeID_) + " ");
            strSqlAll.Append(" CAL_BuyTotalWeight ");
            strSqlAll.Append(" CAL_PoundageTotalWeight ");
            strSqlAll.Append(" CAL_OrderTotalWeight ");
            // endtime is the first argument and starttime the third; each has its single quotes
            // doubled, and a null becomes an empty string.
            strSqlAll.Append(" CAL_XsTwotallist '" + (endtime ?? "").Replace("'", "''") + "','1934272','" + (starttime ?? "").Replace("'", "''") + "',0 ");
            strSqlAll.Append(" order by orderdate ");
            // The temporary table is dropped in the same batch that created it, so it does not
            // outlive this query.
            strSqlAll.Append(@" drop table #doc");
            dt = SqlHelperFactory.DAL.Query(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, strSqlAll.ToString(), dt);

            // The first cell of this result is the starting point of the running balance.
            string strsql = "EXEC ERP_CAL_TXTOTALWEIGHT '" + (BTypeID_ ?? "").Replace("'", "''") + "'";
            DataTable dt2 = new DataTable();
            dt2 = SqlHelperFactory.DAL.Query(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, strsql, dt2);

            // Setting Length to zero empties the builder so the second query can reuse it.
            strSqlAll.Length = 0;
            strSqlAll.Append(" select isnull(OrderTotal,0)  as OrderTotal ");
            strSqlAll.Append(" ,isnull(SellTotal,0)  as SellTotal ");
            strSqlAll.Append(" ,isnull(BuyTotal,0)  as BuyTotal ");
            strSqlAll.Append(" ,isnull(PoundageTotal,0)  as PoundageTotal ");
            strSqlAll.Append(" ,isnull(PayableTotal,0)  as PayableTotal ");
            strSqlAll.Append(" ,isnull(ReceivableTotal,0)  as ReceivableTotal ");
            strSqlAll.Append(" ,case  when datalength(xs.orderdate)>1 then xs.orderdate  else '' end as orderdate ");
            strSqlAll.Append(" from ( ");
            strSqlAll.Append(" select sum([SellTotal]) as SellTotal ");
            strSqlAll.Append(" ,sum([PayableTotal]) as PayableTotal ");
            strSqlAll.Append(" ,case  when datalength(max(orderdate))>1 then max(orderdate)  else '' end  as orderdate ");
            strSqlAll.Append(" from  ( ");
            strSqlAll.Append(" CAL_SellTotalWeight ");
            strSqlAll.Append(" )as tt ");
            strSqlAll.Append(" group by " + QuoteIdentifier(BTypeID_) + " ) xs ");
            strSqlAll.Append(" left join ( ");
            strSqlAll.Append(" CAL_BuyTotalWeight ");
            // The join has no real condition, so every row of the second subquery is attached to
            // each grouped row.
            strSqlAll.Append(" ) se on 1=1 ");
            // Only grouped rows dated before starttime are kept, so dt1 covers the period before
            // the report.
            strSqlAll.Append(" where xs.orderdate<'" + (starttime ?? "").Replace("'", "''") + "' ");
            strSqlAll.Append(" order by orderdate ");
            DataTable dt1 = new DataTable();
            dt1 = SqlHelperFactory.DAL.Query(DbHelperSQL.GetConnectionString(DbName), CommandType.Text, strSqlAll.ToString(), dt1);

            decimal txPrice = 0;
            EventHandle.ExpConvertInt32(ref txPrice);
            // Both columns are added when missing so that the writes in the loop below do not
            // fail; oldEndTime is decimal because it holds the running total.
            if (dt.Columns.Contains("BTypeID") == false)
            {
                dt.Columns.Add("BTypeID", typeof(System.Decimal));
            }
            if (dt.Columns.Contains("oldEndTime") == false)
            {
                dt.Columns.Add("oldEndTime", typeof(System.Decimal));
            }
            // If dt2 has no rows or its first cell is blank, txPrice keeps its earlier value.
            if (dt2.Rows.Count > 0)
            {
                if (Convert.ToString(dt2.Rows[0][0]) != "")
                {
                    txPrice = EventHandle.ConvertTo<decimal>(Convert.ToString(dt2.Rows[0][0]));
                }
            }
            // Adds the amounts from before starttime to the opening value, giving the balance at
            // the start of the period.
            foreach (DataRow dr in dt1.Rows)
            {
                txPrice = txPrice + EventHandle.ConvertTo<decimal>(Convert.ToString(dr["SellTotal"])) + EventHandle.ConvertTo<decimal>(Convert.ToString(dr["PayableTotal"]));
            }
            if (dt.Rows.Count > 0)
            {
                // Rows come back ordered by orderdate, so the total builds up in date order.
                // Example: opening 150, first row SellTotal 10 with blank PayableTotal gives 160,
                // and a next row of 5 and -2 gives 163.
                foreach (DataRow dr in dt.Rows)
                {
                    try
                    {
                        // Blank totals are written as "0" so the row converts and adds cleanly.
                        if (Convert.ToString(dr["SellTotal"]) == "")
                        {
                            dr["SellTotal"] = "0";
                        }
                        if (Convert.ToString(dr["PayableTotal"]) == "")
                        {
                            dr["PayableTotal"] = "0";
                        }
                        txPrice = txPrice + EventHandle.ConvertTo<decimal>(Convert.ToString(dr["SellTotal"])) + EventHandle.ConvertTo<decimal>(Convert.ToString(dr["PayableTotal"]));
                        // Each row stores the balance after its own amounts are added.
                        dr["oldEndTime"] = txPrice;
                    }
                    catch
                    {
                    }
                }
            }

            return dt;
        }

        private static string QuoteIdentifier(string name)
        {
            // Wraps the name in square brackets and doubles any closing bracket. For example,
            // "a]b" becomes "[a]]b]", and null gives "[]".
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }
        
        /// <summary>
        /// 应收分组查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override DataTable GetReceivableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {

            // Always throws, so dtTotal is never assigned and no grouped receivable query runs on
            // this class.
            throw new Exception("暂时不支持分组查询！");
        }
        /// <summary>
        /// 应付分组查询
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="STypeID_"></param>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        /// <param name="BTypeID_"></param>
        /// <param name="dtTotal"></param>
        /// <returns></returns>
        public override DataTable GetPayableListfz(string DbName, string STypeID_, string starttime, string endtime, string BTypeID_, ref DataTable dtTotal)
        {
            // Always throws, the same as the receivable version, and leaves dtTotal untouched.
            throw new Exception("暂时不支持分组查询！");
        }
    }
}
