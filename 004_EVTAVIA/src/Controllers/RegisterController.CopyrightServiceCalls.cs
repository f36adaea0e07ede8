/*
 * Sends requests to TyCopyRightAPI.ServiceJBDA and records the results for this machine. Both
 * methods hash the computer with D3Hash.CreateComputerHashID, put it in a keyed collection with
 * controller settings, call the service, and join the inner text of the reply's top-level child
 * nodes. GetServiceDeviceID then reads that text as XML and writes one database row for each new
 * entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Web.Mvc;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DBUtility;
using Microsoft.Win32;
using System.Web.Configuration;
using Model;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 产品快速登记
    /// </summary>
    public partial class RegisterController : BaseController
    {
        /// <summary>
        /// 系统启动解绑
        /// </summary>
        /// <param name="jiebangstring"></param>
        private void Recovery(string jiebangstring)
        {
            string COMPANYPID = "";
            string COMID = "";
            string strbanben = jiebangstring;
            // The input needs at least four '|'-separated fields, or the indexing below throws
            // IndexOutOfRangeException.
            string[] s = strbanben.Split('|');
            COMID = s[0];
            string VBFZC = s[1];
            COMPANYPID = s[2];
            string ISGROUPTYPE = s[3];

            // A blank or whitespace-only first field is replaced by this computer's hash.
            if (COMID == null || COMID.ToString().Trim() == "")
            {
                COMID = D3HardwareUAPDll.D3Hash.CreateComputerHashID(this);
            }
            else
            {
                COMID = s[0];
            }


            #region 拼装传入dll的值
            string ipv4 = D3HardwareUAPDll.D3Hash.CreateComputerHashID(this, this.GetClientIp()).Trim();
            // In deploy mode "1" a leading '|' is added, so a hash of "ABC" becomes "|ABC".
            if (this.GetDeployMode().Equals("1"))
                ipv4 = "|" + ipv4;

            Hashtable ht = new Hashtable();
            ht.Add("A_LXRIP", ipv4.Trim());
            ht.Add("A_PID", COMPANYPID);
            ht.Add("A_FUNCID", this.GetFuncID());
            ht.Add("A_SHAREPARAMS", "");

            XmlNodeList xn = TyCopyRightAPI.ServiceJBDA("SERVICE", "RECOVERY", ht).DocumentElement.ChildNodes;
            string PARAM = string.Empty;
            // Child texts are joined with no separator before the '|' split below.
            foreach (XmlNode x in xn)
            {
                PARAM = PARAM + x.InnerText;
            }


            string[] s2 = PARAM.Split('|');
            #endregion
        }


        /// <summary>
        /// 获取产品ID及机器码。。
        /// </summary>
        private void GetServiceDeviceID()
        {

            string COMID = D3HardwareUAPDll.D3Hash.CreateComputerHashID(this, this.GetClientIp());

            Dictionary<string, object> ht = new Dictionary<string, object>();
            // A_PID is "|" plus the trimmed hash, passed through TySecurityAO.isUnSecurity with
            // "PID".
            ht.Add("A_PID", TySecurityAO.isUnSecurity(this, "|" + COMID.ToString().Trim(), "PID"));
            ht.Add("A_BBH", "");
            ht.Add("A_CONNECTION_STRING", this.GetFuncID());
            ht.Add("A_REPORT_FUNCID", "REPORT");

            XmlNodeList xn = TyCopyRightAPI.ServiceJBDA("SERVICE", "DEVICE", ht).DocumentElement.ChildNodes;
            string PARAM = string.Empty;

            foreach (XmlNode x in xn)
            {
                PARAM = PARAM + x.InnerText;
            }

            // Any exception from deserializing or inserting ends the loop silently, and rows
            // already inserted stay.
            try
            {
                // The joined reply text must be XML for a List<RegisterUserInfo>.
                List<RegisterUserInfo> param2 = (List<RegisterUserInfo>)BaseAbstractService.DeserializeXmlFromString(PARAM, typeof(List<RegisterUserInfo>));
                for (int i = 0; i < param2.Count; i++)
                {
                    // Only company PIDs for which GetList returns no rows are written.
                    if (new RegisterBLL(this.GetDeployMode()).GetList(param2[i].COMPANYPID, this.GetClientIp(), this.GetConnectionString()).Rows.Count <= 0)
                    {
                        string remark = "";
                        // OVERDUE_NONE gets the remark 永久; any other value gets an empty remark.
                        if (param2[i].OVERDUEDATE == "OVERDUE_NONE")
                        {
                            remark = "永久";
                        }
                        else
                        {
                            remark = "";
                        }
                        // Fixed fragments alternate with values and are joined with no separator
                        // into the statement run by ExecuteSql.
                        string[] wc = { "COMID", D3HardwareUAPDll.D3Hash.CreateComputerHashID(this), "SVC_B", param2[i].COMPANYPID, "SVC_A1", this.GetClientIp(), "SVC_A", remark, "SVC_A", param2[i].CSOFTURL, "CSOFTURL" };
                        string bb = string.Concat(wc);
                        int count = new DbHelperSQLP(this.GetConnectionString()).ExecuteSql(bb);
                    }
                }
            }
            catch (Exception ex) { }
        }
    }
}
