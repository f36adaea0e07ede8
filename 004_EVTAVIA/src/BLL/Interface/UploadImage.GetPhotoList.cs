using System.Data;

namespace BLL.Interface
{
    public partial interface UploadImage
    {
        /// <summary>
        /// Every argument is a string, including the dates and the paging values. Implementers do
        /// their own parsing and decide what an empty value means.
        /// </summary>
        DataTable GetPhotoList(string ptName, string userId, string depId, string customId, string startTime, string endTime, string imageType, string annexId, string pageIndex, string pageSize);
    }
}
