/*
 * Builds one page of a per-unit summary report as BTypeDetailReport objects. A data-layer object
 * chosen by EditionName returns the full result table for the given database, STypeID_, date range
 * and BTypeID_. The method then makes sure a fixed set of numeric-named columns exists, takes the
 * rows of the page that CountNub selects, and copies each row's cells into a report object as
 * trimmed strings. The data-layer call takes no page arguments, so paging is done here in memory
 * over the whole table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DBUtility.PhoneInterface;
namespace BLL.Interface
{
    public partial class GetStockReport : BaseInterfaceBLL
    {
        /// <summary>
        /// 应付汇总
        /// </summary>
        public List<BTypeDetailReport> GetReceivableList(string EditionName, string STypeID_, string BeginDate,
            string EndDate, string BTypeID_, string CountNub, string DbName)
        {
            // The edition name decides which BasePhoneInterface implementation runs the query, so
            // the same call can reach different data-layer versions.
            BasePhoneInterface dal = PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName);
            DataTable diffOption = new DataTable();
            List<BTypeDetailReport> detailList = new List<BTypeDetailReport>();
            diffOption = dal.GetReceivableList(DbName, STypeID_, BeginDate, EndDate, BTypeID_);
            // Each of these nine columns is added when missing because the object initializer
            // below reads it by name, and a missing column would throw. An added column holds
            // DBNull, so its fields come out as empty strings.
            if (diffOption.Columns.Contains("1842") == false)
            {
                diffOption.Columns.Add("1842", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1853") == false)
            {
                diffOption.Columns.Add("1853", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1889") == false)
            {
                diffOption.Columns.Add("1889", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1894") == false)
            {
                diffOption.Columns.Add("1894", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1913") == false)
            {
                diffOption.Columns.Add("1913", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1929") == false)
            {
                diffOption.Columns.Add("1929", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1008") == false)
            {
                diffOption.Columns.Add("1008", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1268") == false)
            {
                diffOption.Columns.Add("1268", typeof(decimal));
            }
            if (diffOption.Columns.Contains("1002") == false)
            {
                diffOption.Columns.Add("1002", typeof(decimal));
            }
            int RecordCount = diffOption.Rows.Count;
            // CountNub must parse as an integer, since Convert.ToInt32 throws on non-numeric text.
            int Size = Convert.ToInt32(CountNub);
            int MinLimit, MaxLimit;
            // The value 50 is handled apart from the paging formula. It yields the first fifty
            // rows, indexes 0 to 49, not the fiftieth ten-row page.
            if (Size == 50)
            {
                MinLimit = 0;
                MaxLimit = 50;
            }
            else
            {
                // For any value other than 50, pages are ten rows wide and begin at index (Size -
                // 1) * 10. For example, 1 reads indexes 0 to 9 and 2 reads 10 to 19.
                MinLimit = (Size - 1) * 10;
                MaxLimit = Size * 10;
            }
            // A page starting beyond the last row returns null, not an empty list. With 10 rows,
            // page 3 starts at 20 and returns null, while page 2 starts at 10, equal to the count,
            // and returns an empty list.
            if (MinLimit > RecordCount)
            {
                return null;
            }
            // Clamping keeps the last page short instead of reading past the table. With 25 rows,
            // page 3 reads indexes 20 to 24.
            if (MaxLimit > RecordCount)
            {
                MaxLimit = RecordCount;
            }
            for (int i = MinLimit; i < MaxLimit; i++)
            {
                // Most fields copy a cell's text as it is. ReceivableBalance instead passes column
                // 1002 through GetBTypeAmount together with the edition name. Named columns such
                // as BTypeID and Balance are not added above, so the query result must contain
                // them.
                detailList.Add(new BTypeDetailReport()
                {
                    BTypeID = diffOption.Rows[i]["BTypeID"].ToString().Trim(),
                    FullName = diffOption.Rows[i]["FullName"].ToString().Trim(),
                    PreTaxTotal = diffOption.Rows[i]["PreTaxTotal"].ToString().Trim(),
                    InitBillPrice = diffOption.Rows[i]["InitBillPrice"].ToString().Trim(),
                    SumPayType2 = diffOption.Rows[i]["SumPayType2"].ToString().Trim(),
                    ReceivableBalance = GetBTypeAmount(EditionName, diffOption.Rows[i]["1002"].ToString().Trim()),
                    Balance = diffOption.Rows[i]["Balance"].ToString().Trim(),
                    Discount = diffOption.Rows[i]["Discount"].ToString().Trim(),
                    POtherCost = diffOption.Rows[i]["POtherCost"].ToString().Trim(),
                    PreBillingOredr = diffOption.Rows[i]["1853"].ToString().Trim(),
                    SumTotal = diffOption.Rows[i]["SumTotal"].ToString().Trim(),
                    AdvBalance = diffOption.Rows[i]["1929"].ToString().Trim(),
                    FreeUnitCost = diffOption.Rows[i]["1842"].ToString().Trim(),
                    BQty = diffOption.Rows[i]["1889"].ToString().Trim(),
                    UsedLineOfCredit = diffOption.Rows[i]["1894"].ToString().Trim(),
                    PaymentAmount = diffOption.Rows[i]["1913"].ToString().Trim(),
                    DayOfMatuity = diffOption.Rows[i]["1008"].ToString().Trim(),
                });
            }
            // Callers get either null for an out-of-range page or a list of at most ten rows, or
            // at most fifty when CountNub is 50.
            return detailList;
        }
    }
}
