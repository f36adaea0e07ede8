/*
 * Exposes JSON web methods that record and query map-based sign-ins. BaiduSign deserializes the
 * payload and checks the shared verify key. It then builds a signing record and either adds a
 * sign-in row or updates a sign-out, and adds or increments the user's count row for today. It
 * reports success only when both writes succeed. The two query methods build a filter string from
 * escaped start time, end time and optional user ID, pass it to the business layer, and wrap its
 * result as JSON. Each call creates its own business-layer object, so the methods share no state.
 */
using DBUtility;
using System;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ICSharpCode.SharpZipLib.Zip;
using System.Web.Services;
using System.Security.Cryptography;
using System.Data.Odbc;
using Model.JsonClass;
using Model;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 百度地图签到
        [WebMethod(Description = "百度地图签到")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string BaiduSign( string BelratorValue)
        {
            // Deserialization happens outside the try block, so malformed JSON throws out of the
            // method instead of reaching the catch below.
            BaiduSignRootObject baidu = (BaiduSignRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(BaiduSignRootObject));
            // f tracks the sign-count write and b tracks the sign-in or sign-out write; the
            // request succeeds only if both end up true.
            bool f = false;
            bool b = false;
            // On the normal path this bare constant is returned. The key-check and exception paths
            // instead return the failure wrapped by JsonHelper.ToResultJson.
            string strResult = Constant.STR_REQUEST_FAILURE;    //返回失败的参数

            BLL.Interface.Belrator_Signing BelratorSignBLL = new BLL.Interface.Belrator_Signing();

            Model.Belrator_Signing BelratorSignModel = new Model.Belrator_Signing();

            Model.Belrator_SignCount BelratorSignCountModel = new Model.Belrator_SignCount();

            // The payload is logged before the key check, so rejected requests are logged as well.
            log4net.LogHelper.WriteInfo(baidu, Constant.LOG_BAIDU_SIGN);

            //数据有效性
            if (ConvertHelper.ToString(baidu.VerifyKey) != Constant.VERIFY_KEY)
            {
                return JsonHelper.ToResultJson(Constant.REQUEST_FAILURE);
            }

            try
            {
                BelratorSignModel.UserID = baidu.AUserID;

                BelratorSignModel.Baidu_x = baidu.Baidu_x;
                BelratorSignModel.Baidu_y = baidu.Baidu_y;
                BelratorSignModel.Baidu_address = baidu.Baidu_address;
                // Offline sign-ins keep the device-reported time. Otherwise the server's current
                // time, formatted with DATETIME_FORMAT, is used.
                if (baidu.IsOffline == Constant.FLAG_YES)
                {
                    BelratorSignModel.Baidu_weizhitime = baidu.Baidu_weizhitime;
                }
                else
                {
                    BelratorSignModel.Baidu_weizhitime = DateTime.Now.ToString(Constant.DATETIME_FORMAT);
                }
                BelratorSignModel.Model_key = baidu.Model_key;
                BelratorSignModel.Coordinate_type = baidu.Coordinate_type;
                BelratorSignModel.SignCoordinateType = baidu.SignCoordinateType;
                BelratorSignModel.IFrequent = baidu.IFrequent;
                BelratorSignModel.ILogout = baidu.ILogout;
                BelratorSignModel.PhoneModel = baidu.PhoneModel;
                BelratorSignModel.SignMode = baidu.SignMode;
                BelratorSignModel.SinaGroup = baidu.SinaGroup;
                BelratorSignModel.Baidu_city = baidu.Baidu_city;
                BelratorSignModel.Baidu_district = baidu.Baidu_district;
                BelratorSignModel.TrackTime = baidu.TrackTime;
                BelratorSignModel.Remark = baidu.Remark;
                BelratorSignModel.IsOffline = baidu.IsOffline;

                //由于首次登录时，增加重复人员，故增加用户是否已登录判断
                if (!BelratorSignBLL.ExistsMember(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel))
                {
                    BelratorSignModel.MemberID = Constant.FLAG_NO;
                    BelratorSignModel.MemberID_Str = Constant.FLAG_NO;
                }
                else
                {
                    string[] resultUserID = BelratorSignBLL.GetMemberIDStringByOnLineKey(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel);
                    BelratorSignModel.MemberID = ConvertHelper.ToString(resultUserID[0]);
                    BelratorSignModel.MemberID_Str = ConvertHelper.ToString(resultUserID[1]);
                }

                // SignType FLAG_NO adds a new row through AddSignLiu, and b is true only if it
                // reports more than zero rows. SignInTime is FLAG_NO when SignMode is FLAG_NO.
                // When SignMode is FLAG_YES, it is the stored sign-in time if ExistsSignIn finds
                // one.
                if (baidu.SignType == Constant.FLAG_NO)
                {
                    if (BelratorSignModel.SignMode == Constant.FLAG_NO)
                    {
                        BelratorSignModel.SignInTime = Constant.FLAG_NO;
                    }
                    else if (BelratorSignModel.SignMode == Constant.FLAG_YES)
                    {
                        if (!BelratorSignBLL.ExistsSignIn(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel))
                        {
                            BelratorSignModel.SignInTime = Constant.FLAG_NO;
                        }
                        else
                        {
                            BelratorSignModel.SignInTime = BelratorSignBLL.GetSignInTime(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel);
                        }
                    }
                    b = BelratorSignBLL.AddSignLiu(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel) > 0;
                }

                // SignType FLAG_YES updates an existing record through UpdateSignOut, keyed by
                // user, TrackTime, MemberID and coordinate type. If SignType matches neither flag,
                // b stays false and the request fails.
                if (baidu.SignType == Constant.FLAG_YES)
                {
                    if (BelratorSignModel.SignMode == Constant.FLAG_NO)
                    {
                        BelratorSignModel.SignOutTime = Constant.FLAG_NO;
                    }
                    else if (BelratorSignModel.SignMode == Constant.FLAG_YES)
                    {
                        // This branch checks ExistsMember, not ExistsSignIn, before reading the
                        // stored sign-out time.
                        if (!BelratorSignBLL.ExistsMember(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel))
                        {
                            BelratorSignModel.SignOutTime = Constant.FLAG_NO;
                        }
                        else
                        {
                            BelratorSignModel.SignOutTime = BelratorSignBLL.GetSignOutTime(baidu.CompanyCode, baidu.DataBaseName, BelratorSignModel);
                        }
                    }
                    b = BelratorSignBLL.UpdateSignOut(baidu.CompanyCode, baidu.DataBaseName, baidu.AUserID, baidu.TrackTime, BelratorSignModel.MemberID, baidu.SignCoordinateType);
                }

                //新增签到次数 添加签到次数表
                BelratorSignCountModel.UserID = baidu.AUserID;


                BelratorSignCountModel.Baidu_x = baidu.Baidu_x;
                BelratorSignCountModel.Baidu_y = baidu.Baidu_y;
                BelratorSignCountModel.Baidu_address = baidu.Baidu_address;

                // The count row is keyed by the server's date, even for offline sign-ins that
                // carry an earlier device time.
                BelratorSignCountModel.SignDate = DateTime.Now.ToString(Constant.DATE_FORMAT);

                // With no count row for the user and date, one is inserted with SignCount
                // FLAG_YES. For a sign-in on an existing row, the stored SIGN_COUNT_FIELD value is
                // read and incremented: a stored 3 is written back as "4". A sign-out on an
                // existing row leaves the count unchanged and sets f to true.
                if (!BelratorSignBLL.ExistsSignCount(baidu.CompanyCode, baidu.DataBaseName, BelratorSignCountModel))
                {
                    BelratorSignCountModel.SignCount = Constant.FLAG_YES;
                    f = BelratorSignBLL.AddSignCount(baidu.CompanyCode, baidu.DataBaseName, BelratorSignCountModel) > 0;
                }
                else if (baidu.SignType != Constant.FLAG_YES)
                {
                    int iSignCount = BelratorSignBLL.GetSignCount(baidu.CompanyCode, baidu.DataBaseName, BelratorSignCountModel.UserID, BelratorSignCountModel.SignDate, Constant.SIGN_COUNT_FIELD) + 1;
                    string strSignCount = iSignCount.ToString();
                    f = BelratorSignBLL.UpdateSignCount(baidu.CompanyCode, baidu.DataBaseName, BelratorSignCountModel.UserID, BelratorSignCountModel.SignDate, strSignCount);
                }
                else
                {
                    f = true;
                }

                // Both flags are already computed, so the non-short-circuit & only combines them.
                // Success requires both the signing write and the count write.
                if (f & b)
                {
                    strResult = Constant.STR_REQUEST_SUCCESS;
                }
                else
                {
                    strResult = Constant.STR_REQUEST_FAILURE;
                }

                return strResult;
            }
            catch (Exception)
            {
                // Any exception in the try block returns the wrapped failure result, and the
                // exception details are discarded.
                return JsonHelper.ToResultJson(Constant.REQUEST_FAILURE);

            }


        }
        #endregion

        #region 获取百度地图签到
        [WebMethod(Description = "获取百度地图签到")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBaiduSign(string BelratorValue)
        {
            // As in BaiduSign, a deserialization error or a JSON null payload throws before the
            // key check runs.
            GetBaiduSignRootObject Baidusign = (GetBaiduSignRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBaiduSignRootObject));

            BLL.Interface.Belrator_Signing BelratorSignBLL = new BLL.Interface.Belrator_Signing();


            string strSignData = string.Empty;

            //数据有效性
            if (ConvertHelper.ToString(Baidusign.VerifyKey) != Constant.VERIFY_KEY)
            {
                return JsonHelper.ToResultJson(Constant.REQUEST_FAILURE);
            }

            // The date-range filter is assembled from five pieces: begin constant, escaped start
            // time, middle constant, escaped end time, end constant. Each user value passes
            // through EscapeSignFilterValue before being placed between the constants.
            string[] strArray1 = new string[5];
            strArray1[0] = Constant.SIGN_FILTER_BEGIN;
            strArray1[1] = EscapeSignFilterValue(Baidusign.StartTime);
            strArray1[2] = Constant.SIGN_FILTER_MIDDLE;
            strArray1[3] = EscapeSignFilterValue(Baidusign.EndTime);
            strArray1[4] = Constant.SIGN_FILTER_END;

            strSignData = string.Concat(strArray1);

            // The member clause is appended only when SignUserID is non-empty. Without it, the
            // filter covers every user in the time range.
            if (!string.IsNullOrEmpty(Baidusign.SignUserID))
            {
                strSignData = string.Concat(strSignData, Constant.SIGN_FILTER_MEMBER, EscapeSignFilterValue(Baidusign.SignUserID), Constant.SIGN_FILTER_END);
            }

            // The business layer receives the finished filter string and the target company and
            // database. Its result is wrapped into the response JSON.
            return JsonHelper.ToResultJson(BelratorSignBLL.GetBaiduSign(Baidusign.CompanyCode, Baidusign.DataBaseName, strSignData));
        }
        #endregion

        #region 关于轨迹查询中，自动签到、手动签到、全部
        [WebMethod(Description = "关于轨迹查询中，自动签到、手动签到、全部")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBaiduSignBySignType(string BelratorValue)
        {

            GetBaiduSignBySignTypeRootObject BaidusignType = (GetBaiduSignBySignTypeRootObject)JsonConvert.DeserializeObject(BelratorValue, typeof(GetBaiduSignBySignTypeRootObject));

            BLL.Interface.Belrator_Signing BelratorSignBLL = new BLL.Interface.Belrator_Signing();

            string strDataResult = string.Empty;

            //数据有效性
            if (ConvertHelper.ToString(BaidusignType.VerifyKey) != Constant.VERIFY_KEY)
            {
                return JsonHelper.ToResultJson(Constant.REQUEST_FAILURE);
            }


            // Same assembly as GetBaiduSign but with the SIGN_TYPE filter constants. The requested
            // SignType is not put into the filter; it goes to the business layer as a separate
            // argument.
            string[] strArray1 = new string[5];
            strArray1[0] = Constant.SIGN_TYPE_FILTER_BEGIN;
            strArray1[1] = EscapeSignFilterValue(BaidusignType.StartTime);
            strArray1[2] = Constant.SIGN_TYPE_FILTER_MIDDLE;
            strArray1[3] = EscapeSignFilterValue(BaidusignType.EndTime);
            strArray1[4] = Constant.SIGN_FILTER_END;

            strDataResult = string.Concat(strArray1);

            if (!string.IsNullOrEmpty(BaidusignType.SignUserID))
            {
                // As above, the user clause is added only for a non-empty SignUserID and reuses
                // the shared member and end constants.
                strDataResult = string.Concat(strDataResult, Constant.SIGN_FILTER_MEMBER, EscapeSignFilterValue(BaidusignType.SignUserID), Constant.SIGN_FILTER_END);
            }

            return JsonHelper.ToResultJson(BelratorSignBLL.GetBaiduSignBySignType(BaidusignType.CompanyCode, BaidusignType.DataBaseName, strDataResult, BaidusignType.SignType));


        }
        #endregion

        /// <summary>
        /// Each single quote is doubled so that a value stays inside a quoted literal in the
        /// assembled filter: "it's" becomes "it''s". A null value is returned as null, which
        /// string.Concat treats as an empty string.
        /// </summary>
        private static string EscapeSignFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
