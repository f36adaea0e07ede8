/*
 * Exposes JSON-returning web methods on the partial AndroidWebSevice class. Each takes one JSON
 * string, BelratorValue. Every method deserializes that string with JavaScriptSerializer into a
 * JsonClass request type, then compares the request's version with 1869, each side passed through
 * Common.GetValidate. Only on a match does it hand the result of a Common report call, plus chosen
 * request fields, to a matching JsonHelper method and return that string. A version mismatch and
 * any exception both return an empty string, so a client cannot tell them apart. Four methods also
 * choose a PackageType code depending on whether the request carries a follows value.
 */
using System;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using Model;


namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 余额
        /// <summary>
        /// 余额数据
        /// </summary>
        [WebMethod(Description = "余额数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockARTotalReport(string BelratorValue)
        {
            // The try also covers deserialization. Malformed JSON, or a body of null that leaves
            // CLass null so reading CLass.version throws, ends in the catch and returns an empty
            // string.
            try
            {
                JsonClass.GetStockARTotalReport CLass = (JsonClass.GetStockARTotalReport)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockARTotalReport));
                // Both sides are compared as Common.GetValidate returns them. Any request whose
                // version does not match 1869 this way gets an empty string, and no report call is
                // made.
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // Only EndYM bounds this report; there is no start month. ManageDepartID fills the
                // slot that the sales report below uses for StartYM.
                return JsonHelper.GetStockARTotalReport(Common.GetStockARTotalReport(), CLass.AdminID, CLass.AdminDepartID, CLass.AdminType, CLass.ManageDepartID, CLass.EndYM);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 销售
        /// <summary>
        /// 销售数据
        /// </summary>
        [WebMethod(Description = "销售数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSaleTotalReport(string BelratorValue)
        {
            try
            {
                // This reuses the balance report's request class, so balance and sales requests
                // share one JSON shape and differ only in which fields are forwarded.
                JsonClass.GetStockARTotalReport CLass = (JsonClass.GetStockARTotalReport)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockARTotalReport));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // Forwards the StartYM to EndYM range and, unlike the balance call, no
                // ManageDepartID.
                return JsonHelper.GetSaleTotalReport(Common.GetSaleTotalReport(), CLass.AdminID, CLass.AdminDepartID, CLass.AdminType, CLass.StartYM, CLass.EndYM);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 库存状况报表
        /// <summary>
        /// 库存状况报表
        /// </summary>
        [WebMethod(Description = "库存状况报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockReport(string BelratorValue)
        {
            try
            {
                JsonClass.GetStockReportRootObject CLass = (JsonClass.GetStockReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // PackageType starts at 212 and becomes 216 when the client sent a non-empty
                // follows. With follows missing, the call uses 212 and a follows of
                // Common.GetValidate(1884). With follows set, it uses 216 and the client's own
                // value.
                int PackageType = 212;
                if (Common.GetValidate(CLass.follows) == "")
                {
                    // Writing the default back into CLass.follows means JsonHelper receives
                    // Common.GetValidate(1884) instead of the empty or missing value that was
                    // tested.
                    CLass.follows = Common.GetValidate(1884);
                }
                else
                {
                    PackageType = 216;
                }
                return JsonHelper.GetStockReport(Common.GetStockReport(), CLass.AdminID, CLass.TownID, CLass.AdminType, CLass.ManageDepartID, CLass.follows, CLass.form, PackageType, CLass.IsRate, CLass.ComputeType, CLass.SaleType);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 库存状况明细报表
        /// <summary>
        /// 库存状况明细报表
        /// </summary>
        [WebMethod(Description = "库存状况明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockMXReport(string BelratorValue)
        {
            try
            {
                // The detail report has its own request class carrying CName, StartTime and
                // EndTime, which the summary stock request does not forward.
                JsonClass.GetStockFZReportRootObject CLass = (JsonClass.GetStockFZReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockFZReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // The same follows rule as the summary report applies, with codes 220 without
                // follows and 224 with it.
                int PackageType = 220;
                if (Common.GetValidate(CLass.follows) == "")
                {
                    CLass.follows = Common.GetValidate(1884);
                }
                else
                {
                    PackageType = 224;
                }
                // Common.GetValidate(297) fills two consecutive arguments after EndTime; the
                // request supplies no fields for those positions.
                return JsonHelper.GetStockFZReport(Common.GetStockFZReport(), CLass.AdminID, CLass.AdminType, CLass.ManageDepartID, CLass.follows, CLass.form, CLass.CName, PackageType, CLass.StartTime, CLass.EndTime, Common.GetValidate(297), Common.GetValidate(297), CLass.TownID, CLass.IsRate);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 库存状况线性报表
        /// <summary>
        /// 库存状况线性报表
        /// </summary>
        [WebMethod(Description = "库存状况线性报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockLinearReport(string BelratorValue)
        {
            try
            {
                // This reuses the summary stock report's request class, but the data comes from
                // Common.GetStockListXX instead of a call named after this report.
                JsonClass.GetStockReportRootObject CLass = (JsonClass.GetStockReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // The follows rule again, with codes 228 when follows is empty and 232 when it is
                // set.
                int PackageType = 228;
                if (Common.GetValidate(CLass.follows) == "")
                {
                    CLass.follows = Common.GetValidate(1884);
                }
                else
                {
                    PackageType = 232;
                }
                // PackageType comes before ComputeType and IsRate here, in a different order from
                // the summary call, so argument order must follow each JsonHelper signature.
                return JsonHelper.GetStockLinearReport(Common.GetStockListXX(), CLass.AdminID, CLass.AdminType, CLass.ManageDepartID, CLass.follows, CLass.form, PackageType, CLass.ComputeType, CLass.IsRate, CLass.TownID, CLass.SaleType);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 库存状况明细报表(流水)
        /// <summary>
        /// 库存状况明细报表
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockDetailReport(string BelratorValue)
        {
            try
            {
                // The flow detail report takes no follows value and no PackageType. It filters
                // instead by time range, CName, Name, Mobile and OnlyMarkers.
                JsonClass.GetStockDetailReportRootObject CLass = (JsonClass.GetStockDetailReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockDetailReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                return JsonHelper.GetStockDetailReport(Common.GetStockDetailReport(), CLass.AdminID, CLass.AdminType, CLass.ManageDepartID, CLass.StartTime, CLass.EndTime, CLass.CName, CLass.form, CLass.Name, CLass.Mobile, CLass.TownID, CLass.OnlyMarkers, CLass.IsRate);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 库存货区报表
        /// <summary>
        /// 库存货区报表
        /// </summary>
        [WebMethod(Description = "货位库存报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockCargoReport(string BelratorValue)
        {
            try
            {
                // The cargo report shares its request class with both distribution reports below.
                // Each one forwards a different subset of its fields.
                JsonClass.GetStockAreaReportRootObject CLass = (JsonClass.GetStockAreaReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockAreaReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // Only this report of the three forwards FactoryID right after AdminID and sends
                // no AdminType.
                return JsonHelper.GetStockCargoReport(Common.GetStockCargoReport(), CLass.AdminID, CLass.FactoryID, CLass.ManageDepartID, CLass.ProductType, CLass.StyleOfPacking, CLass.ProductID);
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 库存分布表
        /// <summary>
        /// 库存分布表
        /// </summary>
        [WebMethod(Description = "库存分布表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetStockAreaReport(string BelratorValue)
        {
            try
            {
                JsonClass.GetStockAreaReportRootObject CLass = (JsonClass.GetStockAreaReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockAreaReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // ProductID is forwarded last. The dealer variant below leaves it out.
                return JsonHelper.GetStockAreaReport(Common.GetStockAreaReport(), CLass.AdminID, CLass.AdminType, CLass.ManageDepartID, CLass.CargoID, CLass.WareHouse, CLass.ProductType, CLass.StyleOfPacking, CLass.FactoryID,CLass.ProductID);
            }
            catch (Exception)
            {
                return "";
            }
        } 
        #endregion

        #region 库存分布表 经销商版
        /// <summary>
        /// 库存分布表
        /// </summary>
        [WebMethod(Description = "库存分布表 经销商版")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string DelarsGetStockAreaReport(string BelratorValue)
        {
            try
            {
                JsonClass.GetStockAreaReportRootObject CLass = (JsonClass.GetStockAreaReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetStockAreaReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                // This passes the same Common.GetStockAreaReport data as GetStockAreaReport but
                // formats it through DelarsGetStockAreaReport, with no ProductID.
                return JsonHelper.DelarsGetStockAreaReport(Common.GetStockAreaReport(), CLass.AdminID, CLass.AdminType, CLass.ManageDepartID, CLass.CargoID, CLass.WareHouse, CLass.ProductType, CLass.StyleOfPacking, CLass.FactoryID);
            }
            catch (Exception)
            {
                return "";
            }
        } 
        #endregion

        #region 虚拟库存状况报表
        /// <summary>
        /// 虚拟库存状况报表
        /// </summary>
        [WebMethod(Description = "虚拟库存状况报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetXNStockReport(string BelratorValue)
        {
            try
            {
                JsonClass.GetXNStockReportRootObject CLass = (JsonClass.GetXNStockReportRootObject)new JavaScriptSerializer().Deserialize(BelratorValue, typeof(JsonClass.GetXNStockReportRootObject));
                if (Common.GetValidate(CLass.version) != Common.GetValidate(1869))
                {
                    return "";
                }
                int PackageType = 236;
                // Both branches assign PackageType, so the value reaching JsonHelper is 240 when
                // follows is empty, after the default is filled in, and 244 otherwise.
                if (Common.GetValidate(CLass.follows) == "")
                {
                    CLass.follows = Common.GetValidate(1884);
                    PackageType = 240;
                }
                else
                {
                    PackageType = 244;
                }
                // Name and Mobile are forwarded along with follows. PackageType sits before form
                // in this signature.
                return JsonHelper.GetXNStockReport(Common.GetXNStockReport(), CLass.AdminID, CLass.AdminType, CLass.ManageDepartID, CLass.Name, CLass.Mobile, CLass.follows, PackageType, CLass.form, CLass.TownID);
            }
            catch (Exception)
            {
                return "";
            }
        } 
        #endregion
    }
}
