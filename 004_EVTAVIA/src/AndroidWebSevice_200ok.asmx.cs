/*
 * Exposes JSON web methods for mobile clients on a partial web service class. UpMoreImage
 * deserializes an upload payload and replaces any earlier header and image-list records for the
 * same user, company and upload id. It then inserts a new header record, decodes each base64 image
 * row, saves it as a JPEG under a per-image-code folder checked by IsUnderDirectory, and inserts
 * one list record per row. GetComNotice and GetComPromotion compare a request token with a fixed
 * table string and return serialized business-layer results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Services;
using Holders;
using Newtonsoft.Json;


namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// 提供手机终端访问的webservice服务
    /// 设置返回数据的格式为json
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 上传图片
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "上传图片")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat =  System.Web.Script.Services.ResponseFormat.Json)]
        public  string UpMoreImage(String BelratorValue)
        {
            // prix only ever receives one ReturnValue, because every exit path adds a single
            // message and serializes the list at once.
            List<ReturnValue> prix = new List<ReturnValue>();
            // The text at index 200 is the starting message and the one used on every early
            // return; it is replaced only by the final success check.
            string message = StringTable.Get(200);
            try
            {
                // Both counters stay 0 unless their inserts return nonzero, and the final check
                // needs both to be nonzero.
                int resultRoom = 0;
                int resultImg = 0;
                string newFileName = string.Empty;
                Model.UploadImage uimg = new Model.UploadImage();
                BLL.Interface.UploadImageData bllImg = new BLL.Interface.UploadImageData();
                Model.UploadImage_list ulst = new Model.UploadImage_list();
                Model.JsonClass.UploadImageRootObject jsonData = (Model.JsonClass.UploadImageRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.UploadImageRootObject));
                // Exceptions in the header phase are swallowed, so a failure here leaves
                // resultRoom at 0 while the image phase still runs.
                try
                {
                    newFileName = jsonData.ImageInfo.UploadId;
                    uimg.UploadId = newFileName;
                    // An existing header for the same user, company and upload id is deleted
                    // first, so resending an upload replaces it; if the delete fails, nothing is
                    // inserted and the starting message is returned.
                    if (bllImg.ExistsUploadImage(jsonData.UserId, jsonData.ComId, newFileName))
                    {
                        if (!bllImg.DeleteUploadImage(jsonData.UserId, jsonData.ComId, newFileName))
                        {
                            prix.Add(new ReturnValue { Message = message });
                            return GetResultCenterHandle.Serialize(prix);
                        }
                    }
                    // Existing list rows for the same upload id are removed the same way before
                    // new ones are added.
                    if (bllImg.ExistsUploadImageList(jsonData.UserId, jsonData.ComId, newFileName))
                    {
                        if (!bllImg.DeleteUploadImageList(jsonData.UserId, jsonData.ComId, newFileName))
                        {
                            prix.Add(new ReturnValue { Message = message });
                            return GetResultCenterHandle.Serialize(prix);
                        }
                    }
                    uimg.UploadId = newFileName;
                    uimg.RoomId = jsonData.ImageInfo.RoomId;
                    DateTime now = DateTime.Now;
                    // The stored upload time is the server's local time in the table's format; the
                    // client's ImageInfo.UploadTime is used only in file names and links.
                    uimg.UploadTime = now.ToString(StringTable.Get(1916)); //上传时间
                    uimg.ImageType = jsonData.ImageInfo.ImageType;
                    uimg.GpsLatitude = jsonData.ImageInfo.GpsLatitude;
                    uimg.GpsLongitude = jsonData.ImageInfo.GpsLongitude;
                    uimg.GpsAltitude = jsonData.ImageInfo.GpsAltitude;
                    uimg.DevType = jsonData.ImageInfo.DevType;
                    resultRoom = bllImg.InsertUploadImage(jsonData.UserId, jsonData.ComId, uimg);
                }
                catch
                {
                }
                try
                {
                    string imageLink = string.Empty;
                    DataTable imageTable = new DataTable();
                    // Each row of the table built from ImageBase is one image, and its columns are
                    // read by names taken from StringTable.
                    imageTable = bllImg.GetImageTable(jsonData.ImageBase);
                    for (int i = 0, count = imageTable.Rows.Count; i < count; i++)
                    {
                        // Resetting per row means a row with no image data gets an empty ImageUrl
                        // instead of the previous row's link.
                        imageLink = string.Empty;
                        // Rows with empty image data skip the file write but still get a list
                        // record below.
                        if (imageTable.Rows[i][StringTable.Get(1955)].ToString().Length != 0)
                        {
                            try
                            {
                                // Invalid base64 or undecodable image data throws here and reaches
                                // the catch below; the nested usings dispose the stream and both
                                // images when the block ends.
                                using (MemoryStream imageStream = new MemoryStream(Convert.FromBase64String(imageTable.Rows[i][StringTable.Get(1955)].ToString())))
                                using (Image sourceImage = Image.FromStream(imageStream))
                                using (Bitmap originalImage = new Bitmap(sourceImage))
                                {
                                string folder = "";
                                // The folder is used only when exactly one row matches the image
                                // code; zero or several matches leave it empty.
                                DataTable folderTable = bllImg.GetImageFolder(jsonData.UserId, jsonData.ComId, imageTable.Rows[i][StringTable.Get(1966)].ToString());
                                if (folderTable.Rows.Count == 1)
                                {
                                    folder = folderTable.Rows[0][StringTable.Get(1989)].ToString();
                                }
                                //如果没有上传文件夹，则创建文件夹
                                string imageDirectory = Path.Combine(HttpRuntime.AppDomainAppPath, StringTable.Get(2006), folder) ?? "";
                                if (!Directory.Exists(imageDirectory))
                                {
                                    Directory.CreateDirectory(imageDirectory);
                                }
                                string imageName = imageTable.Rows[i][StringTable.Get(2025)].ToString().Replace(StringTable.Get(2036), "").Replace(StringTable.Get(2039), "");
                                //图片保存地址
                                string[] pathParts = new string[7];
                                pathParts[0] = HttpRuntime.AppDomainAppPath;
                                pathParts[1] = StringTable.Get(2042);
                                pathParts[2] = folder;
                                pathParts[3] = StringTable.Get(2063);
                                // string.Concat adds no separators, so any separators come from
                                // the table strings; the client upload time has two substrings
                                // removed before it becomes part of the file name.
                                pathParts[4] = jsonData.ImageInfo.UploadTime.ToString().Replace(StringTable.Get(138), "").Replace(StringTable.Get(2068), "");
                                pathParts[5] = imageName;
                                pathParts[6] = StringTable.Get(2071);
                                string newFilePath = string.Concat(pathParts);
                                // The row is rejected if the resolved path leaves the base image
                                // directory; files and list records from earlier rows remain.
                                if (!IsUnderDirectory(Path.Combine(HttpRuntime.AppDomainAppPath, StringTable.Get(2006)), newFilePath))
                                {
                                    prix.Add(new ReturnValue { Message = message });
                                    return GetResultCenterHandle.Serialize(prix);
                                }
                                //图片链接地址
                                string[] linkParts = new string[6];
                                // The link is built from the same folder, time, name and suffix as
                                // the file path, with the index 2068 string placed between folder
                                // and time.
                                linkParts[0] = StringTable.Get(2080);
                                linkParts[1] = folder;
                                linkParts[2] = StringTable.Get(2068);
                                linkParts[3] = jsonData.ImageInfo.UploadTime.ToString().Replace(StringTable.Get(138), "").Replace(StringTable.Get(2068), "");
                                linkParts[4] = imageName;
                                linkParts[5] = StringTable.Get(2071);
                                imageLink = string.Concat(linkParts);
                                // The image is always written as JPEG whatever its input format,
                                // and a file with the same name is replaced.
                                originalImage.Save(newFilePath, ImageFormat.Jpeg);
                                }
                            }
                            //保存图片出现异常
                            catch (Exception)
                            {
                                prix.Add(new ReturnValue { Message = message });
                                return GetResultCenterHandle.Serialize(prix);
                            }
                        }
                        // One ulst instance is reused, so each insert gets the same object with
                        // its fields overwritten for the current row.
                        ulst.UploadId = newFileName;
                        ulst.ImageUrl = imageLink;
                        ulst.ImageTitle = imageTable.Rows[i][StringTable.Get(2099)].ToString();
                        ulst.ImageCode = imageTable.Rows[i][StringTable.Get(1966)].ToString();
                        ulst.ImageName = imageTable.Rows[i][StringTable.Get(2025)].ToString();
                        ulst.Remark = jsonData.ImageInfo.Remark;
                        // resultImg keeps only the last row's result; an empty image table leaves
                        // it at 0, which makes the response the starting message.
                        resultImg = bllImg.InsertUploadImageList(jsonData.UserId, jsonData.ComId, ulst);
                    }
                }
                catch
                {
                    prix.Add(new ReturnValue { Message = message });
                    return GetResultCenterHandle.Serialize(prix);
                }
                // The success text at index 417 is returned only when the header insert and the
                // last list insert both report nonzero.
                if (resultRoom != 0 && resultImg != 0)
                {
                    message = StringTable.Get(417);
                }
                else
                {
                    message = StringTable.Get(200);
                }
                prix.Add(new ReturnValue { Message = message });
                string jsonStr = GetResultCenterHandle.Serialize(prix);
                return jsonStr;
            }
            catch (Exception)
            {
                // This catch handles payloads that fail to deserialize and any error outside the
                // inner handlers.
                prix.Add(new ReturnValue { Message = message });
                return GetResultCenterHandle.Serialize(prix);
            }
        }

        private static bool IsUnderDirectory(string baseDirectory, string filePath)
        {
            // Trimming trailing separators and then adding exactly one keeps the prefix test on
            // whole directory names: with base C:\app\img, C:\app\images\a.jpg does not match
            // C:\app\img\.
            string basePath = Path.GetFullPath(baseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves dot segments, so img\..\x.jpg becomes C:\app\x.jpg and fails
            // the prefix check.
            string fullPath = Path.GetFullPath(filePath);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 通知公告
        /// <summary>
        /// 通知公告
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "通知公告")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetComNotice(string BelratorValue)
        {
            Model.JsonClass.GetComNoticeRootObject noticeData = (Model.JsonClass.GetComNoticeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetComNoticeRootObject));
            BLL.Interface.UploadImageData bllImg = new BLL.Interface.UploadImageData();
            // A token that differs from the table string at index 1869 gets the serialized text at
            // index 2122 instead of data.
            if (noticeData.Head.Token != StringTable.Get(1869))
            {
                return GetResultCenterHandle.Serialize(StringTable.Get(2122));
            }
            // The third argument to the business call is always an empty string.
            return GetResultCenterHandle.Serialize(bllImg.GetComNotice(noticeData.ComId, noticeData.UserId, ""));
        }
        #endregion

        #region 促销品管理
        /// <summary>
        /// 促销品管理
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "促销品管理")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetComPromotion(string BelratorValue)
        {
            // Promotions reuse the notice request type and the same token check; only the
            // business-layer call differs.
            Model.JsonClass.GetComNoticeRootObject noticeData = (Model.JsonClass.GetComNoticeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(Model.JsonClass.GetComNoticeRootObject));
            BLL.Interface.UploadImageData bllImg = new BLL.Interface.UploadImageData();
            if (noticeData.Head.Token != StringTable.Get(1869))
            {
                return GetResultCenterHandle.Serialize(StringTable.Get(2122));
            }
            return GetResultCenterHandle.Serialize(bllImg.GetComPromotion(noticeData.ComId, noticeData.UserId, ""));
        }
        #endregion
    }
}
