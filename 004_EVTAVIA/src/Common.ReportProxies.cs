namespace EVTAVIA
{
    /// <summary>
    /// The report helpers of AndroidWebSevice.StockReports.asmx.cs. GetValidate(n) with an index stands where a hidden string was
    /// (the map: "1869/1884 appear as literal ints where a secret string belongs"); the Get*() / JsonHelper.Get*(report, ...)
    /// pairs are proxies of a report class and its method, both hidden.
    /// </summary>
    public static partial class Common
    {
        /// <summary>The hidden string of that index.</summary>
        public static string GetValidate(int index) { return Support.StringTable.Get(index); }
        /// <summary>A request value as text: null as "", trimmed.</summary>
        public static string GetValidate(string value) { return value == null ? "" : value.Trim(); }

        public static object GetSaleTotalReport() { throw JsonHelper.Hidden("Common.GetSaleTotalReport"); }
        public static object GetStockARTotalReport() { throw JsonHelper.Hidden("Common.GetStockARTotalReport"); }
        public static object GetStockAreaReport() { throw JsonHelper.Hidden("Common.GetStockAreaReport"); }
        public static object GetStockCargoReport() { throw JsonHelper.Hidden("Common.GetStockCargoReport"); }
        public static object GetStockDetailReport() { throw JsonHelper.Hidden("Common.GetStockDetailReport"); }
        public static object GetStockFZReport() { throw JsonHelper.Hidden("Common.GetStockFZReport"); }
        public static object GetStockListXX() { throw JsonHelper.Hidden("Common.GetStockListXX"); }
        public static object GetStockReport() { throw JsonHelper.Hidden("Common.GetStockReport"); }
        public static object GetXNStockReport() { throw JsonHelper.Hidden("Common.GetXNStockReport"); }
    }
}
