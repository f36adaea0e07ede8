namespace DBUtility.PhoneInterface
{
    // Members that SyraNixV81 calls on itself by these names.
    public partial class SyraNixV81
    {
        static Support.HiddenLiteralException Hidden(string name) { return new Support.HiddenLiteralException("The value of " + name + " is not part of this source."); }

        // Edition names compared with EditionName; their values are not part of this source.
        protected static string FoodPharma { get { throw Hidden("FoodPharma"); } }
        protected static string Wineway { get { throw Hidden("Wineway"); } }

        protected static readonly PhoneParCondition GetPar = new PhoneParCondition();
    }

    public class PhoneParCondition
    {
        /// <summary>The user's rights condition on the base types; its SQL is not part of this source.</summary>
        public string GetPar(string dbName, string kind, string defaultCondition) { throw new Support.HiddenLiteralException("The condition of GetPar.GetPar is not part of this source."); }
    }

    // Constants of SyraNixV81 whose values are not part of this source.
    public static class PermissionID
    {
        public static string ALLPermission { get { throw Hidden("ALLPermission"); } }
        public static string PTypePermission { get { throw Hidden("PTypePermission"); } }
        public static string StorePermission { get { throw Hidden("StorePermission"); } }
        public static string ZERO { get { throw Hidden("ZERO"); } }
        static Support.HiddenLiteralException Hidden(string n) { return new Support.HiddenLiteralException("The value of PermissionID." + n + " is not part of this source."); }
    }

    public static class BillTypeSpecial
    {
        public static int 采购 { get { throw Hidden("采购"); } }
        public static int 销售 { get { throw Hidden("销售"); } }
        public static int 采购退货 { get { throw Hidden("采购退货"); } }
        public static int 销售退货 { get { throw Hidden("销售退货"); } }
        public static int 其他入库 { get { throw Hidden("其他入库"); } }
        public static int 其他出库 { get { throw Hidden("其他出库"); } }
        static Support.HiddenLiteralException Hidden(string n) { return new Support.HiddenLiteralException("The value of BillTypeSpecial." + n + " is not part of this source."); }
    }

    public class BillPrintJs
    {
        /// <summary>The server's date in the print form; the form is not part of this source.</summary>
        public string GetDateServerGetDate(string dbName) { throw new Support.HiddenLiteralException("The form of BillPrintJs.GetDateServerGetDate is not part of this source."); }
    }

    public static class GetDefaultType
    {
        public static bool IsNullsStr(string value) { return string.IsNullOrEmpty(value); }
    }
}

namespace DBUtility
{
    public static class FilterSql
    {
        public static bool GetIn(string value, string other) { return string.Equals(value, other); }
        public static string GetStr(object value) { return value == null ? "" : value.ToString(); }
        /// <summary>The rows the edition shows; the filter is not part of this source.</summary>
        public static System.Data.DataTable FilterDT(System.Data.DataTable table) { throw new Support.HiddenLiteralException("The filter of FilterSql.FilterDT is not part of this source."); }
    }
}
