namespace BLL
{
    /// <summary>
    /// The virtual stock's distribution (虚拟库存分布表) of AndroidWebSevice.ReceivablePayableReports.asmx.cs. The editions' GetXNStockAreaReport takes a
    /// database, goods/stock ids and decimal places, none of which the request carries (it has the checked token, working
    /// area, agency, work group, staff, customer and material filters), and the abi_xnsto_area table stands in no schema here.
    /// </summary>
    public static partial class App_abi_xnsto_area
    {
        public static object GetXNStockAreaReport(int accId, string orgId, string bdGuide, string workingAreaResource, string isIncludeAgency, string beginDate, string endDate, string workGroupGuide, string humanGuide, string custGuide, string matGuide)
        {
            throw new Support.HiddenLiteralException("The query of App_abi_xnsto_area.GetXNStockAreaReport is not part of this source.");
        }
    }
}
