/*
 * Sales report queries are exposed as ASP.NET web methods that each take one JSON string and
 * return the report as a string. Each method deserializes the request with Json.NET into an
 * envelope whose Data object carries the filters. It returns an empty string when Data.BOperType
 * is the literal "计划管理"; otherwise it copies the filters into a flat JsonClass request object and
 * hands that to a matching ...Fun method of this partial class. The product, customer, employee
 * and stock reports first rewrite MyUserBranchStr from the chosen shop and pick a numeric keyId by
 * that choice, the detail report picks keyId from DataSource, and the last two set none. Beyond
 * that, methods differ in which fields they forward and whether paging comes from the client or is
 * fixed at 18 rows.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using DBUtility;
using ICSharpCode.SharpZipLib.Zip;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Script.Services;
using System.Xml.Serialization;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 报表代码

        /// <summary>
        /// The only report here that forwards the client's Page and PageSize instead of a fixed 18
        /// rows. It is also the only one of the four shop-scoped reports that forwards
        /// SortField1–10, BaseDataSet, SheetCodes and GroupField.
        /// </summary>
        [WebMethod(Description = "商品销售统计表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 商品销售统计表
        /// </summary>
        public string GetPTypeSaleReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetPTypeSaleReportRootObject o = JsonConvert.DeserializeObject<GetPTypeSaleReportRootObject>(BelratorValue);
            // object.Equals compares the two strings by value and gives false, not an exception,
            // when BOperType is null, so a missing operation type falls through to the report. The
            // empty string returned here is the entire response for the "计划管理" case.
            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            // keyId 264 stays when a shop is chosen; the no-shop branch replaces it with 268, so
            // the value sent downstream reflects which scoping branch ran.
            int uid = 264;
            // 切换门店权限
            if (o.Data.ShopID.Trim() != "")
            {
                // A ShopID that is non-blank after trimming replaces the caller's branch list
                // outright, narrowing the report to that one shop. ShopID has to be present in the
                // JSON, because Trim is called on it directly.
                o.MyUserBranchStr = o.Data.ShopID;
            }
            else
            {
                uid = 268;
                // Split on '|' returns a single element when there is no separator, including for
                // an empty string. So a lone branch such as "A" is kept, while a list such as
                // "A|B" (two parts) is cleared to an empty string before it is forwarded.
                if (o.MyUserBranchStr.Split(new char[] { '|' }).Length != 1)
                {
                    o.MyUserBranchStr = "";
                }
            }
            // BTypeValue from the request is forwarded under the name BTypeName. MyUserBranchStr
            // is taken from the envelope as rewritten above, not from Data.
            return GetPTypeSaleReportFun(new JsonClass.GetPTypeSaleReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                Page = o.Data.Page,
                PageSize = o.Data.PageSize,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                MyUserBranchStr = o.MyUserBranchStr,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                keyId = uid,
                InputMan = o.Data.InputMan,
                InputMan2 = o.Data.InputMan2,
                BTypeValue4 = o.Data.BTypeValue4,
                LineValue = o.Data.LineValue,
                SortId1 = o.Data.SortId1,
                SortId2 = o.Data.SortId2,
                SortId3 = o.Data.SortId3,
                SortId4 = o.Data.SortId4,
                SortId5 = o.Data.SortId5,
                SortId6 = o.Data.SortId6,
                SortId7 = o.Data.SortId7,
                SortId8 = o.Data.SortId8,
                SortId9 = o.Data.SortId9,
                SortId10 = o.Data.SortId10,
                SortField1 = o.Data.SortField1,
                SortField2 = o.Data.SortField2,
                SortField3 = o.Data.SortField3,
                SortField4 = o.Data.SortField4,
                SortField5 = o.Data.SortField5,
                SortField6 = o.Data.SortField6,
                SortField7 = o.Data.SortField7,
                SortField8 = o.Data.SortField8,
                SortField9 = o.Data.SortField9,
                SortField10 = o.Data.SortField10,
                BaseDataSet = o.Data.BaseDataSet,
                SheetCodes = o.Data.SheetCodes,
                GroupField = o.Data.GroupField,
            });
        }

        /// <summary>
        /// Deserializes into the same envelope type as the product report and uses the same
        /// branch-scoping rule, with keyIds 272 and 276. It sets no Page, fixes PageSize at 18, and
        /// drops the SortField, BaseDataSet, SheetCodes and GroupField values.
        /// </summary>
        [WebMethod(Description = "客户销售统计表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 客户销售统计表     
        /// </summary>
        public string GetBTypeSaleReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetPTypeSaleReportRootObject o = JsonConvert.DeserializeObject<GetPTypeSaleReportRootObject>(BelratorValue);
            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            // 272 is kept when a shop is chosen; the no-shop branch switches to 276.
            int uid = 272;
            // 切换门店权限
            if (o.Data.ShopID.Trim() != "")
            {
                o.MyUserBranchStr = o.Data.ShopID;
            }
            else
            {
                uid = 276;
                if (o.MyUserBranchStr.Split(new char[] { '|' }).Length != 1)
                {
                    o.MyUserBranchStr = "";
                }
            }
            // Sends the product report's JsonClass request type to GetBTypeSaleReportFun; here
            // only SortId1–10 carry ordering.
            return GetBTypeSaleReportFun(new JsonClass.GetPTypeSaleReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                PageSize = 18,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                MyUserBranchStr = o.MyUserBranchStr,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                keyId = uid,
                InputMan = o.Data.InputMan,
                InputMan2 = o.Data.InputMan2,
                BTypeValue4 = o.Data.BTypeValue4,
                LineValue = o.Data.LineValue,
                SortId1 = o.Data.SortId1,
                SortId2 = o.Data.SortId2,
                SortId3 = o.Data.SortId3,
                SortId4 = o.Data.SortId4,
                SortId5 = o.Data.SortId5,
                SortId6 = o.Data.SortId6,
                SortId7 = o.Data.SortId7,
                SortId8 = o.Data.SortId8,
                SortId9 = o.Data.SortId9,
                SortId10 = o.Data.SortId10
            });
        }

        /// <summary>
        /// Uses its own envelope and request types so that EmployeeName can be forwarded. It is the
        /// only report here with a third scoping case, keyed on BTypeValue.
        /// </summary>
        [WebMethod(Description = "职员销售统计表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 职员销售统计表
        /// </summary>
        public string GetEmployeeSaleReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetEmployeeSaleReportRootObject o = JsonConvert.DeserializeObject<GetEmployeeSaleReportRootObject>(BelratorValue);
            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            // Every branch below reassigns uid: 284 when a shop is chosen or when BTypeValue is
            // "按小时", otherwise 288.
            int uid = 280;
            // 切换门店权限
            if (o.Data.ShopID.Trim() != "")
            {
                // The shop case and the "按小时" case share keyId 284, but only the shop case
                // overwrites MyUserBranchStr.
                uid = 284;
                o.MyUserBranchStr = o.Data.ShopID;
            }
            else if (o.Data.BTypeValue == "按小时")
                uid = 284;
            else
            {
                // Reached only with no shop and a BTypeValue other than "按小时". The "按小时" case
                // skips this clearing, so there a multi-branch list such as "A|B" is forwarded
                // unchanged.
                uid = 288;
                if (o.MyUserBranchStr.Split(new char[] { '|' }).Length != 1)
                {
                    o.MyUserBranchStr = "";
                }
            }
            // EmployeeName is forwarded on top of the fields the customer report sends, and
            // PageSize is fixed at 18.
            return GetEmployeeSaleReportFun(new JsonClass.GetEmployeeSaleReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                PageSize = 18,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                MyUserBranchStr = o.MyUserBranchStr,
                EmployeeName = o.Data.EmployeeName,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                keyId = uid,
                InputMan = o.Data.InputMan,
                InputMan2 = o.Data.InputMan2,
                BTypeValue4 = o.Data.BTypeValue4,
                LineValue = o.Data.LineValue,
                SortId1 = o.Data.SortId1,
                SortId2 = o.Data.SortId2,
                SortId3 = o.Data.SortId3,
                SortId4 = o.Data.SortId4,
                SortId5 = o.Data.SortId5,
                SortId6 = o.Data.SortId6,
                SortId7 = o.Data.SortId7,
                SortId8 = o.Data.SortId8,
                SortId9 = o.Data.SortId9,
                SortId10 = o.Data.SortId10
            });
        }

        /// <summary>
        /// Follows the same flow as the customer report, with keyId 296 when a shop is chosen and
        /// 300 when none is. It passes the product report's request type to GetStockSaleReportFun.
        /// </summary>
        [WebMethod(Description = "仓库销售统计表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 仓库销售统计表 
        /// </summary>
        public string GetStockSaleReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetPTypeSaleReportRootObject o = JsonConvert.DeserializeObject<GetPTypeSaleReportRootObject>(BelratorValue);
            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            int uid = 296;
            // 切换门店权限
            if (o.Data.ShopID.Trim() != "")
            {
                o.MyUserBranchStr = o.Data.ShopID;
            }
            else
            {
                // With no shop, a '|'-separated branch list is cleared just as in the other
                // shop-scoped reports, while a single branch passes through.
                uid = 300;
                if (o.MyUserBranchStr.Split(new char[] { '|' }).Length != 1)
                {
                    o.MyUserBranchStr = "";
                }
            }

            return GetStockSaleReportFun(new JsonClass.GetPTypeSaleReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                PageSize = 18,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                MyUserBranchStr = o.MyUserBranchStr,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                keyId = uid,
                InputMan = o.Data.InputMan,
                InputMan2 = o.Data.InputMan2,
                BTypeValue4 = o.Data.BTypeValue4,
                LineValue = o.Data.LineValue,
                SortId1 = o.Data.SortId1,
                SortId2 = o.Data.SortId2,
                SortId3 = o.Data.SortId3,
                SortId4 = o.Data.SortId4,
                SortId5 = o.Data.SortId5,
                SortId6 = o.Data.SortId6,
                SortId7 = o.Data.SortId7,
                SortId8 = o.Data.SortId8,
                SortId9 = o.Data.SortId9,
                SortId10 = o.Data.SortId10
            });
        }

        /// <summary>
        /// Skips the branch-scoping step entirely: MyUserBranchStr goes through as the client sent
        /// it, and ShopID is never read, so it need not be present.
        /// </summary>
        [WebMethod(Description = "销售明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 销售明细报表 
        /// </summary>
        public string GetSaleDetailReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetSaleDetailReportRootObject o = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);

            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            // EndHour, EmployeeName and SortField1–10 join the forwarded filters. keyId depends
            // only on DataSource: for example, DataSource 4 gives 756, and 0, 3 or 5 give 512.
            return GetSaleDetailReportFun(new JsonClass.GetSaleDetailReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndHour = o.Data.EndHour,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                PageSize = 18,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                EmployeeName = o.Data.EmployeeName,
                MyUserBranchStr = o.MyUserBranchStr,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                keyId = o.Data.DataSource == 4 ? 756 : 512,
                InputMan = o.Data.InputMan,
                InputMan2 = o.Data.InputMan2,
                BTypeValue4 = o.Data.BTypeValue4,
                LineValue = o.Data.LineValue,
                SortId1 = o.Data.SortId1,
                SortId2 = o.Data.SortId2,
                SortId3 = o.Data.SortId3,
                SortId4 = o.Data.SortId4,
                SortId5 = o.Data.SortId5,
                SortId6 = o.Data.SortId6,
                SortId7 = o.Data.SortId7,
                SortId8 = o.Data.SortId8,
                SortId9 = o.Data.SortId9,
                SortId10 = o.Data.SortId10,
                SortField1 = o.Data.SortField1,
                SortField2 = o.Data.SortField2,
                SortField3 = o.Data.SortField3,
                SortField4 = o.Data.SortField4,
                SortField5 = o.Data.SortField5,
                SortField6 = o.Data.SortField6,
                SortField7 = o.Data.SortField7,
                SortField8 = o.Data.SortField8,
                SortField9 = o.Data.SortField9,
                SortField10 = o.Data.SortField10,
            });
        }

        /// <summary>
        /// Reuses the detail report's envelope and request types but forwards a reduced set. keyId,
        /// LineValue, BTypeValue4, SortId1–10 and SortField1–10 are all left unset here.
        /// </summary>
        [WebMethod(Description = "历销")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 历销
        /// </summary>
        public string GetSaleReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetSaleDetailReportRootObject o = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);

            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            // PageSize stays fixed at 18, and MyUserBranchStr is forwarded without any shop check.
            return GetSaleReportFun(new JsonClass.GetSaleDetailReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndHour = o.Data.EndHour,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                PageSize = 18,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                EmployeeName = o.Data.EmployeeName,
                MyUserBranchStr = o.MyUserBranchStr,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                InputMan = o.Data.InputMan,
                InputMan2 = o.Data.InputMan2
            });
        }


        /// <summary>
        /// Sends the same request as GetSaleReport plus SheetCodes, routed to GetFZSaleDetailFun.
        /// As in GetSaleReport, no keyId is chosen, and branch scope is whatever the client put in
        /// MyUserBranchStr.
        /// </summary>
        [WebMethod(Description = "服装商品销售数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        /// <summary>
        /// 服装商品销售数据
        /// </summary>
        public string GetFZSaleDetailReport(string BelratorValue)
        {
            // 获取传过来的数据
            GetSaleDetailReportRootObject o = JsonConvert.DeserializeObject<GetSaleDetailReportRootObject>(BelratorValue);

            // Uses the same early exit as the other reports: the literal "计划管理" yields an empty
            // response before any report work.
            if (object.Equals(o.Data.BOperType, "计划管理"))
                return "";

            // EndHour and SheetCodes are both forwarded here, but none of the sort ids or sort
            // fields are.
            return GetFZSaleDetailFun(new JsonClass.GetSaleDetailReportRootObject()
            {
                BeginDate = o.Data.BeginDate,
                EndHour = o.Data.EndHour,
                EndDate = o.Data.EndDate,
                BTypeName = o.Data.BTypeValue,
                BillType = o.Data.BillType,
                BrandValue = o.Data.BrandValue,
                ColorValue = o.Data.ColorValue,
                OperType = o.Data.OperType,
                PTypeValue = o.Data.PTypeValue,
                ColorTypeValue = o.Data.ColorTypeValue,
                ShopName = o.Data.ShopName,
                GoodStyle = o.Data.GoodStyle,
                ITypeValue = o.Data.ITypeValue,
                PageSize = 18,
                SizeValue = o.Data.SizeValue,
                TypeValue = o.Data.TypeValue,
                GetDataSetInfor = o.Data.GetDataSetInfor,
                DataSource = o.Data.DataSource,
                PricingType = o.Data.PricingType,
                BTypeValue3 = o.Data.BTypeValue3,
                EmployeeName = o.Data.EmployeeName,
                MyUserBranchStr = o.MyUserBranchStr,
                employUserName = o.Data.employUserName,
                BTypeValue2 = o.Data.BTypeValue2,
                InputMan = o.Data.InputMan,
                SheetCodes = o.Data.SheetCodes,
                InputMan2 = o.Data.InputMan2
            });
        }
        #endregion
    }
}
