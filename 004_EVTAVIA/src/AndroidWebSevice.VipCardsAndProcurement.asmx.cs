/*
 * Exposes web methods for mobile clients that each take one JSON string, map it onto a request
 * model with JsonSerializer.JsonToModel, and pass the model's fields to a business-layer call
 * whose result is serialized back to JSON. Most methods first give the current Context to
 * CommonInterface.RemoteIP and stop when it returns false. They answer that refusal with either an
 * empty string or a small JSON error object. The methods share no state: each call builds its own
 * model and, where needed, its own business object. The areas covered are product collections,
 * member card recharges, consumption and birthdays, bill attachments, procurement reports, photos,
 * sign-in totals and dealer notices.
 */
using Model;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.Web.UI;
using Model.JsonClass;
using System.Web.Security;
using BLL;

namespace EVTAVIA
{
    /// <summary>
    /// Android 数据接口
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 数据接口

        #region 商品收藏信息获取

        /// <summary>
        /// 商品收藏信息获取
        /// </summary>
        [WebMethod(Description = "商品收藏信息获取")]
        public string GetPtypeCollection(string BelratorValue)
        {
            // UserId, Ftype, Top and the StartPage/EndPage range go straight to
            // Android.AndroidPtypeCollection; this method does not consult RemoteIP.
            PtypeCollectionGetObject model = (PtypeCollectionGetObject)JsonSerializer.JsonToModel(BelratorValue, typeof(PtypeCollectionGetObject));
            return JsonSerializer.ModelToJson(Android.AndroidPtypeCollection(model.UserId, model.Ftype, model.Top, model.StartPage, model.EndPage));
        }
        
        #endregion
        

        #region 会员的充值单

        /// <summary>
        /// 会员的充值单
        /// </summary>
        [WebMethod(Description = "会员的充值单")]
        public string VipCardRecharge(string BelratorValue)
        {
            // VipCardRechargeoObject, with the extra o, is a different model from the
            // VipCardRechargeObject used by GetVipCardRecharge. The request is parsed before the
            // RemoteIP gate, so parsing runs even for refused callers.
            VipCardRechargeoObject model = (VipCardRechargeoObject)JsonSerializer.JsonToModel(BelratorValue, typeof(VipCardRechargeoObject));
            // When RemoteIP returns false, the caller gets an empty string rather than a JSON
            // error object, so clients must treat "" as a refusal.
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            // Thirteen fields are passed by position, so any change to Android.VipCardRecharge's
            // parameters needs the same change here. The compiler does not catch two swapped
            // arguments of the same type.
            return JsonSerializer.ModelToJson(Android.VipCardRecharge(model.Ptname, model.Fsgzl, model.Fcardno, model.Fshmc, model.Fdj, model.Fshdh, model.Fsh, model.Fsm, model.Fckffsh, model.Shl, model.Fconsumption_price, model.Wjz, model.UserId));
        }
        #endregion

        #region 会员的充值明细

        /// <summary>
        /// 会员的充值明细
        /// </summary>
        [WebMethod(Description = "会员的充值明细")]
        public string GetVipCardRecharge(string BelratorValue)
        {
            VipCardRechargeObject model = (VipCardRechargeObject)JsonSerializer.JsonToModel(BelratorValue, typeof(VipCardRechargeObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            // PageSize is passed before PageIndex here.
            return JsonSerializer.ModelToJson(Android.GetVipCardRecharge(model.Ptname, model.Fcardno, model.Fsjhm, model.Fbeginday, model.Fendday, model.PageSize, model.PageIndex)); 
        }

        #endregion

        #region 会员的消费明细

        /// <summary>
        /// 会员的消费明细
        /// </summary>
        [WebMethod(Description = "会员的消费明细")]
        public string GetVipCardConsumption(string BelratorValue)
        {
            VipCardConsumptionObject model = (VipCardConsumptionObject)JsonSerializer.JsonToModel(BelratorValue, typeof(VipCardConsumptionObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            // This call passes PageIndex before PageSize, the reverse of GetVipCardRecharge, so
            // the order must follow each callee's own parameter list.
            return JsonSerializer.ModelToJson(Android.GetVipCardConsumption(model.Ptname, model.Fcardno, model.Fmp, model.Fbeginday, model.Fendday, model.PageIndex, model.PageSize));
        }
        #endregion

        #region 会员生日查询
        /// <summary>
        /// 会员生日查询
        /// </summary>
        [WebMethod(Description = "会员生日查询")]
        public string  GetVipCardBirthday(string BelratorValue)
        {
            GetVipCardBirthdayObject model = (GetVipCardBirthdayObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetVipCardBirthdayObject));
            // SortField and Flag come from the caller and are forwarded unchanged, together with
            // the Beginday/Endday window and the paging values.
            return JsonSerializer.ModelToJson(Android.GetVipCardBirthday(model.Ptname, model.Beginday, model.Endday, model.PageSize, model.PageIndex, model.SortField, model.Flag));
        }
        #endregion

        #region 经营历程单据查看相关附件
        /// <summary>
        /// 经营历程单据查看相关附件
        /// </summary>
        [WebMethod(Description = "经营历程单据查看相关附件")]
        public string GetBillLookFujin(string BelratorValue)
        {
            GetBillLookFujinObject model = (GetBillLookFujinObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetBillLookFujinObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            // The bill is identified by Fbillno, Ftype and Fbillnoid together.
            return JsonSerializer.ModelToJson(BLL.Android.GetBillLookFujin(model.PtName, model.Fbillno, model.Ftype, model.Fbillnoid));
        }
        #endregion

        #region 加入采购类报表，商品采购统计

        /// <summary>
        /// 加入采购类报表，商品采购统计
        /// </summary>
        [WebMethod(Description = "加入采购类报表，商品采购统计")]
        public string GetProcurementGoodsStat(string BelratorValue)
        {
            GetProcurementGoodsStatObject model = (GetProcurementGoodsStatObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetProcurementGoodsStatObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            // webpath is a fixed site-relative folder handed to the report; it is not taken from
            // the request.
            string webpath = "/Template/PhotoPathTemplate/";
            // A non-empty PtName gets a trailing slash, so "abc" becomes "abc/" and "" stays "". A
            // null PtName is not equal to "", so concatenation turns it into "/".
            if (model.PtName != "")
            {
                model.PtName = model.PtName+"/";
            }
            return JsonSerializer.ModelToJson(Android.GetProcurementGoodsStat(model.PtName, model.Magname, model.MagId, model.Ptypename, model.TypeId, model.Pcode, model.PTid, model.Pspec, model.EndName, model.FpId, model.BeginDay, model.EndDay, model.PageIndex, model.PageSize, webpath, model.Pbrand, model.PTBid,model.Sid));
        }
        #endregion

        #region 加入采购类报表，供应商采购统计
        /// <summary>
        /// 加入采购类报表，供应商采购统计
        /// </summary>
        [WebMethod(Description = "加入采购类报表，供应商采购统计")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetProcurementSupplierStat(string BelratorValue)
        {
            // ScriptMethod asks ASP.NET to format the response as JSON for script callers, but the
            // method still returns a string that already holds JSON.
            GetProcurementSupplierStatObject model = (GetProcurementSupplierStatObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetProcurementSupplierStatObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            string webpath = "/Template/PhotoPathTemplate/";
            if (model.PtName != "")
            {
                // This uses the same slash rule as GetProcurementGoodsStat and passes the same
                // argument list to Android.
                model.PtName = model.PtName+"/";
            }
            return JsonSerializer.ModelToJson(Android.GetProcurementSupplierStat(model.PtName, model.Magname, model.MagId, model.Ptypename, model.TypeId, model.Pcode, model.PTid, model.Pspec, model.EndName, model.FpId, model.BeginDay, model.EndDay, model.PageIndex, model.PageSize, webpath, model.Pbrand, model.PTBid, model.Sid));
        }
        #endregion

        #region 采购明细报表

        /// <summary>
        /// 采购明细报表
        /// </summary>
        [WebMethod(Description = "采购明细报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetProcurementDetailStat(string BelratorValue)
        {
            GetProcurementDetailObject model = (GetProcurementDetailObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetProcurementDetailObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            string webpath = "/Template/PhotoPathTemplate/";
            // Unlike the two statistics reports, PtName is passed without an added slash, while
            // the same webpath is still supplied.
            return JsonSerializer.ModelToJson(Android.GetProcurementDetailStat(model.PtName, model.Fsupply, model.Fsupply_id, model.Fdeptname, model.Fdept_id, model.Fempname, model.Femp_id, model.Pcode, model.Pname, model.Pspec, model.Pbrand, model.TypeName, model.TypeId, model.MagName, model.MagId, model.BeginDay, model.EndDay, model.PageIndex, model.PageSize, webpath));   
        }
        #endregion


        /// <summary>
        /// 手机端查看业务员拍照情况，时间、业务员、客户、类型过滤，照片展示以类型，时间，客户
        /// </summary>
        [WebMethod(Description = "手机端查看业务员拍照情况，时间、业务员、客户、类型过滤，照片展示以类型，时间，客户")]
        public string GetPhotoList(string BelratorValue)
        {
            GetPhotoListObject model = (GetPhotoListObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetPhotoListObject));
            // The object is created before the RemoteIP gate, so it exists even for refused
            // requests.
            BLL.Interface.UploadImage uploadImage = new BLL.UploadImage();
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                // This method and GetSignTotalData answer a refused caller with a JSON object
                // carrying Result "false" and Status "101" instead of an empty string.
                return JsonSerializer.ModelToJson(new { Result = "false", Status = "101", ErrMsg = "IP地址不在允许的范围" });
            }
            return JsonSerializer.ModelToJson(uploadImage.GetPhotoList(model.PtName, model.FImUserId, model.DePId, model.CustomId, model.StartTime, model.EndTime, model.ImageType, model.AnnexId, model.PageIndex, model.PageSize));                                                     
        }


        #region 在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数
        /// <summary>
        /// 在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数
        /// </summary>
        [WebMethod(Description = "在轨迹中加入里程数，总里程；业务行程表加入合计服务时间、合计在途时间、合计里程数")]
        public string GetSignTotalData(string BelratorValue)
        {
            GetSignTotalDataObject model = (GetSignTotalDataObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetSignTotalDataObject));
            // A new Belrator_Signing is built for each request, so nothing is kept between calls.
            BLL.Interface.Belrator_Signing bLLAndroid = new BLL.Interface.Belrator_Signing();
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return JsonSerializer.ModelToJson(new { Result = "false", Status = "101", ErrMsg = "IP地址不在允许的范围" });
            }
            // Totals cover one SingPer_Id from BeginDay to EndDay with VStoreId, and are paged by
            // PageIndex and PageSize.
            return JsonSerializer.ModelToJson(bLLAndroid.GetSignTotalData(model.PtName, model.SingPer_Id, model.BeginDay, model.EndDay, model.VStoreId, model.PageIndex, model.PageSize));
        }
        #endregion

        #region 获取经销商公告的接口
        /// <summary>
        /// 获取经销商公告的接口
        /// </summary>
        [WebMethod(Description = "获取经销商公告的接口")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetDealersNotice(string BelratorValue)
        {
            GetDealersNoticeObject model = (GetDealersNoticeObject)JsonSerializer.JsonToModel(BelratorValue, typeof(GetDealersNoticeObject));
            if (BLL.Common.CommonInterface.RemoteIP(Context) == false)
            {
                return "";
            }
            // Notices are filtered by Beginday/Endday and Fid and paged with Page rather than
            // PageIndex; a refused caller gets an empty string.
            return JsonSerializer.ModelToJson(Android.GetDealersNotice(model.PtName, model.Beginday, model.Endday, model.Fid, model.Page, model.PageSize));            
        }
        #endregion
        #endregion


    }
}
