/*
 * Runs the visit and note queries against the stored procedure zs_106_GY_GetInterFaceYD and
 * returns its tables. Each JSON method joins its arguments into a JSON string, passes it through
 * SqlText, and sends it as the single quoted argument of that procedure; the Flag value picks the
 * request. JsonGetWeifang makes two calls: a probe, then a page request shaped by the probe's
 * count. LookBTypeNote instead builds plain SQL text from Com fragments.
 */
using System;
using System.Data;
using DBUtility;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace DBUtility.PhoneInterface
{
    public partial class DraviDexV40 : BasePhoneInterface
    {
        public override DataTable JsonGetWeifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable dt = new DataTable();

            string str = "";

            string strjson = "{\"Flag\":\"1\",\"Type\":\"0\",\"edate\":\"" + edate + "\",\"sdate\":\"" + bdate + "\",\"ename\":\"" + ename + "\"}";
            // This Flag 1 call is only a probe: its table is not returned, and it only decides
            // which page request is sent next.
            DataTable dt1 = SqlHelper.ExecuteDataTable(DbName, "[zs_106_GY_GetInterFaceYD] '" + SqlText(strjson) + "' ");
            if (dt1.Rows.Count > 0)
            {
                // maxconut is compared as text, so only the exact string "0" counts as zero. For
                // example, 15 leads to the pagesize 200 request, and a DBNull, which converts to
                // "", does too.
                if (Convert.ToString(dt1.Rows[0]["maxconut"]) != "0")
                {
                    str = "{\"Flag\":\"3\",\"pagesize\":\"200\",\"threadid\":\"" + ename + "\",\"edate\":\"" + edate + "\",\"sdate\":\"" + bdate + "\",\"edate\":\"" + edate + "\",\"sdate\":\"" + bdate + "\",\"DoctorName\":\"" + ename + "\",\"edate\":\"" + edate + "\",\"sdate\":\"" + bdate + "\"}";
                }
                else
                {
                    // With a zero count, only a single row from page 0 is requested.
                    str = "{\"Flag\":\"3\",\"pagesize\":\"1\",\"threadid\":\"" + ename + "\",\"edate\":\"" + edate + "\",\"sdate\":\"" + bdate + "\",\"currentpageindex\":\"0\"}";
                }
            }
            else
            {
                // An empty probe result falls back to the same single-row request as a zero count.
                str = "{\"Flag\":\"3\",\"pagesize\":\"1\",\"threadid\":\"" + ename + "\",\"edate\":\"" + edate + "\",\"sdate\":\"" + bdate + "\",\"currentpageindex\":\"0\"}";
            }
            return SqlHelper.ExecuteDataTable(DbName, "[zs_106_GY_GetInterFaceYD] '" + SqlText(str) + "' ");
        }
        public override DataTable JsonGetXuyifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable dt1 = new DataTable();

            // Flag 5 request with XuDRespource fixed to 自己, filtered by the doctor and login name
            // and the date range.
            string str = "{\"Flag\":\"5\",\"sdate\":\"" + bdate + "\",\"edate\":\"" + edate + "\",\"LoginName\":\"" + ename + "\",\"dedate\":\"" + edate + "\",\"dsdate\":\"" + bdate + "\",\"DoctorName\":\"" + ename + "\",\"sdate\":\"" + bdate + "\",\"edate\":\"" + edate + "\",\"LoginName\":\"" + ename + "\",\"XuDRespource\":\"自己\"}";
            return SqlHelper.ExecuteDataTable(DbName, "[zs_106_GY_GetInterFaceYD] '" + SqlText(str) + "' ");
        }

        public override DataTable JsonGetXuBaifang(string DbName, string ename, string bdate, string edate)
        {
            DataTable dt1 = new DataTable();

            // The same Flag 5 request as above, with only the login name and the date range.
            string str = "{\"Flag\":\"5\",\"XuDRespource\":\"自己\",\"LoginName\":\"" + ename + "\",\"sdate\":\"" + bdate + "\",\"edate\":\"" + edate + "\"}";
            return SqlHelper.ExecuteDataTable(DbName, "[zs_106_GY_GetInterFaceYD] '" + SqlText(str) + "' ");
        }
        /// <summary>
        /// 获取病历消息列表
        /// </summary>
        public override DataTable LookBTypeNote(string DbName, string LoginID, string BTypeID, string BeginDate, string EndDate, string State, string UserID)
        {
            DataTable dt = new DataTable();
            string wheresql = "";
            // Each filter is appended only when its argument is non-empty, so all-empty arguments
            // give just Card1002 followed by Card2001.
            if (!string.IsNullOrEmpty(BTypeID))
            {
                wheresql = Com.StrAdd(Com.Card0002, SqlText(BTypeID), Com.Card0008);
            }
            if (!string.IsNullOrEmpty(UserID))
            {
                wheresql = Com.StrAdd(wheresql, Com.Card3002, SqlText(UserID), Com.Card0008);
            }
            if (!string.IsNullOrEmpty(BeginDate))
            {
                // Only BeginDate gates the date range, so EndDate is inserted even when it is
                // empty.
                wheresql = Com.StrAdd(wheresql, Com.Card2003, SqlText(BeginDate), Com.Card2004, SqlText(EndDate), Com.Card2005);
            }
            if (!string.IsNullOrEmpty(State))
            {
                wheresql = Com.StrAdd(wheresql, Com.Card2002, SqlText(State), Com.Card0008);
            }
            // The joined filters sit between a fixed prefix and suffix, and the result runs as
            // plain SQL text.
            string str = Com.StrAdd(Com.Card1002, wheresql, Com.Card2001);
            return SqlHelper.ExecuteDataTable(DbName, str);
        }
    }
}
