/*
 * These web methods serve an Android client, each taking one JSON string in BelratorValue. Each
 * method deserializes that string with Json.NET into a request object and hands its fields to a
 * business-layer call, then returns the result through WriteJson. AddDaily and GetPlan first
 * switch connection strings using the ProjectID app setting and the request's SysNo. The read
 * methods first check the time limit and return the OverDue code without touching data if it
 * fails.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using BLL.Interface;
using Model;
using Model.JsonClass;
using Newtonsoft.Json;
namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {
        [WebMethod(Description = "添加计划")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string AddDaily(string BelratorValue)
        {
            var v = JsonConvert.DeserializeObject<Model.JsonClass.AddDailyRootObject>(BelratorValue);
            // Runs before the factory call, so the Daily service is created after the connection
            // strings for this SysNo are set.
            BLL.Sys.SysInit.SetConnectionStrings(ConfigurationManager.AppSettings["ProjectID"], v.SysNo);

            BLL.Interface.Daily daily = BLL.Factory.CreateFactory.CreateDaily();
            Model.Daily dx = new Model.Daily();
            dx.DailyNumber = v.DailyNumber;
            dx.UserNumber = v.UserNumber;
            dx.UserName = v.UserName;
            dx.DevelopDate = v.DevelopDate;
            dx.StoreNumber = v.StoreNumber;
            dx.StoreName = v.StoreName;
            dx.Title = v.Title;
            dx.Content = v.Content;
            // CreateTime comes from the server clock, not the client, and Type is fixed for every
            // record added here.
            dx.CreateTime = DateTime.Now;
            dx.Type = "日志";
            // A null or empty Path is stored as "_" after the check below, so Path is never saved
            // empty.
            dx.Path = v.Path ?? string.Empty;
            if (string.IsNullOrEmpty(v.Path))
            {
                dx.Path = "_";
            }
            // AddEntity returning any value above zero counts as success; zero or a negative value
            // gives "defeat".
            if (daily.AddEntity(dx) > 0)
            {
                return WriteJson("success");
            }
            return WriteJson("defeat");
        }

        [WebMethod(Description = "获取日志")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPlan(string BelratorValue)
        {
            var v = JsonConvert.DeserializeObject<Model.JsonClass.GetPlanRootObject>(BelratorValue);
            BLL.Sys.SysInit.SetConnectionStrings(ConfigurationManager.AppSettings["ProjectID"], v.SysNo);
            BLL.Interface.Plan plan = BLL.Factory.CreateFactory.CreatePlan();
            string value1 = string.Empty;
            // The limit check runs after the connection switch, so an expired call still sets
            // connection strings before returning OverDue.
            if (ValidateHelper.CheckLimitTime() != (int)Result.Success)
            {
                return WriteJson((int)Result.OverDue);
            }
            // Holds a success message with the Success code and an error message with the Error
            // code, split by an empty entry. ToJsonByKeyName builds the JSON string value1 from
            // it, which goes to GetAndroidPlanList.
            string[] value = { "数据获取成功!", "code", ((int)Result.Success).ToString(), "", "数据错误!", "code", ((int)Result.Error).ToString() };

            value1 = JsonHelper<string>.ToJsonByKeyName(value);
            // "0" acts as a skip flag. For example, CheckMonth "1" with AddDate in March adds a
            // monthList array holding month 3.
            if (v.CheckMonth != "0")
            {
                value1 = JsonEntityHelper.AddArrayString(value1, "monthList", v.AddDate.Month, "month", null);
            }
            // A startDate other than "0" adds a planList array holding that date.
            if (v.startDate != "0")
            {
                value1 = JsonEntityHelper.AddArrayString(value1, "planList", v.startDate, "date", null);
            }
            return WriteJson(plan.GetAndroidPlanList(v.SysNo, v.AddDate, value1));
        }
        [WebMethod(Description = "获取计划")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDaily(string BelratorValue)
        {
            var v = JsonConvert.DeserializeObject<Model.JsonClass.GetPlanRootObject>(BelratorValue);
            // Unlike GetPlan, no connection switch runs here before the Daily service is created.
            BLL.Interface.Daily daily = BLL.Factory.CreateFactory.CreateDaily();
            string value1 = string.Empty;
            if (ValidateHelper.CheckLimitTime() != (int)Result.Success)
            {
                return WriteJson((int)Result.OverDue);
            }
            string[] value = { "数据获取成功!", "code", ((int)Result.Success).ToString(), "", "数据错误!", "code", ((int)Result.Error).ToString() };

            value1 = JsonHelper<string>.ToJsonByKeyName(value);
            if (v.CheckMonth != "0")
            {
                value1 = JsonEntityHelper.AddArrayString(value1, "monthList", v.AddDate.Month, "month", null);
            }
            if (v.startDate != "0")
            {
                // Same as GetPlan, but the array is keyed dailyList and the daily list call is
                // used.
                value1 = JsonEntityHelper.AddArrayString(value1, "dailyList", v.startDate, "date", null);
            }
            return WriteJson(daily.GetAndroidDailyList(v.SysNo, v.AddDate, value1));
        }
        [WebMethod(Description = "今日在线报表--经营报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string TodayDataa(string BelratorValue)
        {
            var v = JsonConvert.DeserializeObject<Model.JsonClass.TodayDataaRootObject>(BelratorValue);
            if (ValidateHelper.CheckLimitTime() != (int)Result.Success)
            {
                return WriteJson((int)Result.OverDue);
            }
            // The date range comes from the nested DateTime object in the request.
            return WriteJson(BLL.Report.TodayData.DBReport(v.SysNo, v.DateTime.StartDate, v.DateTime.EndDate, v.StoreNumber, v.SortNumber));
        }

        [WebMethod(Description = "服装今日在线报表--经营报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string TodayDataaFZ(string BelratorValue)
        {
            var v = JsonConvert.DeserializeObject<Model.JsonClass.fzTodayDataaRootObject>(BelratorValue);
            if (ValidateHelper.CheckLimitTime() != (int)Result.Success)
            {
                return WriteJson((int)Result.OverDue);
            }
            // The clothing variant adds StyleNumber, Mode and WareNumber to the same store, sort
            // and date filters.
            return WriteJson(BLL.Report.TodayData.DBReportFZ(v.SysNo, v.DateTime.StartDate, v.DateTime.EndDate, v.StoreNumber, v.SortNumber, v.StyleNumber, v.Mode, v.WareNumber));
        }
        private string GenerateId()
        {
            // Multiplies (byte + 1) for all 16 GUID bytes, so each factor is 1 to 256. The long
            // wraps on overflow in the default unchecked context.
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= ((int)b + 1);
            }
            // Subtracts the current tick count and formats the signed result as lowercase
            // hexadecimal. A negative result shows its two's-complement digits.
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
    }
}
