using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Web.Services;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>
    /// The service's class attributes (once for all the pieces) and the helper methods that the pieces call.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>The answer as JSON.</summary>
        private string WriteJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        /// <summary>The app-key gate, a licence check: the app's key is not part of this source and no setting stands in for it, so every key is refused.</summary>
        private bool IsAppKey(string appKey)
        {
            return false;
        }

        /// <summary>The connection string of an account set's database (Sbak3 names it).</summary>
        private string GetConnSetring(string dbName)
        {
            return new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString) { InitialCatalog = dbName }.ConnectionString;
        }

        /// <summary>The answer for one submitted bill: its id and the message.</summary>
        private ReturnValue RetureCallBack(string billId, string msg)
        {
            return new ReturnValue { BillID = billId, Msg = msg };
        }
    }

    /// <summary>One entry of the service's answer lists.</summary>
    public class ReturnValue
    {
        public string BillID { get; set; }
        public string Msg { get; set; }
        public string Message { get; set; }
        public int status { get; set; }
    }
}
