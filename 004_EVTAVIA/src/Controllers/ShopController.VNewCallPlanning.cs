/*
 * Renders the new call-planning page. It passes three request values and a token table to the
 * view, then loads the customer rows for Account_Bsl and gives the view their codes and names as
 * two comma-separated strings whose entries line up by position.
 */
using System.Security.Cryptography;
using System.Web;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Web.Security;
using EVTAVIA.Models;
using System.Web.SessionState;
using DBUtility;
using System.IO.Compression;
using System.Security.Policy;
using System.Data.OleDb;
namespace EVTAVIA.Controllers
{
    public partial class ShopController : BaseController
    {
        public ActionResult V_NewCallPlanning() {

            DataTable token = BLL.C_token.NewInstance().GetModel(Request, Response);

                // The Request indexer searches the query string, form, cookies and server
                // variables, so these values may arrive by GET or POST; a missing key gives null.
                string DistibutorLine_InVal = Request["DistibutorLine_InVal"];

                string AllowCustomerLine_Official = Request["AllowCustomerLine_Official"];

                string AppID_VAL = Request["AppID_VAL"];

                ViewBag.DistibutorLine_InVal = DistibutorLine_InVal;

                ViewBag.AllowCustomerLine_Official = AllowCustomerLine_Official;

                ViewBag.AppID_VAL = AppID_VAL;

                ViewBag.token = token;

                string CustomerType = Request.Form["CustomerType"];

                string AppID = Request.Form["AppID_VAL"];

                // Each row supplies both a C_Code and a C_Name for the joined strings below.
                DataTable dtC_G_CS_Customer = BLL.C_G_CS_Customer.NewInstance().GetModel_Visitweek(Account_Bsl);

                string CustomerCodes = "";
                string CustomerNames = "";
                // Joins without a trailing comma: rows with codes A1 and B2 give "A1,B2", and an
                // empty table leaves both strings empty.
                for (int i = 0; i < dtC_G_CS_Customer.Rows.Count; i++)
                {
                    if (i == dtC_G_CS_Customer.Rows.Count - 1)
                    {
                        CustomerCodes = CustomerCodes + dtC_G_CS_Customer.Rows[i]["C_Code"];
                        CustomerNames = CustomerNames + dtC_G_CS_Customer.Rows[i]["C_Name"];
                    }
                    else
                    {
                        CustomerCodes = CustomerCodes + dtC_G_CS_Customer.Rows[i]["C_Code"] + ",";
                        CustomerNames = CustomerNames + dtC_G_CS_Customer.Rows[i]["C_Name"] + ",";
                    }
                }

                ViewBag.CustomerCodes = CustomerCodes;

                ViewBag.CustomerNames = CustomerNames;

                return View();
        }
    }
}
