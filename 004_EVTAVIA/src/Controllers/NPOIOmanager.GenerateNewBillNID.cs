using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public static partial class NPOIOmanager
    {
        /// <summary>A new bill number id for a bill of the table, made by the login's web edition.</summary>
        public static string GenerateNewBillNID(BaseController controller, string table)
        {
            return WEBEditionNameManger.getPhoneInterfaceVersion(controller.EditionName).GenerateId();
        }
    }
}
