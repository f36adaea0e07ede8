/*
 * Builds SQL text for lookup lists and two customer summary reports, runs each through
 * DbHelperSQL.QueryDT on the connection string resolved from DbName, and returns the filled
 * DataTable. The list methods select a few aliased columns from one table and append the caller's
 * strWhere verbatim after "where", so the caller must pass a complete SQL condition. The two
 * report methods first call getUserPower, which fills permission values by reference. They then
 * build filter fragments from their arguments and join them into one select.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Model;


namespace DBUtility.PhoneInterface
{
    public partial class SaleReportPhoneInterface2 : BasePhoneInterface
    {
        /// <summary>
        /// Column aliases prefix each field with its table name, for example BarCode becomes
        /// PTypeBarCodeCYBarCode, so callers read results by these aliases.
        /// </summary>
        public override DataTable GetPTypeBarCodeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
      	    strSql.Append("select PTypeBarCodeCY.BarCode as PTypeBarCodeCYBarCode, ");
	        strSql.Append("PTypeBarCodeCY.ProviderName as PTypeBarCodeCYProviderName, ");
	        strSql.Append("PTypeBarCodeCY.SupplierNum as PTypeBarCodeCYSupplierNum ");
	        strSql.Append(" from PTypeBarCodeCY where "+ strWhere);
            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }
        /// <summary>
        /// Rows come back sorted by ConversionQty ascending, so the smallest conversion quantity is
        /// the first row.
        /// </summary>
        public override DataTable GetPTypeUnitCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select PTypeUnitCY.ConversionQty as PTypeUnitCYConversionQty ");
            strSql.Append(" from PTypeUnitCY  ");
            strSql.Append(" where " + strWhere + " order by ConversionQty Asc");
            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }
        public override DataTable GetDepartmentCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
	        strSql.Append("select DepartmentCY.FullName as DepartmentCYFullName ");
	        strSql.Append(" from DepartmentCY where "+ strWhere);

	        return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }

        public override DataTable GetPTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
      	    strSql.Append("select PTypeCY.MinUnitID as PTypeCYMinUnitID, ");
	        strSql.Append("PTypeCY.BatchNo as PTypeCYBatchNo, ");
	        strSql.Append("PTypeCY.RetailPrice as PTypeCYRetailPrice ");
	        strSql.Append(" from PTypeCY where "+ strWhere);
            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt); 
        }

        /// <summary>
        /// Unlike the other lists, strWhere is glued directly after "BelratorLatitude=1" with no
        /// space or "where", so it must begin with its own connector such as " and ...".
        /// </summary>
        public override DataTable GetBelratorLatitudeCYList(string DbName, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select BasicInfo.BelratorName as BelratorLatitudeCYBelratorName from BasicInfo where BelratorNumber=1 or BelratorLatitude=1" + strWhere);
            DataTable dt = new DataTable();
            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }

        public override DataTable GetBTypeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
	        strSql.Append("select BTypeCY.FullName as BTypeCYFullName, ");
	        strSql.Append("BTypeCY.FullSpell as BTypeCYFullSpell, ");
	        // FullName2 joins the name and the Id with a comma, so one string carries both; for
	        // example a name "Acme" with Id 12 gives "Acme,12".
	        strSql.Append("BTypeCY.FullName+','+CAST(BTypeCY.Id as nvarchar) as BTypeCYFullName2 ");
	        strSql.Append(" from BTypeCY where "+ strWhere);

	        return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }

        public override DataTable GetStockCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select StockCY.FullName as StockCYFullName ");
            strSql.Append(" from StockCY where " + strWhere);

            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }

        public override DataTable GetEmployeeCYList(string DbName, string strWhere)
        {
            DataTable dt = new DataTable();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select EmployeeCY.MTel as EmployeeCYMTel,");
            strSql.Append(" EmployeeCY.ETel as EmployeeCYETel,");
            // FullName2 combines the employee name and Id with a comma, the same way as in the
            // customer list.
            strSql.Append(" EmployeeCY.FullName+','+CAST(EmployeeCY.Id as nvarchar) as EmployeeCYFullName2");
            strSql.Append(" from EmployeeCY where " + strWhere);
            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);

        }

        #region 统计报表部分
        //客户统计表
        public override DataTable GetDelarsList(string EditionName, string SortID, string KTypeID_, string PTypeID_, string STypeID_, string LoginID, string DbName)
        {
            DataTable dt = new DataTable();
            // PNum, BNum and the other permission values are passed by reference and set by
            // getUserPower before the query text is built.
            getUserPower(DbName, LoginID, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
            StringBuilder strSql = new StringBuilder();
            string sortidvalue = "";
            // A null or unmatched SortID leaves sortidvalue empty, so no category filter is added.
            // SortID is trimmed first, so " 8 " matches "8" and filters BTypeSort2 by the lvc=52
            // category.
            if (SortID != null)
            {
                if (SortID.ToString().Trim() == "1")
                {
                    sortidvalue = " and BTypeSort1 = (select Id from BTypeSort where lvc=1) ";
                }
                else if (SortID.ToString().Trim() == "2")
                {
                    sortidvalue = " and BTypeSort1 = (select Id from BTypeSort where lvc=2) ";
                }
                else if (SortID.ToString().Trim() == "3")
                {
                    sortidvalue = " and BTypeSort1 = (select Id from BTypeSort where lvc=3) ";
                }
                else if (SortID.ToString().Trim() == "7")
                {
                    sortidvalue = " and BTypeSort2 = (select Id from BTypeSort where lvc=4) ";
                }
                else if (SortID.ToString().Trim() == "8")
                {
                    sortidvalue = " and BTypeSort2 = (select Id from BTypeSort where lvc=52) ";
                }
                else if (SortID.ToString().Trim() == "9")
                {
                    sortidvalue = " and BTypeSort2 = (select Id from BTypeSort where lvc=11) ";
                }
            }
            strSql.Append("select BTypeCY.FullName as BTypeCYFullName,");
            strSql.Append(" BTypeCY.MobileTel as BTypeCYMobileTel,");
            strSql.Append(" BTypeCY.Linkman as BTypeCYLinkman,");
            // Each subquery is correlated on BTypeCY.Id, so it yields one value per customer row.
            // SUM gives NULL when no bill matches. Bill numbers that also appear on a checked
            // red-back bill with an OrderNumber and IsMest=1 are excluded from the total.
            strSql.Append(@"(select sum(HXStateCY) from ICBillCY left JOIN POrderEntryCY On
ICBillCY.POrderEntryCYId=POrderEntryCY.Id where ICBillCY.HXStateCY<2 and ICBillCY.Checked=1 and ICBillCY.RedBack=0 and POrderEntryCY.BTypeID=BTypeCY.Id
and ICBillCY.Number not in (select Number from ICBillCY where Checked =1 and RedBack=1 and OrderNumber is not null and IsMest=1)) as HXStateCY,");
            // OweCashCY sums positive owed cash on checked, non-red-back bills of ICBillTypePS 11
            // for this customer. The excluded numbers are limited to type 11 as well.
            strSql.Append(@"(select SUM(OweCashCY) from ICBillCY where ICBillCY.OweCashCY>0 and ICBillCY.Checked=1 and ICBillCY.RedBack=0 and ICBillCY.BTypeID=BTypeCY.Id
and ICBillCY.ICBillTypePS=11 and ICBillCY.Number not in (select Number from ICBillCY where Checked =1 and RedBack=1 and OrderNumber is not null and IsMest=1 and ICBillTypePS=11)) as OweCashCY,");
            // Same pattern for ICBillTypePS 51. PTypeID_ is appended verbatim inside the subquery,
            // so it must be empty or start with " and".
            strSql.Append(@"(select SUM(OweCashCY) from ICBillCY where ICBillCY.OweCashCY>0 and ICBillCY.Checked=1 and ICBillCY.RedBack=0 and ICBillCY.BTypeID=BTypeCY.Id
and ICBillCY.ICBillTypePS=51 and ICBillCY.Number not in (select Number from ICBillCY where Checked =1 and RedBack=1 and OrderNumber is not null and IsMest=1 and ICBillTypePS=51) " + PTypeID_ + @") as OweCashXS,");
            // For ICBillTypePS 57 the sum is also restricted to the warehouse in KTypeID_. That
            // value passes through SqlText and is quoted as a string.
            strSql.Append(@"(select SUM(OweCashCY) from ICBillCY where ICBillCY.OweCashCY>0 and ICBillCY.Checked=1 and ICBillCY.RedBack=0 and ICBillCY.BTypeID=BTypeCY.Id
and ICBillCY.ICBillTypePS=57 and ICBillCY.Number not in (select Number from ICBillCY where Checked =1 and RedBack=1 and OrderNumber is not null and IsMest=1 and ICBillTypePS=57) " + PTypeID_ + @" and ICBillCY.KTypeID='" + SqlText(KTypeID_) + @"') as OweCashLS ");
            strSql.Append(" from BTypeCY ");
            // Only customers that are not deleted appear, and the ShortName 'c10001' row is
            // skipped. The optional category filter from SortID is then appended.
            strSql.Append("where BTypeCY.Deleted=0 and BTypeCY.ShortName!='c10001' " + sortidvalue);
            return DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
        }


    //客户（发票明细）总排行
    public override DataTable GetBTypeAPTotalLinerReport(string DbName, string STypeID_, string BTypeID_, int j, string UserId, string BNum)
    {
        // BNum is this method's own parameter, so getUserPower overwrites the caller's value here.
        // The later check BNum == "1" tests the value getUserPower set.
        getUserPower(DbName, UserId, ref PNum, ref BNum, ref KNum, ref ANum, ref SNum, ref ENum);
        DataTable dt = new DataTable();
        StringBuilder strSql = new StringBuilder();
        string i="";
        string o="";
        string p="";
        string s="";
    // When BTypeID_ equals the all-zero id, p stays empty and no customer filter is added. Any
    // other id restricts payment rows to that customer.
    if(BTypeID_=="00000000-0000-0000-0000-000000000000"){
      p="";
    }else{
    p=" and (ICBillPayCY.BTypeID='"+SqlText(BTypeID_)+"')";
    }
    // For this fixed user id, or when BNum is "1", there is no warehouse restriction. Bill numbers
    // are excluded when they match an unchecked red-back bill.
    if(UserId=="5860fdeb-83d1-48b0-9e31-717b0f2faeeb")
    {
    i=" and ('1'='1') ";
    o="and Number  not in(select Number from ICBillCY where Checked =0 and RedBack=1) ";
    }
    else if(BNum == "1")
    {
    i=" and ('1'='1') ";
    o="and Number  not in(select Number from ICBillCY where Checked =0 and RedBack=1) ";
    }
    else
    {
    // Otherwise i keeps warehouses marked IsSelected. s requires the user to be an employee of the
    // stock bill's warehouse. o excludes unchecked red-back numbers only within the user's own
    // warehouses.
    i=" and (StockEmployee.StockId in (select StockId from StockEmployee where IsSelected=1)  )  ";
    s=" and ('"+ SqlText(UserId) +"' in (select StockEmployee.EmployeeId from ICStockBill left JOIN StockEmployee on ICStockBill.StockEmployeeID=StockEmployee.StockId where  Number=ICBillCY.Number and ICBillCY.KTypeID = StockEmployee.StockId))  ";
   o="and Number  not in(select Number from ICBillCY where Checked =0 and RedBack=1 and ICBillCY.KTypeID in (select StockId from StockEmployee where EmployeeId='"+ SqlText(UserId) +"')) ";
    }
   strSql.Append("select BTypeCY.FullName as BTypeCYFullName,");
    strSql.Append(" BTypeCY.Number as BTypeCYNumber, ");
    strSql.Append(" BTypeCY.FullSpell as BTypeCYFullSpell, ");
    strSql.Append(" sum (ICBillPayCY.Total) as saletotla, ");
    strSql.Append(" sum(ICBillPayCY.Profit) as Profit, ");
    strSql.Append(" BTypeCY.ShortName as BTypeCYShortName ");
    strSql.Append(" from BTypeCY "); 
    // These left joins give one row per payment line. The where clause then tests ICBillPayCY and
    // CustomerLevelCY columns, which drops customers that have no payment lines or no level row.
    strSql.Append(" left join ICBillPayCY on ICBillPayCY.BTypeId = BTypeCY.Id left join ICBillCY on ICBillCY.Number = ICBillPayCY.Number ");
    strSql.Append(" left JOIN StockEmployee on ICBillCY.KTypeID=StockEmployee.StockId left join CustomerLevelCY on BTypeCY.ShortName = CustomerLevelCY.Number ");
    // Only checked payment lines with a non-zero FullPrice are counted toward saletotla and
    // Profit.
    strSql.Append(" where ICBillPayCY.Checked =1 and ICBillPayCY.FullPrice<>0 "+i+" ");
    strSql.Append(" "+ o +" ");
    // This keeps only customers whose ShortName matches a CustomerLevelCY number.
    // CustomerLevelCY.Number is in the group by list, and because it equals ShortName it does not
    // split the groups.
    strSql.Append(" and (BTypeCY.ShortName = CustomerLevelCY.Number) ");
    // Results are grouped per customer and sorted by total sales, highest first, so the first row
    // is the top customer.
    strSql.Append(" " + p + s + " group by BTypeCY.Number, BTypeCY.FullName,BTypeCY.FullSpell,BTypeCY.ShortName,CustomerLevelCY.Number order by sum(ICBillPayCY.Total) Desc ");

   return  DbHelperSQL.QueryDT(SqlConnectionString.getConnectionString(DbName), strSql.ToString(), dt);
   }
        #endregion

    }
}
