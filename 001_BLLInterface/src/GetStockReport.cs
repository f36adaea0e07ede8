/*
 * Builds one page of a stock-by-area report for a phone client. It picks a back-end interface by
 * edition, fetches the whole result as a DataTable, and makes sure some optional columns exist. It
 * then uses the page number in CountNub to pick a row window and copies every seventh row in that
 * window into a StockAreaReport.
 */
using System;
using System.Collections.Generic;
using Model;
using DBUtility.PhoneInterface;
using System.Data;
using System.Data.SqlClient;
namespace BLL.Interface
{
    public partial class GetStockReport : BaseInterfaceBLL
    {
        /// <summary>
        /// Of the string parameters, only CountNub is parsed here, into an integer page number;
        /// Convert.ToInt32 throws FormatException on non-numeric text. The others go straight to
        /// the query.
        /// </summary>
        public List<StockAreaReport> GetStockAreaReport(string EditionName,
       string SortID,
                                              string KTypeID_,
                                              string PTypeID_,
                                              string STypeID_,
                                              string CountNub,
                                              string UserId,
                                              string DbName,
                                              string CargoID)
        {
            List<StockAreaReport> pList = new List<StockAreaReport>();
            // The edition name picks which BasePhoneInterface implementation runs the query, so
            // one report method can be served by different back ends.
            BasePhoneInterface pBasePhoneInterface = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable pDataTable = new DataTable();
            // A fixed string is passed as the sixth argument, between the caller's type filters
            // and the user id.
            pDataTable = pBasePhoneInterface.GetStockAreaReport(DbName, SortID, KTypeID_, PTypeID_, STypeID_, "KuCunShuoMingDanWei", UserId, CargoID);
           
         
           
            //加入列
            if (!pDataTable.Columns.Contains("bunitname"))
            {
                // A column the query did not return is added as an empty string column, so the
                // reads below still find it. Its cells hold DBNull, whose ToString gives an empty
                // string. Columns such as productcode, junjiabc, qty, lastdate and the p/z unit
                // fields are not added here and must come from the query, or the DataRow indexer
                // throws ArgumentException.
                pDataTable.Columns.Add("bunitname", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("bunitnum"))
            {
                pDataTable.Columns.Add("bunitnum", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("ckname"))
            {
                pDataTable.Columns.Add("ckname", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("zliangxiaolei"))
            {
                pDataTable.Columns.Add("zliangxiaolei", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("typename"))
            {
                pDataTable.Columns.Add("typename", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("productname"))
            {
                pDataTable.Columns.Add("productname", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("junjiaqc"))
            {
                pDataTable.Columns.Add("junjiaqc", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("kunitname"))
            {
                pDataTable.Columns.Add("kunitname", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("kunitnum"))
            {
                pDataTable.Columns.Add("kunitnum", System.Type.GetType("System.String"));
            }
            // The columns named "4417" and "4436" are later copied into ProductStandard and
            // ProductType.
            if (!pDataTable.Columns.Contains("4417"))
            {
                pDataTable.Columns.Add("4417", System.Type.GetType("System.String"));
            }
            if (!pDataTable.Columns.Contains("4436"))
            {
                pDataTable.Columns.Add("4436", System.Type.GetType("System.String"));
            }
            int Count = pDataTable.Rows.Count;
            int intCountNub = Convert.ToInt32(CountNub);
            int startrow = 0, endrow = 0;
            // Page one uses a fixed window starting at row 875 and ending before row 882.
            if (intCountNub == 1)
            {
                startrow = 875;
                endrow = 882;
            }
            else
            {
                // Other pages take a window of up to 16 rows. For CountNub 2, startrow is 25*1-20
                // = 5 and endrow is 50-29 = 21.
                startrow = 25 * (intCountNub - 1) - 15 - 5;
                endrow = 25 * intCountNub - 24 - 5;
            }
            // A start past the row count gives an empty list. A start equal to Count passes this
            // test, but the window clamped below is then empty, so the loop does not run.
            if (startrow > Count)
            {
                return pList;
            }
            if (endrow > Count)
            {
                endrow = Count;
            }
            // The step of 7 takes every seventh row in the window. CountNub 2 reads rows 5, 12 and
            // 19; page one reads only row 875.
            for (int i = startrow; i < endrow; i += 7)
            {
                StockAreaReport pReport = new StockAreaReport();
                pReport.ProductName = pDataTable.Rows[i]["productname"].ToString();
                pReport.ProductCode = pDataTable.Rows[i]["productcode"].ToString();
                pReport.TypeName = pDataTable.Rows[i]["typename"].ToString();
                pReport.CkName = pDataTable.Rows[i]["ckname"].ToString();
                pReport.ZliangXiaoLei = pDataTable.Rows[i]["zliangxiaolei"].ToString();
                pReport.KUnitName = pDataTable.Rows[i]["kunitname"].ToString();
                pReport.KUnitNum = pDataTable.Rows[i]["kunitnum"].ToString();
                pReport.JunjiaQC = pDataTable.Rows[i]["junjiaqc"].ToString();
                pReport.JunjiaBC = pDataTable.Rows[i]["junjiabc"].ToString();
                pReport.Qty = pDataTable.Rows[i]["qty"].ToString();
                pReport.LastDate = pDataTable.Rows[i]["lastdate"].ToString();
                pReport.PUnitName = pDataTable.Rows[i]["punitname"].ToString();
                pReport.PUnitNum = pDataTable.Rows[i]["punitnum"].ToString();
                pReport.ZUnitName = pDataTable.Rows[i]["zunitname"].ToString();
                pReport.ZUnitNum = pDataTable.Rows[i]["zunitnum"].ToString();
                pReport.BUnitName = pDataTable.Rows[i]["bunitname"].ToString();
                pReport.BUnitNum = pDataTable.Rows[i]["bunitnum"].ToString();

                pReport.ProductStandard = pDataTable.Rows[i]["4417"].ToString();
                pReport.ProductType = pDataTable.Rows[i]["4436"].ToString();

                pList.Add(pReport);
            }
            // The list keeps the table's row order and may be empty.
            return pList;
        }
    }
}
