using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVTAVIA
{
    /// <summary>The service's JSON reading and writing.</summary>
    public static partial class JsonHelper
    {
        public static object DeserializeJsonToObject(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type);
        }

        public static string ToResultJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }

    public static partial class JsonHelper<T>
    {
        /// <summary>
        /// The answer heads: the entries, split on each empty entry into groups, each group a message
        /// followed by key/value pairs, give one object a group ({"message":…, key:value, …}).
        /// </summary>
        public static string ToJsonByKeyName(T[] values)
        {
            JArray heads = new JArray();
            JObject head = null;
            string[] texts = values.Select(v => Convert.ToString(v)).ToArray();
            for (int i = 0; i < texts.Length; i++)
            {
                if (texts[i] == "") { head = null; continue; }
                if (head == null) { head = new JObject { { "message", texts[i] } }; heads.Add(head); continue; }
                head[texts[i]] = i + 1 < texts.Length ? texts[++i] : null;
            }
            return heads.ToString(Formatting.None);
        }
    }
}
