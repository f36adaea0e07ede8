/*
 * Checks a comma-separated "driverdel" id list by asking ReadDB for a count against msgCenter,
 * then replies DEVICE_IS_RUNNING if the count is positive and OK otherwise.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.Mvc;
using EVTAVIA.Models;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
		public ActionResult DeleteModifyBtype()
        {
		        try
                {
                    bool result = false;

                    string driverIds = RequestUtility.Instance.GetParamStr(this, "driverdel");

                    string print = driverIds;

                    string[] proids = print.Split(',');

                    // A null or empty id list skips the count and leaves result false, so the
                    // reply is OK.
                    if (!string.IsNullOrEmpty(driverIds))
                    {

                        // The whole id string is passed without splitting; a count of 3 gives
                        // DEVICE_IS_RUNNING, while 0 gives OK.
                        if (ReadDB.Instance.GetCount(msgCenter, driverIds) > 0)
                        {
                            result = true;
                        }

                        else
                        {
                            result = false;
                        }

                    }

                    if (result)
                    {
                        return ResponseUtility.Instance.Write(this, AppGlobal.RES_STYLE.DEVICE_IS_RUNNING);

                    }
                    else
                    {
                        return ResponseUtility.Instance.Write(this, AppGlobal.RES_STYLE.OK);

                    }

                }



                catch (Exception e)
                {
                    // Any exception's message is written as the response in place of a status.
                    return ResponseUtility.Instance.Write(this,e.Message);
                }
           
        }
    }
}
