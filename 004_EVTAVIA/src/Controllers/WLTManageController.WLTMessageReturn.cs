/*
 * Returns one page of historical alarm records as JSON. After a permission check it reads the
 * search text and time filter from the request and limits the query to the user's city codes. It
 * then loads every matching row and cuts out the requested page in memory, and any exception is
 * returned as an Ajax error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        #region 车辆报警信息
        public ActionResult WLTMessageReturn(int page, int pagesize)
        {
            try
            {
                // A null result means the user lacks the view permission, so no query runs.
                if ((VerifyAuthority(WLTAppConst.VIEW_WLT_TERMINAL_MANAGE) == null))
                    return AjaxError(StaticMethod.GetGlobalResource("app.Authorization"));
                string param = HttpRequestParam(WLTAppConst.WLT_ALARM_SEARCH_STRING);

                string param1 = HttpRequestParam(WLTAppConst.WLT_ALARM_TIME_SEARCH);

                string numbers = "";
                List<string> cc = StaticMethod.GetCityBsm(mInfo.LoginName, int.Parse(mInfo.OrganizationRoleTypeId), mInfo.OrganizationId, "");

                if (null != cc)
                {
                    for (int i = 0; i < cc.Count; i++)
                    {
                        numbers += "," + "'" + cc[i] + "'";
                    }
                }

                // Drops the leading comma, so codes A and B turn ",'A','B'" into "'A','B'"; a null
                // or empty list leaves an empty string.
                numbers = ((numbers.StartsWith(",")) ? numbers.Substring(1, numbers.Length - 1) : numbers); 
              
                DataTable dv = DAWLTAlarmManage.GetHisEntrustAlarm(0, param, param1, "7", startTime, endTime,numbers,mInfo.OrganizationRoleTypeId);

                AjaxTableResult<object> result = new AjaxTableResult<object>();

                int count = dv.Rows.Count;

                result.records = count;

                // A page past the last record reports zero pages; otherwise the total is rounded
                // up, e.g. 25 rows at 10 per page gives 34/10 = 3.
                if (count <= (page - 1) * pagesize)
                {
                    result.total = 0;
                }
                else
                {
                    result.total = (count + pagesize - 1) / pagesize;
                }

                result.rows = StaticMethod.Datatable2List(dv, page, pagesize);

                return AjaxJson(result);

            }
            catch (Exception err)
            {
                return AjaxError(err);
            }
        }
        #endregion
    }
}
