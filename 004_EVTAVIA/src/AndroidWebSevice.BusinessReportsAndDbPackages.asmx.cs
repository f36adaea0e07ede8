/*
 * Exposes ASMX web methods that each take one JSON string, deserialize it with Newtonsoft.Json
 * into a request object, pass its fields to a business-layer class, and return that class's result
 * re-serialized as JSON text. Several methods first compare the request's BelratorKey with the
 * BelratorKey entry in the application settings, and they stop before any business call when the
 * two differ. The business-report methods form a three-step sequence: list the matching orders,
 * then fetch one bill's header, then fetch its line rows. The data-package methods answer with a
 * JSON array holding one Successs message instead of raw business data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;   //解析Json的防治
using Newtonsoft.Json;
using System.IO;

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>

    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 服装

        /// <summary>
        /// 服装--历销
        /// </summary>
        /// <param name="BelratorValue">固定格式的json字符串</param>
        [WebMethod(Description = "服装--历销")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetFZlxSaleDetailReport(string BelratorValue)
        {
            // JSON properties that match no member of the request type are ignored, and those
            // members keep their defaults. Malformed JSON makes JsonConvert throw before the key
            // check runs.
            Model.JsonClass.GetSaleDetailReportRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.GetSaleDetailReportRootObject>(BelratorValue);

            // The string comparison is ordinal and case-sensitive, so a key that differs only in
            // letter case is rejected.
            if (cReq.BelratorKey != System.Configuration.ConfigurationManager.AppSettings["BelratorKey"])
            {
                // A rejected key yields an empty string rather than JSON, so callers have to
                // handle a response body that does not parse as JSON.
                return "";
            }
            // The arguments are positional, so their order here has to follow the business
            // method's parameter order. PageNum and PageSize are forwarded unchanged, and this
            // method does no paging itself.
            return JsonConvert.SerializeObject(new BLL.Sale_ReturnBill().GetFZlxSaleDetailReport(cReq.BillType, cReq.Date1, cReq.Date2, cReq.ShopID, cReq.PiLiangMaID, cReq.PiLiangMaNo, cReq.HuoHao, cReq.KeHuID, cReq.UserID, cReq.SkinName, cReq.BrandName, cReq.Flag, cReq.PageNum, cReq.PageSize, cReq.EditDateTime));
        }

        /// <summary>
        /// Follows the same deserialize, key-check and forward pattern as GetFZlxSaleDetailReport,
        /// and returns an empty string on a key mismatch.
        /// </summary>
        [WebMethod(Description = "服装查询门店要货单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string FZSearchFZGetBillCourse(string BelratorValue)
        {
            Model.JsonClass.FZSearchFZGetBillCourseRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.FZSearchFZGetBillCourseRootObject>(BelratorValue);

            if (cReq.BelratorKey != System.Configuration.ConfigurationManager.AppSettings["BelratorKey"])
            {
                return "";
            }
            // Eighteen request fields go to the business method in positional order, ending with
            // the paging pair.
            return JsonConvert.SerializeObject(new BLL.RALMEVELInterface().FZSearchFZGetBillCourse(cReq.UserID, cReq.BillModiDate, cReq.Flag, cReq.PID, cReq.BillDate, cReq.Brand, cReq.ClassType, cReq.HuoHao, cReq.BillNo, cReq.FZorShop, cReq.SizeValueJson, cReq.COlorValueJson, cReq.Remarks, cReq.OutOrInBillNo, cReq.IsBarCodeStatistics, cReq.QueryType, cReq.PageNum, cReq.PageSize));
        }
        /// <summary>
        /// Same key check and empty-string rejection as the other clothing methods, but the result
        /// comes from Shop_OutBill instead of RALMEVELInterface.
        /// </summary>
        [WebMethod(Description = "服装查询配货单验收查询明细接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string FZSearchFZGetBillCourseDetail(string BelratorValue)
        {
            Model.JsonClass.GetFZFZGetBillCourseDetailRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.GetFZFZGetBillCourseDetailRootObject>(BelratorValue);

            if (cReq.BelratorKey != System.Configuration.ConfigurationManager.AppSettings["BelratorKey"])
            {
                return "";
            }
            // The detail lookup is keyed by ColSizeID together with the lower-case shopId,
            // shopName, billNo and f members of the request object.
            return JsonConvert.SerializeObject(new BLL.Shop_OutBill().GetFZFZGetBillCourseDetail(cReq.ColSizeID, cReq.shopId, cReq.shopName, cReq.billNo, cReq.f));
        }
        #endregion

        /// <summary>
        /// 经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单
        /// </summary>
        /// <param name="BelratorValue">固定格式的json字符串</param>
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第一部分--查询相关所有订单")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBusinessInReport(string BelratorValue)
        {
            // Step one of the three-call report flow. It lists orders for the given date, shop and
            // filters, and GetBusinessBillReport and GetBusinessBillListReport then fetch the
            // header and body of a chosen bill.
            Model.JsonClass.GetBusinessInReportRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.GetBusinessInReportRootObject>(BelratorValue);

            return JsonConvert.SerializeObject(new BLL.RALMEVELInterface().GetBusinessInReport(cReq.Date, cReq.ShopID, cReq.UserName, cReq.AndroidYanZhengFlag, cReq.Flag, cReq.KeHuID, cReq.BillType, cReq.IsYanShou, cReq.IsShenHe, cReq.HuoHao, cReq.BackUserName, cReq.BillModiDate, cReq.BackBillModiDate, cReq.PageNum, cReq.PageSize, cReq.DataID));
        }
        /// <summary>
        /// 经营历程状况报表OR业务草稿报表 第二部分--根据类型ID和单据ID查表头
        /// </summary>
        /// <param name="BelratorValue">固定格式的json字符串</param>
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第二部分--根据类型ID和单据ID查表头")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBusinessBillReport(string BelratorValue)
        {
            Model.JsonClass.GetBusinessBillReportRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.GetBusinessBillReportRootObject>(BelratorValue);

            // Step two fetches the header of the bill identified by BillID. The other request
            // fields are passed alongside it in this fixed order.
            return JsonConvert.SerializeObject(new BLL.RALMEVELInterface().GetBusinessBillReport(cReq.UserID, cReq.Record, cReq.BillDate, cReq.SalesMan, cReq.ShopID, cReq.KeHu, cReq.BillID));
        }
        /// <summary>
        /// 经营历程状况报表OR业务草稿报表 第三部分---------根据类型ID和单据ID查表身
        /// </summary>
        /// <param name="BelratorValue">固定格式的json字符串</param>
        [WebMethod(Description = "经营历程状况报表OR业务草稿报表 第三部分---------根据类型ID和单据ID查表身")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBusinessBillListReport(string BelratorValue)
        {
            Model.JsonClass.GetBusinessBillListReportRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.GetBusinessBillListReportRootObject>(BelratorValue);

            // Step three calls GetBusinessBillTableReport, which takes BillID as its first
            // argument, whereas in step two BillID comes last.
            return JsonConvert.SerializeObject(new BLL.RALMEVELInterface().GetBusinessBillTableReport(cReq.BillID, cReq.UserID, cReq.Record, cReq.BillDate, cReq.SalesMan, cReq.ShopID, cReq.KeHu));
        }
        /// <summary>
        /// 商品图片数据包更新接口
        /// </summary>
        /// <param name="BelratorValue">固定格式的json字符串</param>
        [WebMethod(Description = "商品图片数据包更新接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateRalmevelPicDatabase(string BelratorValue)
        {
            Model.JsonClass.UpdateRalmevelDatabaseRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.UpdateRalmevelDatabaseRootObject>(BelratorValue);
            // Every outcome, error or success, is returned as this list with a single Successs
            // entry, so clients always receive a JSON array.
            List<Model.JsonClass.Successs> list = new List<Model.JsonClass.Successs>();

            string Message = "";
            // A key mismatch returns the array with the key error message and never reaches the
            // business layer.
            if (cReq.BelratorKey != System.Configuration.ConfigurationManager.AppSettings["BelratorKey"])
            {
                Message = "密钥不对，请提供合法密钥";
                list.Add(new Model.JsonClass.Successs { Message = Message });
                return JsonConvert.SerializeObject(list);
            }

            // Only Type "3" is accepted. For example, a request with Type "1" returns the array
            // with the type error message, and GetRalmevelPicDatabase is not called.
            if (cReq.Type != "3")//类型:1数据包;2版本;3图片数据包
            {
                Message = "类型不对，必须传递3";
                list.Add(new Model.JsonClass.Successs { Message = Message });
                return JsonConvert.SerializeObject(list);
            }

            BLL.Interface.UpdateRalmevelDatabase updateRalmevelDatabase = new BLL.Interface.UpdateRalmevelDatabase();
            Message = "操作成功";
            // The message sent back is whatever string GetRalmevelPicDatabase returns for the
            // given DataID and Count.
            Message = updateRalmevelDatabase.GetRalmevelPicDatabase(cReq.DataID, cReq.Count);

            list.Add(new Model.JsonClass.Successs { Message = Message });
            return JsonConvert.SerializeObject(list);
        }
        /// <summary>
        /// 数据包更新接口
        /// </summary>
        [WebMethod(Description = "数据包更新接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateRalmevelDatabase(string BelratorValue)
        {
            Model.JsonClass.UpdateRalmevelDatabaseRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.UpdateRalmevelDatabaseRootObject>(BelratorValue);
            List<Model.JsonClass.Successs> list = new List<Model.JsonClass.Successs>();

            string Message = "";
            if (cReq.BelratorKey != System.Configuration.ConfigurationManager.AppSettings["BelratorKey"])
            {
                Message = "密钥不对，请提供合法密钥";
                list.Add(new Model.JsonClass.Successs { Message = Message });
                return JsonConvert.SerializeObject(list);
            }

            // This check is the inverse of the picture endpoint's. Types "2" and "3" are refused,
            // and any other value proceeds to GetRalmevelDatabase, including "1", an empty string
            // or a missing Type.
            if (cReq.Type == "2" || cReq.Type == "3")//类型:1数据包;2版本
            {
                Message = "类型不对，不受理此类型请求";
                list.Add(new Model.JsonClass.Successs { Message = Message });
                return JsonConvert.SerializeObject(list);
            }

            BLL.Interface.UpdateRalmevelDatabase updateRalmevelDatabase = new BLL.Interface.UpdateRalmevelDatabase();
            Message = "操作成功";
            // As in the picture endpoint, the business layer's returned string becomes the single
            // message in the response.
            Message = updateRalmevelDatabase.GetRalmevelDatabase(cReq.DataID, cReq.Count);

            list.Add(new Model.JsonClass.Successs { Message = Message });
            return JsonConvert.SerializeObject(list);
        }
        /// <summary>
        /// 数据差异化下载
        /// </summary>
        /// <param name="BelratorValue">固定格式的json字符串</param>
        [WebMethod(Description = "数据差异化下载")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string UpdateRalmevelCYDatabase(string BelratorValue)
        {
            Model.JsonClass.UpdateRalmevelCYDatabaseRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.UpdateRalmevelCYDatabaseRootObject>(BelratorValue);

            BLL.Interface.UpdateRalmevelDatabase updateRalmevelDatabase = new BLL.Interface.UpdateRalmevelDatabase();
            // The differential download serializes the business layer's table result directly,
            // without a Successs wrapper. BillID, Type, TimeType, ParentID and the paging fields
            // are forwarded as received.
            return JsonConvert.SerializeObject(updateRalmevelDatabase.GetRalmevelCyDatabaseJsonTable(cReq.BillID, cReq.Type, cReq.TimeType, cReq.PageNum, cReq.PageSize, cReq.ParentID));
        }
        /// <summary>
        /// 增加获取某个商品图片的接口
        /// </summary>
        [WebMethod(Description = "增加获取某个商品图片的接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeImage(string BelratorValue)
        {
            Model.JsonClass.GetPTypeImageRootObject cReq = JsonConvert.DeserializeObject<Model.JsonClass.GetPTypeImageRootObject>(BelratorValue);

            BLL.Interface.UpdateRalmevelDatabase updateRalmevelDatabase = new BLL.Interface.UpdateRalmevelDatabase();
            // Looks up one product image by PTypeID, passes the request's Path and FileName
            // unchanged to the business layer, and serializes whatever it returns.
            return JsonConvert.SerializeObject(updateRalmevelDatabase.GetPTypeImage(cReq.PTypeID, cReq.Path, cReq.FileName));
        }
    }
}
