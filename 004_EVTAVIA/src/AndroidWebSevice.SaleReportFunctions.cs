namespace EVTAVIA
{
    public partial class AndroidWebSevice
    {
        // The sales reports of AndroidWebSevice.SaleReports.asmx.cs run on a report engine: the request carries names and values (not the
        // ids that the editions' Get*SaleReport methods of 003 take), sort ids and fields, a data source, sheet codes and a
        // report key (keyId, an int-constant index). No 001/003 class holds that engine, so the queries are not part of this source.
        private string GetPTypeSaleReportFun(JsonClass.GetPTypeSaleReportRootObject request) { throw SaleReportHidden("GetPTypeSaleReportFun"); }
        private string GetBTypeSaleReportFun(JsonClass.GetPTypeSaleReportRootObject request) { throw SaleReportHidden("GetBTypeSaleReportFun"); }
        private string GetStockSaleReportFun(JsonClass.GetPTypeSaleReportRootObject request) { throw SaleReportHidden("GetStockSaleReportFun"); }
        private string GetEmployeeSaleReportFun(JsonClass.GetEmployeeSaleReportRootObject request) { throw SaleReportHidden("GetEmployeeSaleReportFun"); }
        private string GetSaleDetailReportFun(JsonClass.GetSaleDetailReportRootObject request) { throw SaleReportHidden("GetSaleDetailReportFun"); }
        private string GetSaleReportFun(JsonClass.GetSaleDetailReportRootObject request) { throw SaleReportHidden("GetSaleReportFun"); }
        private string GetFZSaleDetailFun(JsonClass.GetSaleDetailReportRootObject request) { throw SaleReportHidden("GetFZSaleDetailFun"); }

        private static Support.HiddenLiteralException SaleReportHidden(string helper) { return new Support.HiddenLiteralException("The query of AndroidWebSevice." + helper + " is not part of this source."); }
    }
}
