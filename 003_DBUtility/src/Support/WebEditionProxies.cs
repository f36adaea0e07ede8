using System.Data;
using DBUtility.WEBEditionName;

namespace Support
{
    // Proxies for members of the web-edition classes, where the member is known from its signature.
    // Needs DBUtility.WEBEditionName (ERPV3IISolrarel, DraviDexV40) in the build; those of BaseWEBEditionName are in
    // WebEditionProxies.Base.cs.

    public static class InstanceHolder19
    {
        public static bool GetNoClient(DBUtility.WEBEditionName.ERPV3IISolrarel edition, string btypeId, string billNid, string dbName) => edition.GetNoClient(btypeId, billNid, dbName);
    }

    public static class SingletonHolder095
    {
        public static int InsertBtype(DraviDexV40 edition, string billNumberId, string btypeId, string dbName) => edition.InsertPromotionBtype(billNumberId, btypeId, dbName);
    }
}
