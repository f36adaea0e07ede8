using System.Data;

namespace EVTAVIA
{
    /// <summary>The merchant's home-page pictures (Ma_MerchantImg1-3) of the dealer; their table is not named anywhere in the code.</summary>
    public partial class DealerEditionService
    {
        private readonly string connectionString;
        public DealerEditionService(string connectionString) { this.connectionString = connectionString; }
        public DataTable GetSavePath(string dealerId) { throw new Support.HiddenLiteralException("The query of DealerEditionService.GetSavePath is not part of this source."); }
        public void SaveFirstImg(string dealerId, int slot) { throw new Support.HiddenLiteralException("The query of DealerEditionService.SaveFirstImg is not part of this source."); }
    }
}
