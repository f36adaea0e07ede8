using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Calls of a named method of the edition passed first (they need the edition classes in the build).

    public static class PromotionRecorder
    {
        public static int InsertPtype(DraviDexV40 edition, string billNumberId, string ptypeId, string price, string dbName) { return edition.InsertPromotionPtype(billNumberId, ptypeId, price, dbName); }
    }

    public static class PageDataLoader
    {
        public static DataTable Load(BaseWEBEditionName edition, DataTable table, string rowField, string columnField, string valueField) { return Support.PageDataLoader.Load(edition, table, rowField, columnField, valueField); }
    }
}
