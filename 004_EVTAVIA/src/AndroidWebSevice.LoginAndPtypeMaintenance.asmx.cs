/*
 * Android-facing ASMX web methods, each taking a JSON string, turning it into a JsonClass request
 * object and passing its fields to DAL or BLL calls, then sending the outcome back as JSON (or as
 * a bool for the customer methods). Most methods first serialize the parsed object back to text
 * and answer -2 (or false) when that text is empty or whitespace. The product methods instead
 * require a non-empty CodeWord and hand the raw JSON to the handler that SiteEdition picks,
 * turning any exception into -2. Login and Pigeon wrap their result in an object whose Token and
 * UserId are always -1.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;

using System.Web.Script.Serialization;
using System.Web.Script.Services;
using DAL;
using Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Data.SqlClient;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 登录--在线验证
        /// <summary>
        /// 通过帐号轮询该用户的登录信息，若旧版本登录时返回的值与服务器记录的值不一致，则强制退出
        /// 利用固定时间间隔发送登录请求，如果间隔时间内该帐号重复登录，即强制退出上次登录
        /// </summary>
        [WebMethod(Description = "登录--在线验证")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string Login(string BelratorValue)
        {
            JsonClass.LoginRootObject LoginJson = JsonConvert.DeserializeObject<JsonClass.LoginRootObject>(BelratorValue);
            if (string.IsNullOrEmpty(JsonConvert.SerializeObject(LoginJson).Trim()))
            {
                return JsonConvert.SerializeObject(-2);
            }
            else
            {
                // The four request fields go to ForceLogOut in this order. Its bool is returned as
                // the Login field, so the client reads a forced logout from that value.
                bool Key = DAL.Login.Login.ForceLogOut(LoginJson.Acc, LoginJson.Pass, LoginJson.Login, LoginJson.Status);//强制退出登录
                return JsonConvert.SerializeObject(new
                {
                    Token = -1,
                    Login = Key,
                    UserId = -1
                });
            }
        }
        #endregion

        #region 费用报表
        /// <summary>
        /// 费用报表
        /// </summary>
        [WebMethod(Description = "费用报表")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetCostReport(string BelratorValue)
        {
            JsonClass.GetCostReportRootObject a = JsonConvert.DeserializeObject<JsonClass.GetCostReportRootObject>(BelratorValue);
            if (string.IsNullOrEmpty(JsonConvert.SerializeObject(a).Trim()))
            {
                return JsonConvert.SerializeObject(-2);
            }
            // Eleven request fields are passed by position in this order, and the report is
            // serialized as returned. Reordering them would silently shift filters such as month,
            // dates and income/outcome.
            return JsonConvert.SerializeObject(CostReport.GetCostReport(a.dbName, a.month, a.itemType, a.itemSubType, a.event_type, a.date, a.range, a.incom, a.outcome, a.incomDate, a.outcomeDate));
        }
        #endregion

        #region 推送设备绑定
        /// <summary>
        /// 推送设备绑定
        /// </summary>
        [WebMethod(Description = "推送设备绑定")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string Pigeon(string BelratorValue)
        {
            // Stays false unless one of the two push calls below sets it.
            bool result = false;
            JsonClass.PigeonRootObject a = JsonConvert.DeserializeObject<JsonClass.PigeonRootObject>(BelratorValue);

            if (string.IsNullOrEmpty(JsonConvert.SerializeObject(a).Trim()))
            {
                return JsonConvert.SerializeObject(-2);
            }
            else
            {
                // Builds the binding record from the request. Note that the client's LID becomes
                // PID, and StartTime comes from the server clock, not from the client.
                Model.Pigeon p = new Model.Pigeon();
                p.PID = a.LID;
                p.DID = a.DID;
                p.ET = a.ET;
                p.MID = a.MID;
                p.StartTime = System.DateTime.Now;
                p.LoginName = a.LoginName;
                p.Status = a.Status;

                BLL.Interface.Pigeon inter = InterfaceFactory.CreateBLL();
                // This is an insert-or-extend step: an existing PID only has its push check time
                // extended, and a new one is added. Each call gets the raw JSON and reads
                // DateTime.Now on its own, so the three timestamps can differ slightly.
                if (inter.isPidExist(BelratorValue, System.DateTime.Now, p))
                {
                    result = inter.ExtendPushCheckTime(BelratorValue, System.DateTime.Now, p);
                }
                else
                {
                    result = inter.AddInfoToPush(BelratorValue, System.DateTime.Now, p);
                }
            }
            return JsonConvert.SerializeObject(new
            {
                Token = -1,
                Result = result,
                UserId = -1
            });
        }
        #endregion

        #region 新增商品信息
        /// <summary>
        /// 新增商品信息
        /// </summary>
        [WebMethod(Description = "新增商品信息")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string InsertPtype(string DBname, string BelratorValue, string CodeWord)
        {
            // Only emptiness of CodeWord is checked. Its value is not compared with anything here.
            if (string.IsNullOrEmpty(CodeWord.Trim()))
            {
                return JsonConvert.SerializeObject(-2);
            }
            // Any exception, from resolving the edition handler or from the insert itself, is
            // swallowed and reported as -2. A client therefore cannot tell it apart from an empty
            // CodeWord.
            try
            {
                return JsonConvert.SerializeObject(SiteEdition().InsertPtype(DBname, BelratorValue));
            }
            catch (Exception e)
            {
                return JsonConvert.SerializeObject(-2);
            }
        }
        #endregion

        #region 修改商品信息
        /// <summary>
        /// 修改商品信息
        /// </summary>
        [WebMethod(Description = "修改商品信息")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string UpdatePtype(string DBname, string BelratorValue, string CodeWord)
        {
            if (string.IsNullOrEmpty(CodeWord.Trim()))
            {

                return JsonConvert.SerializeObject(-2);
            }
            try
            {
                // The raw JSON goes to the edition handler, which parses it; this method does not
                // deserialize it.
                return JsonConvert.SerializeObject(SiteEdition().UpdatePtype(DBname, BelratorValue));
            }
            catch (Exception e)
            {
                return JsonConvert.SerializeObject(-2);
            }
        }
        #endregion

        #region 修改商品信息 服装
        /// <summary>
        /// 修改商品信息 服装
        /// </summary>
        [WebMethod(Description = "修改商品信息 服装")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string FZUpdatePtype(string DBname, string BelratorValue, string CodeWord)
        {
            // Same flow as UpdatePtype, but it calls the handler's UpdatePtypeFZ variant.
            if (string.IsNullOrEmpty(CodeWord.Trim()))
            {

                return JsonConvert.SerializeObject(-2);
            }
            try
            {
                return JsonConvert.SerializeObject(SiteEdition().UpdatePtypeFZ(DBname, BelratorValue));
            }
            catch (Exception e)
            {
                return JsonConvert.SerializeObject(-2);
            }
        }
        #endregion

        #region 销售排行榜今日
        /// <summary>
        /// 销售排行榜今日
        /// </summary>
        [WebMethod(Description = "销售排行榜今日")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetTodaySaleInfo(string BelratorValue)
        {
            JsonClass.GetTodaySaleInfoRootObject a = JsonConvert.DeserializeObject<JsonClass.GetTodaySaleInfoRootObject>(BelratorValue);
            // The connection string comes from Method, not from the request. The five request
            // fields select the user, store and login state for today's ranking.
            return JsonConvert.SerializeObject(GetSaleInfoList.GetTodaySaleInfo(Method.ConnectionString(), a.phone_number, a.mentid, a.LoginStatus, a.superMarketID, a.personID));
        }
        #endregion

        #region 销售排行榜本月
        [WebMethod(Description = "销售排行榜本月")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetMonthSaleInfo(string BelratorValue)
        {
            // Reuses the same request type as the daily ranking; only the DAL call differs.
            JsonClass.GetTodaySaleInfoRootObject a = JsonConvert.DeserializeObject<JsonClass.GetTodaySaleInfoRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(GetSaleInfoList.GetMonthSaleInfo(Method.ConnectionString(), a.phone_number, a.mentid, a.LoginStatus, a.superMarketID, a.personID));
        }
        #endregion

        #region 修改密码
        [WebMethod(Description = "修改密码")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string LogUpdatePwd(string BelratorValue)
        {
            JsonClass.LogUpdatePwdRootObject a = JsonConvert.DeserializeObject<JsonClass.LogUpdatePwdRootObject>(BelratorValue);
            if (string.IsNullOrEmpty(JsonConvert.SerializeObject(a).Trim()))
            {
                return JsonConvert.SerializeObject(-2);
            }
            // Old, new and confirmation passwords are passed to the DAL together with the phone
            // number. Whatever it returns is serialized unchanged.
            return JsonConvert.SerializeObject(DAL.CRM.LogUpdatePwd.LogUpdatePwd(Method.ConnectionString(), a.phone_number, a.recently_pass_word, a.new_pass_word, a.confirm_pass_word));

        }
        #endregion

        #region 客户网
        /// <summary>
        /// 我的客户网
        /// </summary>
        [WebMethod(Description = "我的客户网")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool MyCustomerNetwork(string BelratorValue)
        {
            // Unlike the other methods, this one returns a plain bool, so an empty parse gives
            // false instead of -2.
            JsonClass.MyCustomerNetworkRootObject a = JsonConvert.DeserializeObject<JsonClass.MyCustomerNetworkRootObject>(BelratorValue);
            if (string.IsNullOrEmpty(JsonConvert.SerializeObject(a).Trim()))
            {
                return false;
            }
            Model.MyCustomerNetwork m = new Model.MyCustomerNetwork();
            BLL.Interface.MyCustomerNetworkBLL MyCustomer = DAL.InterfaceFactory.MyCustomerNetwork();
            m.phone_number = a.phone_number;
            m.customer_name = a.customer_name;
            m.qq = a.qq;
            m.phone = a.phone;
            m.mail = a.mail;
            m.region = a.region;
            m.customer_code = a.customer_code;
            // Fields the client does not send are filled with the string "0" rather than left
            // null.
            m.customer_id = "0";
            m.order_cumulative = "0";
            m.business_issue = "0";
            m.user_manage_issue = "0";
            m.extended_feature_1 = "0";
            long i = MyCustomer.InertMyCustomerNetwork(Method.ConnectionString(), m);
            // Success means the insert call returned a value greater than zero.
            return i > 0 ? true : false;
        }
        #endregion

        #region 客户沟通记录
        /// <summary>
        /// 客户沟通记录
        /// </summary>
        [WebMethod(Description = "客户沟通记录")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public bool MyCustomerCommunicate(string BelratorValue)
        {
            JsonClass.MyCustomerCommunicateRootObject a = JsonConvert.DeserializeObject<JsonClass.MyCustomerCommunicateRootObject>(BelratorValue);
            if (string.IsNullOrEmpty(JsonConvert.SerializeObject(a).Trim()))
            {
                return false;
            }
            Model.MyCustomerCommunicate m = new Model.MyCustomerCommunicate();
            // Communication records go through the same BLL interface as customer-network entries.
            BLL.Interface.MyCustomerNetworkBLL bll = DAL.InterfaceFactory.MyCustomerNetwork();
            m.phone_number = a.phone_number;
            m.phone_number_other = a.phone_number_other;
            m.customer_phone = a.customer_phone;
            m.communication_record = a.communication_record;
            m.region = a.region;
            // The qq and ww fields are set to the string "0" instead of taking client values.
            m.qq = "0";
            m.ww = "0";
            // extended_feature_1 carries the server time of the insert, formatted with the current
            // culture's default DateTime text.
            m.extended_feature_1 = DateTime.Now.ToString();
            long i = bll.inertMyCustomerCommunicate(Method.ConnectionString(), m);
            return i > 0 ? true : false;

        }
        #endregion

        /// <summary>The edition class of the edition the site is set to (appSettings, read as BasePhoneInterface.EditionName reads it).</summary>
        private static DBUtility.PhoneInterface.BasePhoneInterface SiteEdition()
        {
            // The edition name is looked up through the WebEdition path and mapped to a handler.
            // This happens again on every call, so a change to the setting is picked up by the
            // next request.
            return DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(DBUtility.SQLHelper.EditionVersion(DBUtility.PhoneInterface.EditionPath.WebEdition));
        }
    }

}
