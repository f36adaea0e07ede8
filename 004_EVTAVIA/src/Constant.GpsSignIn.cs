using System.Configuration;

namespace EVTAVIA
{
    /// <summary>The service's constants for the GPS sign-in methods (AndroidWebSevice.BaiduSigns).</summary>
    public static partial class Constant
    {
        public const string FLAG_YES = "1";
        public const string FLAG_NO = "0";
        public const string DATE_FORMAT = "yyyy-MM-dd";
        public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const string STR_REQUEST_SUCCESS = "success";
        public const string STR_REQUEST_FAILURE = "failure";
        public const string REQUEST_FAILURE = STR_REQUEST_FAILURE;
        public const string LOG_BAIDU_SIGN = "BaiduSign";
        /// <summary>The count column of Belrator_SignCount.</summary>
        public const string SIGN_COUNT_FIELD = "SignCount";
        /// <summary>The where-clause pieces of a sign-in query: TrackTime between two dates, and a user.</summary>
        public const string SIGN_FILTER_BEGIN = " and TrackTime>='";
        public const string SIGN_FILTER_MIDDLE = "' and TrackTime<='";
        public const string SIGN_FILTER_MEMBER = " and UserID='";
        public const string SIGN_FILTER_END = "'";
        public const string SIGN_TYPE_FILTER_BEGIN = SIGN_FILTER_BEGIN;
        public const string SIGN_TYPE_FILTER_MIDDLE = SIGN_FILTER_MIDDLE;

        /// <summary>The key the phone sends with each sign-in request: appSettings "VerifyKey" (unset, no request matches).</summary>
        public static string VERIFY_KEY
        {
            get { return ConfigurationManager.AppSettings["VerifyKey"]; }
        }
    }
}
