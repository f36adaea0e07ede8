using System;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>The JSON reading and writing of AndroidWebSevice.ReceivablePayableReports.asmx.cs.</summary>
    public static partial class NetHelper
    {
        /// <summary>
        /// Both methods use JsonConvert's default settings, which write no type names, so reading
        /// back needs the target type passed in.
        /// </summary>
        public static object DeserializeObject(string value, Type type) { return JsonConvert.DeserializeObject(value, type); }
        public static string SerializeObject(object value) { return JsonConvert.SerializeObject(value); }
    }
}
