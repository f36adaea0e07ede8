/*
 * Serves the login page and the login request for an MVC site. Default compares the decrypted
 * tails of two request values to pick which account-set rows to load, then gives the view the full
 * list plus the rows whose dbName contains a hyphen. getLogin encrypts the submitted fields, finds
 * the matching database name and edition, and queries the user table. On a match, FormsAuthen
 * writes a forms-authentication cookie and a session entry that carry the same user data.
 */
using DESEncrypt = DBUtility.PhoneInterface.DESEncrypt;
using BRAVELIN.OMS.BLL;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Model;
using Newtonsoft.Json;
using System.Data;
using System.Security.Cryptography;
using System.Web.Security;

namespace EVTAVIA.Controllers
{
    public class LoginController : Controller
    {
        public string username = "";
        public string zt = "";
        public ViewResult Default()
        {
            DataTable YH_YHB = BLL_YH_YHB.initTable();
            string _dtf = System.Web.HttpContext.Current.Request["cookie_XY"] ?? "";
            // Trimming double quotes strips the quoting around a JSON-serialized cookie value, so
            // "\"abc\"" becomes abc.
            char[] strs = new char[] { '"' };
            string dtf_decodeStr = _dtf.Trim(strs);

            string _dts = System.Web.HttpContext.Current.Request["cookie_YH"] ?? "";
            string dts_decodeStr = _dts.Trim(strs);
            int lenght = EncryptHelper.SubstringCount(dtf_decodeStr, "ztcode");
            int count = EncryptHelper.SubstringCount(dts_decodeStr, "ztcode");
            // The count returned by the helper is used as a start index shifted back by two; a
            // result below 2 yields an empty string.
            string s = lenght < 2 ? "" : dtf_decodeStr.Substring(lenght - 2);//无cookie时列出全部账套
            string ss = count < 2 ? "" : dts_decodeStr.Substring(count - 2);

            if (s.StartsWith("qrcode"))
            {
                YH_YHB = BLL_XN_ZTB.getZtcode(BLL_YH_YHB.getConn(), "");//二维码扫描登录
            }
            else if (DESEncrypt.Decrypt(s.Trim()) != DESEncrypt.Decrypt(ss.Trim()))
            {
                // Reached only when the two decrypted tails differ, and s is passed as the filter
                // code.
                YH_YHB = BLL_XN_ZTB.getZtcode(BLL_YH_YHB.getConn(), s);//有cookie直接登录
            }
            else
            {
                // Reached when both tails decrypt to the same value, including when both are
                // empty, so the empty code is passed.
                YH_YHB = BLL_XN_ZTB.getZtcode(BLL_YH_YHB.getConn(), "");
            }

            ViewBag.Title = "登录";
            // Clone copies only the schema, so dt starts empty and receives just the rows whose
            // dbName contains a hyphen.
            DataTable dt = YH_YHB.Clone();
            foreach (DataRow dr in YH_YHB.Rows)
            {
                if (dr["dbName"].ToString().Contains("-"))
                {
                    dt.Rows.Add(dr.ItemArray);
                }
            }
            ViewBag.DropList = YH_YHB;
            ViewBag.TypeList = dt;
            return View();

        }
        /// <summary>
        /// Returns an AjaxResult as JSON whose success flag is true in both branches, so callers
        /// must read msg to tell success from failure.
        /// </summary>
        public ActionResult getLogin(string zt, string ztcode, string username, string password)
        {
            string str = string.Empty;
            string editionName = string.Empty;
            // All four inputs are encrypted first, so the version lookup and the user query both
            // receive encrypted values.
            zt = DESEncrypt.Encrypt(zt);
            username = DESEncrypt.Encrypt(username);
            ztcode = DESEncrypt.Encrypt(ztcode);//加密处理
            password = DESEncrypt.Encrypt(password);
            DataTable YH_YHB = BLL_YH_YHB.initTable();
            foreach (DataRow dr in BLL_YH_YHB.getVersion(BLL_YH_YHB.getConn(), ztcode).Rows)
            {
                // The first row whose decrypted firmId equals the decrypted ztcode supplies the
                // values; if none matches, str and editionName stay empty and getConn receives an
                // empty string.
                if (DESEncrypt.Decrypt(dr["firmId"].ToString()) == DESEncrypt.Decrypt(ztcode))
                {
                    str = DESEncrypt.Encrypt(dr["dbName"].ToString());
                    editionName = DESEncrypt.Encrypt(dr["editionName"].ToString());
                    break;
                }
            }
            AjaxResult ret = new AjaxResult();

            YH_YHB = BLL_YH_YHB.SqlYH_YHB(BLL_YH_YHB.getConn(str), username, password, editionName);
            if (YH_YHB.Rows.Count > 0)
            {
                string systype = "";
                systype = DESEncrypt.Decrypt(EncryptHelper.After(YH_YHB.Rows[0][8].ToString(), "-"));
                ret.success = true;
                ret.data = 0;
                ret.msg = "登录成功";
                // Column 0 is passed as id, column 3 as name and column 8 as systype, alongside
                // the encrypted editionName, database name, ztcode and password.
                FormsAuthen(YH_YHB.Rows[0][0].ToString(), YH_YHB.Rows[0][3].ToString(), editionName, str, ztcode, password, YH_YHB.Rows[0][8].ToString());
            }
            else
            {
                ret.success = true;
                ret.data = 0;
                ret.msg = "登录失败";
            }
            return Json(ret);
        }
        /// <summary>
        /// Each Replace is case-sensitive and applied in order, so for example "border" becomes
        /// "bder".
        /// </summary>
        public static string FilterVal(string Val)
        {
            return Val.Replace("and", "").Replace("or", "").Replace("delete", "").Replace("update", "").Replace("select", "").Replace("drop", "").Replace("exec", "").Replace("insert", "").Replace("*", "").Replace("$", "").ToString();
        }

        public void FormsAuthen(string id, string name, string editionName, string dBName, string ztcode, string pwd, string systype)
        {
            bool persistCookie = false;
            // Joins eight values with "$$$", and the third value is the fixed "50".
            string userData = string.Format("{0}$$${1}$$${2}$$${3}$$${4}$$${5}$$${6}$$${7}", id, name, "50", editionName, dBName, ztcode, pwd, systype);
            HttpCookie authCookie = FormsAuthentication.GetAuthCookie(userData, persistCookie);
            // The issued ticket is decrypted so that its version, dates and persistence can be
            // copied into a new ticket whose UserData holds the same string.
            FormsAuthenticationTicket ticket1 = FormsAuthentication.Decrypt(authCookie.Value);
            //创建一个FormsAuthenticationTicket，它包含登录名以及额外的用户数据。  
            FormsAuthenticationTicket newTicket = new FormsAuthenticationTicket(ticket1.Version, ticket1.Name, ticket1.IssueDate, ticket1.Expiration, ticket1.IsPersistent, userData);
            //加密  
            authCookie.Value = FormsAuthentication.Encrypt(newTicket);
            //写登录Cookie  
            Response.Cookies.Add(authCookie);
            // editionName and dBName are decrypted back before storing, while ztcode and pwd stay
            // in their encrypted form.
            Session["ticket"] = string.Join("|", id, name, DESEncrypt.Decrypt(editionName), DESEncrypt.Decrypt(dBName), ztcode, pwd, systype);

        }


    }
}
