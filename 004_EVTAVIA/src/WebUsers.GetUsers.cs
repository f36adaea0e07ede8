using System.IO;
using System.Linq;
using System.Web;

namespace EVTAVIA
{
    /// <summary>The data packets (*.zip) made for the phone's users, under the site's folder /DBPacket/.</summary>
    public partial class WebUsers
    {
        protected virtual string PacketFolder { get { return "/DBPacket/"; } }

        /// <summary>The path, '/'-separated and relative to the packet folder, of the newest packet; "" when there is none.</summary>
        public string GetUsers()
        {
            DirectoryInfo root = new DirectoryInfo(HttpContext.Current.Server.MapPath(PacketFolder));
            if (!root.Exists) return "";
            FileInfo newest = root.GetFiles("*.zip", SearchOption.AllDirectories).OrderByDescending(f => f.LastWriteTime).FirstOrDefault();
            return newest == null ? "" : newest.FullName.Substring(root.FullName.Length).Replace('\\', '/').TrimStart('/');
        }
    }
}
