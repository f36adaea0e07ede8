using System;
using System.Data;
using System.Linq;

namespace BLL
{
    /// <summary>Price tracking (价格跟踪): the tables PriceTrack_&lt;kind&gt; of the business database, one row a price given.</summary>
    public partial class GetPriceTrackBLL
    {
        private static readonly string[] Kinds = { "Sale", "SaleOrder", "Buy", "BuyOrder", "Quote", "AskPrice" };

        /// <summary>The prices of the goods in the unit between the two dates, newest first; <paramref name="billType"/> is the kind of table.</summary>
        public DataTable GetPriceTrackOnLine(string dbName, string goodsId, string unitId, string beginDate, string endDate, string billType)
        {
            if (!Kinds.Contains(billType)) throw new ArgumentException("No price tracking of the kind " + billType);
            return new TableQuery().Must("PtypeId=@PtypeId", "@PtypeId", goodsId).And("UId=@UId", "@UId", unitId).Between("TrackTime", beginDate, endDate)
                .Select(dbName, "select * from PriceTrack_" + billType, "order by TrackTime desc");
        }
    }
}
