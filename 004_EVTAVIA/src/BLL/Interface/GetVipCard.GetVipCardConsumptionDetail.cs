using System.Data;

namespace BLL.Interface
{
    public partial class GetVipCard
    {
        /// <summary>The lines of a VIP card's consumption bill; count is their number.</summary>
        public DataTable GetVipCardConsumptionDetail(string billNo, string dataId, string companyId, string nlog, string sName, bool all, out int count)
        {
            throw new Support.HiddenLiteralException("The query of GetVipCard.GetVipCardConsumptionDetail is not part of this source.");
        }
    }
}
