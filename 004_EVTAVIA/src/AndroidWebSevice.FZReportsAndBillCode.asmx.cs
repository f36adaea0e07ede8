/*
 * Exposes four web service operations that each take one JSON string and return JSON. Each
 * deserializes the string into a request object and checks its OutBounCode against the JsonKey_2
 * setting. On a match it passes the object's fields to a report or bill-code builder and
 * serializes the result. A failed deserialization or a different code yields an empty string
 * instead of JSON. The two stock-area reports also fill in a default DataID from configuration and
 * choose a chart id by whether the caller sent one. The methods share no state, so they can be
 * called in any order.
 */
using BLL.Interface;
using Model;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using Model.JsonClass;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// 服装库存分布接口
        /// </summary>
        [WebMethod(Description = "服装库存分布接口 李华")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFZStockAreaReport(string BelratorValue)
        {
            GetFZStockAreaReportObject JsonObject = JsonHelper.JsonDeserialize<GetFZStockAreaReportObject>(BelratorValue);

            // JsonObject is tested for null first so that reading OutBounCode cannot throw; a code
            // that differs from the JsonKey_2 setting ends the call with an empty string.
            if (JsonObject == null || JsonObject.OutBounCode != Configs.GetValue("JsonKey_2"))
            {
                return "";
            }
            // Only an exact empty DataID takes the JsonDataID_2 default and keeps chart 904. Any
            // other value, null included, is passed through unchanged and switches the chart to
            // 908.
            int ChartId = 904;
            if (JsonObject.DataID == "")
            {
                JsonObject.DataID = Configs.GetValue("JsonDataID_2");
            }
            else
            {
                ChartId = 908;
            }

            Model.JsonClass.ReturnValue ReturnValue = new Model.JsonClass.ReturnValue();

            // The builder receives the request fields by position, with ChartId last, so their
            // order must match its signature.
            return JsonHelper.ObjToJson(ReturnValue.GetFZStockAreaReport(JsonObject.SCompanyID, JsonObject.DataID, JsonObject.SCategoryLvl13ID, JsonObject.SCategoryID, JsonObject.SBrandID, JsonObject.Colours, JsonObject.SizeID, JsonObject.SName, ChartId));

        }

        /// <summary>
        /// 服装库存分布明细接口20150511
        /// </summary>
        [WebMethod(Description = "服装库存分布明细接口 李华")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFZStockAreaDetailReport(string BelratorValue)
        {
            GetFZStockAreaDetailReportObject JsonObject = JsonHelper.JsonDeserialize<GetFZStockAreaDetailReportObject>(BelratorValue);

            if (JsonObject == null || JsonObject.OutBounCode != Configs.GetValue("JsonKey_2"))
            {
                return "";
            }
            // The rule matches the summary report but uses its own pair of values: an empty DataID
            // gives the configured default and chart 912, and any other DataID gives chart 916.
            int ChartId = 912;
            if (JsonObject.DataID == "")
            {
                JsonObject.DataID = Configs.GetValue("JsonDataID_2");
            }
            else
            {
                ChartId = 916;
            }

            Model.JsonClass.ReturnValue ReturnValue = new Model.JsonClass.ReturnValue();

            return JsonHelper.ObjToJson(ReturnValue.GetFZStockAreaDetailReport(JsonObject.SCompanyID, JsonObject.DataID, JsonObject.SCategoryLvl13ID, JsonObject.SCategoryID, JsonObject.SBrandID, JsonObject.Colours, JsonObject.SizeID, JsonObject.Year1, JsonObject.Month1, JsonObject.SName, ChartId));

        }

        /// <summary>
        /// 会员消费明细20150512
        /// </summary>
        [WebMethod(Description = "会员消费明细 李华")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFZVipCardConsumptionDetail(string BelratorValue)
        {
            VipCardFZConsumptionObject JsonObject = JsonHelper.JsonDeserialize<VipCardFZConsumptionObject>(BelratorValue);

            if (JsonObject == null || JsonObject.OutBounCode != Configs.GetValue("JsonKey_2"))
            {
                return "";
            }
            // This operation uses GetVipCard rather than ReturnValue. count is seeded from Counts,
            // but the call assigns it through its out parameter, and only the consumption detail
            // result is serialized.
            GetVipCard ReturnValue = new GetVipCard();
            string BillNo = JsonObject.BillNo;
            string DataID = JsonObject.DataID;
            string CompanyID = JsonObject.CompanyID;
            string nlog = JsonObject.Nlog;
            string SName = JsonObject.SName;
            int count = JsonObject.Counts;
            return JsonHelper.ObjToJson(ReturnValue.GetVipCardConsumptionDetail(BillNo, DataID, CompanyID, nlog, SName, false, out count));
        }

        /// <summary>
        /// 获取单据编号
        /// </summary>
        [WebMethod(Description = "获取单据编号 李华")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBillCodeFromGrasp(string BelratorValue)
        {
            GetBillCodeFromGraspObject JsonObject = JsonHelper.JsonDeserialize<GetBillCodeFromGraspObject>(BelratorValue);

            if (JsonObject == null || JsonObject.OutBounCode != Configs.GetValue("JsonKey_2"))
            {
                return "";
            }

            // Unlike the report operations, this one applies no DataID default or chart id; the
            // request fields go straight to GetBillCodeFromGrasp.
            Model.JsonClass.ReturnValue ReturnValue = new Model.JsonClass.ReturnValue();

            return JsonHelper.ObjToJson(ReturnValue.GetBillCodeFromGrasp(JsonObject.SCompanyID, JsonObject.PrefixChar, JsonObject.ServiceType, JsonObject.StoreOUT_PDAID, JsonObject.ManualCode, JsonObject.ShopID, JsonObject.StockBillDate, JsonObject.StockBillDateTime));

        }

    }
}
