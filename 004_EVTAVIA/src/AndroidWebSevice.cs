/*
 * Exposes attendance operations as ASMX web methods, each taking one JSON string in BelratorValue.
 * Each method deserializes that string into its matching Model.JsonClass entity through
 * SerializeHelper.WebJsonToEntitys. It then calls the corresponding method on a new
 * Belrator_UserKaoQin and returns the result serialized with Newtonsoft JsonConvert.
 * SubmitUserKaoQin also writes up to three attendance pictures to disk under
 * UploadFile_data/UserKaoQinInfo before the business call. It passes their site-relative paths
 * along with the record, so the files are written before the record is created.
 */
using BLL.Interface;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using Model.JsonClass;
using System.Web.Script.Serialization;
using System.IO;
using DBUtility;
using System.Data.SqlTypes;
using System.Web.Mvc;
using Newtonsoft.Json;
 

namespace EVTAVIA
{
    /// <summary> 
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 考勤--提交考勤
        /// <summary>
        /// SubmitUserKaoQin 提交考勤接口
        /// BelratorValue：
        /// * {"Userid":"userid","DasseinType":"onWork","Dlongitude":"E115.869953","Dlatitude":"N28.700110",
        /// * "Daddress":"考勤地点"}
        /// * userid：用户编号__非空
        /// * DasseinType：考勤方式__onWork(上班)或 offWork(下班)或 onSign(外勤)或offSign(外勤签退)__非空
        /// * Dlongitude：经度
        /// * Dlatitude：纬度
        /// * Daddress：考勤地点
        /// * PictureJson1、PictureJson2、PictureJson3：考勤图片
        /// </summary>
        /// <param name="BelratorValue">内容</param>
        /// <returns></returns>
        [WebMethod(Description = "提交考勤")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitUserKaoQin(string BelratorValue)
        {
            // Deserialization happens outside the try block, so an exception thrown here reaches
            // the caller instead of producing the empty-string result at the end.
            SubmitUserKaoQin jk = (SubmitUserKaoQin)SerializeHelper.WebJsonToEntitys(BelratorValue, typeof(Model.JsonClass.SubmitUserKaoQin));
            List<ReturnList> returnModelList = new List<ReturnList>();
            try
            {
                #region 图片
                string imagejd = "5%";//5%
                string FilePath = "";
                string FilePath2 = "";
                string FilePath3 = "";
                // The picture block runs only when formatClass.IsNull returns true for
                // PictureJson1; the same test gates the second and third pictures independently.
                if (formatClass.IsNull(jk.PictureJson1, ""))//图片1
                {
                    // Each picture has its own try with an empty catch, so a picture that fails to
                    // decode or save leaves its FilePath as "" and the attendance record is still
                    // submitted with the remaining paths.
                    try
                    {
                        // The payload is unwrapped by json.DeJsonStr, turned from Base64 into an
                        // image, and then reduced by GetPicThumbnail before saving.
                        System.Drawing.Bitmap image1 = picturePress.GetPicThumbnail(pictureNameChange.Base64StringToImage(json.DeJsonStr(jk.PictureJson1)), 100, 100, 100);
                        // MapPath("../") resolves the parent of the service's virtual folder; the
                        // upload folder is created on first use so the later save has a target
                        // directory.
                        string pageIamgeDirectorPath = System.Web.HttpContext.Current.Server.MapPath("../") + "EVTAVIA/UploadFile/UploadFile_data/UserKaoQinInfo/";
                        DirectoryInfo directory = new DirectoryInfo(pageIamgeDirectorPath);
                        if (!Directory.Exists(pageIamgeDirectorPath))
                        {
                            directory = Directory.CreateDirectory(pageIamgeDirectorPath);
                        }
                        imagejd = imagejd + "20%";
                        // The file name is built from GetUrlPic of the current UTC time plus a
                        // letter suffix ("a", "b" or "c"), so the three pictures of one request do
                        // not overwrite each other.
                        string pageIamge = pageIamgeDirectorPath + pictureNameChange.pictureWithNo(picturePress.GetUrlPic(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) + "a", "");
                        // FilePath is the site-relative URL stored with the record, rebuilt from a
                        // fresh timestamp with the same letter and a ".jpg" extension.
                        FilePath = "/EVTAVIA/UploadFile/UploadFile_data/UserKaoQinInfo/" + picturePress.GetUrlPic(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) + "a.jpg";
                        picturePress.ScaleJPG(image1, pageIamge, 1);
                        // The bitmap is released right after saving; an exception thrown by
                        // ScaleJPG skips this call because control jumps to the empty catch.
                        picturePress.ReleasePictureResource(image1);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // The second picture repeats the first picture's steps with suffix "b" and fills
                // FilePath2.
                if (formatClass.IsNull(jk.PictureJson2, ""))//图片2
                {
                    try
                    {
                        System.Drawing.Bitmap image2 = picturePress.GetPicThumbnail(pictureNameChange.Base64StringToImage(json.DeJsonStr(jk.PictureJson2)), 100, 100, 100);
                        string pageIamgeDirectorPath = System.Web.HttpContext.Current.Server.MapPath("../") + "EVTAVIA/UploadFile/UploadFile_data/UserKaoQinInfo/";
                        DirectoryInfo directory = new DirectoryInfo(pageIamgeDirectorPath);
                        if (!Directory.Exists(pageIamgeDirectorPath))
                        {
                            directory = Directory.CreateDirectory(pageIamgeDirectorPath);
                        }
                        imagejd = imagejd + "20%";
                        string pageIamge = pageIamgeDirectorPath + pictureNameChange.pictureWithNo(picturePress.GetUrlPic(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) + "b", "");
                        FilePath2 = "/EVTAVIA/UploadFile/UploadFile_data/UserKaoQinInfo/" + picturePress.GetUrlPic(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) + "b.jpg";
                        picturePress.ScaleJPG(image2, pageIamge, 1);
                        picturePress.ReleasePictureResource(image2);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // The third picture repeats the same steps with suffix "c" and fills FilePath3.
                if (formatClass.IsNull(jk.PictureJson3, ""))//图片3
                {
                    try
                    {
                        System.Drawing.Bitmap image3 = picturePress.GetPicThumbnail(pictureNameChange.Base64StringToImage(json.DeJsonStr(jk.PictureJson3)), 100, 100, 100);
                        string pageIamgeDirectorPath = System.Web.HttpContext.Current.Server.MapPath("../") + "EVTAVIA/UploadFile/UploadFile_data/UserKaoQinInfo/";
                        DirectoryInfo directory = new DirectoryInfo(pageIamgeDirectorPath);
                        if (!Directory.Exists(pageIamgeDirectorPath))
                        {
                            directory = Directory.CreateDirectory(pageIamgeDirectorPath);
                        }
                        imagejd = imagejd + "20%";
                        string pageIamge = pageIamgeDirectorPath + pictureNameChange.pictureWithNo(picturePress.GetUrlPic(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) + "c", "");
                        FilePath3 = "/EVTAVIA/UploadFile/UploadFile_data/UserKaoQinInfo/" + picturePress.GetUrlPic(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss")) + "c.jpg";
                        picturePress.ScaleJPG(image3, pageIamge, 1);
                        picturePress.ReleasePictureResource(image3);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                #endregion

                // Besides the fields in the summary, CompanyId, DepartmentId, Dsay, PhoneModel and
                // PhoneImei are read from the same payload, and the three paths computed above are
                // passed in picture order.
                return JsonConvert.SerializeObject(new BLL.Interface.Belrator_UserKaoQin().SubmitUserKaoQin(jk.CompanyId, jk.DepartmentId, jk.Userid, jk.DasseinType, jk.Dlongitude, jk.Dlatitude, jk.Daddress, jk.Dsay, FilePath, FilePath2, FilePath3, jk.PhoneModel, jk.PhoneImei));
            }
            catch (Exception ex)
            {


            }
            // This is reached only when the outer catch swallows an exception, so callers get an
            // empty string rather than JSON on failure.
            return "";
        }
        #endregion

        #region 考勤-查询用户当天考勤状态接口
        /// <summary>
        /// GetUserKaoQinState 查询用户当天考勤状态接口
        /// BelratorValue：
        /// * {"Userid":"300"}
        /// * Userid：用户id
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询用户当天考勤状态接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinState(string BelratorValue)
        {
            // CompanyId is read from the payload in addition to Userid, and both are passed to the
            // business layer unchanged.
            GetUserKaoQinState jk = (GetUserKaoQinState)SerializeHelper.WebJsonToEntitys(BelratorValue, typeof(Model.JsonClass.GetUserKaoQinState));
            return JsonConvert.SerializeObject(new BLL.Interface.Belrator_UserKaoQin().GetUserKaoQinState(jk.CompanyId, jk.Userid));
        }
        #endregion

        #region 考勤-提交考勤说明接口
        /// <summary>
        /// SubmitKaoQinSay 提交考勤说明接口
        /// BelratorValue
        /// * {"Userid":"300","SubmitKaoQinSay":"提交考勤说明","DasseinId":"5","Dsay":"说明"}
        /// * Userid：用户id
        /// * SubmitKaoQinSay：上下班
        /// * DasseinId：考勤表编号
        /// * Dsay：说明
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "提交考勤说明接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitKaoQinSay(string BelratorValue)
        {
            // Besides the fields in the summary, CompanyId, WorkType and Ddate are read from the
            // payload and forwarded to SubmitKaoQinSay together with DasseinId and Dsay.
            SubmitKaoQinSay jk = (SubmitKaoQinSay)SerializeHelper.WebJsonToEntitys(BelratorValue, typeof(Model.JsonClass.SubmitKaoQinSay));
            BLL.Interface.Belrator_UserKaoQin userkaoqin = new BLL.Interface.Belrator_UserKaoQin();
            List<ReturnList> returnModelList = new List<ReturnList>();
            return JsonConvert.SerializeObject(userkaoqin.SubmitKaoQinSay(jk.CompanyId, jk.Userid, jk.WorkType, jk.DasseinId, jk.Dsay, jk.Ddate));
        }
        #endregion

        #region 考勤-查询用户当月考勤记录接口
        /// <summary>
        /// GetUserKaoQinList 查询用户当月考勤记录接口
        /// BelratorValue:
        /// * {"Userid":"5","Year":"2016","Month":"5"}
        /// * Userid：用户id 
        /// * Year：年
        /// * Month：月
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询用户当月考勤记录接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetUserKaoQinList(string BelratorValue)
        {
            GetUserKaoQinList jk = (GetUserKaoQinList)SerializeHelper.WebJsonToEntitys(BelratorValue, typeof(Model.JsonClass.GetUserKaoQinList));
            // Day, PageIndex and PageSize are forwarded along with Year and Month, so clients may
            // narrow or page the monthly list; no try block wraps this call, so failures propagate
            // to the caller.
            return JsonConvert.SerializeObject(new BLL.Interface.Belrator_UserKaoQin().GetUserKaoQinList(jk.CompanyId, jk.Userid, jk.Year, jk.Month, jk.Day, jk.PageIndex, jk.PageSize));
        }
        #endregion
    }
}
