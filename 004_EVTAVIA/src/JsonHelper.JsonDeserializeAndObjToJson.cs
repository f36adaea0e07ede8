using Newtonsoft.Json;

namespace EVTAVIA
{
    public static partial class JsonHelper
    {
        /// <summary>The request read into T; an empty or "null" body gives null.</summary>
        public static T JsonDeserialize<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }

        public static string ObjToJson(object value) { return JsonConvert.SerializeObject(value); }
    }
}
