/*
 * Renders the default view for this action after copying request values into ViewBag and ViewData
 * and loading a DataTable through the business layer for the logged-in user's database.
 */
#region namespace

using BLL;
using System.Data;
using System.Web.Mvc;
#endregion

namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        #region 供应商列表
        public ActionResult V_NewOrUpdateBtypeLode()
        {
            // Request.Params searches the query string, form, cookies and server variables, so
            // "condition" may come from a GET or a POST.
            string condition = Request.Params["condition"];
            ViewBag.condition = condition;
            ViewData["pageKey"] = Request.QueryString["pageKey"];
            ViewBag.param1 = Request.QueryString["param1"];
            // ViewBag.param2 is read from the "param2Source" key, not "param2".
            ViewBag.param2 = Request.QueryString["param2Source"];
            ViewBag.param3 = Request.QueryString["param3"];
            ViewBag.param4 = Request.QueryString["param4"];
            ViewBag.param5 = Request.QueryString["param5"];
            ViewBag.param6 = Request.QueryString["param6"];
            DataTable dt = BLL.NewOrUpdateBtypeBLL.btypeLode(LoginUser.DBName, Session_FieldArr);
            ViewBag.btypeTable = dt;
            return View();
        }
        #endregion 
    }
}
