using System.Data.Common;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IITop94 : ERPV3IISolrarel
    {
        /// <summary>
        /// Adds only a public parameterless constructor; behaviour comes from ERPV3IISolrarel.
        /// </summary>
        public ERPV3IITop94()
        {

        }
    }
}
