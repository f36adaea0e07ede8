using System;
using System.IO;
using System.Web;

namespace EVTAVIA
{
    /// <summary>The upload folder of the new-customer pictures, beside BLL.Interface.AddBtypeBLL (001).</summary>
    public static partial class AddBtypeBLLCalls
    {
        /// <summary>
        /// A new folder of the user's in the upload folder ("name/id/"), one a picture, so that the pictures named by the
        /// same second do not overwrite each other; the user name loses the characters that a file name cannot hold.
        /// </summary>
        public static string GetUploadFolder(this BLL.Interface.AddBtypeBLL bll, string userName)
        {
            string folder = string.Concat((userName ?? "").Split(Path.GetInvalidFileNameChars())).Trim('.', ' ');
            folder = (folder == "" ? "_" : folder) + "/" + Guid.NewGuid().ToString("N") + "/";
            Directory.CreateDirectory(HttpContext.Current.Server.MapPath(MyUpload.UploadFilepath + folder));
            return folder;
        }
    }
}
