/*
 * Two shop actions that go through the phone interface chosen by
 * WEBEditionNameManger.getPhoneInterfaceVersion for the controller's EditionName, passing DBName.
 * One deletes an unsaved simple call planning rule and answers with a resource message; the other
 * returns customer rows as JSON.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using Newtonsoft.Json;
using Holders;
using StringTable = Support.StringTable;
using IntConstants = Support.IntConstants;
using DBUtility.WEBEditionName;


namespace EVTAVIA.Controllers
{
    public partial class ShopController:BaseController
    {
        /// <summary>
        /// Every outcome is returned as plain resource text through Content, so callers must
        /// compare the message text rather than a status code.
        /// </summary>
        public ActionResult DelNoSaveSimpleCallPlanning()
        {
            try{
                // A missing or empty ruleid returns accesserrortip without calling the interface.
                if (!string.IsNullOrEmpty(Request["ruleid"]))
                {
                    // A count above the IntConstants threshold selects acccesserror, any other
                    // count selects serviceerror.
                    if (WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelNoSaveSimpleCallPlanning(Request["ruleid"], Request[StringTable.Get(31220)], DBName) > IntConstants.Code(112792))
                    {
                        return Content(Resources.resource.acccesserror);
                    }
                    else
                    {
                        return Content(Resources.resource.serviceerror);
                    }
                }
                else
                {
                    return Content(Resources.resource.accesserrortip);
                }
                
            }
            catch (Exception)
            {
                // Any exception is returned to the caller as the generic service error text.
                return Content(Resources.resource.serviceerror);
            }

        }

        /// <summary>
        /// There is no try/catch here, so failures in the lookup or serialization propagate to the
        /// caller.
        /// </summary>
        public ActionResult GetSimpleCustomeres()
        {
            // The request key is itself the resource string denglu.
            DataTable dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetSimpleCustomeres(Request[Resources.resource.denglu], DBName);
            return Content(DataToJson.Dt2Json(dt));
        }
    }
}
