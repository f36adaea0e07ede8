using System;
using System.Globalization;

namespace EVTAVIA
{
    /// <summary>The requests of pieces .13/.14 and the conversions of their fields.</summary>
    public partial class JsonClass
    {
        /// <summary>
        /// One instance is created when the type is initialised. GetClass always returns that same
        /// instance.
        /// </summary>
        private static readonly JsonClass instance = new JsonClass();

        public static JsonClass GetClass() { return instance; }

        /// <summary>
        /// A null address becomes an empty string, and surrounding whitespace is dropped.
        /// </summary>
        public string ToAddress1(string address) { return (address ?? "").Trim(); }
        /// <summary>
        /// Parsing uses the invariant culture, so "12.5" works under any server culture and "12,5"
        /// throws FormatException. A null value throws ArgumentNullException.
        /// </summary>
        public double ToLongitude(string longitude) { return double.Parse(longitude, CultureInfo.InvariantCulture); }
        public double ToLatitude(string latitude) { return double.Parse(latitude, CultureInfo.InvariantCulture); }
        /// <summary>
        /// Null or empty gives 0. Any other non-number throws FormatException.
        /// </summary>
        public int ToRefreshType(string refreshType) { return string.IsNullOrEmpty(refreshType) ? 0 : int.Parse(refreshType); }
        /// <summary>The customers' names, sent comma-separated.</summary>
        public string[] TOBtypeName(string businessArr) { return (businessArr ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
        /// <summary>The token is the employee's id.</summary>
        public string ToEmpId(string tokenValue) { return (tokenValue ?? "").Trim(); }
        /// <summary>
        /// A null value gives an empty string, so callers never get null back.
        /// </summary>
        public string ToBusinessNo(string busNo) { return (busNo ?? "").Trim(); }
        /// <summary>
        /// Unlike its neighbours, this throws on null, empty or non-numeric input.
        /// </summary>
        public int ToBusinessType(string businessType) { return int.Parse(businessType); }

        /// <summary>
        /// These property names are the keys the requests carry. Renaming a property, even by
        /// dropping an underscore, changes which key it binds to.
        /// </summary>
        public class LoginRootObject { public string Acc { get; set; } public string Pass { get; set; } public string Login { get; set; } public string Status { get; set; } }
        public class GetCostReportRootObject
        {
            public string dbName { get; set; } public string month { get; set; } public string itemType { get; set; } public string itemSubType { get; set; }
            public string event_type { get; set; } public string date { get; set; } public string range { get; set; } public string incom { get; set; }
            public string outcome { get; set; } public string incomDate { get; set; } public string outcomeDate { get; set; }
        }
        public class PigeonRootObject { public string dbName { get; set; } public string LID { get; set; } public string DID { get; set; } public string ET { get; set; } public string MID { get; set; } public string LoginName { get; set; } public string Status { get; set; } }
        public class GetTodaySaleInfoRootObject { public string phone_number { get; set; } public string mentid { get; set; } public string LoginStatus { get; set; } public string superMarketID { get; set; } public string personID { get; set; } }
        public class LogUpdatePwdRootObject { public string phone_number { get; set; } public string recently_pass_word { get; set; } public string new_pass_word { get; set; } public string confirm_pass_word { get; set; } }
        public class MyCustomerNetworkRootObject
        {
            public string phone_number { get; set; } public string customer_name { get; set; } public string qq { get; set; } public string phone { get; set; }
            public string mail { get; set; } public string region { get; set; } public string customer_code { get; set; }
        }
        public class MyCustomerCommunicateRootObject { public string phone_number { get; set; } public string phone_number_other { get; set; } public string customer_phone { get; set; } public string communication_record { get; set; } public string region { get; set; } }
    }
}
