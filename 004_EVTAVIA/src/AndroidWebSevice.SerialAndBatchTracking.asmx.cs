/*
 * Exposes phone-facing web methods for price tracking, serial number and batch lookups, notice
 * posting and member card queries. Each method takes one JSON string, deserializes it with
 * Json.NET into a request object and passes its fields, led by Sbak3, to a business-layer call,
 * then returns that result serialized back to JSON. Only GetPriceTrackOnLine, AppSendNotice,
 * GetVipCard, GetGoodsNumber and GetStockGoodsNumber check the request's AppKey through IsAppKey
 * before the call. When the key is rejected or a wrapped call throws, they return a plain code
 * string instead of JSON, so clients must tell the two reply shapes apart.
 */
#region

#region

using System;
using System.Web.Services;
using Model;
using BLL;
using BLL.Interface;
using Newtonsoft.Json; //JsonConvert实现实体转换json
using Model.JsonClass;


#endregion





#endregion

namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region +GetPriceTrackOnLine 价格跟踪WebMethod
        /// <summary>
        /// 价格跟踪
        /// </summary>
        /// <param name="BelratorValue">价格跟踪传值实体Json</param>
        /// <returns></returns>
        [WebMethod(Description = "价格跟踪")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPriceTrackOnLine(string BelratorValue)
        {
            // Deserialization sits outside any try block, so a malformed JSON body throws out of
            // the method rather than producing a code string.
            GetPriceTrackOnLineRootObject obj = JsonConvert.DeserializeObject<GetPriceTrackOnLineRootObject>(BelratorValue);
            // A rejected key yields an empty string here, not the "50030001" code that the other
            // key-checked methods return.
            if (IsAppKey(obj.AppKey) == false)
            {
                return "";
            }
            // Sbak3 is passed first along with the goods, unit, date range and bill type filters;
            // the business layer's return value is serialized as is.
            string Result = JsonConvert.SerializeObject(new GetPriceTrackBLL().GetPriceTrackOnLine(obj.Sbak3, obj.GoodsID, obj.UnitID, obj.BeginDate, obj.EndDate, obj.BillType));
            return Result;
        }
        #endregion

        #region +GetSerial 序列号查询WebMethod
        [WebMethod(Description = "序列号查询接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerial(string BelratorValue)
        {
            // No AppKey check is made here; the request goes straight from deserialization to the
            // business layer.
            GetSerialRootObject model = JsonConvert.DeserializeObject<GetSerialRootObject>(BelratorValue);
            string Result = JsonConvert.SerializeObject(new GetSerialBLL().GetSerial(model.Sbak3, model.Serial, model.GoodsID, model.StockID, model.TransiType));
            return Result;
        }
        #endregion

        #region +GetSerialTrackOnLine 获取序列号跟踪WebMethod
        /// <summary>
        /// 获取序列号跟踪
        /// </summary>
        /// <param name="BelratorValue">传入实体</param>
        /// <returns></returns>
        [WebMethod(Description = "获取序列号跟踪")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerialTrackOnLine(string BelratorValue)
        {
            // Unlike GetSerial, only Sbak3, the serial and a date range are read from the request,
            // with no goods or stock filter.
            GetSerialTrackOnLineRootObject model = JsonConvert.DeserializeObject<GetSerialTrackOnLineRootObject>(BelratorValue);
            string Result = JsonConvert.SerializeObject(new GetSerialBLL().GetSerialTrackOnLine(model.Sbak3, model.Serial, model.BeginDate, model.EndDate));
            return Result;
        }
        #endregion

        #region +GetSerialStock 序列号库存状况查询
        /// <summary>
        /// 序列号库存状况查询
        /// </summary>
        /// <param name="BelratorValue">序列号库存状况查询</param>
        /// <returns></returns>
        [WebMethod(Description = "序列号库存状况查询接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerialStock(string BelratorValue)
        {
            // The request carries a Status filter that is handed to GetSerialStock together with
            // the serial, goods and stock IDs.
            GetSerialStockRootObject model = JsonConvert.DeserializeObject<GetSerialStockRootObject>(BelratorValue);
            string Result = JsonConvert.SerializeObject(new GetSerialBLL().GetSerialStock(model.Sbak3, model.Serial, model.GoodsID, model.StockID, model.Status));
            return Result;
        }
        #endregion

        #region +GetSerialBill 序列号跟踪（单据信息）
        /// <summary>
        /// 序列号跟踪（单据信息）
        /// </summary>
        /// <param name="BelratorValue">序列号跟踪（单据信息）</param>
        /// <returns></returns>
        [WebMethod(Description = "单据（草稿 经营历程）序列号查询接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetSerialBill(string BelratorValue)
        {
            // Bill type and bill number narrow the search on top of serial, goods and date range.
            GetSerialBillRootObject model = JsonConvert.DeserializeObject<GetSerialBillRootObject>(BelratorValue);
            string Result = JsonConvert.SerializeObject(new GetSerialBLL().GetSerialBill(model.Sbak3, model.Serial, model.BillType, model.BillNumber, model.GoodsID, model.BeginDate, model.EndDate));
            return Result;
        }
        #endregion

        #region +AppSendNotice 公告接口
        [WebMethod(Description = "app-send-notice")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AppSendNotice(string BelratorValue)
        {
            AppSendNoticeRootObject obj = JsonConvert.DeserializeObject<AppSendNoticeRootObject>(BelratorValue);
            new OMEntities().connectionString = GetConnSetring(obj.Sbak3);

            // This code stays the reply both when AddManageNotice returns zero or less and when it
            // throws, because the inner catch swallows the exception.
            string ErrorCode = "50010001";
            Belrator_ManageNotice model = new Belrator_ManageNotice();
            Belrator_ManageNoticeBLL wnotice = new Belrator_ManageNoticeBLL();
            // The key check comes after the connection string and the model are set up, but a
            // rejected key still returns before anything is written.
            if (IsAppKey(obj.AppKey) == false)
            {
                return "50030001";
            }
            try
            {
                // Request fields are stored in the notice model's numbered Sbak columns; the
                // model's Sbak3 receives MsgType, while the request's own Sbak3 is passed
                // separately to AddManageNotice below.
                model.Sbak3 = obj.MsgType;
                model.Sbak19 = obj.TransiType;
                model.Sbak20 = obj.Src;
                model.Sbak21 = obj.Dst;
                model.Sbak22 = obj.IsPy;
                model.Sbak23 = obj.MsgTitle;
                model.Sbak17 = obj.MsgDesc;
                try
                {
                    // A positive return from AddManageNotice is taken as success. For example, a
                    // return of 1 gives "50000001", while 0 leaves "50010001".
                    ErrorCode = wnotice.AddManageNotice(obj.Sbak3, model) > 0 ? "50000001" : "50010001";
                }
                catch { }
                return ErrorCode;
            }
            catch (Exception)
            {
                // This outer catch only covers the field copying, since the insert has its own
                // catch.
                return "50030001";
            }

        }
        #endregion

        #region +GetVipCard 会员积分查询
        [WebMethod(Description = "会员积分查询")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetVipCard(string BelratorValue)
        {
            // A rejected key and any exception thrown by the query both give the same "50030001"
            // string.
            GetVipCardRootObject obj = JsonConvert.DeserializeObject<GetVipCardRootObject>(BelratorValue);
            if (IsAppKey(obj.AppKey) == false)
            {
                return "50030001";
            }
            try
            {
                // PageIndex and PageSize are passed through unchanged, so paging is decided
                // entirely by the business layer.
                return JsonConvert.SerializeObject(new GetVipCardBLL().GetVipCardTrackOnLine(obj.Sbak3, obj.CardNo, obj.ContactName, obj.Tel, obj.VipName, obj.Shop, obj.VipType, obj.BeginDate, obj.EndDate, obj.PageIndex, obj.PageSize));
            }
            catch (Exception)
            {
                return "50030001";
            }
        }
        #endregion

        #region +GetGoodsNumber 批次查询WebMethod
        /// <summary>
        /// 批次查询
        /// </summary>
        /// <param name="BelratorValue">传入实体Model页面</param>
        /// <returns></returns>
        [WebMethod(Description = "批次查询")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGoodsNumber(string BelratorValue)
        {
            // GetStockGoodsNumber deserializes into this same request type, so both methods read
            // the same fields.
            GetGoodsNumberRootObject obj = JsonConvert.DeserializeObject<GetGoodsNumberRootObject>(BelratorValue);
            if (IsAppKey(obj.AppKey) == false)
            {
                return "50030001";
            }
            try
            {
                // TransiType is passed as a method argument here, while GetStockGoodsNumber passes
                // it to the constructor instead.
                return JsonConvert.SerializeObject(new GetGoodsNumberBLL().GetGoodsNumber(obj.Sbak3, obj.TransiType, obj.GoodsNumbers, obj.StockID));
            }
            catch (Exception)
            {
                return "50030001";
            }
        }
        #endregion

        #region +GetGoodsNumberTrack 批次跟踪WebMethod
        /// <summary>
        /// 批次跟踪
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "批次跟踪")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetGoodsNumberTrack(string BelratorValue)
        {
            // No AppKey check is made here, and there is no try block, so errors from
            // deserialization or the query propagate to the caller.
            Model.JsonClass.GetGoodsNumberTrackRootObject _model = JsonConvert.DeserializeObject<Model.JsonClass.GetGoodsNumberTrackRootObject>(BelratorValue);// 反序列化成实体
            // Only PageIndex is forwarded; this request carries no PageSize.
            string Result = JsonConvert.SerializeObject(new GetGoodsNumberBLL().GetGoodsNumberTrack(_model.Sbak3, _model.TransiType, _model.GoodsNumbers, _model.GoodsID, _model.StockID, _model.BeginDate, _model.EndDate, _model.PageIndex));
            return Result;
        }
        #endregion

        #region +GetStockGoodsNumber 批次库存分布
        /// <summary>
        /// 批次库存分布
        /// </summary>
        /// <param name="BelratorValue">传入实体Model页面</param>
        /// <returns></returns>
        [WebMethod(Description = "批次库存分布")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStockGoodsNumber(string BelratorValue)
        {
            GetGoodsNumberRootObject obj = JsonConvert.DeserializeObject<GetGoodsNumberRootObject>(BelratorValue);
            if (IsAppKey(obj.AppKey) == false)
            {
                return "50030001";
            }
            try
            {
                new GetGoodsNumberBLL();
                // The business object is built with TransiType as a constructor argument, so the
                // type filter is set before GetStockByGoodsNumber runs with the batch numbers and
                // stock ID.
                return JsonConvert.SerializeObject(new GetGoodsNumberBLL(obj.TransiType).GetStockByGoodsNumber(obj.Sbak3, obj.GoodsNumbers, obj.StockID));
            }
            catch (Exception)
            {
                // Any exception from the lookup or from serialization is reported only as this
                // code, without the exception detail.
                return "50030001";
            }
        }
        #endregion
    }
}
