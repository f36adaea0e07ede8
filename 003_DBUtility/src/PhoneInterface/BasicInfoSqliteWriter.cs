/*
 * Builds the parameters for the stored procedure Report_RepTableStockDetail from the date range,
 * product filter, warehouse filter and fixed constant values. It then runs the procedure against
 * the named database through SQLHelper and returns the resulting table.
 */
using Model;
using Support;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    internal partial class BasicInfoSqliteWriter : ReportPhoneInterface
    {
        public override DataTable GetStockDetailReport(string DbName, string SortID, string BeginDate, string EndDate, string PTypeID_, string BTypeID_, string ETypeID_, string KTypeID_, string STypeID_, string UserId)
        {
            DataTable dataTable = new DataTable();
            System.Collections.Generic.Dictionary<string, object> dictionary = new System.Collections.Generic.Dictionary<string, object>();
            dictionary.Add("@MainKindID", (object)IntConstants.GetIndex(168656));
            dictionary.Add("@BillTypeID", (object)PTypeID_);
            // int.Parse throws on a null or non-numeric warehouse id; a parsed zero is sent as an
            // empty string, so "0" becomes "" while "12" passes through unchanged.
            dictionary.Add("@khid", (int.Parse(KTypeID_) == 0) ? "" : KTypeID_);
            dictionary.Add("@BeginDate", (object)BeginDate);
            dictionary.Add("@EndDate", (object)EndDate);
            dictionary.Add("@interid", (object)IntConstants.GetIndex(168660));
            dictionary.Add("@whereSql", "");
            dictionary.Add("@UserControlEmpType", (object)IntConstants.GetIndex(168664));
            dictionary.Add("@CheckType", (object)IntConstants.GetIndex(168668));
            dictionary.Add("@IsTax", (object)IntConstants.GetIndex(168672));
            dictionary.Add("@IsSon", (object)IntConstants.GetIndex(168676));
            // The field, sort and large-number options are all sent as empty strings.
            dictionary.Add("@Field1", (object)"");
            dictionary.Add("@Field2", (object)"");
            dictionary.Add("@Field3", (object)"");
            dictionary.Add("@SortCondition", (object)"");
            dictionary.Add("@SortIDCondition", (object)"");
            dictionary.Add("@isUseLargeNumber", (object)"");
            dictionary.Add("@isUseLargeVipkaNumber", (object)"");
            // The helper receives the empty table, and its return value replaces it, so the caller
            // gets whatever table the helper hands back.
            dataTable = SQLHelper.RunProcedureToLocalUsingParamArray(DbName, "Report_RepTableStockDetail", dataTable, dictionary);
            return dataTable;
        }
    }
}
