// A stand-in for the online registration server: an HTTP handler (mapped by the web site's Web.config at
// /LicenceStandIn/*, the address of appSettings "RegisterServerUrl") that answers every request with a refusal.
using System.Web;

namespace LicenceStandIns
{
    public class RegistrationServer : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.StatusCode = 403;
            context.Response.ContentType = "text/xml";
            context.Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><result>refused</result>");
        }
    }
}
