using System;
using System.Web;
using System.Web.Mvc;
using BRAVELIN.OMS.BLL;
using Model;

namespace EVTAVIA.Controllers
{
    /// <summary>The members of the base controller that the controllers use beside the login fields.</summary>
    public partial class BaseController
    {
        /// <summary>The login's id (LoginId).</summary>
        public string loginid
        {
            get { return LoginId; }
        }

        /// <summary>The login's company: the code of its account set (XN_ZTB.firmId), as the session keeps it.</summary>
        public string compid
        {
            get { return ZTCode; }
        }

        /// <summary>The connection string of the login's account-set database.</summary>
        public string ConnectionString
        {
            get { return DBUtility.DbHelperSQL.GetConnectionString(DBName); }
        }

        /// <summary>The logged-in dealer (dealer edition): the login's id.</summary>
        public string DealerId
        {
            get { return LoginId; }
        }

        /// <summary>The login's account, whose customers the call plans list: the login's id.</summary>
        public string Account_Bsl
        {
            get { return LoginId; }
        }

        /// <summary>The login, for the calls that work for the current user (its database and edition).</summary>
        public BaseController CurrentUser
        {
            get { return this; }
        }

        public BaseController LoginUser
        {
            get { return this; }
        }

        /// <summary>The grid's field list that the session keeps (Session["FieldArr"]); null when none.</summary>
        public string[] Session_FieldArr
        {
            get { return Session["FieldArr"] as string[]; }
        }

        protected JsonHelper DataToJson = new JsonHelper();

        protected string HttpRequestParam(string name)
        {
            return Request[name];
        }

        protected ActionResult AjaxSuccess(object data)
        {
            return Json(new AjaxResult { success = true, data = data }, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult AjaxError(string msg)
        {
            return Json(new AjaxResult { success = false, msg = msg }, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult AjaxJson(object value)
        {
            return Json(value, JsonRequestBehavior.AllowGet);
        }

        /// <summary>Text that already is JSON, sent as it is.</summary>
        protected ActionResult ToJsonContent(string json)
        {
            return Content(json, "application/json");
        }

        /// <summary>A failed request, without a message.</summary>
        protected ActionResult ToErrorResult()
        {
            return Json(new AjaxResult { success = false }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>The value as JSON text.</summary>
        protected string ToJson(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        /// <summary>The states of the display's six picture slots, by the slots' picture names.</summary>
        protected object GetReturn(string bluetooth, string video421L, string video421R, string video421F, string video421B, string video421BD)
        {
            return new System.Collections.Generic.Dictionary<string, string> { { "Bluetooth", bluetooth }, { "Video_421L", video421L }, { "Video_421R", video421R },
                { "Video_421F", video421F }, { "Video_421B", video421B }, { "Video_421B_D", video421BD } };
        }

        protected ActionResult AjaxError(Exception ex)
        {
            return AjaxError(ex.Message);
        }

        protected string UrlEnCode(string value)
        {
            return HttpUtility.UrlEncode(value);
        }

        /// <summary>The upload folder of a batch: the batch's folder under the site folder named by the request.</summary>
        protected string GetSavePath(string folder, string batchNo)
        {
            return System.IO.Path.Combine(Server.MapPath("~/" + folder), batchNo);
        }

        /// <summary>Whether the extension (".jpg", ...) is of an image type that System.Drawing reads.</summary>
        protected bool IsSurportExtendedName(string extension)
        {
            return Array.IndexOf(new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }, extension) >= 0;
        }

        /// <summary>The image with the text drawn on its lower left corner, as JPEG bytes.</summary>
        protected byte[] AddWatermark(byte[] image, string text)
        {
            using (var input = new System.IO.MemoryStream(image))
            using (var bitmap = new System.Drawing.Bitmap(input))
            using (var output = new System.IO.MemoryStream())
            {
                using (var g = System.Drawing.Graphics.FromImage(bitmap))
                using (var font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, Math.Max(8, bitmap.Height / 30)))
                    g.DrawString(text, font, System.Drawing.Brushes.Red, 5, bitmap.Height - font.GetHeight(g) - 5);
                bitmap.Save(output, System.Drawing.Imaging.ImageFormat.Jpeg);
                return output.ToArray();
            }
        }

        /// <summary>The upload's outcome: a state code (&gt; 0 success) or an error message.</summary>
        protected ActionResult ReturnStates(int state)
        {
            return Json(new AjaxResult { success = state > 0, data = state }, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult ReturnStates(string msg)
        {
            return AjaxError(msg);
        }
    }

    public static class ControllerExtensions
    {
        public static string GetClientIp(this Controller controller)
        {
            return controller.Request.UserHostAddress;
        }

        /// <summary>How the site is deployed; the setting it reads is not named anywhere in the code.</summary>
        public static string GetDeployMode(this Controller controller)
        {
            throw new Support.HiddenLiteralException("The setting that GetDeployMode reads is not part of this source.");
        }

        /// <summary>The function id that the licence service is asked about; not named anywhere in the code.</summary>
        public static string GetFuncID(this Controller controller)
        {
            throw new Support.HiddenLiteralException("The value that GetFuncID gives is not part of this source.");
        }

        public static string GetConnectionString(this BaseController controller)
        {
            return controller.ConnectionString;
        }

        public static HttpRequestBase GetHttpRequestBase(this HttpRequestWrapper request)
        {
            return request;
        }

        public static HttpSessionStateBase GetSession(this HttpRequestBase request)
        {
            return request.RequestContext.HttpContext.Session;
        }

        public static string GetValueString(this HttpSessionStateBase session, string key)
        {
            return Convert.ToString(session[key]);
        }
    }
}
