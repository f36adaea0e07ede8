using System.Collections.Generic;
using BLL.Interface;
using DBUtility;
using DBUtility.PhoneInterface;

namespace BLL
{
    /// <summary>
    /// Serial numbers (序列号), handed on to 001's GetSerialTrack for the site's edition (appSettings "EditionName"), branch "".
    /// The request's fields that GetSerialTrack takes no parameter for (goods or transit type, status, dates, the serial of
    /// a bill) are not passed on; the bill's draft/business flag, which the request lacks, goes on as "".
    /// </summary>
    public partial class GetSerialBLL
    {
        private static string Edition { get { return SQLHelper.EditionVersion(EditionPath.WebEdition); } }

        public List<GetSerialTrack.Serials> GetSerial(string dbName, string serial, string goodsId, string stockId, string billType)
        {
            return new GetSerialTrack().GetSerial(dbName, Edition, "", stockId, serial);
        }

        public List<GetSerialTrack.SerialTrack> GetSerialTrackOnLine(string dbName, string serial, string beginDate, string endDate)
        {
            return new GetSerialTrack().GetSerialTrackOnLine(dbName, Edition, "", serial);
        }

        public List<GetSerialTrack.SerialStock> GetSerialStock(string dbName, string serial, string goodsId, string stockId, string status)
        {
            return new GetSerialTrack().GetSerialStock(dbName, Edition, "", stockId, goodsId);
        }

        public string GetSerialBill(string dbName, string serial, string billType, string billNumber, string goodsId, string beginDate, string endDate)
        {
            return new GetSerialTrack().GetSerialBill(dbName, Edition, "", billNumber, billType, "", goodsId);
        }
    }
}
