/*
 * Parses a JSON string into an upload object and returns a JSON reply built by ReturnMsg.GetReturn
 * from its order_id and service_order_id. Any exception during parsing or field access is caught,
 * and a serialized single-entry list is returned instead.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Model.JsonClass;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using Model;

namespace EVTAVIA
{
    /// <summary>
    /// Web_OMS 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {

        [WebMethod(Description = "下载客户单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpLoadBtyBcard(String BelratorValue)
        {
            // The list is filled and returned only on the failure path.
            List<ReturnValue> msg = new List<ReturnValue>() { };
            try
            {
                var jsonClass = (UpLoadBtyBcardRootObject)Newtonsoft.Json.JsonConvert.DeserializeObject(BelratorValue, typeof(UpLoadBtyBcardRootObject));
                // A null parse result or a null id field throws here and falls through to the
                // catch.
                return JsonClass.JsonHelper.JavaScriptSerializeStr(ReturnMsg.GetReturn(true, jsonClass.order_id.ToString(), jsonClass.service_order_id.ToString()));
            }
            catch (Exception)
            {
                // Every caught exception ends here with one entry whose status is 200.
                msg.Add(new ReturnValue() { status = 200 });
                return JsonClass.JsonHelper.JavaScriptSerializeStr(msg);
            }
        }
    }
}
