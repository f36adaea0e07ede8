using System;
using System.Configuration;
using System.Linq;
using System.Web;

namespace BLL.Common
{
    public static partial class CommonInterface
    {
        /// <summary>Whether the caller's address is one of appSettings "AllowedRemoteIP" (comma-separated addresses or
        /// prefixes ending in '.'); without that setting no address is allowed.</summary>
        public static bool RemoteIP(HttpContext context)
        {
            string allowed = ConfigurationManager.AppSettings["AllowedRemoteIP"];
            string ip = context == null ? null : context.Request.UserHostAddress;
            if (string.IsNullOrEmpty(allowed) || string.IsNullOrEmpty(ip)) return false;
            return allowed.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim())
                .Any(a => a.EndsWith(".") ? ip.StartsWith(a, StringComparison.Ordinal) : ip == a);
        }
    }
}
