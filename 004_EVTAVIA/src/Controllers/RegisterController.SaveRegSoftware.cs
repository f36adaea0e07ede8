/*
 * Handles a software registration post. It reads the registration fields from the form and,
 * depending on what RegisterBLL.GetRegData returns, logs or updates a local registration entry. It
 * then forwards the fields to a remote service by HTTP POST. The service's XML reply is flattened
 * into text and split into parts. Checks on particular parts decide whether AddRegData stores the
 * registration and which JSON message is returned.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Model;
using System.Data.SqlClient;
using System.Xml;
using BLL;
using System.Data;
using Holders;

namespace EVTAVIA.Controllers
{
    public partial class RegisterController : BaseController
    {
        public ActionResult SaveRegSoftware()
        {
            try
            {
                string[] result = FormFieldNames.Names;
                string error = "";
                // Each field is read by a key from StringTable. A missing field makes ToString
                // throw on null, which the outer catch turns into ToErrorResult.
                string productName = Request.Form[StringTable.Get(24106)].ToString();
                string versionNo = Request.Form[StringTable.Get(24123)].ToString();
                string isTest = Request.Form[StringTable.Get(24148)].ToString();
                string managerUrl = Request.Form[StringTable.Get(24161)].ToString();
                string regDate = Request.Form[StringTable.Get(24180)].ToString();
                string serviceUrl = Request.Form[StringTable.Get(24191)].ToString();
                string companyName = Request.Form[StringTable.Get(24204)].ToString();
                string versionType = Request.Form[StringTable.Get(24219)].ToString();
                string versionEdition = Request.Form[StringTable.Get(24236)].ToString();
                string kid = Request.Form[StringTable.Get(24245)].ToString();
                // The outcome of this lookup picks one of three paths, each of which may set
                // error, the value later posted to the service and stored locally.
                DataTable dt_syslog = RegisterBLL.GetRegData(BussinessId, CustomerId, StringTable.Get(23930));
                if (dt_syslog != null && dt_syslog.Rows.Count > 0)
                {
                    // One cell of the found row becomes the error text, and the whole submission
                    // is logged with it.
                    error = dt_syslog.Rows[IntConstants.Code(110024)][IntConstants.Code(110028)].ToString();
                    RegisterBLL.AddRegLog(BussinessId, productName, versionNo, versionType, versionEdition, serviceUrl, isTest, managerUrl, regDate, companyName, kid, error, CustomerId, StringTable.Get(23930));
                }
                else if (serviceUrl == StringTable.Get(24260) || serviceUrl == StringTable.Get(24281))
                {
                    // When the service URL equals either of two table strings, nothing is read or
                    // written here; only the message from GetErrorMessage is carried on.
                    error = GetErrorMessage();
                }
                else
                {
                    // Reached only when the first lookup gave null or no rows. The same query runs
                    // again with identical arguments, and a row is updated only if the count
                    // passes a constant threshold.
                    DataTable dt_regData = RegisterBLL.GetRegData(BussinessId, CustomerId, StringTable.Get(23930));
                    if (dt_regData.Rows.Count > IntConstants.Code(110032))
                    {
                        error = dt_regData.Rows[IntConstants.Code(110036)][IntConstants.Code(110040)].ToString();
                        RegisterBLL.UpdateRegData(BussinessId, productName, versionNo, versionType, versionEdition, serviceUrl, isTest, managerUrl, regDate, companyName, kid, error, CustomerId, StringTable.Get(23930));
                    }
                }
                string company = GetCompany(CustomerId);
                // Business ids with a certain ending get a fixed prefix on the company name before
                // it is posted and stored.
                if (BussinessId.EndsWith(StringTable.Get(431)))
                {
                    company = StringTable.Get(25260) + company;
                }
                try
                {
                    Dictionary<string, object> par = new Dictionary<string, object>();
                    // The company text passes through ConvertCode and ValidateText before posting.
                    // The version field below joins type and edition with a separator string.
                    par.Add(StringTable.Get(24344), ValidateText(ConvertCode(company.ToString()), StringTable.Get(24365)));
                    par.Add(StringTable.Get(15238), productName);
                    par.Add(StringTable.Get(24382), versionNo);
                    par.Add(StringTable.Get(24397), versionType + StringTable.Get(2598) + versionEdition);
                    par.Add(StringTable.Get(24406), StringTable.Get(26742));
                    par.Add(StringTable.Get(24434), StringTable.Get(24443));
                    par.Add(StringTable.Get(24460), companyName);
                    par.Add(StringTable.Get(24477), managerUrl);
                    par.Add(StringTable.Get(24490), error);
                    par.Add(StringTable.Get(14533), isTest);
                    par.Add(StringTable.Get(12408), regDate);
                    par.Add(StringTable.Get(24509), kid);
                    par.Add(StringTable.Get(24522), serviceUrl);
                    // Posts the parameters to the service, reads the reply as an XML document and
                    // parses it into a node list.
                    XmlNodeList nodeList = (OMSService.asmx.MyClass.Parse(OMSService.asmx.MyClass.GetREsponseDoc(EVTAVIA.WebCommon.HttpHelper.CreatePostHttpResponse(StringTable.Get(24537), StringTable.Get(24608), par))));

                    string temp = string.Empty;
                    // Node texts are joined with nothing between them, so nodes holding "a" and
                    // "b" give "ab". Part boundaries come only from the separator chars below.
                    foreach (XmlNode n in nodeList)
                    {
                        temp += n.InnerText;
                    }
                    // Array slots that are not assigned keep the default char and also act as
                    // separators in Split.
                    char[] separators = new char[IntConstants.Code(110044)];
                    separators[IntConstants.Code(110048)] = (char)IntConstants.Code(110052);
                    result = temp.Split(separators);
                }
                catch
                {
                    // Any failure in the call, parse or split returns this message instead of the
                    // generic error result.
                    return ToJsonContent(StringTable.Get(24643));
                }
                // An index beyond the split parts throws, which the outer catch handles. Either of
                // two reply values leads to storing the registration locally, and the JSON message
                // depends on whether AddRegData reports success.
                if (result[IntConstants.Code(110056)].ToString() == StringTable.Get(24672) || result[IntConstants.Code(110060)].ToString() == StringTable.Get(24706))
                {
                    if (RegisterBLL.AddRegData(BussinessId, serviceUrl, error, company, productName, versionNo, versionType, versionEdition, isTest, managerUrl, regDate, companyName, kid, CustomerId, StringTable.Get(23930)))
                    {
                        return ToJsonContent(StringTable.Get(24679));
                    }
                    return ToJsonContent(StringTable.Get(24951));
                }
                else if (result[IntConstants.Code(110064)].ToString() == StringTable.Get(24813))
                {
                    return ToJsonContent(StringTable.Get(24822));
                }
            }
            catch { }
            // Reached after any exception swallowed above, or when the reply matches none of the
            // checked values.
            return ToErrorResult();
        }

    }
}
