/*
 * Builds a T-SQL-style query that totals booked sales per employee, period and customer over a
 * date range, and runs it through SQLiteHelper.Query into a new DataTable. Permission strings are
 * refreshed first, then the sort key and employee filter are normalised. WeightPoint and
 * PriceCostPoint set the decimal scale of each convert. The inner query negates each booked value,
 * and the outer query negates the sums again, so totals keep the booked sign.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        public  override DataTable GetEmployeeSale(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string KNum, int j, string ENum)
        {
            // Runs before any filter is built because it can rewrite the passed permission strings
            // by ref.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);

            DataTable Result = new DataTable();

            StringBuilder SqlBuilder = new StringBuilder();
            string SortCmd = "";
            // Maps the requested sort key to an ORDER BY term. The digits are select-list
            // positions: 4 is FNum, 5 UntaxedAmount, 8 fGrossMargin and 9 fGrossMarginRate, so
            // a.fnum and a.fsalenum both sort by quantity. A key that matches none of these leaves
            // SortCmd empty.
            if (SortID != null && SortID.Trim() != "")
            {
                if (SortID.Trim().ToLower() == "a.vchcode")
                { SortCmd = "a.iOrder"; }
                else if (SortID.Trim().ToLower() == "a.fnum")
                { SortCmd = "4 desc"; }
                else if (SortID.Trim().ToLower() == "a.fsalenum")
                { SortCmd = "4 desc"; }
                else if (SortID.Trim().ToLower() == "a.famount")
                { SortCmd = "5 desc"; }
                else if (SortID.Trim().ToLower() == "b.gmargin")
                { SortCmd = "8"; }
                else if (SortID.Trim().ToLower() == "b.gmarginrate")
                { SortCmd = "9"; }
            }

            // A null or literal "null" employee becomes 0, which makes both "Or 0 = 0" employee
            // conditions true and returns every employee.
            if ((ETypeID=="null"||ETypeID==null))
            {
                ETypeID = "0";
            }


            // Falls back to customer order when no known sort key was given. dcpdate still comes
            // first in the ORDER BY.
            if (SortCmd == null ||SortCmd.Trim()=="")
            {
                SortCmd = "a.iOrder";
            }


            SqlBuilder.Append(" SELECT");
            SqlBuilder.Append("	E.FullName, ");
            SqlBuilder.Append("	E.ETypeID,");
            SqlBuilder.Append("	a.dcpdate,");
            SqlBuilder.Append("	convert(decimal(28," + WeightPoint + "),-Sum(a.fNum)) AS FNum,");
            SqlBuilder.Append("	convert(decimal(28," + PriceCostPoint + "),sum(a.fAmount)*-1) AS UntaxedAmount,");
            SqlBuilder.Append("	sum(a.TaxAmount*-1) as TaxAmount,");
            SqlBuilder.Append("	convert(decimal(28," + PriceCostPoint + "),sum(a.fAmount*1+a.TaxAmount*1)*-1) AS Amount,");
            SqlBuilder.Append("	sum(a.fGrossMargin*-1) as fGrossMargin,");
            // The margin is divided by the absolute untaxed amount so the rate keeps the margin's
            // sign, and a zero amount is caught before the division. Example: NatPrice 100,
            // referCost 6 and quantity 10 give an inner fAmount of -100 and fGrossMargin of -40,
            // so the outer margin is 40 and the rate is 40/100 = 0.4.
            SqlBuilder.Append("	case when (sum(a.fAmount))=0 then convert(decimal(28," + PriceCostPoint + "),0)	else convert(decimal(28," + PriceCostPoint + "),sum(a.fGrossMargin*-1)/ABS(sum(a.fAmount))) end AS fGrossMarginRate");

            SqlBuilder.Append("  FROM");
            SqlBuilder.Append("	(");
            SqlBuilder.Append("		SELECT");
            SqlBuilder.Append("			dbo.MonthPeriod('月',h.cExchRate+h.dcpdate) as dcpdate,");
            SqlBuilder.Append("			b.ddate,");
            SqlBuilder.Append("			(C.ETypeID)  as ETypeID,");
            SqlBuilder.Append("			h.cexchrate as d_Date,");
            // Each inner value is negated here and again in the outer sums. For example,
            // bookQuantity 5 becomes -5 here and FNum 5 outside.
            SqlBuilder.Append("			convert(decimal(28," + PriceCostPoint + "),b.bookQuantity*-1) AS fNum,");
            SqlBuilder.Append("			convert(decimal(28," + PriceCostPoint + "),b.NatPrice*-1) AS fAmount,");
            SqlBuilder.Append("			convert(decimal(28," + PriceCostPoint + "),b.NatTax*-1) AS TaxAmount,");
            SqlBuilder.Append("			convert(decimal(28," + PriceCostPoint + "),b.NatMoney*-1) AS fMoney,");
            SqlBuilder.Append("			convert(decimal(28," + PriceCostPoint + "),(b.NatPrice-b.referCost*b.quantity)*-1) AS fGrossMargin ,");
            SqlBuilder.Append("			convert(decimal(28," + PriceCostPoint + "),b.totalfixedcost*-1) as TruckageAmount,");
            SqlBuilder.Append("			0.00 as zeroTaxAmount,");
            SqlBuilder.Append("			 c.iorder,");
            SqlBuilder.Append(" convert(varchar(12),c.cCusCode)+'/'+c.cCusName as vchcode");
            SqlBuilder.Append("		FROM");
            SqlBuilder.Append("			data_c_bookKeepForMonth_a A");
            SqlBuilder.Append("			LEFT JOIN data_c_bookKeepForMonth_b B ON (A.BookKeepID = B.BookKeepID)");
            SqlBuilder.Append("			LEFT JOIN ptp_customer C ON (A.CustomerID = C.PCustomerID)");
            // Each bookkeeping row is traced through two Base_Voucher hops to its DispatchLists
            // row h, whose cExchRate and dcpdate feed the period column. Because every join is
            // LEFT, a missing link yields nulls instead of dropping the row.
            SqlBuilder.Append("			LEFT JOIN Sample_K3_database.dbo.Base_Voucher info1 ON (A.TypeID = info1.iSrcBillTypeID");
            SqlBuilder.Append("				AND A.vouchID = info1.iSrcBillID)");
            SqlBuilder.Append("			LEFT JOIN Sample_K3_database.dbo.Base_Voucher info2 ON (info1.iSrcTypeID = info2.iTypeID");
            SqlBuilder.Append("				AND info1.iSrcID = info2.iId)");
            SqlBuilder.Append("			LEFT JOIN Sample_K3_database.dbo.DispatchLists h ON (info2.ID = h.id");
            SqlBuilder.Append("				AND info2.cCode = h.cDLCode)");
            SqlBuilder.Append("		WHERE");
            SqlBuilder.Append("			(A.resourceType = 1)");
            SqlBuilder.Append("			AND A.bookDate  Between '" + EscapeSql(BeginDate) + "' And '" + EscapeSql(EndDate) + "'");
            SqlBuilder.Append("			AND B.SonID is Null AND B.Status=0 ");
            // A row is kept only when each of the three ID-matching functions returns '1' for the
            // requested filter.
            SqlBuilder.Append("			And dbo.UFRETURNPtypeIDs(" + SqlNumber(PTypeID_) + ",A.PTypeID) ='1' ");
            SqlBuilder.Append("		and dbo.UFRETURNBTypeIDs(" + SqlNumber(BTypeID_) + ",A.BTypeID)='1'");
            SqlBuilder.Append("		and dbo.UFRETURNKTypeIDs(" + SqlNumber(KTypeID_) + ",A.KTypeID)='1'");
            SqlBuilder.Append("			AND (C.ETypeID = " + SqlNumber(ETypeID) + " Or " + SqlNumber(ETypeID) + " = 0)");
            SqlBuilder.Append("	) a LEFT JOIN employee E ON (a.ETypeID = E.ETypeID) Where 1=1 ");
            SqlBuilder.Append("          And  (E.ETypeID  = " + SqlNumber(ETypeID) + " Or " + SqlNumber(ETypeID) + " = 0)");
            // Grouping also on iOrder and vchcode gives one row per employee, period and customer.
            // It also lets ORDER BY use a.iOrder.
            SqlBuilder.Append(@" GROUP BY E.ETypeID,E.FullName,
                                                                            a.iOrder,
                                                                              a.dcpdate, 
                                                                              a.vchcode");
            SqlBuilder.Append(" ORDER BY a.dcpdate," + SortCmd);

            return SQLiteHelper.Query(ReplaceNull(DbName), SqlBuilder.ToString(), Result);
        }
    }
}
