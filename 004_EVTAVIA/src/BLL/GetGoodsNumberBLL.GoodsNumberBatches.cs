using System.Data;

namespace BLL
{
    /// <summary>
    /// Batches (批次, the GoodsNumber of Fact_InoutPtypeSerial) of the business database <c>dbName</c>; a row whose
    /// OutKtypeTime is empty is still in stock. The bill type (TransiType) narrows the rows when given.
    /// </summary>
    public partial class GetGoodsNumberBLL
    {
        private const int TrackPageSize = 20;
        private readonly string billType;

        public GetGoodsNumberBLL() { }

        public GetGoodsNumberBLL(string billType) { this.billType = billType; }

        /// <summary>The batches starting with <paramref name="goodsNumbers"/> held in the stock: goods, dates and quantity.</summary>
        public DataTable GetGoodsNumber(string dbName, string billType, string goodsNumbers, string stockId)
        {
            return new TableQuery().And("GoodsNumber like @GoodsNumber", "@GoodsNumber", (goodsNumbers ?? "") + "%").And("InKtypeID=@KtypeID", "@KtypeID", stockId)
                .And("BillType=@BillType", "@BillType", billType).Also("OutKtypeTime is null")
                .Select(dbName, "select GoodsNumber,PtypeID,InKtypeID,ProduceDate,ValidDate,count(1) as Qty from Fact_InoutPtypeSerial", "group by GoodsNumber,PtypeID,InKtypeID,ProduceDate,ValidDate order by GoodsNumber");
        }

        /// <summary>The bills that moved the batch between the two dates, a page of 20 rows.</summary>
        public DataTable GetGoodsNumberTrack(string dbName, string billType, string goodsNumbers, string goodsId, string stockId, string beginDate, string endDate, string pageIndex)
        {
            return TableQuery.Page(new TableQuery().Must("GoodsNumber=@GoodsNumber", "@GoodsNumber", goodsNumbers).And("PtypeID=@PtypeID", "@PtypeID", goodsId)
                .And("InKtypeID=@KtypeID", "@KtypeID", stockId).And("BillType=@BillType", "@BillType", billType).Between("PostTime", beginDate, endDate)
                .Select(dbName, "select * from Fact_InoutPtypeSerial", "order by PostTime,ID"), pageIndex, TrackPageSize);
        }

        /// <summary>Where the batch lies: the quantity in stock a stock and goods.</summary>
        public DataTable GetStockByGoodsNumber(string dbName, string goodsNumbers, string stockId)
        {
            return new TableQuery().Must("GoodsNumber=@GoodsNumber", "@GoodsNumber", goodsNumbers).And("InKtypeID=@KtypeID", "@KtypeID", stockId)
                .And("BillType=@BillType", "@BillType", billType).Also("OutKtypeTime is null")
                .Select(dbName, "select InKtypeID,PtypeID,count(1) as Qty from Fact_InoutPtypeSerial", "group by InKtypeID,PtypeID order by InKtypeID");
        }
    }
}
