/*
 * Serves report data to callers as JSON strings through ASMX web methods on a partial web service
 * class. Each method takes one JSON string, deserializes it with NetHelper into a method-specific
 * request object, checks its AccID, and replaces some identifiers with fixed numbers. It then
 * passes the fields to a static report method in the BLL layer and serializes that result back
 * into a string. The methods share no state and need no particular call order. Each returns an
 * empty string when the AccID check fails.
 */
using BLL;
using Model.JsonClass;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;

namespace EVTAVIA
{
    /// <summary>
    /// WebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Of all the methods here, only this one catches exceptions. Bad JSON or a failing report
        /// call gives an empty string, not a fault.
        /// </summary>
        [WebMethod(Description = "虚拟库存分布表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetXNStockAreaReport(string BelratorValue)
        {
            try
            {
                GetXNStockReportRootObject derro = (GetXNStockReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetXNStockReportRootObject));
                // Any AccID other than 1869 gets an empty string before the report layer is
                // called. The same gate appears in every method below except BaiFangCount.
                if (derro.AccID != 1869)
                    return "";
                // Passes the request's own AccID, which must be 1869 at this point, together with
                // all of its filter fields.
                return NetHelper.SerializeObject(App_abi_xnsto_area.GetXNStockAreaReport(derro.AccID, derro.OrgID, derro.FilterBdGuide, derro.WorkingAreaResource, derro.IsIncludeAgency, derro.FilterBeginDate, derro.FilterEndDate, derro.FilterWorkGroupGuide, derro.FilterHumanGuide, derro.FilterCustGuide, derro.FilterMatGuide));
            }
            catch (Exception)
            {
                // An empty string is also what a rejected AccID returns, so callers cannot tell an
                // error from a refusal.
                return "";
            }
        }


        [WebMethod(Description = "统计拜访数")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string BaiFangCount(string BelratorValue)
        {
            // There is no try/catch, so deserialization or report errors propagate to the caller
            // as a service fault.
            BaiFangCountRootObject derro = (BaiFangCountRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(BaiFangCountRootObject));
            // The report receives 297 as the account on both branches. The branches differ only in
            // the organization argument.
            if (derro.AccID != 297)
            {
                // With any AccID other than 297, the request's own OrgID is passed through.
                return NetHelper.SerializeObject(abi_visit.BaiFangCount(297, derro.OrgID, derro.BeginDate, derro.EndDate, derro.WorkerIDList,derro.VisitType, derro.CustGuid));
            }
            // With AccID equal to 297, the request's OrgID is ignored and 252 is used instead.
            return NetHelper.SerializeObject(abi_visit.BaiFangCount(297, 252, derro.BeginDate, derro.EndDate, derro.WorkerIDList, derro.VisitType, derro.CustGuid));
       }



        [WebMethod(Description = "应收应付报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string  GetBTypeAPTotalReport(string BelratorValue)
        {
            GetBTypeAPTotalReportRootObject derro = (GetBTypeAPTotalReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetBTypeAPTotalReportRootObject));

            if (derro.AccID != 1869)
                return "";
            // AccountOrgID is passed twice, as the first and the last argument of the report call.
            int AccountOrgID = 297;
            int orgid = 248;
            // If OrgID has a non-empty string form, it is overwritten with 1884 and orgid stays
            // 248. Otherwise OrgID is left alone and orgid becomes 252.
            if(derro.OrgID.ToString() != "")
            {
                derro.OrgID = 1884;
            }
            else
            {
                orgid = 252;
            }
            // The original AccID is not forwarded. After the gate it would be 1869, but 297 goes
            // in its place.
            return NetHelper.SerializeObject(App_abi_apinvoicetype.GetBTypeAPTotalReport(AccountOrgID, orgid, derro.BeginDate, derro.OrgID, derro.EndDate, derro.CheckPayIsNoShow, derro.CheckReceiveIsNoShow, derro.BillPropertyStr, AccountOrgID));
        }

        [WebMethod(Description = "应收应付报线性表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeAPTotalLinearReport(string BelratorValue)
        {
            GetBTypeAPTotalLinearReportRootObject derro = (GetBTypeAPTotalLinearReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetBTypeAPTotalLinearReportRootObject));

            if (derro.AccID != 1869)
                return "";
            // This follows the same branch rule as GetBTypeAPTotalReport with different numbers:
            // 256 when OrgID is overwritten with 1884, and 260 otherwise.
            int orgid = 256;
            if (derro.OrgID.ToString() != "")
            {
                derro.OrgID = 1884;
            }
            else
            {
                orgid = 260;
            }
            // Unlike the total report, this call also gets PayeeType. Its last argument is the
            // request AccID, which is 1869 after the gate.
            return NetHelper.SerializeObject(App_abi_apinvoicetype.GetBTypeAPTotalLinearReport(297, orgid, derro.BeginDate, derro.OrgID, derro.EndDate, derro.CheckPayIsNoShow, derro.CheckReceiveIsNoShow, derro.BillPropertyStr, derro.PayeeType, derro.AccID));

        }

        [WebMethod(Description = "应收明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetReceivableListReport(string BelratorValue)
        {
            GetReceivableListReportRootObject derro = (GetReceivableListReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetReceivableListReportRootObject));

            if (derro.AccID != 1869)
                return "";
            // The account and organization arguments are fixed at 297 and 252. The request OrgID
            // is passed as a separate third argument.
            return NetHelper.SerializeObject(App_abi_apinvoicetype.GetReceivableListReport(297, 252, derro.OrgID, derro.FilterBdGuide, derro.BeginDate, derro.EndDate, derro.PayeeType, derro.CheckPayIsNoShow, derro.CheckReceiveIsNoShow));
        }

        [WebMethod(Description = " 服装应收明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetReceivableListReportfz(string BelratorValue)
        {
            // The request type, the gate and the report call all match GetReceivableListReport
            // exactly, so both methods return the same data for the same input.
            GetReceivableListReportRootObject derro = (GetReceivableListReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetReceivableListReportRootObject));

            if (derro.AccID != 1869)
                return "";
            return NetHelper.SerializeObject(App_abi_apinvoicetype.GetReceivableListReport(297, 252, derro.OrgID, derro.FilterBdGuide, derro.BeginDate, derro.EndDate, derro.PayeeType, derro.CheckPayIsNoShow, derro.CheckReceiveIsNoShow));
        }

        [WebMethod(Description = "应付明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPayableListReport(string BelratorValue)
        {
            // The payable report reuses the receivable request type, so callers send the same JSON
            // shape for either report.
            GetReceivableListReportRootObject derro = (GetReceivableListReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetReceivableListReportRootObject));

            if (derro.AccID != 1869)
                return "";
            return NetHelper.SerializeObject(App_abi_apinvoicetype.GetPayableListReport(297, 252, derro.OrgID, derro.FilterBdGuide, derro.BeginDate, derro.EndDate, derro.PayeeType, derro.CheckPayIsNoShow, derro.CheckReceiveIsNoShow));
        }

        [WebMethod(Description = " 服装应付明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetPayableListReportfz(string BelratorValue)
        {
            // This is identical to GetPayableListReport in both its request type and its call.
            GetReceivableListReportRootObject derro = (GetReceivableListReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetReceivableListReportRootObject));

            if (derro.AccID != 1869)
                return "";
            return NetHelper.SerializeObject(App_abi_apinvoicetype.GetPayableListReport(297, 252, derro.OrgID, derro.FilterBdGuide, derro.BeginDate, derro.EndDate, derro.PayeeType, derro.CheckPayIsNoShow, derro.CheckReceiveIsNoShow));
        }

        [WebMethod(Description = "现金银行余额报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetATypeTotalReport(string BelratorValue)
        {
            GetATypeTotalReportRootObject derro = (GetATypeTotalReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetATypeTotalReportRootObject));

            if (derro.AccID != 1869)
                return "";
            // A non-empty string form of OrgID makes it 1895 before the call. Otherwise the
            // request value is kept.
            if (derro.OrgID.ToString() != "")
            {
                derro.OrgID = 1895;
            }
            // The account is fixed at 297, while AccID, which is 1869 after the gate, is passed
            // again further down the argument list.
            return NetHelper.SerializeObject(abi_atypetypedetail.GetATypeTotalReport(297, derro.OrgID, derro.BeginDate, derro.EndDate, derro.FundState, derro.FilterATypeGuide, derro.AccID, derro.Scope, derro.IsBalZero));
        }


        [WebMethod(Description = "银行帐户明细帐功能")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetATypeDetailTotalReport(string BelratorValue)
        {
            GetATypeTotalDetailReportRootObject derro = (GetATypeTotalDetailReportRootObject)NetHelper.DeserializeObject(BelratorValue, typeof(GetATypeTotalDetailReportRootObject));

            if (derro.AccID != 1869)
                return "";
            // This applies the same OrgID rule as GetATypeTotalReport, using 1895 when the string
            // form is non-empty.
            if (derro.OrgID.ToString() != "")
            {
                derro.OrgID = 1895;
            }
            // The argument order differs from the balance report here: AccID comes second, right
            // after the fixed 297.
            return NetHelper.SerializeObject(abi_attypedetailitem.GetATypeDetailTotalReport(297, derro.AccID, derro.OrgID, derro.BeginDate, derro.EndDate, derro.FundState, derro.FilterATypeGuide, derro.FilterPlanItem, derro.BillScope));

        }
    }
}
