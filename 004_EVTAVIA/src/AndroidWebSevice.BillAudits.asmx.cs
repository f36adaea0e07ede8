/*
 * Exposes web methods on the partial AndroidWebSevice service. Every method takes one JSON string,
 * deserializes it with Json.NET into a request root object, and passes its fields to
 * UploadImageData. Results go back as strings in one of three forms: serialized directly, wrapped
 * by GzBase.ZtOullnamerelieve together with the same request fields, or reduced to a quoted S or E
 * flag. GetRecommended and ZtUnique first call ZtCounts and return the serialized Public.NOZTNAME
 * when it is false. GetApproved uses Set.Event.ZtCounts instead to pick between two output
 * formats. No instance fields are read or written here, so calls share no state in this class.
 */
using BLL.Interface;
using Model.JsonClass;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        #region 推荐品
        [WebMethod(Description = "推荐品管理")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetRecommended(string BelratorValue)
        {
            // A null BelratorValue makes Json.NET throw. A JSON null leaves TJPVALUE null, so the
            // next member access throws. In neither case is an error string returned to the
            // client.
            GetComNoticeRootObject TJPVALUE = JsonConvert.DeserializeObject<GetComNoticeRootObject>(BelratorValue);

            UploadImageData BQP = new UploadImageData();

            // ZtCounts gets Public.NULLNAME as its second argument. When it returns false, the
            // request stops here with the serialized Public.NOZTNAME and BQP.GetRecommended is
            // never reached.
            if (!BQP.ZtCounts(TJPVALUE.Belrator.Zt, Public.NULLNAME))
            {
                return JsonConvert.SerializeObject(Public.NOZTNAME);
            }
            // Interfaceviews is read from TJPVALUE.Query, not from Belrator, so the request JSON
            // must carry a Query object or this line throws.
            return JsonConvert.SerializeObject(BQP.GetRecommended(TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, TJPVALUE.Query.Interfaceviews));
        }
        #endregion

        /// <summary>
        /// 帐套唯一性
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "帐套唯一性")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string ZtUnique(string BelratorValue)
        {
            ZtUniqueRootObject TJPVALUE = JsonConvert.DeserializeObject<ZtUniqueRootObject>(BelratorValue);

            UploadImageData BQP = new UploadImageData();

            // This is the same gate as in GetRecommended, so a client gets identical output from
            // both methods when ZtCounts fails.
            if (!BQP.ZtCounts(TJPVALUE.Belrator.Zt, Public.NULLNAME))
            {
                return JsonConvert.SerializeObject(Public.NOZTNAME);
            }
            return JsonConvert.SerializeObject(BQP.ZtUnique(TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel));
        }



        #region 签核清单
        /// <summary>
        /// 查询未审核单据
        /// 服务名：AndroidWebSevice/GetApproved
        /// </summary>
        /// <param name="BelratorValue">入参:客观记录 (json串)</param>
        /// <returns></returns>
        [WebMethod(Description = "查询未审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetApproved(string BelratorValue)
        {
            GetApprovedRootObject TJPVALUE = JsonConvert.DeserializeObject<GetApprovedRootObject>(BelratorValue);


            // The gate here is Set.Event.ZtCounts with four request fields, including Sid. Its
            // result chooses between two response formats rather than between data and an error.
            if (Set.Event.ZtCounts(TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, TJPVALUE.Belrator.Sid))
            {

                string SID = TJPVALUE.Belrator.Sid;



                // On this branch the GetApproved rows are passed, with the request fields again,
                // to GetList<GetApprovedValue>. The list is then serialized with
                // JavaScriptSerializer instead of Json.NET, so date and escaping formats can
                // differ from the other methods.
                string reMessage = new JavaScriptSerializer().Serialize(UploadImageData.GetList<GetApprovedValue>(UploadImageData.GetApproved(TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, SID, TJPVALUE.Belrator.Interfaceviews, TJPVALUE.Belrator.UserNo), TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.UserNo, TJPVALUE.Belrator.Jsonmodel, SID, TJPVALUE.Belrator.Interfaceviews, TJPVALUE.Belrator.Aftermodel));
                return reMessage;
            }

            // On the false branch the same GetApproved query runs again. Its result and all six
            // request fields are turned into the response string by GzBase.ZtOullnamerelieve.
            return GzBase.ZtOullnamerelieve(UploadImageData.GetApproved(TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, TJPVALUE.Belrator.Sid, TJPVALUE.Belrator.Interfaceviews, TJPVALUE.Belrator.UserNo), TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, TJPVALUE.Belrator.Sid, TJPVALUE.Belrator.Interfaceviews, TJPVALUE.Belrator.UserNo);


        }
        /// <summary>
        ///  查询已审核单据
        /// 服务名：AndroidWebSevice/GetNoApproved
        /// </summary>
        /// <param name="BelratorValue">入参:客观记录 (json串)</param>
        /// <returns></returns>
        [WebMethod(Description = "查询已审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetNoApproved(string BelratorValue)
        {
            GetApprovedRootObject TJPVALUE = JsonConvert.DeserializeObject<GetApprovedRootObject>(BelratorValue);
            // Calls UploadImageData.GetApproved and ZtOullnamerelieve with exactly the arguments
            // of GetApproved's false branch, without any gate. For the same request, this
            // endpoint's output matches that branch, so a change to either path affects what
            // clients can compare.
            return GzBase.ZtOullnamerelieve(UploadImageData.GetApproved(TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, TJPVALUE.Belrator.Sid, TJPVALUE.Belrator.Interfaceviews, TJPVALUE.Belrator.UserNo), TJPVALUE.Belrator.Zt, TJPVALUE.Belrator.Jsonmodel, TJPVALUE.Belrator.Aftermodel, TJPVALUE.Belrator.Sid, TJPVALUE.Belrator.Interfaceviews, TJPVALUE.Belrator.UserNo);

        }
        /// <summary>
        /// 查询审核原因
        /// 服务名：AndroidWebSevice/GetAndits
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "查询审核原因")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAndits(string BelratorValue)
        {
            // GetAnditsRootObject exposes its fields through a lower-case belrator property,
            // unlike GetApprovedRootObject. GetAudit and GetSplit reuse this request type, so its
            // shape is shared by three endpoints.
            GetAnditsRootObject TJPVALUE = JsonConvert.DeserializeObject<GetAnditsRootObject>(BelratorValue);
            // Adds Moduletitle to the six fields used by GetApproved. It is passed in the same
            // position to both the query and the wrapper.
            return GzBase.ZtOullnamerelieve(UploadImageData.GetAndits(TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo), TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo);
        }
        #endregion
        #region 审核
        /// <summary>
        /// 审核单据
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetReview(string BelratorValue)
        {
            GetReviewRootObject TJPVALUE = JsonConvert.DeserializeObject<GetReviewRootObject>(BelratorValue);

            // Review receives ten request fields in an order unlike GetApproved's: Sid comes
            // before Interfaceviews, and Aftermodel after UserNo. The arguments are positional
            // strings, so a swap would still compile.
            bool sampleBool = UploadImageData.Review(TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Ip, TJPVALUE.belrator.Mcname, TJPVALUE.belrator.Abstract, TJPVALUE.belrator.Location);
            ///封装数据成功！
            var sampleForSuc = JsonConvert.SerializeObject("S");
            ///封装数据失败！
            var sampleForErr = JsonConvert.SerializeObject("E");
            // JsonConvert.SerializeObject("S") yields the three characters "S" including the
            // quotes, so the client receives a JSON string literal. Any false from Review maps to
            // "E" with no further detail.
            return (sampleBool == true) ? sampleForSuc : sampleForErr;
        }
        [WebMethod(Description = "反审核单据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAudit(string BelratorValue)
        {
            GetAnditsRootObject TJPVALUE = JsonConvert.DeserializeObject<GetAnditsRootObject>(BelratorValue);

            // Audit takes the same seven fields as GetAndits, in the same order, and returns only
            // a bool. That bool is mapped below to the same quoted S or E flags as in GetReview.
            bool sampleBool = UploadImageData.Audit(TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo);
            var sampleForSuc = JsonConvert.SerializeObject("S");
            ///封装数据失败！
            var sampleForErr = JsonConvert.SerializeObject("E");
            return (sampleBool == true) ? sampleForSuc : sampleForErr;
        }
        #endregion
        #region 此单据是否审核
        /// <summary>
        /// 判断此单据是否已审核
        /// 服务名：AndroidWebSevice/GetSplit
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "判断此单据是否已审核")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetSplit(string BelratorValue)
        {
            GetAnditsRootObject TJPVALUE = JsonConvert.DeserializeObject<GetAnditsRootObject>(BelratorValue);
            // The eighth argument to UploadImageData.GetSplit is a literal empty string, in the
            // position where GetBillDateorPerson passes Wdid. The wrapper call does not receive
            // that argument.
            return GzBase.ZtOullnamerelieve(UploadImageData.GetSplit(TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo, ""), TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo);
        }
        /// <summary>
        /// 此单据审核时间及审核人
        /// 服务名：AndroidWebSevice/GetBillDateorPerson
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "此单据审核时间及审核人")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBillDateorPerson(string BelratorValue)
        {
            GetBillDateorPersonRootObject TJPVALUE = JsonConvert.DeserializeObject<GetBillDateorPersonRootObject>(BelratorValue);
            // Wdid goes only to UploadImageData.GetBillDateorPerson. ZtOullnamerelieve gets the
            // same seven fields as in GetAndits and GetSplit.
            return GzBase.ZtOullnamerelieve(UploadImageData.GetBillDateorPerson(TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo, TJPVALUE.belrator.Wdid), TJPVALUE.belrator.Zt, TJPVALUE.belrator.Jsonmodel, TJPVALUE.belrator.Aftermodel, TJPVALUE.belrator.Moduletitle, TJPVALUE.belrator.Sid, TJPVALUE.belrator.Interfaceviews, TJPVALUE.belrator.UserNo);
        }
        #endregion

    }
}
