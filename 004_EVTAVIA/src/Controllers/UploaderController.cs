/*
 * Handles a multi-file image upload under one process-wide lock. It builds a target folder from
 * the "folder" and "batchNo" query values, then uses the "type" query value ("3", "13", "5" or
 * "9") to choose the data-access class for one image category. Each posted file is saved to disk
 * under a number one past the stored maximum code for the session's admin. The saved bytes are
 * read back, watermarked with the claim id plus that number, and inserted into the database. The
 * response is 1 if any insert succeeded, -4 if none did, or an exception message if anything
 * threw.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System.Drawing.Imaging;

namespace EVTAVIA.Controllers
{
    public class UploaderController : BaseController
    {
        private JsonHelper DataToJson = new JsonHelper();

        public UploaderController()
		{
		}
        /// <summary>
        /// Controllers are created per request, so the lock object is static: one instance shared
        /// by every request in the process serializes the uploads.
        /// </summary>
        private static object objs = new object();
        /// <summary>
        /// 图片多文件上传处理
        /// </summary>
        /// <returns></returns>
        public ActionResult ImagesUploader()
        {
            // Any exception is turned into a status response carrying its message instead of
            // propagating, for example a FormatException from int.Parse when the stored maximum
            // code is not an integer, or an IO error while saving.
            try
            {
                //文件上传过程中禁止某些操作，所以使用lock，防止IIS同时多个请求文件上传接口。
                lock (objs)
                {
                    // 根据批次号生成根路径
                    String originalFilePath = GetSavePath(UrlEnCode(Request.QueryString["folder"]), UrlEnCode(Request.QueryString["batchNo"]));
                    //claimid
                    string thisclaimid = UrlEnCode(Request.QueryString["claimid"]);

                    // Counts only files whose database insert returned a positive value, and this
                    // count alone decides the final status.
                    int succssNum = 0;
                    // 获取上传的文件集合
                    HttpFileCollection filess = System.Web.HttpContext.Current.Request.Files;
                    // If "type" matches none of the four branches, no file is touched, the count
                    // stays 0 and the result is -4.
                    if (filess != null)
                    {
                        // 证件类，保存文件并更新记录
                        if (Request.QueryString["type"] == "3")
                        {
                            // The maximum code is read once before the loop, and each file's
                            // number is an offset from it, so a batch of three files after a
                            // maximum of 120 gets 121, 122 and 123.
                            int maxImageName = int.Parse(new PC_ImageDocBll().GetImageDocMaxCode((Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)));
                            // Only this branch guards against an empty save path; when it is empty
                            // the loop is skipped and the result is -4.
                            if (!String.IsNullOrEmpty(originalFilePath))
                            {
                                // The folder has to exist before SaveAs writes into it, so it is
                                // created on demand.
                                if (!Directory.Exists(originalFilePath))
                                {
                                    //创建路径文件夹
                                    DirectoryInfo finfo = Directory.CreateDirectory(originalFilePath);
                                }
                                for (int i = 0; i < filess.Count; i++)
                                {
                                    //取得图片名称的扩展名
                                    string pickStr = System.IO.Path.GetExtension(filess[i].FileName).ToLower();
                                    // Evaluation runs left to right, so the integers are added
                                    // before the extension is appended: 120 + 1 + 0 + ".jpg" gives
                                    // "121.jpg".
                                    string filename = maxImageName + 1 + i + pickStr;

                                    // A file with an unsupported extension is stored as "na.png",
                                    // so every such file in one batch writes to that same path,
                                    // while its watermark and database row still use the computed
                                    // number.
                                    if (!IsSurportExtendedName(pickStr))
                                        filename = "na.png";

                                    // 物理保存文件
                                    filess[i].SaveAs(Path.Combine(originalFilePath, filename));
                                    // The file is reopened from disk, so the bytes stored are
                                    // exactly what SaveAs wrote, not the request stream.
                                    FileStream inputStream = new FileStream(Path.Combine(originalFilePath, filename), FileMode.Open);
                                    byte[] imgBytesIn = new byte[inputStream.Length];
                                    //获取附件内容
                                    imgBytesIn = new BinaryReader(inputStream).ReadBytes((int)inputStream.Length);
                                    // The watermark text is the claim id followed by the file's
                                    // number, so claim "C9" with number 121 gives "C9121".
                                    imgBytesIn = AddWatermark(imgBytesIn, (thisclaimid + (maxImageName + 1 + i)) ?? "");
                                    //插入信息至数据库表
                                    if (new PC_ImageDocBll().Add(thisclaimid, imgBytesIn, (Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)) > 0)
                                    {
                                        // Only a positive return from Add counts as success; a
                                        // zero or negative result leaves the file on disk but
                                        // uncounted.
                                        succssNum += 1;
                                    }
                                    // The stream stays open through the watermark step and the
                                    // database insert and is closed only at the end of each
                                    // iteration.
                                    inputStream.Close();
                                }
                            }
                        }
                        else if (Request.QueryString["type"] == "13")
                        {
                            // For type 13 the folder is created before the maximum code is read,
                            // and no empty-path check is made here.
                            if (!Directory.Exists(originalFilePath))
                            {
                                //创建路径文件夹
                                DirectoryInfo finfo = Directory.CreateDirectory(originalFilePath);
                            }
                            // The maximum code comes from the other-image table, so numbering in
                            // this category is independent of the other three types.
                            int maxImageName = int.Parse(new PC_ImageOtherBll().GetImageOtherMaxCode((Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)));
                            // Same per-file pipeline as type 3: number the file, save it, read it
                            // back, watermark it, insert it and count the success.
                            for (int i = 0; i < filess.Count; i++)
                            {
                                //取得图片名称的扩展名
                                string pickStr = System.IO.Path.GetExtension(filess[i].FileName).ToLower();
                                string filename = maxImageName + 1 + i + pickStr;
                                if (!IsSurportExtendedName(pickStr))
                                    filename = "na.png";
                                //物理保存文件
                                filess[i].SaveAs(Path.Combine(originalFilePath, filename));
                                FileStream inputStream = new FileStream(Path.Combine(originalFilePath, filename), FileMode.Open);
                                byte[] imgBytesIn = new byte[inputStream.Length];
                                //获取附件内容
                                imgBytesIn = new BinaryReader(inputStream).ReadBytes((int)inputStream.Length);
                                imgBytesIn = AddWatermark(imgBytesIn, (thisclaimid + (maxImageName + 1 + i)) ?? "");
                                //插入信息至数据库表
                                if (new PC_ImageOtherBll().Add(thisclaimid, imgBytesIn, (Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)) > 0)
                                {
                                    succssNum += 1;
                                }
                                inputStream.Close();
                            }
                        }
                        else if (Request.QueryString["type"] == "5")
                        {
                            // Creates the survey-image folder if needed; the maximum survey code
                            // read next seeds the sequential numbering for this batch.
                            if (!Directory.Exists(originalFilePath))
                            {
                                //创建路径文件夹
                                DirectoryInfo finfo = Directory.CreateDirectory(originalFilePath);
                            }
                            //找理赔查勘出险图片中最大的序列号，有序列后则文件顺序排号，无序则随机返回。
                            int maxImageName = int.Parse(new PC_ImageSurBll().GetImageSurMaxCode((Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)));
                            // Each file is numbered one past the survey maximum plus its position
                            // in the request's file collection.
                            for (int i = 0; i < filess.Count; i++)
                            {
                                //取得图片名称的扩展名
                                string pickStr = System.IO.Path.GetExtension(filess[i].FileName).ToLower();
                                string filename = maxImageName + 1 + i + pickStr;
                                if (!IsSurportExtendedName(pickStr))
                                    filename = "na.png";
                                // 物理保存文件
                                filess[i].SaveAs(Path.Combine(originalFilePath, filename));
                                FileStream inputStream = new FileStream(Path.Combine(originalFilePath, filename), FileMode.Open);
                                byte[] imgBytesIn = new byte[inputStream.Length];
                                //获取附件内容
                                imgBytesIn = new BinaryReader(inputStream).ReadBytes((int)inputStream.Length);
                                imgBytesIn = AddWatermark(imgBytesIn, (thisclaimid + (maxImageName + 1 + i)) ?? "");
                                //插入信息至数据库表
                                if (new PC_ImageSurBll().Add(thisclaimid, imgBytesIn, (Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)) > 0)
                                {
                                    succssNum += 1;
                                }
                                inputStream.Close();
                            }
                        }
                        else if (Request.QueryString["type"] == "9")
                        {
                            // Creates the check-image folder if needed before the check table's
                            // maximum code is read for numbering.
                            if (!Directory.Exists(originalFilePath))
                            {
                                //创建路径文件夹
                                DirectoryInfo finfo = Directory.CreateDirectory(originalFilePath);
                            }
                            //找理赔查勘出险图片中最大的序列号，有序列后则文件顺序排号，无序则随机返回。
                            int maxImageName = int.Parse(new PC_ImageCheckBll().GetImageCheckMaxCode((Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)));
                            // Same save, read-back, watermark and insert sequence, recording rows
                            // through the check-image data class.
                            for (int i = 0; i < filess.Count; i++)
                            {
                                //取得图片名称的扩展名
                                string pickStr = System.IO.Path.GetExtension(filess[i].FileName).ToLower();
                                string filename = maxImageName + 1 + i + pickStr;
                                if (!IsSurportExtendedName(pickStr))
                                    filename = "na.png";
                                // 物理保存文件
                                filess[i].SaveAs(Path.Combine(originalFilePath, filename));
                                FileStream inputStream = new FileStream(Path.Combine(originalFilePath, filename), FileMode.Open);
                                byte[] imgBytesIn = new byte[inputStream.Length];
                                //获取附件内容
                                imgBytesIn = new BinaryReader(inputStream).ReadBytes((int)inputStream.Length);
                                imgBytesIn = AddWatermark(imgBytesIn, (thisclaimid + (maxImageName + 1 + i)) ?? "");
                                //插入信息至数据库表
                                if (new PC_ImageCheckBll().Add(thisclaimid, imgBytesIn, (Request as HttpRequestWrapper).GetHttpRequestBase().GetSession().GetValueString(CustomConst.ADMINID)) > 0)
                                {
                                    succssNum += 1;
                                }
                                inputStream.Close();
                            }
                        }
                    }
                    // One successful insert is enough for status 1, even if other files in the
                    // batch failed to insert.
                    if (succssNum > 0)
                        return ReturnStates(1);
                    // Reached when nothing was inserted: no files, an unrecognized type, an empty
                    // path for type 3, or every insert returning zero or less.
                    return ReturnStates(-4);
                }
            }
            catch (Exception ex)
            {
                // The exception is reported through the same ReturnStates response shape as the
                // numeric results.
                return ReturnStates(CommonMethod.GetExceptionMsg(ex));
            }
        }
    }
}
