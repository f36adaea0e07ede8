/*
 * Web methods for a mobile client covering visit planning, visit records and a reverse-geocoding
 * test. Most methods take one JSON string, `BelratorValue`. They deserialize it into a root object
 * with `method` (dbname, verdion, os, refresh), `token` and `dataParam` parts. They compare
 * `verdion` through `DbClass.TestUser`, call a business-layer class, and return its result
 * serialized by `JsonConvert`. Failures come back as the envelope built by
 * `JsonClass.GetBelratorValueBack`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.Services;
using System.Xml;
using BLL.Interface;
using EVTAVIA;
using Model.JsonClass;
using System.Data.Linq;
using System.Data.SqlClient;
namespace EVTAVIA
{
    /// <summary>
    /// AndroidWebSevice 的摘要说明
    /// </summary>
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        /// <summary>
        /// Reverse-geocodes a point through the service URL in the `GeocoderUrl` app setting. It
        /// returns the first `formatted_address` text, or the string "false" in every other case.
        /// </summary>
        [WebMethod(Description = "测试--根据经纬度获取地址")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetAddress(string lng, string lat)
        {
            try
            {
                string[] paramz;
                // The query puts latitude first: lng "116.4" and lat "39.9" give
                // `GeocoderUrl?location=39.9,116.4&output=xml`.
                paramz = new string[5];
                paramz[0] = System.Configuration.ConfigurationManager.AppSettings["GeocoderUrl"] + "?location=";
                paramz[1] = lat;
                paramz[2] = ",";
                paramz[3] = lng;
                paramz[4] = "&output=xml";
                WebRequest request = HttpWebRequest.Create(string.Concat(paramz));
                request.Method = "POST";//POST方法提交     
                string strJson = new XmlDocument().OuterXml;
                byte[] byteArray = Encoding.UTF8.GetBytes(strJson);
                // The request stream is written and closed before `GetResponse`, because the POST
                // body has to be complete before the response is read.
                Stream reqstream = request.GetRequestStream();
                reqstream.Write(byteArray, 0, byteArray.Length);
                reqstream.Close();
                //发送HTTP请求，获取响应  
                string reqText;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("UTF-8")))
                {
                    reqText = reader.ReadToEnd();
                }
                XmlDocument xml = new XmlDocument();
                // With no resolver, external DTDs and entities named in the response are not
                // fetched while parsing.
                xml.XmlResolver = null;
                xml.LoadXml(reqText);
                // If the root has no `status` child, `SelectSingleNode` returns null. The
                // resulting exception falls into the catch and yields "false".
                if (xml.DocumentElement.SelectSingleNode("status").InnerText == "OK")
                {
                    XmlNodeList list = xml.DocumentElement.SelectNodes("result/formatted_address");
                    // Several results can match. Only the first `formatted_address` is used.
                    if (list.Count > 0)
                    {
                        return list.Item(0).InnerText;
                    }
                    return "false";
                }
                return "false";
            }
            catch (Exception)
            {
                return "false";
            }


        }


        [WebMethod(Description = "测试")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string FormatText(string aa)
        {
           
            return "{\"result\":\"success\",\"value\":\"" + aa + "\"}";
        }

        /// <summary>
        /// Passes the database name straight to the business layer and returns its string
        /// unchanged.
        /// </summary>
        [WebMethod(Description = "检测版本")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string TestVersion(string DbName)
        {
            return new BLL.Interface.TestVersion().GetList(DbName);
        }


        /// <summary>
        /// Builds a visit plan from the client's address, date, coordinates, refresh type, selected
        /// business types and token.
        /// </summary>
        [WebMethod(Description = "拜访规划")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string VisitPlan(string BelratorValue)
        
        {
            VisitPlanRootObject UserParams = (VisitPlanRootObject)JsonClass.JsonDe(BelratorValue, typeof(VisitPlanRootObject));
            //verdion为验证数据库版本用  符合才能使用功能
            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false","该版本过期！");
            }
                // Each request field goes through its own `JsonClass` converter. The employee id
                // is derived from the token, not sent directly. This method has no try block, so
                // an invalid `dates` string makes `Convert.ToDateTime` throw out of the web method
                // instead of returning the "false" envelope.
                return BLL.Action.BLLAction.VisitPlan(GetDataCoBLL(), UserParams.method.dbname, "VisitPlan",
                   JsonClass.GetClass().ToAddress1(UserParams.dataParam.params2.address),   Convert.ToDateTime(UserParams.dataParam.params2.dates),
                  JsonClass.GetClass().ToLongitude(UserParams.dataParam.params2.longitude), JsonClass.GetClass().ToLatitude(UserParams.dataParam.params2.latitude),
                   JsonClass.GetClass().ToRefreshType(UserParams.dataParam.params2.refreshType), JsonClass.GetClass().TOBtypeName(UserParams.dataParam.params2.BusinessArr),
                 JsonClass.GetClass().ToEmpId(UserParams.token.tokenvalue));
        }

        /// <summary>
        /// Returns the employee's visited and not-yet-visited customers for a date. `sort` selects
        /// the ordering and `refresh` and `os` are passed through.
        /// </summary>
        [WebMethod(Description = "读取已拜访，未拜访")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetEmpVisitData(string BelratorValue)
        {
            GetEmpVisitDataRootObject UserParams = (GetEmpVisitDataRootObject)JsonClass.JsonDe(BelratorValue, typeof(GetEmpVisitDataRootObject));
            // The catalog of the base connection string in `Resource1.ConnectionStr` is replaced
            // with the requested dbname before `TestUser` runs. A null dbname becomes an empty
            // catalog. Of the methods here, only this one changes the connection string.
            DbClass.GetClass().connectionString = new SqlConnectionStringBuilder(Resource1.ConnectionStr)
            {
                InitialCatalog = UserParams.method.dbname ?? string.Empty
            }.ConnectionString;
            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
            try
            {
                return JsonConvert.SerializeObject(GetDataCoBLL().GetEmpVisitDataTopx(UserParams.method.dbname, JsonClass.GetClass().ToEmpId(UserParams.token.tokenvalue),
                    UserParams.method.refresh, UserParams.method.os, Convert.ToDateTime(UserParams.dataParam.params2.dates), UserParams.dataParam.params2.sort));
            }
            catch (Exception)
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
        }

        /// <summary>
        /// Visit-rate figures. It uses the same request shape as `GetEmpVisitData`, but ignores
        /// `refresh` and does not switch the connection string first.
        /// </summary>
        [WebMethod(Description = "拜访率")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetVisitLV(string BelratorValue)
        {
            GetEmpVisitDataRootObject UserParams = (GetEmpVisitDataRootObject)JsonClass.JsonDe(BelratorValue, typeof(GetEmpVisitDataRootObject));

            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
            try
            {
                return JsonConvert.SerializeObject(GetDataCoBLL().GetVisitLV(UserParams.method.dbname, JsonClass.GetClass().ToEmpId(UserParams.token.tokenvalue),
                    UserParams.method.os, Convert.ToDateTime(UserParams.dataParam.params2.dates), UserParams.dataParam.params2.sort));
            }
            catch (Exception)
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
        }

        /// <summary>
        /// Basic information for one customer on the visit detail screen. `BusNo` sits directly
        /// under `dataParam`, while `businessType` sits under `params2`.
        /// </summary>
        [WebMethod(Description = "拜访详情---基本信息")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string VisitPlanCusInfo(string BelratorValue)
        {
            BaiFangRootObject UserParams = (BaiFangRootObject)JsonClass.JsonDe(BelratorValue, typeof(BaiFangRootObject));

            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
            try
            {
                return JsonConvert.SerializeObject(GetDataCoBLL().GetVisitPlanInfoTopxx(UserParams.method.dbname, JsonClass.GetClass().ToBusinessNo(UserParams.dataParam.BusNo),
                    JsonClass.GetClass().ToBusinessType(UserParams.dataParam.params2.businessType)));
            }
            catch (Exception)
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
        }


        /// <summary>
        /// Business activity for one customer over a period. `StartTime` and `StopTime` are passed
        /// through without conversion, so any parsing is left to the business layer.
        /// </summary>
        [WebMethod(Description = "拜访详情---业务动态")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string VisitPlanSaleReport(string BelratorValue)
        {
            BaiFangRootObject UserParams = (BaiFangRootObject)JsonClass.JsonDe(BelratorValue, typeof(BaiFangRootObject));

            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
            try
            {
                return JsonConvert.SerializeObject(GetDataCoBLL().VisitPlanSaleReportTopxx(UserParams.method.dbname, JsonClass.GetClass().ToBusinessNo(UserParams.dataParam.BusNo),
                    JsonClass.GetClass().ToBusinessType(UserParams.dataParam.params2.businessType), UserParams.dataParam.params2.StartTime,
                    UserParams.dataParam.params2.StopTime));
            }
            catch (Exception)
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
        }

        /// <summary>
        /// Planned-visit data for one customer. The arguments are the same as for
        /// `VisitPlanCusInfo`, but a different query runs.
        /// </summary>
        [WebMethod(Description = "拜访详情---拜访计划数据")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string VisitPlanData(string BelratorValue)
        {

            BaiFangRootObject UserParams = (BaiFangRootObject)JsonClass.JsonDe(BelratorValue, typeof(BaiFangRootObject));

            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
            try
            {
                return JsonConvert.SerializeObject(GetDataCoBLL().VisitPlanDataTopx(UserParams.method.dbname, JsonClass.GetClass().ToBusinessNo(UserParams.dataParam.BusNo),
                    JsonClass.GetClass().ToBusinessType(UserParams.dataParam.params2.businessType)));
            }
            catch (Exception)
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }
        }
         
        /// <summary>
        /// Records a visit from the fields in `dataParam`. The employee id comes from the request
        /// itself, not from a token.
        /// </summary>
        [WebMethod(Description = "新增拜访接口 ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string AddBTypeVisit(string BelratorValue)
        {

            // The single message is wrapped in a list, so the response is a JSON array with one
            // element, not a bare object.
            List<ReturnValue> bjlist = new List<ReturnValue>();//初始化多条记录返回值
            AddBTypeVisitRootObject UserParams = (AddBTypeVisitRootObject)JsonClass.JsonDe(BelratorValue, typeof(AddBTypeVisitRootObject));
            // A new data-access object is created for each call. No instance is shared between
            // requests here.
            BLL.Interface.Belrator_CustomerDal bll = new Belrator_CustomerDal(); 

                ReturnValue rt = new ReturnValue {
                    Message = bll.AddBTypeVisit(UserParams.dataParam.BusNo, UserParams.dataParam.EmpID, UserParams.dataParam.StartTime, 
                    UserParams.dataParam.Remark, UserParams.dataParam.StartTime, UserParams.dataParam.CusState,
                     UserParams.dataParam.VisitType, UserParams.dataParam.Type,UserParams.dataParam.Id)
                };

                bjlist.Add(rt);
           

            return JsonConvert.SerializeObject(bjlist);
        }

        /// <summary>
        /// Pages through the customers the caller must visit on the given date, using `pageIndex`
        /// and `pageSize`.
        /// </summary>
        [WebMethod(Description = "获取当前操作员今日需拜访的客户列表 ")]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetBTypeVisitList(string BelratorValue)
        {
            GetBTypeVisitListRootObject UserParams = (GetBTypeVisitListRootObject)JsonClass.JsonDe(BelratorValue, typeof(GetBTypeVisitListRootObject));
            if (DbClass.TestUser(Convert.ToString(UserParams.method.verdion)) != "true")
            {
                return JsonClass.GetBelratorValueBack("false", "该版本过期！");
            }

            // The raw token value is passed here. Other methods first convert it with `ToEmpId`.
            return JsonConvert.SerializeObject(new Belrator_CustomerDal().GetBTypeVisitList(UserParams.method.dbname,
                   UserParams.token.tokenvalue, UserParams.method.os, Convert.ToDateTime(UserParams.dataParam.params2.dates),
                   UserParams.dataParam.params2.pageIndex, UserParams.dataParam.params2.pageSize));
        }

    }
}
