/*
 * Turns object lists into DataTables and runs two reporting queries against a database chosen by
 * name. ToDataTable works alone, building columns and rows by reflection. GetCostReport and
 * TodayDataa build T-SQL by string concatenation, wrapping each date and login value in
 * EscapeSqlLiteral before it goes between single quotes. Each then runs the text through
 * DALFactory.Common.Query, using the connection string DBFactory.ConStr.Get returns for DbName,
 * and takes Tables[0]. GetCostReport must call getUserPower first, because the ANum value it reads
 * decides whether rows are limited to the caller's login.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using Model;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Builds one typed column per public property of the first element, then one row per
        /// element, reading the same properties in the same order so values line up with columns.
        /// </summary>
        public static DataTable ToDataTable(IList list)
        {
            var result = new DataTable();
            // An empty list yields a table with no columns and no rows, since the schema can only
            // come from an element.
            if (list.Count > 0)
            {
                // Every element is read through this first element's PropertyInfo objects, so an
                // element of another type makes GetValue throw.
                var propertys = list[0].GetType().GetProperties();
                foreach (var pi in propertys)
                {
                    // A DataTable column cannot be typed Nullable<T>, so an int? property becomes
                    // an int column and its null values are stored as DBNull.
                    result.Columns.Add(pi.Name, Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType);
                }

                for (var i = 0; i < list.Count; i++)
                {
                    var tempList = new ArrayList();
                    foreach (var pi in propertys)
                    {
                        var obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    var array = tempList.ToArray();
                    // Passing true accepts the changes at once, so loaded rows have Unchanged
                    // state rather than Added.
                    result.LoadDataRow(array, true);
                }
            }
            return result;
        }

        /// <summary>
        /// Doubling each single quote keeps the value inside one quoted SQL literal, so O'Brien
        /// becomes O''Brien; null passes through as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Only DbName, ATypeID_, StartTime, EndTime and loginid shape the query text.
        /// </summary>
        public override DataTable GetCostReport(string DbName, string STypeid, string StartTime, string EndTime, string Etypeid_, string ATypeID_, string loginid)
        {
            // Fills the inherited PNum, BNum, KNum, ANum, SNum and ENum fields by reference; only
            // ANum is read below, so this call must come before the branch.
            getUserPower(DbName, loginid, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            var strWhere = new StringBuilder();
            string whereStr = "";
            string ANum_2 = "";
            // Every branch keeps only rows with Cancel = 0, and only the last adds a login filter:
            // "admin", or an ANum of "1", sees every login's rows, while anyone else sees only
            // rows where b.LoginID equals their own login.
            if (loginid == "admin")
            {
                whereStr = "a.Cancel = 0 ";
                ANum_2 = "";
            }
            else if (ANum == "1")
            {
                whereStr = "a.Cancel = 0 ";
                ANum_2 = "";
            }
            else
            {
                whereStr = "a.Cancel = 0 ";
                ANum_2 = " And b.LoginID = '" + EscapeSqlLiteral(loginid) + "'";
            }
            // An empty ATypeID_ becomes " stypeid>=0 ", and the text is inserted as is into the
            // three EXISTS subqueries below. Whatever it holds is used unquoted as a condition on
            // S_TYPE, T_CUSTOMER and S_typea alike.
            if (ATypeID_ == "")
            {
                ATypeID_ = " stypeid>=0 ";
            }
            // Several source columns get two aliases (scode twice, and the brand, base and trait
            // labels), so the result has repeated column names, with the joined names coming after
            // the raw codes.
            strWhere.Append(" Select g.Amount as 条码, b.stypename, a.scode as 单号, a.amount as 数量, a.loginid 出单人, a.scode 单号, a.sremark 备注, a.damount 金额合计, a.etypeid 往来单位 ");
            strWhere.Append(",Convert(varchar(10),a.BillDate,20) as 单据日期, Convert(varchar(50),a.LopDATE,120) as 操作时间, b.SpecNum 规格,b.CodeID 品牌,b.spare1 基位");
            strWhere.Append(", b.spare2 特征, c.etypename as 往来单位 ");
            strWhere.Append(" , d.atypename as 品牌 ");
            strWhere.Append(" , e.atypename as 基位 ");
            strWhere.Append(" , f.atypename as 特征 ");
            strWhere.Append(" , h.atypename as 仓位 ");
            strWhere.Append(" From s_stockbill as a ");
            strWhere.Append(" left join T_StockInfo as b on a.Pid=b.Pid ");
            strWhere.Append(" left join T_Order_Main g on a.Pid = g.PID ");
            strWhere.Append(" left join e_msattr as h on b.spare5 = h.etypeid ");
            strWhere.Append(" left join t_Customer as c on a.etypeid = c.etypeid ");
            strWhere.Append(" left join s_typea as d on b.codeid = d.atypeid ");
            strWhere.Append(" left join s_typea as e on b.spare1 = e.atypeid ");
            strWhere.Append(" left join s_typea as f on b.spare2 = f.atypeid ");
            // The f.teletypeid and h.atypeid conditions in the WHERE clause drop rows whose left
            // join found no match, so those joins act like inner joins.
            strWhere.Append(" where " + whereStr + " And f.teletypeid=5801  And " + (" b.stypeid in ( select stypeid from S_TYPE where EXISTS(SELECT stypeid FROM S_TYPE WHERE " + ATypeID_ + " and S_TYPE.stypeid=S_TYPE.parent) ) ") + ANum_2);
            strWhere.Append("  And " + (" a.etypeid in ( select etypeid from T_CUSTOMER where EXISTS(SELECT etypeid FROM t_CUSTOMER WHERE " + ATypeID_ + " and T_CUSTOMER.etypeid=T_CUSTOMER.parent) ) "));
            strWhere.Append("  And " + (" h.atypeid in ( select atypeid from S_typea where EXISTS(SELECT atypeid FROM S_typea WHERE " + ATypeID_ + " and S_typea.atypeid=S_typea.parent) ) "));
            // BETWEEN includes both ends. With an EndTime that has no time part, bills later on
            // that last day fall outside the range.
            strWhere.Append("  And CAST(a.BillDate as DateTime) between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' ");
            return DALFactory.Common.Query(DBFactory.ConStr.Get(DbName), strWhere.ToString()).Tables[0];
        }

        /// <summary>
        /// Appends six SELECT statements with no separator into one batch, each reading cash-check
        /// rows or s_in rows with Power_SupplierModel=1 and ReceivableType=12, and each joined to
        /// t_customer for the name.
        /// </summary>
        public override DataTable TodayDataa(string DbName, string stypeid, string StartTime, string EndTime)
        {
            var strWhere = new StringBuilder();
            // Style 120 gives yyyy-mm-dd, and the dashes become slashes. Style 108 cut to five
            // characters gives hh:mi, compared as text, so a time of 07:45 sorts before '08:30'
            // and gets the first suffix, while 09:10 gets the second.
            strWhere.Append(" select e.etypename, e.etypeid, replace(convert(varchar(10),a.BeginTime,120),'-','/')+case when convert(varchar(5),a.BeginTime,108)<'08:30' Then ' 早晨' Else ' 全天' End as BeginTime,ONAmount ");
            // StatusType=1 rows feed this first block, and the next block reads StatusType=2 rows
            // from the same table and date window.
            strWhere.Append(" From ( select c.Bmoney as BeginTime, c.Amount as ONAmount,c.etypeid From s_Cheackout as c where c.CheackDate between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' and StatusType=1 ) as a ");
            strWhere.Append(" left join t_customer as e on a.etypeid = e.etypeid ");
            strWhere.Append(" where 1=1 ");
            strWhere.Append(" group by e.etypename, e.etypeid, a.BeginTime, ONAmount ");

            // Same shape as the block above, but for StatusType=2 the later-time suffix differs.
            strWhere.Append(" select e.etypename, e.etypeid, replace(convert(varchar(10),a.BeginTime,120),'-','/')+case when convert(varchar(5),a.BeginTime,108)<'08:30' Then ' 早晨' Else ' 夜晚' End as BeginTime,OFFAmount ");
            strWhere.Append(" From ( select c.Bmoney as BeginTime, Amount as OFFAmount,c.etypeid From s_Cheackout as c where c.CheackDate between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' and StatusType=2 ) as a ");
            strWhere.Append(" left join t_customer as e on a.etypeid = e.etypeid ");
            strWhere.Append(" where 1=1 ");
            strWhere.Append(" group by e.etypename, e.etypeid, a.BeginTime, OFFAmount ");

            // datename(month) returns the month name, not its number, so this date label has a
            // different form from the style-120 labels in the other blocks.
            strWhere.Append(" select e.etypename, e.etypeid,datename(year,a.BillDate)+'/'+datename(month,a.BillDate)+'/'+datename(DAY,a.BillDate)+' '+CASE WHEN BillDate IN(replace(convert(varchar(10),a.BillDate,120),'-','/')+'  15:00','2010/06/14 19:00') THEN '早晨' Else '全天' End as BillDate, Abs(Damount) as Damount ");
            // Sums Damount for each group of the listed columns, and the outer query keeps only
            // groups whose sum is non-zero, reporting it as a positive value through Abs.
            strWhere.Append(" From ( Select Sum(Damount) as Damount, Amount, BillDate, a.spare2, Pid, Cancel, a.loginid , a.Powders, stypeid, a.etypeid From s_in as a where a.Power_SupplierModel=1 and a.ReceivableType=12 group by Amount, BillDate, a.spare2, Pid, Cancel, a.loginid, a.Powders, stypeid, a.etypeid ) as a ");
            strWhere.Append(" left join t_customer as e on a.etypeid = e.etypeid where 1=1 and Damount<>0 ");
            strWhere.Append(" and CAST(a.BillDate as DateTime) between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' ");
            strWhere.Append(" group by e.etypename, e.etypeid,a.BillDate, BillDate,Damount ");

            strWhere.Append(" Select e.etypename, e.etypeid, replace(convert(varchar(10),a.BillDate,120),'-','/')+case when convert(varchar(5),a.BillDate,108)<'08:30' Then '  早晨' Else '  全天' End as BillDate ");
            strWhere.Append(", Insurpayment ");
            // Only rows with Days below 7 are kept; the long column list simply regroups s_in so
            // Sum(Damount) is taken for each distinct combination.
            strWhere.Append(" From ( Select Sum(Damount) as Damount, Amount, BillDate, a.spare2, Pid, Cancel, a.loginid , a.Powders, CastNum, a.ReceivableType, a.etypeid, a.stypeid, a.PollID, a.Basis, a.Balance, a.PayType, a.Credit, a.Fold,Exchange, a.chkstaff, a.this_integral, CouponNo, DiscountRate, InAmount2, Tax1, a.InAmount1,InAmount3, InAmount16, isSettle, a.ms_Code, VchType, Power_SupplierModel, TransguyPhone, TransguyAddress,ADelivery, TransguyLinkMan, Asum, Insurpayment, isAccount From s_in as a where a.Power_SupplierModel=1 and a.ReceivableType=12 and Days < 7 group by Amount, BillDate, a.spare2, Pid, Cancel, a.loginid, a.Powders, CastNum, a.ReceivableType, a.etypeid, a.stypeid, a.PollID, a.Basis, a.Balance, a.PayType, a.Credit, a.Fold, Exchange, a.chkstaff, a.this_integral, CouponNo, DiscountRate, InAmount2, Tax1, a.InAmount1, InAmount3, InAmount16, isSettle, a.ms_Code, VchType, Power_SupplierModel, TransguyPhone, TransguyAddress, ADelivery, TransguyLinkMan, Asum, Insurpayment, isAccount ) as a ");
            strWhere.Append(" left join t_customer as e on a.etypeid = e.etypeid where 1=1 ");
            strWhere.Append(" and CAST(a.BillDate as DateTime) between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' ");
            strWhere.Append(" group by e.etypename, e.etypeid,a.BillDate, Insurpayment ");

            strWhere.Append(" Select e.etypename, e.etypeid, replace(convert(varchar(10),a.BillDate,120),'-','/')+case when convert(varchar(5),a.BillDate,108)<'08:30' Then ' 早晨' Else ' 全天' End as BillDate ");
            strWhere.Append(", Insurpayment3 ");
            // Narrows the window of the block above to 3 ≤ Days < 7 and reports Insurpayment3
            // instead of Insurpayment.
            strWhere.Append(" From ( Select Sum(Damount) as Damount, Amount, BillDate, a.spare2, Pid, Cancel, a.loginid , a.Powders, CastNum, a.ReceivableType, a.etypeid, a.stypeid, a.PollID, a.Basis, a.Balance, a.PayType, a.Credit, a.Fold,Exchange, a.chkstaff, a.this_integral, CouponNo, DiscountRate, InAmount2, Tax1, a.InAmount1,InAmount3, InAmount16, isSettle, a.ms_Code, VchType, Power_SupplierModel, TransguyPhone, TransguyAddress,ADelivery, TransguyLinkMan, Asum, Insurpayment, isAccount, Insurpayment3 From s_in as a where a.Power_SupplierModel=1 and a.ReceivableType=12 and Days < 7 and Days >= 3 group by Amount, BillDate, a.spare2, Pid, Cancel, a.loginid, a.Powders, CastNum, a.ReceivableType, a.etypeid, a.stypeid, a.PollID, a.Basis, a.Balance, a.PayType, a.Credit, a.Fold, Exchange, a.chkstaff, a.this_integral, CouponNo, DiscountRate, InAmount2, Tax1, a.InAmount1, InAmount3, InAmount16, isSettle, a.ms_Code, VchType, Power_SupplierModel, TransguyPhone, TransguyAddress, ADelivery, TransguyLinkMan, Asum, Insurpayment, isAccount, Insurpayment3 ) as a ");
            strWhere.Append(" left join t_customer as e on a.etypeid = e.etypeid where 1=1 ");
            strWhere.Append(" and CAST(a.BillDate as DateTime) between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' ");
            strWhere.Append(" group by e.etypename, e.etypeid,a.BillDate, Insurpayment3 ");

            strWhere.Append(" Select e.etypename, e.etypeid, SalesOutTotal ");
            // Groups by SalesOutTotal together with the insurance payment columns, so each
            // distinct SalesOutTotal per customer appears once in the outer grouping.
            strWhere.Append(" From (select Sum(Damount) as Damount, Amount, BillDate, a.spare2, Pid, Cancel, a.loginid ,Powders, CastNum, ReceivableType, Insurpayment, Insurpayment1, Insurpayment2, Insurpayment3, Insurpayment4, SalesOutTotal, a.etypeid From s_in as a where a.Power_SupplierModel=1 and a.ReceivableType=12 group by Amount, BillDate, a.spare2, Pid, Cancel, a.loginid, Powders, CastNum, ReceivableType, Insurpayment, Insurpayment1, Insurpayment2, Insurpayment3, Insurpayment4, SalesOutTotal, a.etypeid ) as a ");
            strWhere.Append(" left join t_customer as e on a.etypeid = e.etypeid where 1=1 ");
            strWhere.Append(" and CAST(a.BillDate as DateTime) between '" + EscapeSqlLiteral(StartTime) + "' and '" + EscapeSqlLiteral(EndTime) + "' ");
            strWhere.Append(" group by e.etypename, e.etypeid, SalesOutTotal");

            return DALFactory.Common.Query(DBFactory.ConStr.Get(DbName), strWhere.ToString()).Tables[0];
        }
    }
}
