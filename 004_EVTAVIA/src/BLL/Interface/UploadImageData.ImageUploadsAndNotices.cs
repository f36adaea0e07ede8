using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace BLL.Interface
{
    /// <summary>The uploaded pictures of piece _200ok (tables wool_uploadimage, UploadImage_list, UploadImage_type of the
    /// account set ComId; an upload's key is its UploadId, held as BillNumberID) and the company's notices and promotions.</summary>
    public partial class UploadImageData
    {
        private static DBUtility.PhoneInterface.BasePhoneInterface Edition()
        {
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(DBUtility.SQLHelper.EditionVersion(DBUtility.PhoneInterface.EditionPath.WebEdition));
        }

        public bool ExistsUploadImage(string userId, string comId, string uploadId) { return Edition().UpLoadImagelistExists(comId, uploadId); }
        public bool DeleteUploadImage(string userId, string comId, string uploadId) { return Edition().UploadImageDelete(comId, uploadId); }
        public bool ExistsUploadImageList(string userId, string comId, string uploadId) { return Edition().UploadImageExists(comId, uploadId); }

        public bool DeleteUploadImageList(string userId, string comId, string uploadId)
        {
            return DBUtility.DbHelperSQL.NonQuery(DBUtility.DbHelperSQL.GetConnectionString(comId), CommandType.Text,
                "DELETE FROM UploadImage_list WHERE BillNumberID = @BillNumberID", new[] { new SqlParameter("@BillNumberID", uploadId ?? "") }) > 0;
        }

        public int InsertUploadImage(string userId, string comId, Model.UploadImage image)
        {
            if (image.BillNumberID == null) image.BillNumberID = image.UploadId;
            return Edition().UploadImageAdd(comId, image);
        }

        public int InsertUploadImageList(string userId, string comId, Model.UploadImage_list image)
        {
            if (image.BillNumberID == null) image.BillNumberID = image.UploadId;
            return Edition().UploadImagelistAdd(comId, image);
        }

        /// <summary>The pictures sent with an upload: a JSON array of objects, one row each.</summary>
        public DataTable GetImageTable(string imageBase)
        {
            return string.IsNullOrEmpty(imageBase) ? new DataTable() : JsonConvert.DeserializeObject<DataTable>(imageBase);
        }

        /// <summary>The picture type's row (its folder among its columns).</summary>
        public DataTable GetImageFolder(string userId, string comId, string imageCode) { return Edition().GetImageTypeById(comId, imageCode); }

        public DataTable GetComNotice(string comId, string userId, string strWhere) { return Edition().ManageNoticeGetList(comId, strWhere); }
        public DataTable GetComPromotion(string comId, string userId, string strWhere) { return Edition().ManagePromotionGetList(comId, strWhere); }
    }
}
