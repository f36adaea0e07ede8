/*
 * Exposes dealer-facing web methods for a mobile client: a receivable/payable linear report, phone
 * check, login, password change, note insert/finish/query, business trips, product images,
 * stock-count preparation, membership cards and product favourites. Each method takes one JSON
 * string (BelratorValue), deserializes it into a request object and passes its fields to the
 * business layer. Most methods then check the licence first with ApiBLL.VipLimitAuthorization,
 * where any non-blank answer means refusal. The report and password methods decrypt a connection
 * string and store it in RALMEVELConstant.ConnectionString. The note, trip, image and stock
 * methods only read that shared value, so their database target depends on what an earlier call
 * stored there.
 */
using System;
using System.Web.Services;
using Newtonsoft.Json;
using Model.JsonClass;
using BLL;
using BLL.Interface;
using Model;

namespace EVTAVIA
{
    /// <summary>
    /// Summary description for AndroidWebSevice
    /// </summary>
    public partial class AndroidWebSevice : WebService
    {

        #region 经销商线性表

        /// <summary>
        /// Returns the report string from LogicBLL unchanged, or an empty string when authorization
        /// is refused, so callers cannot tell refusal apart from an empty report.
        /// </summary>
        [WebMethod(Description = "应收应付报线性表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDealersBTypeAPTotalLinearReport(string BelratorValue)
        {
            // The dealer authorization code in the request is used below both as the key to
            // decrypt the configured database setting and as a parameter passed on to the report.
            GetBTypeAPTotalLinearReportRootObject getBTypeAPTotalLinearReportRootObject = JsonConvert.DeserializeObject<GetBTypeAPTotalLinearReportRootObject>(BelratorValue);

            // The decrypted string is kept in a local for this call and also written to the shared
            // RALMEVELConstant.ConnectionString, which the note and trip methods in this class
            // later read.
            string connectionString = Security.Decrypt(ConfigurationHelper.GetAppSetting("ManageServerDB"), 2, Security.DecryptKey(getBTypeAPTotalLinearReportRootObject.DEALERSAUTHORIZATIONCODE));
            RALMEVELConstant.ConnectionString = connectionString;

            //根据软件狗获取终端授权状态
            ApiBLL apiBLL = new ApiBLL();
            // Authorization is checked only after the connection string has already been replaced,
            // so a refused call still leaves the new value in place.
            string AuthorizationState = apiBLL.VipLimitAuthorization(getBTypeAPTotalLinearReportRootObject.Belrator_WxPushSetType);
            // Any non-blank state counts as refusal, since an empty state means authorized.
            if (AuthorizationState.Trim() != "")
            {
                return string.Empty;
            }

            // The statistic type follows SearchCondition. A non-blank condition such as "A01"
            // keeps IsReceivableStatistics, while "" or "  " switches to IsPayableStatistics. The
            // condition itself is passed on unchanged either way.
            int type = (int)Belrator_WxPushSetType.IsReceivableStatistics;
            if (getBTypeAPTotalLinearReportRootObject.SearchCondition.Trim() == "")
            {
                type = (int)Belrator_WxPushSetType.IsPayableStatistics;
            }
            return LogicBLL.LoadBtypeApTotalLinearReport(connectionString, getBTypeAPTotalLinearReportRootObject.SearchCondition, type, (int)getBTypeAPTotalLinearReportRootObject.SetOption, getBTypeAPTotalLinearReportRootObject.UserId,
                getBTypeAPTotalLinearReportRootObject.DEALERSAUTHORIZATIONCODE, getBTypeAPTotalLinearReportRootObject.Page, getBTypeAPTotalLinearReportRootObject.Limit);
        }
        #endregion

        #region 检测手机

        /// <summary>
        /// Unlike most methods here, the result is returned as a raw string and is not
        /// JSON-serialized.
        /// </summary>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "检测手机")]
        public string DelarsPhoneChecked(string BelratorValue)
        {
            // Stays "" only if the try block exits without assigning it. Every completed path sets
            // it to the LogicBLL result.
            string rt = "";
            // The try covers deserialization, the authorization check and the business call, so
            // bad JSON and any thrown error both end as "-4".
            try
            {
                PhoneCheckedRootObject phoneCheckedRootObject = JsonConvert.DeserializeObject<PhoneCheckedRootObject>(BelratorValue);

                //根据软件狗获取终端授权状态
                ApiBLL apiBLL = new ApiBLL();
                string AuthorizationState = apiBLL.VipLimitAuthorization(phoneCheckedRootObject.Belrator_WxPushSetType);
                if (AuthorizationState.Trim() != "")
                {
                    // Refused authorization gives the same "-4" as a thrown exception.
                    return "-4";
                }


                // Checks the phone against the RALMEVELConstant.WxLogin target for all settlement
                // systems. The six Is* flags from the request are passed on in this order.
                rt = LogicBLL.PhoneChecked(RALMEVELConstant.WxLogin, phoneCheckedRootObject.PhoneNumber,
                    Constant.BTYPE_SETTLEMENT_SYSTEM_All, phoneCheckedRootObject.IsQueryMobileWxInformation,
                    phoneCheckedRootObject.IsAllowWxLogin, phoneCheckedRootObject.IsReadWxStatementDatas,
                    phoneCheckedRootObject.IsDelWxStatement, phoneCheckedRootObject.IsSupplementWxStatement,
                    phoneCheckedRootObject.IsInsertWxStatement);

            }
            catch
            {
                return "-4";
            }
            return rt;
        }
        #endregion

        #region 登录--在线验证
        /// <summary>
        /// 登录--在线验证
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "登录--在线验证")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DelarsLogin(string BelratorValue)
        {

            // There is no try block here, so a deserialization or login exception propagates to
            // the web service runtime.
            LoginRootObject loginRootObject = JsonConvert.DeserializeObject<LoginRootObject>(BelratorValue);
            //根据软件狗获取授权状态
            ApiBLL apiBLL = new ApiBLL();
            string AuthorizationState = apiBLL.VipLimitAuthorization(loginRootObject.Belrator_WxPushSetType);
            if (AuthorizationState.Trim() != "")
            {
                // The refusal text itself is serialized as a JSON string and returned to the
                // client.
                return JsonConvert.SerializeObject(AuthorizationState);
            }

            bool delarsIsFinished = false;
            // LogicBLL.Login returns the message and, through the out parameter, whether the
            // dealer is finished.
            string str = LogicBLL.Login(RALMEVELConstant.WxLogin, loginRootObject.PhoneNumber, loginRootObject.Code,
                Constant.BTYPE_SETTLEMENT_SYSTEM_All, out delarsIsFinished);
            // Appends the flag in a fixed text form. Message "OK" with false serializes as the
            // JSON string "OK(,False)", because bool.ToString yields "True" or "False". Clients
            // must split on "(," to read the flag.
            return JsonConvert.SerializeObject(str + "(," + delarsIsFinished + ")");

        }
        #endregion


        #region 修改密码
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "修改密码")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string DelarsLogUpdatePwd(string BelratorValue)
        {

            // The request's authorization code decrypts the configured database setting.
            LogUpdatePwdRootObject logUpdatePwdRootObject = JsonConvert.DeserializeObject<LogUpdatePwdRootObject>(BelratorValue);
            // Writes the shared connection string before the authorization check, as in the report
            // method. The password change itself is sent to RALMEVELConstant.WxLogin, not to this
            // connection string.
            RALMEVELConstant.ConnectionString = Security.Decrypt(ConfigurationHelper.GetAppSetting("ManageServerDB"), 2, Security.DecryptKey(logUpdatePwdRootObject.DEALERSAUTHORIZATIONCODE));

            //根据软件狗获取授权状态
            ApiBLL apiBLL = new ApiBLL();
            string AuthorizationState = apiBLL.VipLimitAuthorization(logUpdatePwdRootObject.Belrator_WxPushSetType);
            if (AuthorizationState.Trim() != "")
            {
                return JsonConvert.SerializeObject(AuthorizationState);
            }

            // Returns the LogicBLL result as is, while refusal returns JSON-serialized text. The
            // two outcomes are therefore formatted differently.
            return LogicBLL.LogUpdatePwd(RALMEVELConstant.WxLogin, logUpdatePwdRootObject.PhoneNumber, logUpdatePwdRootObject.NewPwd,
                Constant.BTYPE_SETTLEMENT_SYSTEM_All, logUpdatePwdRootObject.WxPwd, logUpdatePwdRootObject.VertifyCode);
        }

        #endregion


        #region 增加备忘功能
        /// <summary>
        /// 增加备忘功能
        /// </summary>
        /// <returns></returns>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "增加备忘功能")]
        public string InsertBTypeNote(string BelratorValue)
        {
            // No authorization check. Deserialization sits outside the try, so malformed JSON
            // throws instead of reaching ExceptionMessageHandle.
            InsertBTypeNoteRootObject insertBTypeNoteRootObject = JsonConvert.DeserializeObject<InsertBTypeNoteRootObject>(BelratorValue);
            try
            {
                // Uses the connection string left in RALMEVELConstant.ConnectionString by an
                // earlier report or password call.
                return JsonConvert.SerializeObject(LogicBLL.InsertBTypeNote(RALMEVELConstant.ConnectionString,
                    insertBTypeNoteRootObject.NoteShop, insertBTypeNoteRootObject.NoteTitle, insertBTypeNoteRootObject.NoteContent,
                    insertBTypeNoteRootObject.CompleteTime, insertBTypeNoteRootObject.Type,
                    insertBTypeNoteRootObject.UserId, insertBTypeNoteRootObject.Contacts,
                    insertBTypeNoteRootObject.ContactsTelephone));
            }
            catch (Exception ex)
            {

                // The request object is passed by ref together with the caught exception, so the
                // handler can build its reply from both.
                return XmlResult.ExceptionMessageHandle(ex, ref insertBTypeNoteRootObject);
            }
        }
        #endregion

        #region 完成备忘
        /// <summary>
        /// 完成备忘接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "完成备忘接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string FinishBTypeNote(string BelratorValue)
        {
            // Like the insert method, it has no authorization check and uses the shared connection
            // string.
            FinishBTypeNoteRootObject finishBTypeNoteRootObject = JsonConvert.DeserializeObject<FinishBTypeNoteRootObject>(BelratorValue);
            try
            {
                // Identifies the note by Id and records the finishing user, Fnumber and
                // ReceiveObject.
                return JsonConvert.SerializeObject(LogicBLL.FinishBTypeNote(RALMEVELConstant.ConnectionString,
                    finishBTypeNoteRootObject.Id
                    , finishBTypeNoteRootObject.UserId,
                    finishBTypeNoteRootObject.Fnumber, finishBTypeNoteRootObject.ReceiveObject));
            }
            catch (Exception ex)
            {

                return XmlResult.ExceptionMessageHandle(ex, ref finishBTypeNoteRootObject);
            }
        }
        #endregion

        #region 查询备忘
        /// <summary>
        /// 查询备忘接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询备忘接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string LookBTypeNote(string BelratorValue)
        {
            // Query filters include Id, a number range from SNumber to ENumber, content text, a
            // receiving-time window, a type and a user, with Page and Limit for paging.
            LookBTypeNoteRootObject lookBTypeNoteRootObject = JsonConvert.DeserializeObject<LookBTypeNoteRootObject>(BelratorValue);
            try
            {
                return JsonConvert.SerializeObject(LogicBLL.LookBTypeNote(RALMEVELConstant.ConnectionString,
                    lookBTypeNoteRootObject.Id,
                    lookBTypeNoteRootObject.SNumber,
                    lookBTypeNoteRootObject.ENumber,
                    lookBTypeNoteRootObject.NoteContent,
                    lookBTypeNoteRootObject.ReceivingTimeStart,
                    lookBTypeNoteRootObject.ReceivingTimeEnd,
                    lookBTypeNoteRootObject.Type,
                    lookBTypeNoteRootObject.UserId, lookBTypeNoteRootObject.Page, lookBTypeNoteRootObject.Limit));
            }
            catch
            {

                // The catch does not capture the exception, so the handler receives a new, empty
                // Exception together with the request object.
                return XmlResult.ExceptionMessageHandle(new Exception(), ref lookBTypeNoteRootObject);
            }
        }
        #endregion

        #region 原现代接口
        /// <summary>
        /// 业务行程
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "业务行程")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetBtypeSignData(string BelratorValue)
        {
            // The trip query goes through the logicBll member, not the static LogicBLL, and reads
            // the shared connection string.
            GetBtypeSignRootObject getBtypeSignRootObject = JsonConvert.DeserializeObject<GetBtypeSignRootObject>(BelratorValue);

            //根据软件狗获取授权状态
            ApiBLL apiBLL = new ApiBLL();
            string AuthorizationState = apiBLL.VipLimitAuthorization(getBtypeSignRootObject.Belrator_WxPushSetType);
            if (AuthorizationState.Trim() != "")
            {
                // Refusal returns a ReturnMessage with Result -4 and the authorization text, so
                // this method's clients receive a structured object rather than a bare string.
                return JsonConvert.SerializeObject(new ReturnMessage(){
                    Message=AuthorizationState,
                    Result=-4
                
                });
            }


            try
            {
                // BtypeSetTitleToQuery is cast to the BtypeSetTitle enum. An integer with no named
                // member still converts, because C# enum casts are unchecked.
                return JsonConvert.SerializeObject(logicBll.GetBtypeSignData(RALMEVELConstant.ConnectionString,
                    (BtypeSetTitle)getBtypeSignRootObject.BtypeSetTitleToQuery,
                    getBtypeSignRootObject.SearchCondition,
                    getBtypeSignRootObject.TimeQuantum,
                    getBtypeSignRootObject.FourStateQuery,
                    getBtypeSignRootObject.UserId,
                    getBtypeSignRootObject.Page,
                    getBtypeSignRootObject.Limit));
            }
            catch (Exception ex)
            {

                return XmlResult.ExceptionMessageHandle(ex, ref getBtypeSignRootObject);
            }
        }
        /// <summary>
        /// 获取商品图片
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取商品图片")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public String GetPtypeImages(string BelratorValue)
        {

            // No authorization check and no try block.
            GetPtypeImagesRootObject getPtypeImagesRootObject = JsonConvert.DeserializeObject<GetPtypeImagesRootObject>(BelratorValue);
            // Trim requires PtypeId to be non-null. A blank id returns an empty string instead of
            // serialized JSON.
            if (getPtypeImagesRootObject.PtypeId.Trim() == "")
            {
                return "";
            }
            return JsonConvert.SerializeObject(logicBll.GetPtypeImages(RALMEVELConstant.ConnectionString, getPtypeImagesRootObject.PtypeId, getPtypeImagesRootObject.UserId, getPtypeImagesRootObject.Page, getPtypeImagesRootObject.Limit));
        }

        /// <summary>
        /// 服装盘点准备
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "服装盘点准备")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string StockPDState(string BelratorValue)
        {
            // Serializes whatever LogicBLL.StockPdState returns for the given number, distribution
            // type, user and stock type. There is no authorization or error handling.
            StockPDStateRootObject stockPDStateRootObject = JsonConvert.DeserializeObject<StockPDStateRootObject>(BelratorValue);
            return JsonConvert.SerializeObject(LogicBLL.StockPdState(RALMEVELConstant.ConnectionString, stockPDStateRootObject.Fnumber, stockPDStateRootObject.DistributionType, stockPDStateRootObject.UserId, stockPDStateRootObject.StockType));
        }
        #endregion

        #region continue新增会员卡
        /// <summary>
        /// 新增会员卡
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="EditionName"></param>
        /// <param name="BelratorValue"></param>
        /// <param name="CodeWord"></param>
        /// <returns></returns>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [WebMethod(Description = "新增会员卡")]
        public string InsertVipCard(string DbName, String EditionName, string BelratorValue, string CodeWord)
        {
            // The call proceeds only when CodeWord is blank. Any other value returns
            // XmlResult.Result(-131) serialized.
            if (CodeWord.Trim() != "")
            {
                return JsonConvert.SerializeObject(XmlResult.Result(-131));
            }
            //反序列化json为对象
            InsertVip inser = JsonConvert.DeserializeObject<InsertVip>(BelratorValue);

            // EditionName chooses the phone-interface implementation through PhoneInterfaceManger.
            // DbName and the deserialized InsertVip are passed to its InsertVipCard.
            return JsonConvert.SerializeObject(DBUtility.PhoneInterface.PhoneInterfaceManger.getPhoneInterfaceVersion(EditionName).InsertVipCard(DbName, inser));
          
        }
        #endregion

        #region 商品收藏增加
        /// <summary>
        /// 商品收藏增加
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "商品收藏增加")]
        public bool AddPtypeCollection(string BelratorValue)
        {
            // Returns true when at least one batch insert failed and false otherwise. An empty
            // PtypeIdArray therefore returns false.
            var pcaModel = JsonConvert.DeserializeObject<PtypeCollectionAddObject>(BelratorValue);
            var _bll = new PtypeCollectionBLL();
            Belrator_PtypeCollectionEntity model = new Belrator_PtypeCollectionEntity();

            var UserName = pcaModel.UserName;

            // Adds the single PtypeId through the other AddCollection overload. Its result is not
            // included in the returned flag.
            var rt = _bll.AddCollection(pcaModel.Lid, pcaModel.PtypeId, UserName);

            var failer = false;
            // Each array entry becomes its own entity with a new GUID id and the request's
            // UserName as UserId.
            for (var i = 0; i < pcaModel.PtypeIdArray.Length; i++)
            {
                model = new Belrator_PtypeCollectionEntity();
                model.Id = Guid.NewGuid().ToString();
                model.P_Id = pcaModel.PtypeIdArray[i].ToString();
                model.UserId = UserName;
                // The timestamp comes from ModifiedBLL.DateInnerer and is passed by ref through
                // ConvertTime.DateTimeDeal with a label before being stored as CreateDate.
                DateTime createdate = ModifiedBLL.DateInnerer();
                model.CreateDate = ConvertTime.DateTimeDeal(ref createdate, "商品收藏批量增加");
                // A failed insert only sets the flag. The loop keeps going, so later items are
                // still attempted.
                if (_bll.AddCollection(pcaModel.Lid, model) == false)
                {
                    failer = true;
                }

            }
            return failer;
        }
        #endregion
    }
}
