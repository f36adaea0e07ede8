using System.Configuration;

namespace EVTAVIA
{
    /// <summary>The databases of the dealers' methods (AndroidWebSevice.DealerLoginAndBTypeNotes): the account set's, and the WeChat login's (appSettings "WxLogin").</summary>
    public static partial class RALMEVELConstant
    {
        public static string ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];

        public static string WxLogin
        {
            get { return ConfigurationManager.AppSettings["WxLogin"]; }
        }
    }
}
