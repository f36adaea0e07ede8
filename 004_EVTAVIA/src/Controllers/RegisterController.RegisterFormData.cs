/*
 * Supplies data for a registration form in an MVC controller: a per-user flag taken from a cookie,
 * transfer and payment data from a service as JSON, and province and city lists read from an XML
 * area file. The province and city lookups reload the file on each call. GetCitylist matches the
 * given id against the id attribute of top-level nodes and turns the matching children into
 * dropdown items. GetProvincelist returns province objects directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using System.Collections;
using System.Data;
using EVTAVIA.Models;
namespace EVTAVIA.Controllers
{
    public partial class RegisterController : BaseController
    {
         //查询防作弊字段文本框是否限制查询
        private bool IsFzLimit()
        {
            // If the cookie value is null, it matches no case and falls to the default branch, so
            // the method returns false.
            string sCode = MyCookie.GetCookieValue(Request, SessionPackage.UserCode);
            // The match is exact and case-sensitive: each listed code returns true and any other
            // value returns false.
            switch (sCode)
            {
                case "M98888":
                    return true;
                case "M99999":
                    return true;
                case "568546":
                    return true;
                case "368215":
                    return true;
                case "175914":
                    return true;
                case "245331":
                    return true;
                case "589658":
                    return true;
                case "389265":
                    return true;
                case "mengmend":
                    return true;
                case "569321":
                    return true;
                case "569321501":
                    return true;
                case "8888":
                    return true;
                case "3228":
                    return true;
                case "xuanxiao":
                    return true;
                case "langchangzx":
                    return true;
                case "1234":
                    return true;
                case "linlin8":
                    return true;
                case "3268":
                    return true;
                case "hzbzj":
                    return true;
                case "hzwsj":
                    return true;
                default:
                    return false;
            }
        }

        //登记单页面所需信息
        public ActionResult GetRegister()
        {
            // The admin and user codes come from the login manager, and the resulting table is
            // serialized to JSON inside the success response.
            DataTable dt = ServiceMatchService.getTransPay(LoginManage.GetAdminCode(), LoginManage.GetUserCode(), "1");
            return AjaxSuccess(DataToJson.DataTableToJson(dt));
        }
        //中国地区省信息
        public List<Province> Provincelist()
        {
            List<Province> list = new List<Province>();
            XmlDocument doc = new XmlDocument();
            // The path is built from the application base directory, and the file is read fresh on
            // every call, with no caching.
            doc.Load(System.AppDomain.CurrentDomain.BaseDirectory + "Config\\Area.xml");
            // Each top-level node under the root becomes one province entry.
            XmlNodeList xmlnode = doc.SelectNodes("/Province/node");
            IEnumerator itor = xmlnode.GetEnumerator();
            while (itor.MoveNext())
            {
                XmlNode xn = (XmlNode)itor.Current;
                Province p = new Province();
                p.ProvinceName = xn.InnerText;
                // Both name and id take the node's whole inner text, which also includes the text
                // of any child nodes.
                p.ProvinceId = xn.InnerText;
                list.Add(p);
            }
            return list;
        }
        //中国地区市信息
        public List<City> Citylist(string pid)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(System.AppDomain.CurrentDomain.BaseDirectory + "Config\\Area.xml");
            List<City> list = new List<City>();
            // For a pid of X the expression becomes /Province/node[@id='X']/node, so pid must not
            // contain a single quote.
            String str = String.Format("/Province/node[@id='{0}']/node", pid);
            XmlNodeList xmlnode = doc.SelectNodes(str);
            IEnumerator itor = xmlnode.GetEnumerator();
            while (itor.MoveNext())
            {
                XmlNode xn = (XmlNode)itor.Current;
                City c = new City();
                // Name and id both come from the text attribute, and a child node without that
                // attribute throws at .Value.
                c.CityName = xn.Attributes["text"].Value;
                c.ProvinceId = pid;
                c.CityId = xn.Attributes["text"].Value;
                list.Add(c);
            }
            return list;
        }
        public JsonResult GetProvincelist()
        {
            List<Province> data = Provincelist();
            // AllowGet lets GET requests receive the JSON response.
            return Json(data, JsonRequestBehavior.AllowGet);
        }
        public JsonResult GetCitylist(string pid)
        {
            // Citylist already sets ProvinceId to pid, so this filter keeps every item.
            var fg = Citylist(pid).Where(t => t.ProvinceId == pid).ToList();
            var selectlist = new List<SelectListItem>();
            foreach (var item in fg)
            {
                var select = new SelectListItem();
                select.Text = item.CityName;
                // CityId is already a string, so each item's text and value are the same.
                select.Value = item.CityId.ToString();
                selectlist.Add(select);
            }
            return Json(selectlist, JsonRequestBehavior.AllowGet);
        }
    }
}
