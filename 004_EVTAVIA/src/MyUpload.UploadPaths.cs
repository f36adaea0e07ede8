using System.Configuration;
using System.Drawing.Imaging;
using System.Web;

namespace EVTAVIA
{
    /// <summary>Where uploaded pictures go: the site's folder of appSettings "uploadPicture" (as "~/UploadFile/").</summary>
    public static partial class MyUpload
    {
        /// <summary>The site's physical root, without its last separator.</summary>
        public static string TempFilepath
        {
            get { return HttpRuntime.AppDomainAppPath.TrimEnd('/', '\\'); }
        }

        /// <summary>The upload folder as a site path ("/UploadFile/").</summary>
        public static string UploadFilepath
        {
            get { return (ConfigurationManager.AppSettings["uploadPicture"] ?? "~/UploadFile/").TrimStart('~'); }
        }

        public static ImageFormat BitmapType
        {
            get { return ImageFormat.Jpeg; }
        }
    }
}
