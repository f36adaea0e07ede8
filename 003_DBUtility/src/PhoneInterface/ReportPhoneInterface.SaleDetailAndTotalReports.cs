/*
 * Builds SQL text for three sales reports over the sale bill, sale order and organization tables,
 * runs each on the database picked by DbName, and returns the first result table. Each method
 * first passes the permission strings by ref to getUserPower, then turns them and the caller's
 * arguments into literals joined into the query text. SqlValue doubles quotes for values placed
 * inside quoted literals, while the list arguments go in as given. The methods do not call one
 * another and share only the permission members of the class.
 */
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    internal partial class ReportPhoneInterface : BasePhoneInterface
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null passes through as null and then concatenates as an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //获取销售单明细
        public override DataTable GetSaleDetaillxReport(string DbName, string SortID, string STypeID_, string BeginDate, string EndDate, string KTypeID_, string PTypeID_, string ETypeID, string BTypeID_, string UserId, string PNum, string BNum, string ENum)
        {
            // The permission strings go by ref, so the tests below see whatever values
            // getUserPower leaves in PNum and BNum, not necessarily the ones the caller passed.
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            #region 查询语句
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // sqlWhere is built from the PNum test, then the BNum test, and becomes the whole list
            // inside Bill.FStatus IN (...).
            string sqlWhere = string.Empty;
            if (PNum == "000000000")
            {
                sqlWhere = sqlWhere + "'0','1'";
            }
            else
            {
                sqlWhere = sqlWhere + "'0'" + UserId + ";";
            }
            if (BNum == "000000000")
            {
                sqlWhere = sqlWhere + "'0','1'";
            }
            else
            {
                sqlWhere = sqlWhere + "'0'" + UserId + "x";
            }
            // TOP 100 is applied after the ORDER BY at the end, so at most the 100 most recent
            // bill lines are returned.
            strSql.AppendLine("SELECT  Top 100 Bill.FDate as BillDate, Bill.FBillNo, PType.FFullNumber as PFullNumber, PType.FName AS PName, PType.FModel as PModel, IsNull(IsGift,0) as IsGift, Identify.FNumber AS IdFCode, Identify.FName AS IdFName,");
            // FQty is returned as text: the quantity is rounded to FPrecision places only when the
            // base unit name occurs inside the commit unit name, otherwise to 0 places, and the
            // commit unit name is appended. UPrice and TPrice divide by FCommitCU to price one
            // commit unit.
            strSql.AppendLine("    UnitTest1.FName AS UnitName, CONVERT(Varchar(20),ROUND(FQty/1,Case When CHARINDEX(dbo.u_unit.FName ,uconvert.FCommitUNITName)>0 Then FPrecision Else 0 End)) + uconvert.FCommitUNITName AS FQty, FTISTAX AS TaxRate, FPriceTax/uconvert.FCommitCU AS UPrice,");
            // Execution, Receive, Inventory and OrderCar are constant zero columns with fixed
            // numeric types.
            strSql.AppendLine("    FPriceTax AS PriceTax, FTaxPrice/uconvert.FCommitCU AS TPrice, FDISCOUNTTAX AS Discount, Amount, Quantity, Basic, Discontax, Discountrate, CAST(0 AS Numeric(28,10)) AS Execution, CAST(0 AS Numeric(28,10)) AS Receive,");
            strSql.AppendLine("    CAST(0 AS Numeric(23,10)) AS Inventory, CAST(0 AS Numeric(23,10)) AS OrderCar, CASE WHEN ISNULL(Identify.FName,'') = '' THEN PType.FName ELSE Identify.FName END AS IdName, FTaxRateServiceFee as TaxRateServiceFee, FTaxServiceCharge as TaxServiceCharge,FNoTaxServiceCharge as NoTaxServiceCharge,");
            // Service fee per unit: if the line's unit is the commit unit it is NoTaxServiceCharge
            // / Quantity, otherwise NoTaxServiceCharge / (Quantity / FCommitQ). Both branches need
            // the commit unit to equal the base unit or the line to be a gift, and the <> 0 guards
            // return 0 instead of dividing by zero. Example: charge 50, Quantity 10, FCommitQ 5
            // gives 50 / (10 / 5) = 25.
            strSql.AppendLine("    CAST(CASE WHEN UnitTest1.FNumber = dbo.u_CommitUnit.FNumber THEN Case When Quantity <> 0 And ((dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber ) Or (Not dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber And IsNull(IsGift,0) = 1)) Then NoTaxServiceCharge  / Quantity Else 0 End");
            strSql.AppendLine("    ELSE CASE WHEN uconvert.FCommitQ <> 0 And ((dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber ) Or (Not dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber And IsNull(IsGift,0) = 1)) THEN NoTaxServiceCharge / (Quantity/uconvert.FCommitQ) ELSE 0 END END AS Numeric(23,10)) AS PriceServiceFee,");
            // SQL evaluates A / B * C + D as ((A / B) * C) + D, so with charge 50, Quantity 10 and
            // TaxServiceCharge 8 the first branch gives 50 / 10 * 10 + 8 = 58; when a guard fails
            // the total falls back to the plain sum of both charges.
            strSql.AppendLine("    CAST(CASE WHEN UnitTest1.FNumber = dbo.u_CommitUnit.FNumber THEN Case When Quantity <> 0 And ((dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber ) Or (Not dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber And IsNull(IsGift,0) = 1)) Then NoTaxServiceCharge  / Quantity * Quantity+TaxServiceCharge   Else NoTaxServiceCharge+TaxServiceCharge   End");
            strSql.AppendLine("    ELSE CASE WHEN uconvert.FCommitQ <> 0 And ((dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber ) Or (Not dbo.u_CommitUnit.FNumber = dbo.u_unit.FNumber And IsNull(IsGift,0) = 1)) THEN NoTaxServiceCharge / (Quantity/uconvert.FCommitQ) * Quantity+TaxServiceCharge ELSE NoTaxServiceCharge+TaxServiceCharge  END END AS Numeric(23,10)) TotalFeeAndPrice");
            strSql.AppendLine("FROM    dbo.t_SaleBill AS Bill INNER JOIN");
            strSql.AppendLine("        dbo.t_SaleBillEntry AS BillEntry ON Bill.FInterID = BillEntry.FInterID LEFT OUTER  JOIN");
            strSql.AppendLine("        dbo.t_Stock AS StockType ON BillEntry.FStockID = StockType.FItemID LEFT OUTER  JOIN");
            strSql.AppendLine("    dbo.t_Item AS PType ON BillEntry.FItemID = PType.FItemID INNER JOIN");
            // Nested join: Identify is first paired with t_ICItemCore and the pair is then inner
            // joined to the entry, so lines whose item has no t_ICItemCore row are dropped.
            strSql.AppendLine("    dbo.t_Item AS Identify INNER JOIN");
            strSql.AppendLine("    dbo.t_ICItemCore ON Identify.FItemID = dbo.t_ICItemCore.FItemID ON BillEntry.FItemID = dbo.t_ICItemCore.FItemID LEFT OUTER  JOIN");
            strSql.AppendLine("    dbo.t_Item AS UnitTest INNER JOIN");
            strSql.AppendLine("    dbo.t_MeasureUnit ON UnitTest.FItemID = dbo.t_MeasureUnit.FCOMMITUNITID ON dbo.t_ICItemCore.FUnitGroupID = dbo.t_MeasureUnit.FCOMMITUNITGROUPID LEFT OUTER  JOIN");
            strSql.AppendLine("    dbo.t_Item AS UnitTest1 ON BillEntry.FUnitID = UnitTest1.FItemID LEFT OUTER  JOIN");
            // Region and organization are inner joined together and right joined to the salesman
            // item, and that group attaches to the bill through FSaleOrgId; the later
            // Organ.Fnumber filter still requires an organization match.
            strSql.AppendLine("    dbo.t_Region INNER JOIN");
            strSql.AppendLine("    dbo.t_Organization AS Organ ON dbo.t_Region.FRegionID = Organ.FRegionID RIGHT OUTER  JOIN");
            strSql.AppendLine("    dbo.t_Item AS EmpType ON EmpType.FItemID = Bill.FSalerID ON Bill.FSaleOrgId = Organ.FItemID");
            strSql.AppendLine("    LEFT JOIN dbo.u_SaleBillExt ON u_SaleBillExt.FItemID = BillEntry.FEntryID");
            strSql.AppendLine("    LEFT OUTER JOIN  dbo.u_CommitUnit ON u_CommitUnit.FItemID = BillEntry.FCommitUnitID ");
            strSql.AppendLine("    LEFT OUTER  JOIN dbo.u_unit ON u_unit.FItemID = dbo.t_ICItemCore.FUnitID");
            // With no conversion row for the item and commit unit, the uconvert columns are NULL
            // and every expression dividing by them yields NULL.
            strSql.AppendLine("    left JOIN u_ICItemCommitUnitConvert AS uconvert ON  uconvert.FICItemID = BillEntry.FItemID And uconvert.FCommitUNITID  = u_CommitUnit.FItemID");
            strSql.AppendLine(" Where ( Bill.FStatus in (" + sqlWhere + ") ");
            // The upper bound is the day after EndDate with <, so the whole end day is included
            // even when FDate carries a time of day.
            strSql.AppendLine(" and Bill.FDate >= '" + SqlValue(BeginDate) + "' and Bill.FDate < dateadd(day,1,'" + SqlValue(EndDate) + "')");
            // These four arguments are inserted as-is into IN (...), so callers must pass a ready
            // comma-separated list of quoted codes; an empty string produces IN () and the command
            // fails to parse.
            strSql.AppendLine(" and PType.Fnumber in (" + PTypeID_ + ") and Organ.Fnumber in (" + BTypeID_ + ") and StockType.Fnumber in (" + KTypeID_ + ") and EmpType.Fnumber in (" + ETypeID + ") ) ");
            strSql.AppendLine("    Order By BillDate Desc");
            // Runs the text command on the connection obtained for DbName and keeps only the first
            // table of the returned DataSet.
            dt = ManageProvider.ExecuteDataset(ManageProvider.Provider.GetGet(DbName).DataBaseConn(), CommandType.Text, strSql.ToString()).Tables[0];
            #endregion
            return dt;

        }
        /// <summary>
        /// Returns one row per client code with summed sale bill, sale order and return order
        /// amounts and the outstanding balance. j turns the prefix filters on BTypeID_ on or off,
        /// and BNum or the system user widens the status and employee lists.
        /// </summary>
        public override DataTable GetBTypeAPTotalReport(string DbName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId, string BNum)
        {
            getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            DataTable dt = new DataTable();
            #region 查询语句
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string bnum = "";
            string num = "";
            // bnum is the full Organ.FStatus list; num is a prefix of the Organ.FEmpID list,
            // ending in a comma because the query text adds a final 0 to close it.
            if (UserId == "system")
            {
                bnum = "'0','1'";
                num = "'0','1',";
            }
            else if (BNum == "000000000")
            {
                bnum = "'0','1'";
                num = "'0','1',";
            }
            else
            {
                bnum = "'0','" + SqlValue(UserId) + "'";
                num = "','+cast(userid as varchar(10))+','" + SqlValue(UserId) + "','";
            }
            // The many '' columns are constant empty strings, so the result carries those column
            // names with no data in them.
            strSql.AppendLine("SELECT TOP 100 '' AS ID, '' AS FTel, '' AS FAddress, '' AS FGradeID, '' AS Contact, '' AS GradeName, '' As FEmpName, '' AS FEmpID, '' As FMobile, '' As FEmail,  '' As BillDate, '' As FClientCode, '' As SaleRoute, '' As CutomerRoute, '' As FStartDate, '' As FExpiryDate,");
            strSql.AppendLine("        '' As PFullNumber, '' As PName, '' As PModel, '' As ZSName, '' As XSName, '' As CarModel, '' As CarCode,");
            strSql.AppendLine("        Voucher.FClientCode AS Code, Voucher.FClientName AS Name, Voucher.SumAmount, Voucher.VoucherAmount,");
            // Outstanding amount is the billed sum minus the paid sum, with a NULL paid sum
            // counted as 0: SumAmount 1000 and VoucherAmount 600 give 400.
            strSql.AppendLine("        Voucher.SumAmount - ISNULL(Voucher.VoucherAmount, 0) AS ARAPAmount, CAST(1 AS int) AS IsFilter,");
            // With SQL Server's default null concatenation a NULL Linkman or Tel makes the sum
            // NULL, the comparison is not true, and LinkmanTel is ''.
            strSql.AppendLine("        CAST((CASE WHEN ClientFit.Linkman + ClientFit.Tel <> '' THEN '电话：' + ClientFit.Linkman + ' ' + ClientFit.Tel ELSE '' END) AS VARCHAR(1000)) AS");
            strSql.AppendLine("                          LinkmanTel, Voucher.SumAmount2, Voucher.VoucherAmount2, ARAPAmount2, SumReturnAmount, SumReturnAmount2, SumOrder, SumOrder2, '' as FSmallTypeID,");
            strSql.AppendLine("        '' as FSmallTypeName, '' As FDeptNumber, '' As FDeptName, '' As FSmallTypeID1, '' As FSmallTypeName1, '' As FSmallTypeID2, '' As FSmallTypeName2, '' As FSmallTypeID3, '' As FSmallTypeName3, '' As FSmallTypeID4, '' As FSmallTypeName4,  '' As FSmallTypeID5,");
            strSql.AppendLine("                          '' As FSmallTypeName5, '' As FSmallTypeID6, '' As FSmallTypeName6, '' As FSmallTypeID7, '' As FSmallTypeName7, '' As FSmallTypeID8, '' As FSmallTypeName8, '' As FSmallTypeID9, '' As FSmallTypeName9, '' As FSmallTypeID10,  '' As FSmallTypeName10, '' As FBRegionName,");
            strSql.AppendLine("                          '' As FSRegionName, '' As FWDRegionName, '' As FZDRegionName, '' As FSRegionID1, '' As FRegionName1, '' As FSRegionID2, '' As FRegionName2, '' As FSRegionID3, '' As FRegionName3, '' As FSRegionID4,  '' As FRegionName4, '' As FSRegionID5,");
            strSql.AppendLine("                          '' As FRegionName5, '' As FSRegionID6, '' As FRegionName6, '' As FSRegionID7, '' As FRegionName7, '' As FSRegionID8, '' As FRegionName8, '' As FSRegionID9, '' As FRegionName9, '' As FSRegionID10,  '' As FRegionName10, '' As FRegionName11, '' As FRegionName12,");
            strSql.AppendLine("        '' As FText, '' As FText1,  '' As FText2,  '' As FText3,  '' As FText4,  '' As FText5,  '' As FText6,  '' As FText7,  '' As FClientLeve2, '' As LineName,");
            strSql.AppendLine("                          '' As CompBusinessLicence, '' As SxCode");
            // WITH (NOLOCK) reads these tables without taking shared locks, so rows from
            // uncommitted transactions can be seen.
            strSql.AppendLine("FROM      t_Item AS EmpType WITH (NOLOCK) INNER JOIN");
            strSql.AppendLine("    t_Organization AS Dept WITH (NOLOCK) ON EmpType.FItemID = Dept.FParentID RIGHT OUTER JOIN");
            strSql.AppendLine("    t_Item AS TypeAP WITH (NOLOCK) INNER JOIN");
            strSql.AppendLine("    t_Organization AS Organ WITH (NOLOCK) ON TypeAP.FItemID = Organ.FEmpID INNER JOIN");
            strSql.AppendLine("    t_Curr WITH (NOLOCK) INNER JOIN");
            strSql.AppendLine("    t_CurrStandardAmount WITH (NOLOCK) ON t_Curr.FCurrID = t_CurrStandardAmount.FCurrID ON Organ.FItemID = t_CurrStandardAmount.FClientID ON");
            strSql.AppendLine("    Dept.FItemID = Organ.FTranType RIGHT OUTER JOIN");
            // The outer Voucher query sums the four UNION ALL branches per client code and name,
            // so each branch contributes zeros for the columns it does not fill.
            strSql.AppendLine("    (SELECT FClientCode, FClientName, SUM(FSumAmount) AS SumAmount, SUM(FVoucherAmount) AS VoucherAmount, SUM(FSumAmount) - ISNULL(SUM(FVoucherAmount), 0)");
            strSql.AppendLine("    AS ARAPAmount, SUM(FSumAmount2) AS SumAmount2, SUM(FVoucherAmount2) AS VoucherAmount2, SUM(FSumAmount2) - ISNULL(SUM(FVoucherAmount2), 0)AS ARAPAmount2,");
            strSql.AppendLine("    SUM(FSumReturnAmount) AS SumReturnAmount, SUM(FSumReturnAmount2) AS SumReturnAmount2, SUM(FSumOrder) AS SumOrder, SUM(FSumOrder2) AS SumOrder2");
            // Branch one: per client, only the sale bill entries' FAPTotalAmtFor and
            // FAPTotalAmtSystem as paid amounts; all other sums are 0.
            strSql.AppendLine("FROM      (SELECT dbo.T_Item.FNumber AS FClientCode, dbo.T_Item.FName AS FClientName, CAST(0 AS Money) AS FSumAmount,");
            strSql.AppendLine("    CAST(SUM(dbo.t_SaleBillEntry.FAPTotalAmtFor) AS Money) AS FVoucherAmount, CAST(0 AS Money) AS FSumAmount2,");
            strSql.AppendLine("    CAST(SUM(dbo.t_SaleBillEntry.FAPTotalAmtSystem) AS Money) AS FVoucherAmount2, CAST(0 AS Money) AS FSumReturnAmount,");
            strSql.AppendLine("    CAST(0 AS Money) AS FSumReturnAmount2, CAST(0 AS Money) AS FSumOrder, CAST(0 AS Money) AS FSumOrder2");
            strSql.AppendLine("    FROM  dbo.t_SaleBill INNER JOIN");
            strSql.AppendLine("        	 dbo.t_SaleBillEntry ON dbo.t_SaleBill.FInterID = dbo.t_SaleBillEntry.FInterID  INNER JOIN");
            strSql.AppendLine("          dbo.t_Organization ON dbo.t_SaleBill.FSaleOrgId = dbo.t_Organization.FItemID inner join");
            strSql.AppendLine("          dbo.t_Item ON dbo.t_Organization.FEmpID = dbo.t_Item.FItemID");
            strSql.AppendLine("    GROUP BY dbo.T_Item.FNumber, dbo.T_Item.FName");
            strSql.AppendLine("    UNION ALL");
            // Branch two: sale order totals, payments and both order sums, in both currencies.
            strSql.AppendLine("    SELECT      dbo.T_Item.FNumber AS FClientCode, dbo.T_Item.FName AS FClientName, CAST(SUM(dbo.t_SaleOrderEntry.FAllAmount) AS Money) AS FSumAmount,");
            strSql.AppendLine("    CAST(SUM(dbo.t_SaleOrderEntry.FPaymentAmount) AS Money) AS FVoucherAmount, CAST(SUM(dbo.t_SaleOrderEntry.FAllAmountSalBaseK3)");
            strSql.AppendLine("    AS Money)");
            strSql.AppendLine("    AS FSumAmount2, CAST(SUM(dbo.t_SaleOrderEntry.FPaymentAmountSalBaseK3) AS Money) AS FVoucherAmount2, CAST(0 AS Money) AS FSumReturnAmount,");
            strSql.AppendLine("    CAST(0 AS Money) AS FSumReturnAmount2, CAST(SUM(dbo.t_SaleOrderEntry.FAllAmount) AS money) as FSumOrder, CAST(SUM(dbo.t_SaleOrderEntry.FAllAmountSalBaseK3) AS money) as FSumOrder2");
            strSql.AppendLine("FROM         dbo.t_SaleOrder INNER JOIN");
            strSql.AppendLine("            dbo.t_SaleOrderEntry ON dbo.t_SaleOrder.FInterID = dbo.t_SaleOrderEntry.FInterID INNER JOIN ");
            strSql.AppendLine("           dbo.t_Organization ON dbo.t_SaleOrder.FSaleOrgId = dbo.t_Organization.FItemID inner join");
            strSql.AppendLine("            dbo.t_Item ON dbo.t_Organization.FEmpID = dbo.t_Item.FItemID");
            strSql.AppendLine("    GROUP BY dbo.T_Item.FNumber, dbo.T_Item.FName");
            strSql.AppendLine("    UNION ALL");
            // Branch three repeats branch two over the t_SaleOrder_R and t_SaleOrderEntry_R
            // tables.
            strSql.AppendLine("    SELECT      dbo.T_Item.FNumber AS FClientCode, dbo.T_Item.FName AS FClientName, CAST(SUM(dbo.t_SaleOrderEntry_R.FAllAmount) AS Money) AS FSumAmount,");
            strSql.AppendLine("    CAST(SUM(dbo.t_SaleOrderEntry_R.FPaymentAmount) AS Money) AS FVoucherAmount, CAST(SUM(dbo.t_SaleOrderEntry_R.FAllAmountSalBaseK3)");
            strSql.AppendLine("    AS Money) AS FSumAmount2, CAST(SUM(dbo.t_SaleOrderEntry_R.FPaymentAmountSalBaseK3) AS Money) AS FVoucherAmount2, CAST(0 AS Money) AS FSumReturnAmount,");
            strSql.AppendLine("    CAST(0 AS Money) AS FSumReturnAmount2, CAST(SUM(dbo.t_SaleOrderEntry_R.FAllAmount) AS money) as FSumOrder, CAST(SUM(dbo.t_SaleOrderEntry_R.FAllAmountSalBaseK3) AS money) as FSumOrder2");
            strSql.AppendLine("FROM         dbo.t_SaleOrder_R INNER JOIN");
            strSql.AppendLine("            dbo.t_SaleOrderEntry_R ON dbo.t_SaleOrder_R.FInterID = dbo.t_SaleOrderEntry_R.FInterID INNER JOIN");
            strSql.AppendLine("          dbo.t_Organization ON dbo.t_SaleOrder_R.FSaleOrgId = dbo.t_Organization.FItemID inner join");
            strSql.AppendLine("           dbo.t_Item ON dbo.t_Organization.FEmpID = dbo.t_Item.FItemID");
            strSql.AppendLine("     GROUP BY dbo.T_Item.FNumber, dbo.T_Item.FName");
            strSql.AppendLine("     UNION ALL");
            // Branch four: sale bill totals and payments, each summed per client and rounded to 2
            // decimals before the outer sum.
            strSql.AppendLine("     SELECT      dbo.T_Item.FNumber AS FClientCode, dbo.T_Item.FName AS FClientName, CAST(ROUND(SUM(dbo.t_SaleBillEntry.FAllAmount), 2) AS money)");
            strSql.AppendLine("                            AS FSumAmount, CAST(ROUND(SUM(dbo.t_SaleBillEntry.FPaymentAmount), 2) AS money) AS FVoucherAmount,");
            strSql.AppendLine("                            CAST(ROUND(SUM(dbo.t_SaleBillEntry.FAllAmountSalBaseK3), 2) AS money) AS FSumAmount2,");
            strSql.AppendLine("                            CAST(ROUND(SUM(dbo.t_SaleBillEntry.FPaymentAmountSalBaseK3), 2) AS money) AS FVoucherAmount2, CAST(0 AS Money)");
            strSql.AppendLine("                            AS FSumReturnAmount, CAST(0 AS Money) AS FSumReturnAmount2, CAST(0 AS Money) AS FSumOrder, CAST(0 AS Money) AS FSumOrder2");
            strSql.AppendLine("FROM         dbo.t_SaleBill INNER JOIN");
            strSql.AppendLine("                            dbo.t_SaleBillEntry ON dbo.t_SaleBill.FInterID = dbo.t_SaleBillEntry.FInterID INNER JOIN");
            strSql.AppendLine("                            dbo.t_Organization ON dbo.t_SaleBill.FSaleOrgId = dbo.t_Organization.FItemID inner join");
            strSql.AppendLine("                            dbo.t_Item ON dbo.t_Organization.FEmpID = dbo.t_Item.FItemID");
            strSql.AppendLine("    GROUP BY dbo.T_Item.FNumber, dbo.T_Item.FName");
            // Client aggregates are matched to t_Curr by code through a right outer join; the
            // WHERE tests on Organ columns then drop aggregates that found no match, since NULL is
            // never IN a list.
            strSql.AppendLine("    ) AS Voucher GROUP BY FClientCode,FClientName) AS Voucher ON t_Curr.Fnumber = Voucher.FClientCode LEFT OUTER JOIN t_ClientFit ON t_CurrStandardAmount.FclientID = t_ClientFit.FClientID");
            strSql.AppendLine("    WHERE (Organ.FStatus IN (" + bnum + ")");
            // When j is 0 the text becomes OR 0 = 0 and both prefix LIKE tests pass for every row;
            // any other j keeps them. The literal 0 closes the employee list started by num.
            strSql.AppendLine("    AND (Voucher.FClientCode LIKE '" + SqlValue(BTypeID_) + "%' OR " + j + " = 0) AND Organ.FEmpID IN (" + num + "0)");
            strSql.AppendLine("    AND (t_Curr.FNumber LIKE '" + SqlValue(BTypeID_) + "%' OR " + j + " = 0)");
            // This condition always applies: the code must equal BTypeID_ or the name must contain
            // it, e.g. A1 keeps code A1 and any name containing A1.
            strSql.AppendLine("    AND (Voucher.FClientCode = '" + SqlValue(BTypeID_) + "' OR Voucher.FClientName LIKE '%" + SqlValue(BTypeID_) + "%')) ORDER BY Code");
            dt = ManageProvider.ExecuteDataset(ManageProvider.Provider.GetGet(DbName).DataBaseConn(), CommandType.Text, strSql.ToString()).Tables[0];
            #endregion
            return dt;

        }

        /// <summary>
        /// Lists sale bill lines of one bill class in a date range, labelled with a region name and
        /// number; only the returned table carries results, and dtTotal is not assigned.
        /// </summary>
        public override DataTable GetATypeTotalDetailList(string DbName, string BeginDate, string EndDate, string STypeID_, string ATypeID_, string UserID, ref DataTable dtTotal)
        {
            getUserPower(DbName, UserID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            #region 查询语句
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            string snum = "";
            string anum = "";
            // snum is the FPARENTID value excluded from the region subquery and anum is extra text
            // placed inside the WHERE group; the ANum test decides both values that reach the
            // query.
            if (UserID == "admin")
            {
                snum = "-1";
                anum = "";
            }
            if (ANum == "000000000")
            {
                snum = "-1";
                anum = "";
            }
            else
            {
                snum = "'0'";
                anum = ",u_BusRelation.FAutoID=" + UserID + "";
            }
            strSql.AppendLine("SELECT sType.Number AS FRegion, Org.FName FCompanyName, org.FCompNameERP BillSCompNameERP, Bill.FBillNo,");
            strSql.AppendLine("       ROUND(BEntry.FAllAmount, 2) AS ATotalAmount, Bill.FClassTypeID AS FSType");
            strSql.AppendLine("    FROM t_SaleBill Bill");
            strSql.AppendLine("    INNER JOIN t_SaleBillEntry BEntry ON Bill.FInterID = BEntry.FInterID");
            strSql.AppendLine("    INNER JOIN t_Organization Org ON Bill.FSaleOrgId = Org.FItemID");
            strSql.AppendLine("    INNER JOIN t_Item EmpType ON EmpType.FItemID = Bill.FSalerID");
            strSql.AppendLine("    INNER JOIN t_Region ON  Org.FRegionID = t_Region.FRegionID ");
            strSql.AppendLine("    INNER JOIN ");
            // sType labels each region as Name_CHS(Number), e.g. name East and number 01 give
            // East(01).
            strSql.AppendLine("    (SELECT  Concat(Name_CHS,'(',Number,')') Number, Name_CHS ,FRegionID,FPARENTID FROM T_Region WHERE FPARENTID <> " + snum);
            // Matching on the region itself or its parent means one bill line can yield two rows,
            // one per matching sType region.
            strSql.AppendLine("    ) AS sType ON t_Region.FRegionID=sType.FRegionID or t_Region.FPARENTID = sType.FRegionID");
            // These inner joins keep only lines with a business relation, user, item core and
            // measure unit row, and a line repeats once per measure unit in its unit group.
            strSql.AppendLine("    INNER JOIN u_BusRelation ON u_BusRelation.FItemID = Org.FItemID");
            strSql.AppendLine("    INNER JOIN u_UserS  ON u_BusRelation.FItemID =u_UserS.FItemID");
            strSql.AppendLine("    INNER JOIN t_ICItemCore ON  BEntry.FItemID = t_ICItemCore.FItemID");
            strSql.AppendLine("    INNER JOIN t_MeasureUnit ON t_ICItemCore.FUnitGroupID = t_MeasureUnit.FCOMMITUNITGROUPID");
            // anum is appended directly after 1=1 inside the parenthesised group, which adds
            // nothing when anum is empty.
            strSql.AppendLine("WHERE (1=1" + anum);
            // Entries referenced by a t_SaleBillEntry_R row through FInterID_Red and FEntryID_Red
            // are left out.
            strSql.AppendLine("    And Not Exists (Select FInterID_Red from t_SaleBillEntry_R R Where R.FInterID_Red = Bill.FInterID And R.FEntryID_Red = BEntry.FEntryID)");
            strSql.AppendLine("    )");
            strSql.AppendLine("");
            // The end bound uses <=, so if FDate carries a time of day, rows later than midnight
            // on the end day fall outside the range.
            strSql.AppendLine("    AND Bill.FDate >= '" + SqlValue(BeginDate) + "' AND Bill.FDate <= '" + SqlValue(EndDate) + "'");
            // Only uncancelled bills, lines with a non-zero quantity and bills whose FClassTypeID
            // equals ATypeID_ are kept.
            strSql.AppendLine("    AND Bill.FCancellation = 0");
            strSql.AppendLine("    AND BEntry.FQty <> 0");
            strSql.AppendLine("    AND Bill.FClassTypeID = '" + SqlValue(ATypeID_) + "'");
            #endregion
            // Runs the query on the DbName connection and returns the first table of the DataSet.
            DataSet ds = ManageProvider.ExecuteDataset(ManageProvider.Provider.GetGet(DbName).DataBaseConn(), CommandType.Text, strSql.ToString());
            return ds.Tables[0];

        }
    }
}
