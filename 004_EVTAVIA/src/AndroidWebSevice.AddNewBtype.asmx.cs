/*
 * Receives a JSON customer record from a web client and decodes up to three optional base64 images
 * (business licence, legal person ID, first shareholder ID) into files under the upload path. It
 * then passes the record plus the saved relative paths to AddBtypeBLL.AddBtype and returns that
 * call's string result as-is. Each image goes through the same steps: decode it, make sure the
 * directory exists, build a name from the user's folder and the current time, map it to a physical
 * path and save it. A missing image leaves its path as an empty string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using BLL;
using BLL.Interface;
using DBUtility;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {


        #region  客户相关的方法


        #region   客户基本信息


        /// <summary>
        /// 客户基本信息新增
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "客户基本信息新增")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddNewBtype(string BelratorValue)
        {
            // The whole request arrives as one JSON string and is deserialized into
            // AddNewBtypeRootObject, whose image fields hold base64 text rather than file paths.
            AddNewBtypeRootObject model = JsonConvert.DeserializeObject<AddNewBtypeRootObject>(BelratorValue);
            // These stay empty unless the matching image is handled, and empty values are what
            // AddBtype receives for absent images.
            string STRYZPCP = "";//营业执照照片上传路径
            string STRFRZMZ = "";//法人身份证
            string STRGDSFZ = "";//股东1身份证正面
            AddBtypeBLL bll = new AddBtypeBLL();
            // Any exception while decoding or saving an image lands in the empty catch, so the
            // later images are skipped. The record is still added with whichever paths were
            // assigned before the exception.
            try
            {
                DateTime time;
                if (!String.IsNullOrEmpty(model.STRYZPCP))
                {
                    //把营业执照的base64编码转换为图片
                    Bitmap bitmap = new Bitmap(Image.FromStream(new MemoryStream(Convert.FromBase64String(model.STRYZPCP))));
                    // The existence check uses TempFilepath joined with UploadFilepath, while the
                    // saved file is mapped from UploadFilepath plus the user's folder.
                    string uploadDir = MyUpload.TempFilepath + MyUpload.UploadFilepath;//拼接路径
                    if (!Directory.Exists(uploadDir))//判断是否有这个文件路径，没有则创建新的文件路径
                    {
                        DirectoryInfo dir = Directory.CreateDirectory(uploadDir);
                    }
                    // The time is formatted as "yyyy-MM-dd HH:mm:ss" and then stripped of dashes,
                    // spaces and colons, giving a 14-digit yyyyMMddHHmmss name followed by ".jpg".
                    time = DateTime.Now;
                    //生成图片上传名
                    STRYZPCP = MyUpload.UploadFilepath + bll.GetUploadFolder(model.UserName) + time.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "") + ".jpg";
                    // Server.MapPath turns the relative virtual path into a physical one, and the
                    // relative form is what gets stored.
                    bitmap.Save(HttpContext.Current.Server.MapPath(STRYZPCP), MyUpload.BitmapType);
                    bitmap.Dispose();
                }
                if (!String.IsNullOrEmpty(model.STRFRZMZ))
                {
                    //把法人身份证的base64编码转换为图片
                    Bitmap bitmap2 = new Bitmap(Image.FromStream(new MemoryStream(Convert.FromBase64String(model.STRFRZMZ))));
                    string uploadDir = MyUpload.TempFilepath + MyUpload.UploadFilepath;//拼接路径
                    if (!Directory.Exists(uploadDir))
                    {
                        DirectoryInfo dir = Directory.CreateDirectory(uploadDir);
                    }
                    time = DateTime.Now;
                    //生成法人身份证图片名
                    STRFRZMZ = MyUpload.UploadFilepath + bll.GetUploadFolder(model.UserName) + time.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "") + ".jpg";
                    bitmap2.Save(HttpContext.Current.Server.MapPath(STRFRZMZ), MyUpload.BitmapType);
                    bitmap2.Dispose();
                }
                if (!String.IsNullOrEmpty(model.STRGDSFZ))
                {
                    //把股东1身份证的base64编码转换为图片
                    Bitmap bitmap3 = new Bitmap(Image.FromStream(new MemoryStream(Convert.FromBase64String(model.STRGDSFZ))));
                    string uploadDir = MyUpload.TempFilepath + MyUpload.UploadFilepath;//拼接路径
                    if (!Directory.Exists(uploadDir))
                    {
                        DirectoryInfo dir = Directory.CreateDirectory(uploadDir);
                    }
                    time = DateTime.Now;
                    //生成股东1身份证正面照
                    STRGDSFZ = MyUpload.UploadFilepath + bll.GetUploadFolder(model.UserName) + time.ToString("yyyy-MM-dd HH:mm:ss").Replace("-", "").Replace(" ", "").Replace(":", "") + ".jpg";
                    bitmap3.Save(HttpContext.Current.Server.MapPath(STRGDSFZ), MyUpload.BitmapType);
                    bitmap3.Dispose();
                }

            }
            catch
            {

            }
            // Runs after the try/catch whether or not every image was saved.
            return bll.AddBtype(model.BtypeName, model.ShortName, model.Contact, model.Tel, model.UserName, model.Address, model.Email, model.Region, model.TaxNumber, model.BankName, model.BankAccount, model.LegalPerson, model.Shareholder, STRYZPCP, STRFRZMZ, STRGDSFZ, model.Status, model.Remark, model.CompanyID, model.DepartmentID, model.CreateDate, model.Type);
        }

        #endregion
        #endregion
    }
}
