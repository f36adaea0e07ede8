using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace EVTAVIA
{
    /// <summary>The helpers that pieces .13–.17 and _200ok of the service call.</summary>
    public partial class AndroidWebSevice
    {
        /// <summary>The site's database.</summary>
        private static class Method
        {
            public static string ConnectionString() { return DBUtility.DbHelperSQL.GetConnectionString(null); }
        }

        /// <summary>Resource1.resx: the connection string that the account set's database name goes into.</summary>
        private static class Resource1
        {
            public static string ConnectionStr { get { return DBUtility.DbHelperSQL.GetConnectionString(null); } }
        }

        /// <summary>The sales rankings of today and of this month, from the edition's jobs of those names.</summary>
        private static class GetSaleInfoList
        {
            public static DataTable GetTodaySaleInfo(string conn, string phoneNumber, string mentid, string loginStatus, string superMarketID, string personID)
            {
                return SiteEdition().GetTodaySaleInfo(conn, superMarketID, loginStatus, personID);
            }

            public static DataTable GetMonthSaleInfo(string conn, string phoneNumber, string mentid, string loginStatus, string superMarketID, string personID)
            {
                return SiteEdition().GetMonthSaleInfo(conn, superMarketID, loginStatus, personID);
            }
        }

        private static class CostReport
        {
            public static DataTable GetCostReport(string dbName, string month, string itemType, string itemSubType, string eventType, string date, string range, string incom, string outcome, string incomDate, string outcomeDate)
            {
                throw new Support.HiddenLiteralException("The query of CostReport.GetCostReport (costs by month, item type and range) is not part of this source.");
            }
        }

        /// <summary>The visit figures of the field-sales pages.</summary>
        private sealed class VisitData
        {
            private static Exception Hidden(string job) { return new Support.HiddenLiteralException("The query of " + job + " is not part of this source."); }
            public DataTable GetEmpVisitDataTopx(string dbName, string empId, string refresh, string os, DateTime date, string sort) { throw Hidden("GetEmpVisitDataTopx (visited and unvisited customers)"); }
            public DataTable GetVisitLV(string dbName, string empId, string os, DateTime date, string sort) { throw Hidden("GetVisitLV (the visit rate)"); }
            public DataTable GetVisitPlanInfoTopxx(string dbName, string busNo, int busType) { throw Hidden("GetVisitPlanInfoTopxx (a visited customer's details)"); }
            public DataTable VisitPlanSaleReportTopxx(string dbName, string busNo, int busType, string startTime, string stopTime) { throw Hidden("VisitPlanSaleReportTopxx (a visited customer's business)"); }
            public DataTable VisitPlanDataTopx(string dbName, string busNo, int busType) { throw Hidden("VisitPlanDataTopx (a visited customer's plans)"); }
        }

        private static VisitData GetDataCoBLL() { return new VisitData(); }

        /// <summary>The request and answer bodies as JSON.</summary>
        private static class JsonSerializer
        {
            public static object JsonToModel(string json, Type type) { return JsonConvert.DeserializeObject(json, type); }
            public static string ModelToJson(object value) { return JsonConvert.SerializeObject(value); }
        }

        private static class GetResultCenterHandle
        {
            public static string Serialize(object value) { return JsonConvert.SerializeObject(value); }
        }

        /// <summary>appSettings values; a key that is not set stops the call (so the "JsonKey_2" gate stays shut without it).</summary>
        private static class Configs
        {
            public static string GetValue(string key)
            {
                string value = ConfigurationManager.AppSettings[key];
                if (value == null) throw new ConfigurationErrorsException("appSettings \"" + key + "\" is not set.");
                return value;
            }
        }

        /// <summary>The keys of the report methods: the MD5 (hex) of a hidden text of the string table.</summary>
        private static class Getbase64Key
        {
            public static string DataMD5Sum(int index)
            {
                using (MD5 md5 = MD5.Create())
                {
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(Support.StringTable.Get(index))).Select(b => b.ToString("x2")));
                }
            }
        }
    }
}
