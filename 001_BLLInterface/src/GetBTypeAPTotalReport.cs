/*
 * Builds one page of a dealer payables summary report as a list of BTypeAPTotalReport objects.
 * Each method gets a DataTable from the edition-specific phone interface, adds two decimal columns
 * when the table lacks them, and works out a row window from the page number. It then copies the
 * rows in that window into report objects, with every value stored as a trimmed string. The two
 * methods keep no shared state and differ only in which report query supplies the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility;




namespace BLL.Interface
{
    #region  经销商应付款合计查询
    public partial class GetBTypeAPTotalReport
    {

        public GetBTypeAPTotalReport() { }
        /// <summary>
        /// CountNub is the requested page number as text; j, STypeID_, BTypeID_, DbName and UserId
        /// are passed unchanged to the report query.
        /// </summary>
        public List<BTypeAPTotalReport> DealersGetList(string DbName, string EditionName, string STypeID_, string BTypeID_, int j, string CountNub, string UserId)
        {
            List<BTypeAPTotalReport> rptList = new List<BTypeAPTotalReport>();
            // The edition name is first normalised by Common.GetEditionName, and that result picks
            // the phone interface version that runs the query.
            DataTable dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Common.GetEditionName(EditionName)).GetDealersBTypeAPTotalReport(DbName, STypeID_, BTypeID_, j, UserId);
            int iCount = Convert.ToInt32(dt.Rows.Count);
            // Adding the missing columns keeps the row indexers for 期初余额 and 金额合计 below from
            // throwing on an unknown column. A newly added column holds DBNull in every row, so
            // those fields come out as empty strings.
            if (!dt.Columns.Contains("期初余额"))
            {
                DataColumn dc1 = dt.Columns.Add("期初余额", System.Type.GetType("System.Decimal"));
            }
            if (!dt.Columns.Contains("金额合计"))
            {
                DataColumn dc9 = dt.Columns.Add("金额合计", System.Type.GetType("System.Decimal"));
            }
            // Convert.ToInt32 returns 0 for a null string and throws FormatException for text that
            // is not an integer.
            int iCountNub = Convert.ToInt32(CountNub);
            int start, end;
            // The page equal to Common.rootPageCount uses the fixed bounds RootPageSize and
            // RootPageCount instead of the formula.
            if (iCountNub == Common.rootPageCount)
            {
                start = Common.RootPageSize;
                end = Common.RootPageCount;
            }
            else
            {
                // Example: with dPageSize 10, dBaseCount 1, dLastPageCount 0 and page 3, start is
                // 10*(3-1)-10-0 = 10 and end is 30-1-0 = 29, so rows 10 to 28 are read.
                start = Common.dPageSize * (iCountNub - Common.dBaseCount) - Common.dPageSize - Common.dLastPageCount;
                end = Common.dPageSize * iCountNub - Common.dBaseCount - Common.dLastPageCount;
            }
            // A start past the last row returns an empty list. When start equals the row count,
            // the loop simply runs zero times.
            if (start > iCount)
                return rptList;
            // Clamping end to the row count lets the last page be shorter than the window without
            // reading past the table.
            if (end > iCount)
                end = iCount;
            // The index advances by one, so every row between start and
            // end is taken.
            for (int i = start; i < end; i++)
            {
                BTypeAPTotalReport Model = new BTypeAPTotalReport();
                Model.FBillerName_Dealer = dt.Rows[i]["FBillerName_Dealer"].ToString().Trim();
                Model.Amount_InitAR = dt.Rows[i]["Amount_InitAR"].ToString().Trim();
                Model.Amount_Bill = dt.Rows[i]["Amount_Bill"].ToString().Trim();
                Model.Amount_OtherAR = dt.Rows[i]["Amount_OtherAR"].ToString().Trim();
                Model.Amount_DN = dt.Rows[i]["Amount_DN"].ToString().Trim();
                Model.Discount_DN = dt.Rows[i]["Discount_DN"].ToString().Trim();
                // Amount_CN is filled from the 期初余额 column and Amount_VaryAP from 金额合计, not from
                // columns named after those properties.
                Model.Amount_CN = dt.Rows[i]["期初余额"].ToString().Trim();
                Model.Amount_VaryAP = dt.Rows[i]["金额合计"].ToString().Trim();
                rptList.Add(Model);
            }
            return rptList;
        }

        /// <summary>
        /// Same columns, paging and mapping as DealersGetList, but the data comes from GetDealersBTypeAPTotalLinearReport.
        /// </summary>
        public List<BTypeAPTotalReport> DealersGetLineList(string DbName, string EditionName, string stypeid_, string BTypeID_, int j, string CountNub, string UserId)
        {
            List<BTypeAPTotalReport> rptList = new List<BTypeAPTotalReport>();
            DataTable dt = DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(Common.GetEditionName(EditionName)).GetDealersBTypeAPTotalLinearReport(DbName, stypeid_, BTypeID_, j, UserId);
            int iCount = Convert.ToInt32(dt.Rows.Count);
            if (!dt.Columns.Contains("期初余额"))
            {
                DataColumn dc1 = dt.Columns.Add("期初余额", System.Type.GetType("System.Decimal"));
            }
            if (!dt.Columns.Contains("金额合计"))
            {
                DataColumn dc9 = dt.Columns.Add("金额合计", System.Type.GetType("System.Decimal"));
            }
            int iCountNub = Convert.ToInt32(CountNub);
            int start, end;
            // The fixed-bounds case and the windowing formula match DealersGetList, so a change to
            // the paging rules must be made in both methods.
            if (iCountNub == Common.rootPageCount)
            {
                start = Common.RootPageSize;
                end = Common.RootPageCount;
            }
            else
            {
                start = Common.dPageSize * (iCountNub - Common.dBaseCount) - Common.dPageSize - Common.dLastPageCount;
                end = Common.dPageSize * iCountNub - Common.dBaseCount - Common.dLastPageCount;
            }
            if (start > iCount)
                return rptList;
            if (end > iCount)
                end = iCount;
            for (int i = start; i < end; i++)
            {
                BTypeAPTotalReport Model = new BTypeAPTotalReport();
                Model.FBillerName_Dealer = dt.Rows[i]["FBillerName_Dealer"].ToString().Trim();
                Model.Amount_InitAR = dt.Rows[i]["Amount_InitAR"].ToString().Trim();
                Model.Amount_Bill = dt.Rows[i]["Amount_Bill"].ToString().Trim();
                Model.Amount_OtherAR = dt.Rows[i]["Amount_OtherAR"].ToString().Trim();
                Model.Amount_DN = dt.Rows[i]["Amount_DN"].ToString().Trim();
                Model.Discount_DN = dt.Rows[i]["Discount_DN"].ToString().Trim();
                Model.Amount_CN = dt.Rows[i]["期初余额"].ToString().Trim();
                Model.Amount_VaryAP = dt.Rows[i]["金额合计"].ToString().Trim();
                rptList.Add(Model);
            }
            return rptList;
        }

    }
    #endregion
}
