using Newtonsoft.Json;

namespace EVTAVIA
{
    public static partial class GzBase
    {
        /// <summary>The answer of an account-set query as JSON (the request's values name what was asked).</summary>
        public static string ZtOullnamerelieve(object result, params string[] request)
        {
            return JsonConvert.SerializeObject(result);
        }
    }
}
