/*
 * Builds and runs two sales reports as SQL text against the database named by DbName. One report
 * gives order totals and order lines over a date range; the other gives per-customer sale
 * quantity, amount and income net of returns. Both report queries first load the caller's
 * permission flags through getUserPower and then choose permission conditions that are spliced
 * into the WHERE text. Every caller string placed inside an SQL literal passes through Quote. The
 * order report fills a caller-supplied table and returns a second one; the customer report returns
 * the first table of a data set.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility.PhoneInterface
{
    internal partial class SaleReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Runs two queries with matching filters: the net totals go to the caller's dtTotal and
        /// the order lines are the return value. A "0" for STypeID_ or ATypeID_ means no filter on
        /// that type. BeginDate and EndDate are compared as yyyy-mm-dd text, so they must be given
        /// in that form to bound the range correctly.
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName,
                                                                                    string BeginDate,
                                                                                    string EndDate,
                                                                                    string STypeID_,
                                                                                    string ATypeID_,
                                                                                    string UserID,
                                                                                    ref DataTable dtTotal)
        {
            //获取当前登录用户的等级是否有查看成本和查看批发利润的权限
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            #region 数据库脚本
            // wsql1 limits rows by product type permission and wsql2 limits them to the user's own
            // orders. Neither restricts anything when UserID is "0" or the ANum flag loaded above
            // is "0".
            StringBuilder strSql = new StringBuilder();
            string wsql1 = "";
            string wsql2 = "";
            if (UserID == "0")
            {
                wsql1 = "and 1=1 ";
            }
            else if (ANum == "0")
            {
                wsql1 = "and 1=1 ";
            }
            else
            {
                // The id is wrapped in commas before it is searched for in the list. With
                // WCSTypeID 7 and UserSTypeAuth ",3,7,12," the match succeeds, but ",17," would
                // not match. The list needs leading and trailing commas for its first and last ids
                // to be found.
                wsql1 = "and charindex(',' + convert(varchar, isnull(simscrm.WCSTypeID,0))+',',b.UserSTypeAuth)>0 ";
                wsql2 = "and a.UserID = '" + Quote(UserID) + "' ";
            }

            #region "第一部分，返回汇总信息:"

            // Net figures subtract returns, so GoodNum 10 with ReturnGoodNum 2 counts as 8
            // ordered.
            strSql = strSql.Append("select  SUM(a.GoodNum-a.ReturnGoodNum) as 订货数, sum(a.Amount-a.ReturnAmount) as 订货金额 " +
                                   "from SIIVoucher a inner join SIIVoucherList c on a.InvoiceNumber = c.InvoiceNumber " +
                                   "left join BSUser b on a.UserID = b.UserID " +
                                   "left join View_ProdPic pv on a.ref_code=pv.ID " +
                                   "left join STProdType simscrm on pv.STypeID_=simscrm.GUID ");
            strSql = strSql.Append(" WHERE 1=1 " + wsql1);
            strSql = strSql.Append(" AND a.Checked = 2 ");
            // Gives no rows at all unless UserID exists in BSUser.
            strSql = strSql.Append(" AND exists (select 1 from BSUser u where u.UserID = '" + Quote(UserID) + "') ");
            strSql = strSql.Append(" AND a.DefaultFlag = 0 ");
            // Both date bounds and STypeID_ are applied to the totals, matching the detail query
            // below.
            strSql = strSql.Append(" AND convert(char(10), dateadd(day, 0, a.InvoiceDate), 20) <= '" + Quote(EndDate) + "' ");
            strSql = strSql.Append(" AND convert(char(10), dateadd(day, 0, a.InvoiceDate), 20) >= '" + Quote(BeginDate) + "' " + wsql2);
            // The chosen type matches against any of the six type columns of the product, and "0"
            // matches every row.
            strSql = strSql.Append("and ('" + Quote(STypeID_) + "' in ('0',pv.STypeID_,pv.STypeID1_,pv.STypeID2_,pv.STypeID3_,pv.STypeID4_,pv.STypeID5_)) ");
            strSql = strSql.Append("and ('" + Quote(ATypeID_) + "' = '0' or a.ATypeID_ = '" + Quote(ATypeID_) + "') ");
            // The totals go to the caller's dtTotal rather than to the return value.
            SqlHelper.GetDataTable(SqlHelper.OpenConnection(DbName),
                                                                    strSql.ToString(),
                                                                    dtTotal);
            #endregion

            #region "第二部分，返回明细信息"

            strSql = new StringBuilder();
            // The average price divides the net amount by the net quantity: (100-20)/(10-2) gives
            // 10. A net quantity of 0 yields 0 instead of a divide-by-zero error.
            strSql = strSql.Append("Select a.InvoiceNumber as 订单号, " +
                                   "a.InvoiceDate as 订货日期, " +
                                   "pv.ProdName as 产品名称, " +
                                   "pv.ComPany_ as 规格型号, " +
                                   "pv.SortID as 产品编码, " +
                                   "pv.PYShort as 拼音简码, " +
                                   "a.GoodNum - a.ReturnGoodNum as 订货量, " +
                                   "case a.GoodNum-a.ReturnGoodNum when 0 then 0 else isnull((a.Amount-a.ReturnAmount)/(a.GoodNum-a.ReturnGoodNum),0) end as 平均单价, " +
                                   "(a.Amount-a.ReturnAmount) as 订货金额, ");
            strSql = strSql.Append("isnull(PV.OutputPrice,0) AS 零售价," +
                                   "a.WareHouseName as 仓库, " +
                                   "pv.BarCode as 条码, " +
                                   "a.BillerName as 制单人, " +
                                   "a.VerifierName as 确认人," +
                                   "a.SupplierName as 供应商, " +
                                   "a.LocalRemark as 本地备注," +
                                   "pic.thumbnailsfilename as 图片名, " +
                                   "a.ModifiedDate as 最后修改时间 " +
                                   ", UserNum.OCount as 开单人单号 " +
                                   ",UserPhone.Mobile as 开单人手机 ");
            // The UserNum count covers every SIIVoucher row of the user, with no date, type or
            // check filter.
            strSql = strSql.Append("from SIIVoucher a inner join SIIVoucherList c on a.InvoiceNumber = c.InvoiceNumber " +
                                   "left join BSUser b on a.UserID = b.UserID " +
                                   "left join View_ProdPic pv on a.ref_code=pv.ID " +
                                   "left join prod p on a.ref_code=p.id " +
                                   "LEFT JOIN PRODPIC pic ON pic.sortid=p.sortid " +
                                   "left join STProdType simscrm on pv.STypeID_=simscrm.GUID " +
                                   "left join (select UserID, count(InvoiceNumber) as OCount from SIIVoucher group by UserID) UserNum on UserNum.UserID = a.UserID " +
                                   "left join BSUser UserPhone on UserPhone.UserID = a.UserID ");
            strSql = strSql.Append("WHERE 1=1 " + wsql1);
            // The subquery keeps only users with an order inside the range, and only the given
            // user when wsql2 is set. Its alias a refers to the inner SIIVoucher.
            strSql = strSql.Append("AND a.UserID in (select a.UserID from SIIVoucher a where convert(char(10), dateadd(day, 0, a.InvoiceDate), 20) <= '" + Quote(EndDate) +
                                   "' AND convert(char(10), dateadd(day, 0, a.InvoiceDate), 20) >= '" + Quote(BeginDate) + "' " + wsql2 + ") ");
            strSql = strSql.Append("AND convert(char(10), dateadd(day, 0, a.InvoiceDate), 20) <= '" + Quote(EndDate) +
                                   "' AND convert(char(10), dateadd(day, 0, a.InvoiceDate), 20) >= '" + Quote(BeginDate) + "' ");
            strSql = strSql.Append("AND a.DefaultFlag = 0 ");
            strSql = strSql.Append("and ('" + Quote(ATypeID_) + "' = '0' or a.ATypeID_ = '" + Quote(ATypeID_) + "') ");
            strSql = strSql.Append("AND a.Checked = 2 ");
            strSql = strSql.Append("and ('" + Quote(STypeID_) + "' in ('0',pv.STypeID_,pv.STypeID1_,pv.STypeID2_,pv.STypeID3_,pv.STypeID4_,pv.STypeID5_)) ");
            // Lists the newest invoice date first, with ties broken by the latest modification.
            strSql = strSql.Append("ORDER BY InvoiceDate Desc, a.ModifiedDate Desc");
            #endregion



            #endregion
            DataTable dtDetail = new DataTable();
            return SqlHelper.GetDataTable(SqlHelper.OpenConnection(DbName),
                                                                    strSql.ToString(),
                                                                    dtDetail);
        }
        /// <summary>
        /// Throws NotSupportedException on every call in this class.
        /// </summary>
        public override DataTable GetBillLookFujin(string DbName,
                                                                         string BillNumberID)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns one row per customer and salesperson, with sales minus returns taken from the
        /// monthly statistic tables. A BTypeID_ of "0" reports all customers.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName,
                                                                    string STypeID_,
                                                                    string BTypeID_,
                                                                    int ReportType,
                                                                    string CountNub,
                                                                    string UserId,
                                                                    string BNum)
        {
            // BNum is this method's own parameter passed by ref. The check below therefore tests
            // the value getUserPower leaves in it, not the one the caller passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #region 数据库脚本
            StringBuilder strSql = new StringBuilder();
            string wsql1 = "";
            string wsql2 = "";
            if (UserId == "0")
            {
                wsql1 = "and 1=1 ";
            }
            else if (BNum == "0")
            {
                wsql1 = "and 1=1 ";
            }
            else
            {
                wsql1 = "and charindex(',' + convert(varchar, isnull(f.WCSTypeID,0))+',',c.UserBTypeAuth)>0 ";
                wsql2 = "and y.ManagerID = '" + Quote(UserId) + "' ";
            }
            // The incoming ReportType is replaced. A "0" customer gives 1, which makes the "or 1 =
            // 1" terms below admit every customer; any other id gives 0, which keeps only that
            // customer's rows.
            if (BTypeID_ == "0")
                ReportType = 1;
            else
                ReportType = 0;

            strSql = strSql.Append("select y.BVenderID as 客户编号, y.FullName as 客户名称, y.ManagerID as 业务员编号, y.ManagerName as 业务员, ");
            strSql = strSql.Append("sum(SaleNum-ReturnNum) as 订货量, sum(SaleMoney+SaleTaxMoney-ReturnMoney-ReturnTaxMoney) as 订货金额, sum(OtherMoney-OtherTaxMoney) as 收入  ");
            // Sale rows and return rows share the same columns, with zeros in the other side's
            // columns, so after union all a single sum nets them. For example, SaleNum 10 and
            // ReturnNum 3 sum to 7 ordered.
            strSql = strSql.Append("from (select a.BVenderID, b.FullName, a.ManagerID, c.LoginName  as ManagerName, a.SaleNum, 0 as ReturnNum, a.SaleMoney, 0 as ReturnMoney, " +
                                   "a.OtherMoney, a.SaleTaxMoney, a.OtherTaxMoney, 0 as ReturnTaxMoney ");
            strSql = strSql.Append("from SIStatistic_month_YYYY a left join BCBase b on a.BVenderID = b.GUID left join BSUser c on a.ManagerID = c.UserID ");
            strSql = strSql.Append("left join prod p on a.ID = p.ID left join STProdType f on a.STypeID_=f.GUID ");
            strSql = strSql.Append("where 1=1 " + wsql1);
            strSql = strSql.Append("and (a.BVenderID = '" + Quote(BTypeID_) + "' or " + ReportType + " = 1) ");
            strSql = strSql.Append(" union all select a.BVenderID, b.FullName, a.ManagerID, c.LoginName as ManagerName, 0 as SaleNum, a.ReturnNum, 0 as SaleMoney, a.ReturnMoney, " +
                                   "a.OtherMoney, 0 as SaleTaxMoney, a.OtherTaxMoney, a.ReturnTaxMoney ");
            strSql = strSql.Append("from SIReturnStatistic_month_YYYY a left join BCBase b on a.BVenderID = b.GUID left join BSUser c on a.ManagerID = c.UserID " +
                                   "left join prod p on a.ID = p.ID left join STProdType f on a.STypeID_=f.GUID where 1=1 ");
            strSql = strSql.Append("and (a.BVenderID = '" + Quote(BTypeID_) + "' or " + ReportType + " = 1) ) y ");
            // wsql2 acts on the combined rows and keeps customers whose ManagerID is the given
            // user. Rows are grouped by customer and salesperson, with the largest net quantity
            // first.
            strSql = strSql.Append("where 1=1 " + wsql2 + "and ('" + Quote(BTypeID_) + "' = '0' or y.BVenderID = '" + Quote(BTypeID_) +
                                   "') Group By y.BVenderID, y.FullName, y.ManagerID, y.ManagerName order by sum(SaleNum-ReturnNum) Desc");


            #endregion
            // Only the first result table is returned.
            return SqlHelper.GetDataSet(SqlHelper.OpenConnection(DbName),
                                                                   strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b inside a quoted literal. A null returns
        /// null, which string concatenation turns into an empty literal.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
