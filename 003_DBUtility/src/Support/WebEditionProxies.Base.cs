using System.Data;
using DBUtility.WEBEditionName;

namespace Support
{
    // Proxies for members of BaseWEBEditionName, where the member is known from its signature.

    /// <summary>The edition's cross table of the given table (row, column and value fields).</summary>
    public static class PageDataLoader
    {
        public static DataTable Load(BaseWEBEditionName edition, DataTable table, string rowField, string columnField, string valueField) => edition.GetCrossTable(table, rowField, columnField, valueField);
        public static DataTable Invoke(BaseWEBEditionName edition, DataTable table, string rowField, string columnField, string valueField) => edition.GetCrossTable(table, rowField, columnField, valueField);
    }

    public static class SentinelHolder027 { public static int Invoke(BaseWEBEditionName edition, byte[] image, string dbName) { return edition.UpdateImage2(image, dbName); } }
    public static class SharedSlot049 { public static int Invoke(BaseWEBEditionName edition, byte[] image, string dbName) { return edition.UpdateImage3(image, dbName); } }
}
