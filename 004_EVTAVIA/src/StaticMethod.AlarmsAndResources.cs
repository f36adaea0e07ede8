using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA
{
    public static partial class StaticMethod
    {
        /// <summary>The text of a global resource named "class.key".</summary>
        public static string GetGlobalResource(string name)
        {
            int dot = name.IndexOf('.');
            return Convert.ToString(HttpContext.GetGlobalResourceObject(name.Substring(0, dot), name.Substring(dot + 1)));
        }

        /// <summary>The city codes the user's organisation may see; their table is not read anywhere in the code.</summary>
        public static List<string> GetCityBsm(string loginName, int roleTypeId, string organizationId, string parent)
        {
            throw new Support.HiddenLiteralException("The query of StaticMethod.GetCityBsm is not part of this source.");
        }

        /// <summary>Page <paramref name="page"/> (from 1) of the table's rows, each row a column-to-value map.</summary>
        public static List<Dictionary<string, object>> Datatable2List(DataTable dt, int page, int pagesize)
        {
            var list = new List<Dictionary<string, object>>();
            for (int i = (page - 1) * pagesize; i >= 0 && i < dt.Rows.Count && i < page * pagesize; i++)
            {
                var row = new Dictionary<string, object>();
                foreach (DataColumn c in dt.Columns) row[c.ColumnName] = dt.Rows[i][c];
                list.Add(row);
            }
            return list;
        }
    }

    /// <summary>The names of the WLT rights and request values; not part of this source.</summary>
    public static partial class WLTAppConst
    {
        public static string VIEW_WLT_TERMINAL_MANAGE { get { throw Hidden("VIEW_WLT_TERMINAL_MANAGE"); } }
        public static string WLT_ALARM_SEARCH_STRING { get { throw Hidden("WLT_ALARM_SEARCH_STRING"); } }
        public static string WLT_ALARM_TIME_SEARCH { get { throw Hidden("WLT_ALARM_TIME_SEARCH"); } }
        private static Exception Hidden(string name) { return new Support.HiddenLiteralException("The value of WLTAppConst." + name + " is not part of this source."); }
    }

    public static partial class DAWLTAlarmManage
    {
        /// <summary>The vehicles' alarm history; its table is not read anywhere in the code.</summary>
        public static DataTable GetHisEntrustAlarm(int state, string search, string timeSearch, string alarmType, string startTime, string endTime, string cities, string roleTypeId)
        {
            throw new Support.HiddenLiteralException("The query of DAWLTAlarmManage.GetHisEntrustAlarm is not part of this source.");
        }
    }

    public partial class RequestUtility
    {
        public static readonly RequestUtility Instance = new RequestUtility();

        /// <summary>The request value of that name; empty when absent.</summary>
        public string GetParamStr(Controller controller, string name)
        {
            return controller.Request[name] ?? "";
        }
    }

    public partial class ResponseUtility
    {
        public static readonly ResponseUtility Instance = new ResponseUtility();

        /// <summary>The text as the answer.</summary>
        public ActionResult Write(Controller controller, string text)
        {
            return new ContentResult { Content = text };
        }
    }

    public partial class ReadDB
    {
        public static readonly ReadDB Instance = new ReadDB();

        /// <summary>How many of the devices (ids, comma-separated) are in use; the table is not read anywhere in the code.</summary>
        public int GetCount(string source, string ids)
        {
            throw new Support.HiddenLiteralException("The query of ReadDB.GetCount is not part of this source.");
        }
    }

    public static partial class AppGlobal
    {
        /// <summary>The answers' styles.</summary>
        public static class RES_STYLE
        {
            public const string OK = "OK";
            public const string DEVICE_IS_RUNNING = "DEVICE_IS_RUNNING";
        }
    }
}
