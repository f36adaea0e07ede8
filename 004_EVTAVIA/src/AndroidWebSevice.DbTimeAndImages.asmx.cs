/*
 * Returns JSON to a mobile client: either the name of the latest DB package or image data for an
 * item. GetDBtime and GetDBtimeDealers share one path for the "admin" employee number: they take
 * the most recently written file in today's /DBPacket/yyyyMMdd folder. Any other caller gets the
 * last '/'-separated segment of a string from WebUsers or WebDealersCusInfos respectively. Either
 * result is wrapped in a one-element Successs list before serialization. GetImages hands the
 * mapped /Images/ folder, item code and employee number to Base.GetPassData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using DBUtility;
using System.Data;
using BLL;
using System.Data.SqlClient;
using Model;
using System.IO;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Model.JsonClass;
using System.IO.Compression;
using ICSharpCode.SharpZipLib.Zip;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 获取最新DB包生成时间
        /// <summary>
        /// 获取最新DB包生成时间
        /// </summary>
        [WebMethod(Description = "获取DB包生成时间")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDBtime(string BelratorValue)
        {
            //参数
            GetDBtimeRootObject rootObject = (GetDBtimeRootObject)JsonHelper.DeserializeJsonToObject(BelratorValue, typeof(GetDBtimeRootObject));

            List<Successs> Successs = new List<Successs>();

            string strs = string.Empty;
            // The admin check ignores case, so "Admin" or "ADMIN" also match; a null or empty
            // emp_no falls through to the else branch.
            if (!String.IsNullOrEmpty(rootObject.emp_no) && rootObject.emp_no.ToLower().Equals("admin"))
            {
                // 根目录 "/DBPacket/" 下最后生成的*.zip文件
                string fileNames = "/DBPacket/" + DateTime.Now.ToString("yyyyMMdd");
                DirectoryInfo theFolder = new DirectoryInfo(Server.MapPath(fileNames));
                if (!theFolder.Exists)
                {
                    // "/DBPacket/yyyyMMdd" is 18 characters, so the first 16 give
                    // "/DBPacket/yyyyMM", the folder for the current month, used when no folder
                    // exists for today.
                    theFolder = new DirectoryInfo(Server.MapPath(fileNames.Substring(0, 16)));
                }
                // Picks the file with the newest LastWriteTime; First() throws
                // InvalidOperationException if the chosen folder holds no files.
                FileInfo NewFile = theFolder.GetFiles().OrderByDescending(f => f.LastWriteTime).First();
                // FileInfo.Name carries no directory part, so the split returns the name unchanged
                // and the result is "folder/file", e.g. "yyyyMMdd/package.zip" or
                // "yyyyMM/package.zip".
                strs = theFolder.Name + @"/" + NewFile.Name.Split('/')[NewFile.Name.Split('/').Length - 1];
                Successs List = new Successs();
                List.DBtime = strs;
                Successs.Add(List);
                return new JavaScriptSerializer().Serialize(Successs);
            }
            else
            {
                // GetUsers() is called twice, once to split and once for the length; the value
                // kept is the text after its last '/', or the whole string if it has none.
                strs = new WebUsers().GetUsers().Split('/')[new WebUsers().GetUsers().Split('/').Length - 1];
                Successs List = new Successs();
                List.DBtime = strs;
                Successs.Add(List);
                return new JavaScriptSerializer().Serialize(Successs);
            }
        }
        #endregion

        #region 经销商获取最新DB包生成时间
        /// <summary>
        /// 经销商获取最新DB包生成时间
        /// </summary>
        [WebMethod(Description = "经销商获取DB包生成时间")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDBtimeDealers(string BelratorValue)
        {
            //参数
            GetDBtimeRootObject rootObject = (GetDBtimeRootObject)JsonHelper.DeserializeJsonToObject(BelratorValue, typeof(GetDBtimeRootObject));

            List<Successs> Successs = new List<Successs>();

            string strs = string.Empty;
            // Same admin rule as GetDBtime; only the non-admin source differs.
            if (!String.IsNullOrEmpty(rootObject.emp_no) && rootObject.emp_no.ToLower().Equals("admin"))
            {
                // 根目录 "/DBPacket/" 下最后生成的*.zip文件
                string fileNames = "/DBPacket/" + DateTime.Now.ToString("yyyyMMdd");
                DirectoryInfo theFolder = new DirectoryInfo(Server.MapPath(fileNames));
                if (!theFolder.Exists)
                {
                    // Falls back to the month folder "/DBPacket/yyyyMM" when today's folder is
                    // missing.
                    theFolder = new DirectoryInfo(Server.MapPath(fileNames.Substring(0, 16)));
                }
                FileInfo NewFile = theFolder.GetFiles().OrderByDescending(f => f.LastWriteTime).First();
                strs = theFolder.Name + @"/" + NewFile.Name.Split('/')[NewFile.Name.Split('/').Length - 1];
                Successs List = new Successs();
                List.DBtime = strs;
                Successs.Add(List);
                return new JavaScriptSerializer().Serialize(Successs);
            }
            else
            {
                // Non-admin dealers read the package name from WebDealersCusInfos instead of
                // WebUsers, keeping the segment after the last '/'.
                strs = new WebDealersCusInfos().GetUsers().Split('/')[new WebDealersCusInfos().GetUsers().Split('/').Length - 1];
                Successs List = new Successs();
                List.DBtime = strs;
                Successs.Add(List);
                return new JavaScriptSerializer().Serialize(Successs);
            }
        }
        #endregion

        #region 获取图片
        /// <summary>
        /// 获取图片
        /// </summary>
        [WebMethod(Description = "获取图片")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetImages(string BelratorValue)
        {
            //参数
            GetImagesRootObject rootObject = (GetImagesRootObject)JsonHelper.DeserializeJsonToObject(BelratorValue, typeof(GetImagesRootObject));
            // Whatever GetPassData returns for this item code and employee is serialized to JSON
            // as is, with no Successs wrapper.
            return new JavaScriptSerializer().Serialize(new Base().GetPassData(Server.MapPath("/Images/"), rootObject.itemcode, rootObject.emp_no));
        }
        #endregion
    }
}
