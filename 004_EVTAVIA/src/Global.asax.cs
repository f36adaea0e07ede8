using System;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using System.Web.Security;
using EVTAVIA.Controllers;

namespace EVTAVIA
{
    /// <summary>The start of the web site: routes, bundles, and the login's identity for the controllers.</summary>
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.IgnoreRoute("{resource}.asmx/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Login", action = "Default", id = UrlParameter.Optional });
            BundleConfig.RegisterBundles(BundleTable.Bundles);
        }

        /// <summary>BaseController reads the forms login as a CustomIdentity.</summary>
        protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            FormsIdentity identity = Context.User == null ? null : Context.User.Identity as FormsIdentity;
            if (identity != null)
                Context.User = new GenericPrincipal(new CustomIdentity(identity), new string[0]);
        }
    }
}
