using System.Data;
using DBUtility.WEBEditionName;

namespace Support
{
    // Proxies for members of the web-edition classes, where the member is known from its signature.
    // Needs DBUtility.WEBEditionName.ERPV3IISolrarel in the build; SingletonHolder095 (DraviDexV40) is in
    // DataAccessHelpers/EditionMethods.cs, those of BaseWEBEditionName in WebEditionProxies.Base.cs.

    public static class InstanceHolder19
    {
        public static bool GetNoClient(DBUtility.WEBEditionName.ERPV3IISolrarel edition, string btypeId, string billNid, string dbName) => edition.GetNoClient(btypeId, billNid, dbName);
    }
}
