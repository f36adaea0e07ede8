/*
 * For each picture row returned by Fun.GetData for the current session, sends that row's path or
 * an empty path to Fun.GetSendPic, based on its request checkbox and pic_ field. It then replies
 * with a fixed JSON status.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Mvc;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace EVTAVIA.Controllers
{
    public class DataQueryController : BaseController
    {
        public DataTable BindDdl;
        public string strDate;
        public string endDate;
        JsonHelper DataToJson;

        public DataQueryController()
        {
            // The date fields hold the day the controller was constructed, formatted as
            // yyyy-MM-dd.
            strDate = DateTime.Now.ToString("yyyy-MM-dd");
            endDate = DateTime.Now.ToString("yyyy-MM-dd");
            DataToJson = new JsonHelper();
        }

        public ActionResult RefreshImage()
        {
            DataTable dt = Fun.GetData(Session.SessionID, HttpContext);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string str = dt.Rows[i]["PicName"].ToString();
                string checkKey;
                // Only these six PicName values map to a checkbox key, chk plus the name; any
                // other row is skipped by continue, so checkKey is always set before use.
                switch (str)
                {
                    case "Bluetooth":
                        checkKey = "chkBluetooth";
                        break;
                    case "Video_421L":
                        checkKey = "chkVideo_421L";
                        break;
                    case "Video_421R":
                        checkKey = "chkVideo_421R";
                        break;
                    case "Video_421F":
                        checkKey = "chkVideo_421F";
                        break;
                    case "Video_421B":
                        checkKey = "chkVideo_421B";
                        break;
                    case "Video_421B_D":
                        checkKey = "chkVideo_421B_D";
                        break;
                    default:
                        continue;
                }
                // Convert.ToBoolean treats a missing field (null) as false, so an absent checkbox
                // takes the else branch. A value other than true or false, such as "on", throws
                // FormatException.
                if (Convert.ToBoolean(Request[checkKey]))
                {
                    // A checked box sends nothing unless the matching field, for example pic_7 for
                    // PicID 7, is non-empty.
                    if (!string.IsNullOrEmpty(Request["pic_" + dt.Rows[i]["PicID"].ToString()]))
                    {
                        Fun.GetSendPic(Session.SessionID, str, dt.Rows[i]["PicPath"].ToString(), HttpContext);
                    }
                }
                else
                {
                    Fun.GetSendPic(Session.SessionID, str, "", HttpContext);
                }
            }
            return Content(ToJson(GetReturn("Cached", "Cached", "Cached", "Cached", "Cached", "Cached")));
        }
    }
}
