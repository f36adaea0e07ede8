using System;
using Model.JsonClass;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>The answers of the dealers' methods when they fail: a ReturnMessage.</summary>
    public static partial class XmlResult
    {
        public static string ExceptionMessageHandle<T>(Exception ex, ref T request)
        {
            return JsonConvert.SerializeObject(new ReturnMessage { Message = ex.Message, Result = (int)Model.Result.Error });
        }

        public static ReturnMessage Result(int code)
        {
            return new ReturnMessage { Result = code };
        }
    }
}
