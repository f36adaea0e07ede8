using System.Data;

namespace BLL
{
    /// <summary>The signing totals of piece .15, on 001's Belrator_Signing.</summary>
    public static partial class Belrator_SigningReports
    {
        /// <summary>
        /// This is an extension method, so it is called as signing.GetSignTotalData(...). As shown,
        /// it always throws and returns no table.
        /// </summary>
        public static DataTable GetSignTotalData(this BLL.Interface.Belrator_Signing signing, string ptName, string singPerId, string beginDay, string endDay, string vStoreId, string pageIndex, string pageSize)
        {
            throw new Support.HiddenLiteralException("The query of Belrator_Signing.GetSignTotalData (mileage and service times of the signings) is not part of this source.");
        }
    }
}
