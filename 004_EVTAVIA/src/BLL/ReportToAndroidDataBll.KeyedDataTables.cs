using System;
using System.Data;
using Model.JsonClass;

namespace BLL
{
    /// <summary>The keyed table queries of piece .16 (SKey-driven lists of goods, stores, customers, rights, orders).</summary>
    public static partial class ReportToAndroidDataBll
    {
        /// <summary>
        /// Builds the exception each query below throws, with that query's name in the message.
        /// </summary>
        private static Exception Hidden(string job) { return new Support.HiddenLiteralException("The query of ReportToAndroidDataBll." + job + " is not part of this source."); }

        public static DataTable GetProductionBillListDataTable(GetProductionBillListObject request) { throw Hidden("GetProductionBillListDataTable"); }
        public static DataTable GetProductionBillDetailDataTable(GetProductionBillDetailObject request) { throw Hidden("GetProductionBillDetailDataTable"); }
        /// <summary>
        /// The SKey-driven lists share one parameter order: sKey, onlyString, sortId, startId,
        /// startRows, endRows, the drag-drop, check and other-drop strings, then para1 and para2.
        /// All of them are strings.
        /// </summary>
        public static DataTable GetPtypeDataTable(string sKey, string onlyString, string sortId, string startId, string startRows, string endRows, string dragDropString, string checkString, string otherDropString, string para1, string para2) { throw Hidden("GetPtypeDataTable"); }
        public static DataTable GetStockDataTable(string sKey, string onlyString, string sortId, string startId, string startRows, string endRows, string dragDropString, string checkString, string otherDropString, string para1, string para2) { throw Hidden("GetStockDataTable"); }
        public static DataTable GetBtypeDataTable(string sKey, string onlyString, string sortId, string startId, string startRows, string endRows, string dragDropString, string checkString, string otherDropString, string para1, string para2) { throw Hidden("GetBtypeDataTable"); }
        /// <summary>
        /// This one has no sortId, so its arguments from startId onward sit one place earlier than
        /// in its neighbours. Positional callers must not copy another call's argument list.
        /// </summary>
        public static DataTable GetEmployeeDataTable(string sKey, string onlyString, string startId, string startRows, string endRows, string dragDropString, string checkString, string otherDropString, string para1, string para2) { throw Hidden("GetEmployeeDataTable"); }
        public static DataTable GetDepartmentDataTable(string sKey, string onlyString, string sortId, string startId, string startRows, string endRows, string dragDropString, string checkString, string otherDropString, string para1, string para2) { throw Hidden("GetDepartmentDataTable"); }
        /// <summary>
        /// This one uses its own names and order: relationSKeyIdArray comes second, and there are
        /// no para1 or para2.
        /// </summary>
        public static DataTable GetBillTypeDataTable(string sKey, string relationSKeyIdArray, string sKeyOnly, string sKeySortId, string sKeyStartId, string sKeyStartRows, string sKeyEndRows, string dragDropString, string checkString, string otherDropString) { throw Hidden("GetBillTypeDataTable"); }
        public static DataTable GetSTypeDataTable(string sKey, string onlyString, string sortId, string startId, string startRows, string endRows, string dragDropString, string checkString, string otherDropString, string para1, string para2) { throw Hidden("GetSTypeDataTable"); }
        public static DataTable GetUserIDDataTable(string belratorGuid, string para1, string para2) { throw Hidden("GetUserIDDataTable"); }
        public static DataTable GetReportDaySumMaryDataTable(string sKey, string billTypeId, string btypeId, string billOrderStatus, string billStatus) { throw Hidden("GetReportDaySumMaryDataTable"); }
        /// <summary>
        /// library is typed as object, so the compiler does not check what is passed.
        /// </summary>
        public static DataTable GetReportPowerDataTable(object library, string userId, string wintronKey, string hidToken) { throw Hidden("GetReportPowerDataTable"); }
        public static DataTable GetReportALLPowerDataTable(string belratorValue, string userId, string wintronKey, string hidToken) { throw Hidden("GetReportALLPowerDataTable"); }
        /// <summary>
        /// The page number is an int, while pagecount and limit stay strings. The detail report
        /// below has the same signature.
        /// </summary>
        public static DataTable GetSaleOrderPTypeSumReportDataTable(string sKey, string date1, string date2, string usrid, string billTypeId, string btypeId, string deptId, string empId, string overBillStatus, string billStatus, string stypeId, string warehouseId, string shopId, string orgId, string colorId, string sizeId, string pTypeBigClassId, string pBarCode, string pagecount, string limit, int page) { throw Hidden("GetSaleOrderPTypeSumReportDataTable"); }
        public static DataTable GetSaleOrderPTypeDetailReportDataTable(string sKey, string date1, string date2, string usrid, string billTypeId, string btypeId, string deptId, string empId, string overBillStatus, string billStatus, string stypeId, string warehouseId, string shopId, string orgId, string colorId, string sizeId, string pTypeBigClassId, string pBarCode, string pagecount, string limit, int page) { throw Hidden("GetSaleOrderPTypeDetailReportDataTable"); }
    }
}
