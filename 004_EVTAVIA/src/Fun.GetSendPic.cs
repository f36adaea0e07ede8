using System.Data;
using System.Web;

namespace EVTAVIA
{
    /// <summary>The pictures of a session's display (PicID, PicName, PicPath) and their sending; their store is not read anywhere in the code.</summary>
    public static partial class Fun
    {
        public static DataTable GetData(string sessionId, HttpContextBase context) { throw new Support.HiddenLiteralException("The query of Fun.GetData is not part of this source."); }
        public static void GetSendPic(string sessionId, string picName, string picPath, HttpContextBase context) { throw new Support.HiddenLiteralException("The query of Fun.GetSendPic is not part of this source."); }
    }
}
