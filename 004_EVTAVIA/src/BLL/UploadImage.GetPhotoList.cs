using System.Data;

namespace BLL
{
    /// <summary>The photo list of piece .15.</summary>
    public partial class UploadImage : BLL.Interface.UploadImage
    {
        /// <summary>The photos the salesmen took: PtName the account set's database, filtered by user, customer, type and dates; a page of them.</summary>
        public DataTable GetPhotoList(string ptName, string userId, string depId, string customId, string startTime, string endTime, string imageType, string annexId, string pageIndex, string pageSize)
        {
            return Android.Page(DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(DBUtility.SQLHelper.EditionVersion(DBUtility.PhoneInterface.EditionPath.WebEdition))
                .GetPhotoList(ptName, startTime, endTime, imageType, userId, customId, depId), pageIndex, pageSize);
        }
    }
}
