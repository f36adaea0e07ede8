/*
 * Picks which page the dealer filing screen for setting the logistics supplier shows, based on the
 * query string and a row count from the dealer-edition service. Only the SetProducer action is
 * defined here, as part of the partial controller.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Services;
using Newtonsoft.Json;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json.Linq;
using EVTAVIA.Models;
using System.Web.Mvc;
using Model;
using BLL;
using DBUtility;
using System.Data.OleDb;
using System.Resources;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Web.Script.Serialization;
using NPOI.HSSF.Util;

namespace EVTAVIA.Controllers
{
    public partial class DealerEditionController : BaseController
    {
        #region 经销商备案模块
        #region 设置物流供应商


        /// <summary>
        /// 设置物流供应商显示页面
        /// </summary>
        /// <returns></returns>
        public ActionResult SetProducer()
        {
            try
            {
                // Both dealerId and dealerEditionId must be present; if either is missing, the
                // Welcome view is returned instead.
                if (Request.QueryString["dealerId"] != null && Request.QueryString["dealerEditionId"] != null)
                {
                    // The count is taken for this dealer and edition with CurrentUser passed in.
                    // For example, 3 rows gives EditionEndLogistics, while 0 rows gives
                    // SetProducer.
                    int rowCount = Services.DealerEdition.GetListPageCount(Request.QueryString["dealerId"],
                        Request.QueryString["dealerEditionId"], CurrentUser);
                    if (rowCount > 0)
                    {
                        return View("EditionEndLogistics");
                    }
                    return View("SetProducer");
                }

                return View("Welcome");
            }
            catch (Exception ex)
            {
                return View(ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
