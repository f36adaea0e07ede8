using System;
using System.Data;

namespace Model.JsonClass
{
    /// <summary>The clothing stock and bill-code reports of piece .17, on 003's Model.JsonClass.ReturnValue.</summary>
    public static partial class ReturnValueReports
    {
        /// <summary>
        /// Returns the exception rather than throwing it, so each extension below can end in throw
        /// Hidden(...) and still compile with its DataTable or string return type.
        /// </summary>
        private static Exception Hidden(string job) { return new Support.HiddenLiteralException("The query of ReturnValue." + job + " is not part of this source."); }

        public static DataTable GetFZStockAreaReport(this ReturnValue r, string sCompanyId, string dataId, string sCategoryLvl13Id, string sCategoryId, string sBrandId, string colours, string sizeId, string sName, int chartId) { throw Hidden("GetFZStockAreaReport"); }
        public static DataTable GetFZStockAreaDetailReport(this ReturnValue r, string sCompanyId, string dataId, string sCategoryLvl13Id, string sCategoryId, string sBrandId, string colours, string sizeId, string year1, string month1, string sName, int chartId) { throw Hidden("GetFZStockAreaDetailReport"); }
        public static string GetBillCodeFromGrasp(this ReturnValue r, string sCompanyId, string prefixChar, string serviceType, string storeOutPdaId, string manualCode, string shopId, string stockBillDate, string stockBillDateTime) { throw Hidden("GetBillCodeFromGrasp"); }
    }
}
