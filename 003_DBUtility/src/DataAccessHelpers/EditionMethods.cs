using System.Data;

namespace DBUtility.WEBEditionName.DataAccessHelpers
{
    // Calls of a named method of the edition passed first (they need DraviDexV40 in the build); those of
    // BaseWEBEditionName are in EditionMethods.Base.cs.

    public static class PromotionRecorder
    {
        public static int InsertPtype(DraviDexV40 edition, string billNumberId, string ptypeId, string price, string dbName) { return edition.InsertPromotionPtype(billNumberId, ptypeId, price, dbName); }
    }
}

namespace Support
{
}
