/*
 * Builds the data for the software registration page. It filters the rows returned by Select()
 * down to those whose jmkey is UrAuthKey, then reads two columns from the first such row: one
 * gives a key classification and the other a type text, shoqtype. A server configuration value
 * picks one of three branches. Each branch combines that value with shoqtype to set view flags and
 * a base message. The page then sets a flag based on the key, appends a message that embeds
 * shoqtype, and renders the view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data;




using ICSharpCode.SharpZipLib.Zip;
using Tool;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    public partial class RegisterController : BaseController
    {
        #region 软件注册码
        public ActionResult RegSoftware()
        {
            ViewData[MessageResolver.Get(26039)] = MessageResolver.Get(25260);
            ViewData[MessageResolver.Get(25993)] = Holders.InstanceHolder0408.Invoke(this);
            ViewData[MessageResolver.Get(26489)] = ComparisonCodeMap.Code(109196) != 0;
            ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109224) != 0;
            // The table read here is filtered by jmkey further down, and the filter must use the
            // same text each time it appears.
            DataTable dt = Select();
            ViewData[MessageResolver.Get(26531)] = ComparisonCodeMap.Code(109252) != 0;
            string key = "";
            string shoqtype = "";
            if (dt.Select("jmkey='UrAuthKey'").Length > 0)
            {
                try
                {
                    // From here on, dt holds only the UrAuthKey rows, so the later re-selects run
                    // on this filtered table.
                    dt = dt.Select("jmkey='UrAuthKey'").CopyToDataTable();
                    if (dt.Rows.Count > ComparisonCodeMap.Code(109256))
                    {
                        // An empty value leaves key as "", so the fallback further down supplies
                        // it. Only an exact match gives "2", and any other non-empty text gives
                        // "1".
                        if (dt.Rows[0][MessageResolver.Get(11111)].ToString() != "")
                        {
                            if (dt.Rows[0][MessageResolver.Get(11111)].ToString() == MessageResolver.Get(26447))
                            {
                                key = "2";
                            }
                            else
                            {
                                key = "1";
                            }
                        }
                        if (dt.Rows[0][MessageResolver.Get(23999)].ToString() != "")
                        {
                            shoqtype = dt.Rows[0][MessageResolver.Get(23999)].ToString();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // This covers three cases: no UrAuthKey row, an empty column, or an exception
            // swallowed above.
            if (key == "")
            {
                key = MessageResolver.Get(26560);
            }
            // Apostrophes are removed from the looked-up name before it is used as a configuration
            // key.
            string cookieValue = DBSource.Clli3(VarTypeHelper.GetInt("33144")).Replace("'", "");
            if (ServerConfig.GetValue(cookieValue) == "16k")
            {
                if (shoqtype == "16k")
                {
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26578);
                }
                else if (shoqtype == "8k" || shoqtype == "8K")
                {
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26597);
                }
                else if (shoqtype == "标准")
                {
                    ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109348) != 0;
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26597);
                }
                else
                {
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26611);
                    try
                    {
                        // If Select() returned no UrAuthKey rows, CopyToDataTable throws
                        // InvalidOperationException. The catch swallows it and shoqtype stays "".
                        shoqtype = dt.Select("jmkey='UrAuthKey'").CopyToDataTable().Rows[0][MessageResolver.Get(23999)].ToString();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (ServerConfig.GetValue(cookieValue) == MessageResolver.Get(234))
            {
                ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109428) != 0;
                if (shoqtype == "8k" || shoqtype == "8K")
                {
                    ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109456) != 0;
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26597);
                }
                else if (shoqtype == "标准")
                {
                    ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109508) != 0;
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26597);
                }
                // These assignments run whatever shoqtype is, so the view receives these values
                // for the entries set inside the conditions above.
                ViewData[MessageResolver.Get(26489)] = ComparisonCodeMap.Code(109560) != 0;
                ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109588) != 0;
                ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26618);
                try
                {
                    shoqtype = dt.Select("jmkey='UrAuthKey'").CopyToDataTable().Rows[0][MessageResolver.Get(23999)].ToString();
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (ServerConfig.GetValue(cookieValue) == MessageResolver.Get(26611))
                {
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26611);
                    ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109668) != 0;
                }
                else
                {
                    ViewData[MessageResolver.Get(26565)] = MessageResolver.Get(26597);
                }
                // This runs after the inner if/else, so entry 26516 always ends with this value in
                // this branch.
                ViewData[MessageResolver.Get(26516)] = ComparisonCodeMap.Code(109720) != 0;
            }
            try
            {
                // The fallback key and "2" both write entry 26625, each with a different code. A
                // key of "1" writes a separate entry, 26636.
                if (key == MessageResolver.Get(26560))
                {
                    ViewData[MessageResolver.Get(26625)] = ComparisonCodeMap.Code(109748) != 0;
                }
                else if (key == "2")
                {
                    ViewData[MessageResolver.Get(26625)] = ComparisonCodeMap.Code(109776) != 0;
                }
                else
                {
                    ViewData[MessageResolver.Get(26636)] = ComparisonCodeMap.Code(109804) != 0;
                }
            }
            catch (Exception)
            {
            }
            string message = MessageResolver.Get(26647) + shoqtype + MessageResolver.Get(26706);
            // Every branch above sets entry 26565, so this appends the shoqtype message to that
            // branch's text. For example, an empty shoqtype still adds the two fixed message
            // parts.
            ViewData[MessageResolver.Get(26565)] = ViewData[MessageResolver.Get(26565)] + message;
            return View();
        }
        #endregion
    }
}
