using Support;

namespace BLL.Interface
{
    public partial class GetStockReport
    {
        // How an edition shows a customer's balance and a quantity in large and small units (the unit rates it reads)
        // is not part of this source.
        private string GetBTypeAmount(string EditionName, string amount) { throw new HiddenLiteralException("How GetStockReport.GetBTypeAmount shows a balance for an edition is not part of this source."); }
        private string GetLargeSmall(string EditionName, string quantity) { throw new HiddenLiteralException("How GetStockReport.GetLargeSmall splits a quantity into large and small units is not part of this source."); }
    }
}
