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
    }

    public static class ControllerExtensions
    {
        public static string GetClientIp(this Controller controller)
        {
            return controller.Request.UserHostAddress;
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
