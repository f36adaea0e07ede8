using System;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVTAVIA
{
    /// <summary>Adds lists to the answer heads made by JsonHelper&lt;T&gt;.ToJsonByKeyName.</summary>
    public static partial class JsonEntityHelper
    {
        /// <summary>
        /// Adds to the first head an array named <paramref name="arrayName"/> holding one entry
        /// {<paramref name="key"/>: value, "items": [...]}, the items being <paramref name="items"/> (empty when null).
        /// </summary>
        public static string AddArrayString(string json, string arrayName, object value, string key, IEnumerable items)
        {
            JArray heads = JArray.Parse(json);
            JObject entry = new JObject { { key, value == null ? null : JToken.FromObject(value) } };
            entry["items"] = items == null ? new JArray() : JArray.FromObject(items);
            ((JObject)heads[0])[arrayName] = new JArray(entry);
            return heads.ToString(Formatting.None);
        }

        /// <summary>Sets the items of the array <paramref name="arrayName"/> of the first head, when there is one, to the rows of its filter value.</summary>
        internal static string FillItems(string json, string arrayName, Func<string, object> rowsOf)
        {
            JArray heads = JArray.Parse(json);
            JArray list = ((JObject)heads[0])[arrayName] as JArray;
            if (list == null || list.Count == 0) return json;
            JObject entry = (JObject)list[0];
            foreach (JProperty p in entry.Properties())
            {
                if (p.Name != "items") { entry["items"] = JToken.FromObject(rowsOf((string)p.Value)); break; }
            }
            return heads.ToString(Formatting.None);
        }
    }
}
