/*
 * Serves a registration-information page and a JSON lookup of one registration record.
 * RegistrationInformation puts the result of a check on two config values into ViewBag.subname.
 * GetRegisteList filters attach orders by the "type" query value, reshapes the first matching row
 * into a four-column table and slices it with the paging arguments. Both actions fall back to the
 * plain view when there is nothing to return.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using EVTAVIA.Models;
using System.Security.Cryptography;
using Newtonsoft.Json;
namespace EVTAVIA.Controllers
{
    public partial class RegisterController : BaseController
    {
        public DataTable BindDdl;
        JsonHelper DataToJson = new JsonHelper();
        public String shoqtype = "";
        public ActionResult RegistrationInformation()
        {
            ViewBag.subname = readataVirual();
            return View();
        }
        public ActionResult GetRegisteList(int pagesize, int page)
        {
            string type = Request.QueryString["type"];
            if (!string.IsNullOrEmpty(type))
            {
                // Single quotes are doubled so the value stays inside the LIKE string literal, so
                // o'k becomes o''k.
                String where = " TYPE like '%" + type.Replace("'", "''") + "%'";
                DataTable dt = RegistrationBLL.GetAttachOrder(where);
                if (dt.Rows.Count > 0)
                {
                    // A first row with an empty CLPH ends the request with the plain view rather
                    // than JSON.
                    if (dt.Rows[0]["CLPH"].ToString() == "")
                    {
                        return View();
                    }
                    DataTable dtNew = new DataTable();
                    DataColumn dc1 = dtNew.Columns.Add("T1");
                    DataColumn dc2 = dtNew.Columns.Add("T2");
                    DataColumn dc3 = dtNew.Columns.Add("T3");
                    DataColumn dc4 = dtNew.Columns.Add("T0");
                    DataTable dtfinaly;
                    AjaxTableResult<object> json;
                    DataRow rowsnew;
                    // Only the first result row is used, and its column 2 holds the type code that
                    // picks the T0 label.
                    if (dt.Rows[0][2].ToString() != "")
                    {
                        rowsnew = dtNew.NewRow();
                        // Codes "1" and "100" map to registration, "2" and "102" map to change,
                        // and any other non-empty code maps to transfer.
                        if (dt.Rows[0][2].ToString() == "1" || dt.Rows[0][2].ToString() == "100")
                        {
                            rowsnew["T0"] = "车辆注册登记";
                        }
                        else if (dt.Rows[0][2].ToString() == "2" || dt.Rows[0][2].ToString() == "102")
                        {
                            rowsnew["T0"] = "车辆变更登记";
                        }
                        else
                        {
                            rowsnew["T0"] = "车辆转移登记";
                        }
                        if (!string.IsNullOrEmpty(dt.Rows[0][6].ToString()))
                        {
                            rowsnew["T1"] = dt.Rows[0][6].ToString();
                        }
                        rowsnew["T2"] = dt.Rows[0]["CLPH1"].ToString();
                        if (dt.Rows[0]["CLPH"].ToString() != "")
                        {
                            rowsnew["T3"] = dt.Rows[0]["CLPH"].ToString();
                        }
                        dtNew.Rows.Add(rowsnew);
                    }
                    dtfinaly = dtNew.Clone();
                    json = new AjaxTableResult<object>();
                    // page acts as a row offset, not a page number. Since dtNew holds at most one
                    // row, page 0 with pagesize 10 copies that row, while page 1 copies nothing.
                    for (int i = page; i < page + pagesize && i < dtNew.Rows.Count; i++)
                    {
                        dtfinaly.Rows.Add(dtNew.Rows[i].ItemArray);
                    }
                    json.Create(dtfinaly);
                    json.isTrue = page != 0;
                    json.count = dtfinaly.Rows.Count;
                    return Json(json);
                }
            }
            return View();
        }
        //版权验证
        private string readataVirual()
        {
            string configKey = System.Configuration.ConfigurationManager.AppSettings["baseUrl"];
            char[] trimChar = { (char)13, (char)10 };//回车与换行
            // Trailing carriage returns and line feeds are stripped so they don't end up in the
            // substring that gets decrypted.
            string mima = configKey.TrimEnd(trimChar);

            string configKey1 = System.Configuration.ConfigurationManager.AppSettings["urli"];
            char[] trimChar1 = { (char)13, (char)10 };//回车与换行
            string jiuqi = configKey1.TrimEnd(trimChar1);

            // IndexOf returns -1 when DESEncrypt.key is absent, so the Substring calls below then
            // start at index 2.
            int d = mima.IndexOf(DESEncrypt.key);
            int e = jiuqi.IndexOf(DESEncrypt.key);

            string cuo1 = mima.Substring(d + 3);
            string cuo2 = jiuqi.Substring(e + 3);
            // Both tails are decrypted and passed through nvl before comparing. When they differ,
            // the still-encrypted tail of baseUrl is returned; otherwise an empty string is
            // returned.
            if (ComFunc.nvl(DESEncrypt.Decrypt(cuo1)) != ComFunc.nvl(DESEncrypt.Decrypt(cuo2)))
            {
                return cuo1;
            }
            return "";
        }
    }
}
