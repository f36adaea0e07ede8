/*
 * Builds and runs SQL Server queries for the mobile visit reports, for one Btypeid or one ename
 * over a date range. Part of the SQL is written inline and part is joined from Support.StringTable
 * fragments. Each public method first passes its arguments through SqlNumber or SqlText, splices
 * them into the query text, and runs it with DbHelperSQL against the connection string that
 * Model.BasePhone.GetSqlString returns for DbName. The methods keep no state of their own. The
 * sale and customer reports put every figure in a scalar subquery of one SELECT, so each figure
 * comes back as a named column.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IISolrarel :BasePhoneInterface 
    {

        public override System.Data.DataTable GetBaiFangSaleReport(string DbName, string Btypeid, string BeginDate, string EndDate)
        {
            // Btypeid is spliced in without quotes, so only a value long.TryParse accepts is kept.
            // For example "17" stays 17, but "17a" becomes NULL, and then every Btypeid=NULL test
            // matches no row under ANSI null rules: counts become 0, and sums become 0 through
            // ISNULL.
            Btypeid = SqlNumber(Btypeid);
            // The dates go inside single quotes and bound each range inclusively at both ends.
            BeginDate = SqlText(BeginDate);
            EndDate = SqlText(EndDate);
            StringBuilder strBuilder = new StringBuilder();

            DataTable Temp = new DataTable();
            // A SELECT with no FROM and only scalar subqueries yields exactly one row, one column
            // per alias.
            strBuilder.Append("SELECT ");
            //客户拜访
            strBuilder.Append("(SELECT COUNT(Wrdepart.ID) FROM Wrdepart,Organization WHERE Wrdepart.EName=Organization.EName AND Organization.ManageTypeEName='Customer' AND Wrdepart.IsVisit=1 AND Wrdepart.Btypeid=" + Btypeid + " AND Wrdepart.Edate>='" + BeginDate + "' AND Wrdepart.Edate<='" + EndDate + "') AS bfrc,");
            // bfzj drops the IsVisit=1 filter that bfrc uses, so bfrc counts a subset of the rows
            // bfzj counts.
            strBuilder.Append("(SELECT COUNT(Wrdepart.ID) FROM Wrdepart,Organization WHERE Wrdepart.EName=Organization.EName AND Organization.ManageTypeEName='Customer' AND Wrdepart.Btypeid=" + Btypeid + " AND Wrdepart.Edate>='" + BeginDate + "' AND Wrdepart.Edate<='" + EndDate + "') AS bfzj,");
            // The inner GROUP BY makes this a count of distinct FitemEName values, not of sale
            // rows.
            strBuilder.Append("(SELECT COUNT(a.ID) FROM (SELECT View_Sale03.FitemEName AS ID FROM View_Sale03 WHERE View_Sale03.Bdate>='" + BeginDate + "' AND View_Sale03.Bdate<='" + EndDate + "' AND View_Sale03.Cstate=2 AND View_Sale03.Btypeid=" + Btypeid + " GROUP BY View_Sale03.FitemEName) a) sj,");
            strBuilder.Append("(SELECT ISNULL(SUM(Base_Order02.Qty*Base_Order02.ExRate*Base_Order02.UnitPrice),0) FROM Base_Order01,Base_Order02 WHERE Base_Order01.ID=Base_Order02.FParent AND Base_Order01.Cstate=2 AND Base_Order01.Bdate>='" + BeginDate + "' AND Base_Order01.Bdate<='" + EndDate + "' AND Base_Order01.Btypeid=" + Btypeid + ") AS dse,");
            strBuilder.Append("(SELECT ISNULL(SUM(Sale04.BillAmount*Sale04.ExRate),0) FROM Sale04 WHERE EXISTS (SELECT 1 FROM Sale05 WHERE Sale05.FParent=Sale04.ID) AND Sale04.Cstate=2 AND Sale04.Bdate>='" + BeginDate + "' AND Sale04.Bdate<='" + EndDate + "' AND Sale04.Btypeid=" + Btypeid + ") AS dysr,");
            // gld ignores BeginDate and EndDate. It converts positive CurrentArrears with the
            // matching exchange rate, for customers that appear in any View_Sale03 row of this
            // Btypeid.
            strBuilder.Append("(SELECT ISNULL(SUM(View_Cusinfo01.CurrentArrears*a.ExRate),0) FROM View_Cusinfo01,(SELECT Cusinfo02.Etypeid,Cusinfo02.CurrentArrears,ExRate.ExRate FROM Cusinfo02,ExRate WHERE Cusinfo02.FBaseCurrency2=ExRate.FOtherCurrency2 AND Cusinfo02.FBillCurrency=ExRate.FBillCurrency) a WHERE View_Cusinfo01.Id=a.Etypeid AND View_Cusinfo01.Cstate=2 AND View_Cusinfo01.Id IN (SELECT FitemEName FROM View_Sale03 WHERE View_Sale03.Btypeid=" + Btypeid + ") AND View_Cusinfo01.CurrentArrears>0) AS gld,");
            // Only order lines whose Edate has not yet passed on the database server's clock
            // (GETDATE) are valued, and only within the date range.
            strBuilder.Append("(SELECT ISNULL(SUM(a.FQty * a.UnitPrice * a.ExRate),0) FROM (SELECT SaleOrder05.*,SaleOrder04.FExRate AS ExRate FROM SaleOrder05,SaleOrder04 WHERE SaleOrder05.FParent=SaleOrder04.ID AND SaleOrder04.Bdate>='" + BeginDate + "'  AND SaleOrder04.Bdate<='" + EndDate + "' AND SaleOrder04.Cstate=2 AND SaleOrder04.Btypeid=" + Btypeid + " AND SaleOrder05.Edate>=GETDATE()) a) AS xds,");
            // niixu has no date-range filter; it depends only on Btypeid and the current server
            // time.
            strBuilder.Append("(SELECT COUNT(SaleOrder05.Id) FROM SaleOrder05,SaleOrder04 WHERE SaleOrder05.FParent=SaleOrder04.Id AND SaleOrder04.Btypeid=" + Btypeid + " AND (SaleOrder05.Edate>=GETDATE())) niixu,");
            strBuilder.Append("(SELECT COUNT(Base_Order01.ID) FROM Base_Order01 WHERE Base_Order01.Cstate=2 AND Base_Order01.Btypeid=" + Btypeid + " AND Base_Order01.Bdate>='" + BeginDate + "' AND Base_Order01.Bdate<='" + EndDate + "'	) AS gdds,");
            strBuilder.Append("(SELECT COUNT(Sale04.ID) FROM Sale04 WHERE Sale04.Cstate=2 AND Sale04.Bdate>='" + BeginDate + "' AND Sale04.Bdate<='" + EndDate + "' AND Sale04.Btypeid=" + Btypeid + ") AS gdxss");

            // The assembled statement runs in one round trip to the database.
            return DbHelperSQL.Query(Model.BasePhone.GetSqlString(DbName), strBuilder.ToString(), Temp);
        }

        public override System.Data.DataTable GetBaiFangCusinfo(string DbName, string Btypeid)
        {
            // Same digits-or-NULL rule as in GetBaiFangSaleReport, since Btypeid is again spliced
            // unquoted.
            Btypeid = SqlNumber(Btypeid);
            StringBuilder strBuilder = new StringBuilder();
            StringBuilder checkBuilder = new StringBuilder();

            string Column = "cstate";
            // The check query references cstate, so it runs only when Cusinfo has that column.
            if (DbHelperSQL.ExistsTableColumn(Model.BasePhone.GetSqlString(DbName), Column, "Cusinfo"))
            {
                checkBuilder = new StringBuilder();
                checkBuilder.Append("SELECT COUNT(Id) AS Id FROM Cusinfo WHERE cstate=1");
                DbHelperSQL.ExecuteSqlTran(Model.BasePhone.GetSqlString(DbName), checkBuilder.ToString());
            }

            strBuilder.Append("SELECT ");
            //已报价客户
            strBuilder.Append("(SELECT COUNT(SaleOrder04.ID) FROM SaleOrder04,Cusinfo WHERE SaleOrder04.Eid=Cusinfo.Id AND Cusinfo.cstate=2 AND SaleOrder04.Etypeid=2 AND SaleOrder04.Cstate=2 AND SaleOrder04.Btypeid=" + Btypeid + ") AS ybj,");
            //立项客户
            strBuilder.Append("(SELECT COUNT(Base_Order01.ID) FROM Base_Order01,Cusinfo WHERE Base_Order01.Eid=Cusinfo.Id AND Cusinfo.cstate=2 AND Base_Order01.Etypeid=2 AND Base_Order01.Btypeid=" + Btypeid + " AND Base_Order01.Cstate=2) AS lx,");
            //成交客户-去重
            strBuilder.Append("(SELECT COUNT(ID) FROM (SELECT Sale04.Eid AS ID FROM Sale04,Cusinfo WHERE Sale04.Eid=Cusinfo.Id AND Cusinfo.cstate=2 AND Sale04.Etypeid=2 AND Sale04.Btypeid=" + Btypeid + " AND Sale04.Cstate=2 GROUP BY Sale04.Eid) a) AS cj,");
            // wtg counts customers with cstate=2 and no ConversionDate that have been visited
            // (IsVisit=1) by this Btypeid but have no quote, project or completed sale for it. The
            // three UNION ALL branches only feed NOT IN, so duplicates among them do not change
            // the result.
            strBuilder.Append("(SELECT COUNT(Cusinfo.Id) FROM Cusinfo WHERE Cusinfo.cstate=2 AND Cusinfo.ConversionDate IS NULL AND Cusinfo.Id NOT IN (SELECT ID FROM (SELECT SaleOrder04.Eid AS ID FROM SaleOrder04,Cusinfo WHERE SaleOrder04.Eid=Cusinfo.Id AND Cusinfo.ConversionDate IS NULL AND SaleOrder04.Etypeid=2 AND SaleOrder04.Btypeid=" + Btypeid + " GROUP BY SaleOrder04.Eid UNION ALL SELECT Base_Order01.Eid AS ID FROM Base_Order01,Cusinfo WHERE Base_Order01.Eid=Cusinfo.Id AND Cusinfo.ConversionDate IS NULL AND Base_Order01.Etypeid=2 AND Base_Order01.Btypeid=" + Btypeid + " GROUP BY Base_Order01.Eid UNION ALL SELECT Sale04.Eid AS ID FROM Sale04,Cusinfo WHERE Sale04.Eid=Cusinfo.Id AND Cusinfo.cstate=2 AND Sale04.Cstate=2 AND Sale04.Etypeid=2 AND Sale04.Btypeid=" + Btypeid + " GROUP BY Sale04.Eid) a)	AND Cusinfo.Id IN (SELECT Cusinfo.Id FROM Wrdepart,Organization,Cusinfo WHERE Wrdepart.EName=Organization.EName AND Wrdepart.Eid=Cusinfo.Id AND Organization.ManageTypeEName='Customer' AND Cusinfo.cstate=2 AND Wrdepart.Btypeid=" + Btypeid + " AND Wrdepart.IsVisit=1 GROUP BY Cusinfo.Id)) AS wtg,");
            // IIF maps a NULL count to 0 before adding. The two terms are the customers with
            // cstate=1, and the cstate=2 customers this Btypeid has not visited, with
            // Specialized=0 as the visit filter.
            strBuilder.Append("(SELECT IIF(a.UnVisit IS NOT NULL,a.UnVisit,0)+IIF(b.CUnVisit IS NOT NULL,b.CUnVisit,0) FROM (SELECT COUNT(Cusinfo.Id) UnVisit FROM Cusinfo WHERE Cusinfo.cstate=1) a,(SELECT COUNT(Cusinfo.Id)-2 CUnVisit FROM Cusinfo WHERE Cusinfo.cstate=2 AND Cusinfo.Id NOT IN (SELECT Cusinfo.Id FROM Wrdepart,Organization,Cusinfo WHERE Wrdepart.EName=Organization.EName AND Wrdepart.Eid=Cusinfo.Id AND Organization.ManageTypeEName='Customer' AND Specialized=0 AND Wrdepart.Btypeid=" + Btypeid + " AND Wrdepart.IsVisit=1 AND Cusinfo.cstate=2	GROUP BY Cusinfo.Id)) b) AS wbf,");
            strBuilder.Append("(SELECT COUNT(ID) FROM (SELECT Sale04.Eid AS ID FROM Sale04,Cusinfo WHERE Sale04.Etypeid=2 AND Sale04.Cstate=2 AND Cusinfo.ID=Sale04.Eid AND Cusinfo.cstate=2 AND Sale04.Btypeid=" + Btypeid + " GROUP BY Sale04.Eid) a) AS cgkh");
            int x= DbHelperSQL.ExecuteSqlTran(Model.BasePhone.GetSqlString(DbName), strBuilder.ToString());

            // The returned rows come from this query, which is read before the update on the next
            // lines runs, so they show the data as it stood before that update.
            System.Data.DataTable Lists = DbHelperSQL.Query(Model.BasePhone.GetSqlString(DbName), string.Concat(Support.StringTable.GetString(1472711), Btypeid, Support.StringTable.GetString(3626))).Tables[0];
            string updateSql = Support.StringTable.GetString(1472782);
            // The update runs after the list is read, on the same connection string.
            int result = DbHelperSQL.ExecuteSqlTran(Model.BasePhone.GetSqlString(DbName), updateSql);

            return Lists;
        }


        public override System.Data.DataTable JsonGetGuihua(string DbName, string ename, string bdate, string edate)
        {
            ename = SqlText(ename);
            bdate = SqlText(bdate);
            edate = SqlText(edate);

            // The procedure takes its three arguments in order ename, bdate, edate, each passed as
            // a quoted literal.
            string sql = "EXEC usp_JsonGetGuihua '" + ename + "','" + bdate + "','" + edate + "'";
            return DbHelperSQL.Query(Model.BasePhone.GetSqlString(DbName), sql).Tables[0];
        }


        public override System.Data.DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            ename = SqlText(ename);
            bdate = SqlText(bdate);
            edate = SqlText(edate);

            // The call pattern matches JsonGetGuihua; only the procedure name differs.
            string sql = "EXEC usp_JsonGetXuBaifang '" + ename + "','" + bdate + "','" + edate + "'";
            return DbHelperSQL.Query(Model.BasePhone.GetSqlString(DbName), sql).Tables[0];
        }


        public override System.Data.DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            ename = SqlText(ename);
            bdate = SqlText(bdate);
            edate = SqlText(edate);

            string sql = "";
            // The query is built from five StringTable fragment groups. Each group inserts bdate,
            // edate and ename between fixed fragments, so the order of the concatenations must not
            // change.
            sql += Support.StringTable.GetString(2022386) + bdate + Support.StringTable.GetString(1479013) + edate + Support.StringTable.GetString(1479050) + ename;
            // This group and the last one insert edate before bdate, unlike the other three.
            sql += Support.StringTable.GetString(1479089) + edate + Support.StringTable.GetString(1474661) + bdate + Support.StringTable.GetString(1479231) + ename;
            sql += Support.StringTable.GetString(1479308) + bdate + Support.StringTable.GetString(1479013) + edate + Support.StringTable.GetString(1479050) + ename;
            sql += Support.StringTable.GetString(2023970) + bdate + Support.StringTable.GetString(1479013) + edate + Support.StringTable.GetString(1479050) + ename;
            sql += Support.StringTable.GetString(1681211) + edate + Support.StringTable.GetString(1480218) + bdate + Support.StringTable.GetString(1480279) + ename + Support.StringTable.GetString(1480324);
            // Only the first result set is returned, even if the assembled text produces more than
            // one.
            return DbHelperSQL.Query(Model.BasePhone.GetSqlString(DbName), sql).Tables[0];
        }

        /// <summary>
        /// A value long.TryParse accepts is returned as the original text, not reformatted; null or
        /// anything else becomes the SQL keyword NULL.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return value != null && long.TryParse(value, out number) ? value : "NULL";
        }
    }
}
