using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Model.JsonClass;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>The service's JSON helpers: a request read into its type, and the short answers.</summary>
    public partial class JsonClass
    {
        /// <summary>The request text read into an object of the given type.</summary>
        public static object JsonDe(string value, Type type)
        {
            return JsonConvert.DeserializeObject(value, type);
        }

        /// <summary>A one-entry answer list: the state ("true"/"false") and its message.</summary>
        public static string GetBelratorValueBack(string state, string message)
        {
            return JsonConvert.SerializeObject(new List<ReturnList> { new ReturnList { State = state, Message = message } });
        }

        public static class JsonHelper
        {
            public static string JavaScriptSerializeStr(object value)
            {
                return new JavaScriptSerializer().Serialize(value);
            }
        }
    }

    /// <summary>The answer to a submitted record: whether it was taken, and its ids.</summary>
    public static class ReturnMsg
    {
        public static object GetReturn(bool success, string orderId, string serviceOrderId)
        {
            return new { success = success, order_id = orderId, service_order_id = serviceOrderId };
        }
    }
}
