using System.Runtime.CompilerServices;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Internal, so only code in this assembly can name it; it inherits ERPV3IISolrarel unchanged.
    /// </summary>
    internal class ERPV3IITop981 : ERPV3IISolrarel
    {
    }
}
