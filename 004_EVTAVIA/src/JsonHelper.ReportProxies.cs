namespace EVTAVIA
{
    /// <summary>The report proxies of AndroidWebSevice.StockReports.asmx.cs: report.Method(...) as JSON, with the report class and method hidden.</summary>
    public static partial class JsonHelper
    {
        /// <summary>
        /// Returns the exception rather than throwing it, so each proxy below can be written as
        /// throw Hidden(...) and still compile with its string return type. The text passed in only
        /// names the proxy in the message.
        /// </summary>
        internal static Support.HiddenLiteralException Hidden(string proxy) { return new Support.HiddenLiteralException("The member that " + proxy + " stands for is hidden; it is not part of this source."); }

        public static string GetStockARTotalReport(object report, string AdminID, string AdminDepartID, string AdminType, string ManageDepartID, string EndYM) { throw Hidden("JsonHelper.GetStockARTotalReport"); }
        public static string GetSaleTotalReport(object report, string AdminID, string AdminDepartID, string AdminType, string StartYM, string EndYM) { throw Hidden("JsonHelper.GetSaleTotalReport"); }
        public static string GetStockReport(object report, string AdminID, string TownID, string AdminType, string ManageDepartID, string follows, string form, int PackageType, string IsRate, string ComputeType, string SaleType) { throw Hidden("JsonHelper.GetStockReport"); }
        public static string GetStockFZReport(object report, string AdminID, string AdminType, string ManageDepartID, string follows, string form, string CName, int PackageType, string StartTime, string EndTime, string code, string code2, string TownID, string IsRate) { throw Hidden("JsonHelper.GetStockFZReport"); }
        public static string GetStockLinearReport(object report, string AdminID, string AdminType, string ManageDepartID, string follows, string form, int PackageType, string ComputeType, string IsRate, string TownID, string SaleType) { throw Hidden("JsonHelper.GetStockLinearReport"); }
        public static string GetStockDetailReport(object report, string AdminID, string AdminType, string ManageDepartID, string StartTime, string EndTime, string CName, string form, string Name, string Mobile, string TownID, string OnlyMarkers, string IsRate) { throw Hidden("JsonHelper.GetStockDetailReport"); }
        public static string GetStockCargoReport(object report, string AdminID, string FactoryID, string ManageDepartID, string ProductType, string StyleOfPacking, string ProductID) { throw Hidden("JsonHelper.GetStockCargoReport"); }
        public static string GetStockAreaReport(object report, string AdminID, string AdminType, string ManageDepartID, string CargoID, string WareHouse, string ProductType, string StyleOfPacking, string FactoryID, string ProductID) { throw Hidden("JsonHelper.GetStockAreaReport"); }
        public static string DelarsGetStockAreaReport(object report, string AdminID, string AdminType, string ManageDepartID, string CargoID, string WareHouse, string ProductType, string StyleOfPacking, string FactoryID) { throw Hidden("JsonHelper.DelarsGetStockAreaReport"); }
        public static string GetXNStockReport(object report, string AdminID, string AdminType, string ManageDepartID, string Name, string Mobile, string follows, int PackageType, string form, string TownID) { throw Hidden("JsonHelper.GetXNStockReport"); }
    }
}
