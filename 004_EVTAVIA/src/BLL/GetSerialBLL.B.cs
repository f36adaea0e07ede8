using System.Data;

namespace BLL
{
    /// <summary>
    /// Serial numbers (序列号), from the table Fact_InoutPtypeSerial of the business database <c>dbName</c> (one row a serial
    /// in a bill: goods PtypeID, stock InKtypeID, bill BillNumberid and BillType, State, dates). Empty filters are left out.
    /// </summary>
    public partial class GetSerialBLL
    {
        /// <summary>The serials starting with <paramref name="serial"/>, of the goods, stock and bill type asked.</summary>
        public DataTable GetSerial(string dbName, string serial, string goodsId, string stockId, string billType)
        {
            return new TableQuery().And("Serial like @Serial", "@Serial", serial == "" ? null : serial + "%").And("PtypeID=@PtypeID", "@PtypeID", goodsId)
                .And("InKtypeID=@KtypeID", "@KtypeID", stockId).And("BillType=@BillType", "@BillType", billType)
                .Select(dbName, "select Serial,PtypeID,InKtypeID,GoodsNumber,State,InKtypeTime from Fact_InoutPtypeSerial", "order by Serial");
        }

        /// <summary>The bills that moved the serial between the two dates, oldest first.</summary>
        public DataTable GetSerialTrackOnLine(string dbName, string serial, string beginDate, string endDate)
        {
            return new TableQuery().Must("Serial=@Serial", "@Serial", serial).Between("PostTime", beginDate, endDate)
                .Select(dbName, "select * from Fact_InoutPtypeSerial", "order by PostTime,ID");
        }

        /// <summary>The serials of the goods in the stock, in the state asked.</summary>
        public DataTable GetSerialStock(string dbName, string serial, string goodsId, string stockId, string status)
        {
            return new TableQuery().And("Serial like @Serial", "@Serial", serial == "" ? null : serial + "%").And("PtypeID=@PtypeID", "@PtypeID", goodsId)
                .And("InKtypeID=@KtypeID", "@KtypeID", stockId).And("State=@State", "@State", status)
                .Select(dbName, "select * from Fact_InoutPtypeSerial", "order by Serial");
        }

        /// <summary>The serials of a bill (draft or posted), of the goods asked, between the two dates.</summary>
        public DataTable GetSerialBill(string dbName, string serial, string billType, string billNumber, string goodsId, string beginDate, string endDate)
        {
            return new TableQuery().And("BillNumberid=@BillNumberid", "@BillNumberid", billNumber).And("BillType=@BillType", "@BillType", billType)
                .And("PtypeID=@PtypeID", "@PtypeID", goodsId).And("Serial like @Serial", "@Serial", serial == "" ? null : serial + "%").Between("PostTime", beginDate, endDate)
                .Select(dbName, "select * from Fact_InoutPtypeSerial", "order by ID");
        }
    }
}
