using DBUtility;
using DBUtility.PhoneInterface;

namespace EVTAVIA
{
    public static partial class Constant
    {
        /// <summary>The settlement system of the dealers' login: the site's edition (appSettings "EditionName").</summary>
        public static string BTYPE_SETTLEMENT_SYSTEM_All
        {
            get { return SQLHelper.EditionVersion(EditionPath.WebEdition); }
        }
    }
}
