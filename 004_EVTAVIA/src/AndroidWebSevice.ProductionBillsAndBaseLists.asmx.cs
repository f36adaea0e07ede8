/*
 * Exposes ASMX web methods that each take one JSON string, deserialize it into a request object
 * from Model.JsonClass, pass its fields to a static method of BLL.ReportToAndroidDataBll, and
 * return that method's result serialized back to JSON text. Four of them (the production bill list
 * and detail, and the two sales order reports) first compare the request's SKey with
 * Getbase64Key.DataMD5Sum(1869) and return an empty string when the two differ. Most base-list
 * methods share PBSGetObject and forward the same paging and filter fields. The permission methods
 * forward a BelratorValue string instead of an SKey, and no state is shared between calls.
 */
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// 生产任务单查询
        /// </summary>
        [WebMethod(Description = "生产任务单查询")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetProductionBillList(string BelratorValue)
        {
            // A request of JSON null deserializes to a null object, and reading SKey on the next
            // line then throws NullReferenceException.
            GetProductionBillListObject jso = JsonConvert.DeserializeObject<GetProductionBillListObject>(BelratorValue);

            // string.Compare with no options is case-sensitive, so the key must match the
            // generated value exactly; a null SKey compares unequal and falls through to the
            // empty-string reply.
            if (string.Compare(jso.SKey, Getbase64Key.DataMD5Sum(1869)) == 0)
            {
                // The data layer receives the whole request object rather than separate fields,
                // and whatever it returns is serialized as-is with Json.NET.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetProductionBillListDataTable(
                        jso
                     )
                  );

                return dateWeb;
            }
            else
            {
                // A key mismatch returns an empty string rather than a JSON error, so callers must
                // treat "" as a rejection.
                return "";
            }
        }

        /// <summary>
        /// 生产任务单明细
        /// </summary>
        [WebMethod(Description = "生产任务单明细")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetProductionBillDetail(string BelratorValue)
        {
            // Follows the same key-gated flow as GetProductionBillList, but deserializes into the
            // detail request type.
            GetProductionBillDetailObject jso = JsonConvert.DeserializeObject<GetProductionBillDetailObject>(BelratorValue);

            if (string.Compare(jso.SKey, Getbase64Key.DataMD5Sum(1869)) == 0)
            {
                // As with the list query, the whole request object goes to the data layer.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetProductionBillDetailDataTable(
                        jso
                     )
                  );

                return dateWeb;
            }
            else
            {
                // The empty-string reply again marks a key mismatch.
                return "";
            }
        }

        [WebMethod(Description = "获取商品信息")]
        public string GetPtypeList(string BelratorValue)
        {
            // The request has no key check here; SKey is passed down with the paging and filter
            // fields, and any key handling is left to the data layer.
            PBSGetObject Woobj = JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);

            
                // The arguments follow the order of GetPtypeDataTable's parameters: key, text
                // filter, sort, start id, row range, three filter strings, and two extra
                // parameters.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetPtypeDataTable(
                        Woobj.SKey,
                        Woobj.OnlyString,
                        Woobj.SortID,
                        Woobj.StartID,
                        Woobj.StartRows,
                        Woobj.EndRows,
                        Woobj.DragDropString,
                        Woobj.CheckString,
                        Woobj.OtherDropString,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "获取仓库信息")]
        public string GetStockList(string BelratorValue)
        {
            // Takes the same PBSGetObject shape as GetPtypeList and forwards the same eleven
            // fields.
            PBSGetObject Woobj = JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);

           
                // Only the data-layer call differs from GetPtypeList; the field order is
                // unchanged.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetStockDataTable(
                        Woobj.SKey, 
                        Woobj.OnlyString, 
                        Woobj.SortID, 
                        Woobj.StartID, 
                        Woobj.StartRows, 
                        Woobj.EndRows,
                        Woobj.DragDropString,
                        Woobj.CheckString,
                        Woobj.OtherDropString,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "获取往来单位信息")]
        public string GetBtypeList(string BelratorValue)
        {
            // Uses the shared PBSGetObject request for the business unit list.
            PBSGetObject Woobj = JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);

           
                // The same eleven-field forwarding pattern as the goods and stock lists.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetBtypeDataTable(
                       Woobj.SKey, 
                       Woobj.OnlyString, 
                       Woobj.SortID, 
                       Woobj.StartID,
                       Woobj.StartRows, 
                       Woobj.EndRows,
                       Woobj.DragDropString,
                       Woobj.CheckString,
                       Woobj.OtherDropString,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "获取经手人信息")]
        public string GetEmployeeList(string BelratorValue)
        {
            // The request type carries SortID, but this method does not use it.
            PBSGetObject Woobj = JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);

           
                // GetEmployeeDataTable takes ten arguments because SortID is left out, so StartID
                // is the third argument here rather than the fourth as in the sibling methods.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetEmployeeDataTable(
                       Woobj.SKey, 
                       Woobj.OnlyString, 
                       
                       Woobj.StartID, 
                       Woobj.StartRows,
                       Woobj.EndRows,
                       Woobj.DragDropString,
                       Woobj.CheckString,
                       Woobj.OtherDropString,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "获取门部信息")]
        public string GetDepartmentList(string BelratorValue)
        {
            // Uses the shared PBSGetObject request, with the full field set including SortID.
            PBSGetObject Woobj = JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);

           
                // The same forwarding order as GetPtypeList.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetDepartmentDataTable(
                       Woobj.SKey, 
                       Woobj.OnlyString, 
                       Woobj.SortID, 
                       Woobj.StartID,
                       Woobj.StartRows, 
                       Woobj.EndRows,
                       Woobj.DragDropString,
                       Woobj.CheckString,
                       Woobj.OtherDropString,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "获取单据类型信息")]
        public string GetBillTypeList(string BelratorValue)
        {
            // GetBillTypeObject names its paging fields with an SKey prefix and adds
            // RelationSKeyIDArray, so it cannot reuse PBSGetObject.
            GetBillTypeObject Woobj = JsonConvert.DeserializeObject<GetBillTypeObject>(BelratorValue);

            
                // Ten arguments are passed, with no Para1 or Para2, in the order key, relation id
                // array, then the prefixed text, sort, start and row-range fields, then the three
                // filter strings.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetBillTypeDataTable(
                        Woobj.SKey, 
                        Woobj.RelationSKeyIDArray, 
                        Woobj.SKeyOnly, 
                        Woobj.SKeySortID,
                        Woobj.SKeyStartID,
                        Woobj.SKeyStartRows, 
                        Woobj.SKeyEndRows,
                        Woobj.DragDropString,
                        Woobj.CheckString,
                        Woobj.OtherDropString)
                     
                  );

                return dateWeb;

        }

        [WebMethod(Description = "获取分支机构信息")]
        public string GetSTypeList(string BelratorValue)
        {
            // Uses the shared PBSGetObject request for the branch list.
            PBSGetObject Woobj = JsonConvert.DeserializeObject<PBSGetObject>(BelratorValue);

            
                // The same eleven-field forwarding order as the other PBSGetObject methods.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetSTypeDataTable(
                       Woobj.SKey, 
                       Woobj.OnlyString, 
                       Woobj.SortID, 
                       Woobj.StartID,
                       Woobj.StartRows, 
                       Woobj.EndRows,
                       Woobj.DragDropString,
                       Woobj.CheckString,
                       Woobj.OtherDropString,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "根据微信号取得用户id信息")]
        public string GetUserInfoList(string BelratorValue)
        {
            // This request carries a BelratorGuid rather than an SKey, and only that value and the
            // two extra parameters reach the data layer.
            Belrator_UserObject Woobj = JsonConvert.DeserializeObject<Belrator_UserObject>(BelratorValue);

           
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetUserIDDataTable(
                        Woobj.BelratorGuid,
                        Woobj.Para1,
                        Woobj.Para2)
                  );

                return dateWeb;
            
        }


        [WebMethod(Description = "今日抄单汇总数据")]
        public string GetReportDaySumMary(string BelratorValue)
        {
            // The daily summary request is filtered by bill type, business unit and two status
            // values, with no paging fields.
            ReportDaySumObject Woobj = JsonConvert.DeserializeObject<ReportDaySumObject>(BelratorValue);

            
                // The key is forwarded unchecked together with the four filters.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetReportDaySumMaryDataTable(
                       Woobj.SKey, 
                       Woobj.BillTypeID, 
                       Woobj.BtypeID, 
                       Woobj.BillOrderStatus, 
                       Woobj.BillStatus)
                  );

                return dateWeb;
            
        }

        [WebMethod(Description = "权限功能")]
        public string GetReportPower(string BelratorValue)
        {
            GetReportPowerObject Woobj = JsonConvert.DeserializeObject<GetReportPowerObject>(BelratorValue);
            // BelratorValue inside the request is a second value nested in the outer JSON string,
            // not the raw method argument.
            string jiamivalue = Woobj.BelratorValue;
            // Both null and "" count as missing here.
            if (string.IsNullOrEmpty(jiamivalue))
            {
                // When the client sends no value, a fixed generated value is used instead, so the
                // lookup below always receives a non-empty string.
                jiamivalue = Getbase64Key.DataMD5Sum(2144);
            }
            // The chosen value is first turned into a model object by getBaseClassLibraryModel,
            // and the permission query receives that model together with the user id, WintronKey
            // and HidToken.
            string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                 (
                    BLL.ReportToAndroidDataBll.GetReportPowerDataTable(
                    ClassLibrary.baseClassLibrary.getBaseClassLibraryModel(jiamivalue),
                    Woobj.UserID,
                    Woobj.WintronKey,
                    Woobj.HidToken)
              );

            return dateWeb;
        }

        [WebMethod(Description = "ALL权限功能")]
        public string GetReportALLPower(string BelratorValue)
        {
            // Shares the request type with GetReportPower but handles BelratorValue differently.
            GetReportPowerObject Woobj = JsonConvert.DeserializeObject<GetReportPowerObject>(BelratorValue);

            
                // Unlike GetReportPower, BelratorValue is passed through as a raw string with no
                // fallback for an empty value and no model conversion.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetReportALLPowerDataTable(
                       Woobj.BelratorValue, 
                       Woobj.UserID, 
                       Woobj.WintronKey, 
                       Woobj.HidToken)
                  );

                return dateWeb;
           
        }

        /// <summary>
        /// 销售订单商品汇总报表
        /// </summary>
        [WebMethod(Description = "销售订单商品汇总报表 青禾")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleOrderPTypeSumReport(string BelratorValue)
        {
            GetSaleOrderPTypeReportObject jso = JsonConvert.DeserializeObject<GetSaleOrderPTypeReportObject>(BelratorValue);

            // Only a key that matches the generated value runs the report; any other key gets the
            // empty reply.
            if (string.Compare(jso.SKey, Getbase64Key.DataMD5Sum(1869)) == 0)
            {
                // This starting value is always replaced by one of the two branches below.
                int page=888;
                // string.Compare(x, "") is positive only for a non-empty string, so null and ""
                // both take the else branch.
                if (string.Compare(jso.page, "") > 0)
                {
                    // A non-numeric page string makes Convert.ToInt32 throw FormatException, which
                    // escapes the web method.
                    page = Convert.ToInt32(jso.page);
                }
                else {
                    // Here page is null or "", and + with an int concatenates strings: "" + 892
                    // gives "892", and null + 892 also gives "892", so page becomes 892.
                    page = Convert.ToInt32(jso.page + 892);
                }

                // The report takes eighteen filter fields from the request, then pagecount and
                // limit as the request holds them, and finally the page number worked out above.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetSaleOrderPTypeSumReportDataTable(
                        jso.SKey,
                        jso.txtdate1,
                        jso.txtdate2,
                        jso.usrid,
                        jso.BillTypeID,
                        jso.BtypeID,
                        jso.DeptID,
                        jso.EmpID,
                        jso.OverBillStatus,
                        jso.BillStatus,
                        jso.StypeID,
                        jso.WarehouseID,
                        jso.ShopID,
                        jso.OrgID,
                        jso.ColorID,
                        jso.SizeID,
                        jso.PTypeBigClassID,
                        jso.PBarCode,
                        jso.pagecount,
                        jso.limit,
                     page)
                  );

                return dateWeb;
            }
            else
            {
                // An empty string reports a key mismatch, as in the production bill methods.
                return "";
            }
        }

        /// <summary>
        /// 销售订单商品汇总明细报表
        /// </summary>
        [WebMethod(Description = "销售订单商品汇总明细报表 青禾")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSaleOrderPTypeDetailReport(string BelratorValue)
        {
            // Uses the same request type as the summary report, so both reports accept the same
            // JSON fields.
            GetSaleOrderPTypeReportObject jso = JsonConvert.DeserializeObject<GetSaleOrderPTypeReportObject>(BelratorValue);

            // Same key gate as the summary report.
            if (string.Compare(jso.SKey, Getbase64Key.DataMD5Sum(1869)) == 0)
            {
                int page = 896;
                // As above, only a non-empty page string is parsed; null and "" fall to the else
                // branch.
                if (string.Compare(jso.page, "") > 0)
                {
                    page = Convert.ToInt32(jso.page);
                }
                else
                {
                    // For null or "", the concatenation gives "900", so page becomes 900, a
                    // different default from the summary report.
                    page = Convert.ToInt32(jso.page + 900);
                }

                // The arguments match GetSaleOrderPTypeSumReport; only the data-layer method
                // differs.
                string dateWeb = Newtonsoft.Json.JsonConvert.SerializeObject
                     (
                        BLL.ReportToAndroidDataBll.GetSaleOrderPTypeDetailReportDataTable(
                        jso.SKey,
                        jso.txtdate1,
                        jso.txtdate2,
                        jso.usrid,
                        jso.BillTypeID,
                        jso.BtypeID,
                        jso.DeptID,
                        jso.EmpID,
                        jso.OverBillStatus,
                        jso.BillStatus,
                        jso.StypeID,
                        jso.WarehouseID,
                        jso.ShopID,
                        jso.OrgID,
                        jso.ColorID,
                        jso.SizeID,
                        jso.PTypeBigClassID,
                        jso.PBarCode,
                        jso.pagecount,
                        jso.limit,
                     page)
                  );

                return dateWeb;
            }
            else
            {
                // A mismatched key yields the empty reply.
                return "";
            }
        }

    }
}
