/*
 * Serves the promotion-bill screens: it derives the next promotion code, stages and clears
 * temporary promotion rows, pages through period-promotion and no-stock product lists, and saves
 * prices, promotion types and deletions. Almost every action gets its data object from
 * WEBEditionNameManger.getPhoneInterfaceVersion(EditionName) and passes the inherited DBName.
 * GetUnitName instead calls WLT_promotion_BLL.bll with the inherited loginid and compid. Actions
 * that take a bill number create one through NPOIOmanager.GenerateNewBillNID when the caller sends
 * none. Results go back through Json without JsonRequestBehavior.AllowGet, which MVC refuses for
 * GET requests, so callers must POST.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using BLL;
using Model;
using Newtonsoft.Json;
using DBUtility.WEBEditionName;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取促销编号
        /// </summary>
        /// <param name="promotype">促销类型</param>
        /// <returns></returns>
        public ActionResult GetNewCode(string promotype)
        {
            // Both the validation prompt and the generated code come back as a plain JSON string,
            // so the client can only tell them apart by content.
            if (string.IsNullOrEmpty(promotype))
            {
                return Json("请选择促销类型!");
            }
            string message = string.Empty;
            var dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetMaxBIllcode(promotype, DBName);
            string MaxCode;
            // Reads the first cell without checking the row count, so SearchCode must always
            // return at least one row. An empty cell falls back to the current yyyyMM with sequence 00.
            if (dt.Rows[0][0].ToString() != "")
            {
                // The first six characters are dropped, and the rest is read below as a yyyyMM
                // month followed by sequence digits.
                MaxCode = dt.Rows[0][0].ToString().Substring(6);
            }
            else
            {
                DateTime date = DateTime.Now;
                MaxCode = date.ToString("yyyyMM") + "00";
            }
            string promotiontype = string.Empty;
            // A remainder equal to "00014" skips the derivation, leaving promotiontype empty so
            // nothing is appended to the message.
            if (MaxCode != "00014")
            {
                string yearMonth = MaxCode.Substring(0, 6);
                // Example: a remainder of the current yyyyMM followed by 07 gives yearMonth equal
                // to this month and lastNum 7, which yields yyyyMM08.
                int lastNum = Convert.ToInt32(MaxCode.Substring(6));
                DateTime date = DateTime.Now;
                if (yearMonth == date.ToString("yyyyMM"))
                {
                    lastNum += 1;
                    // The "00" format pads to at least two digits: 0 becomes "01" and 9 becomes
                    // "10", but 99 becomes "100", giving a nine-character code.
                    promotiontype = yearMonth + lastNum.ToString("00");
                }
                else
                {
                    date = DateTime.Now;
                    // A stored month that is not the current one restarts the sequence at 01. The
                    // empty-cell fallback yyyyMM00 takes the branch above instead and also ends up
                    // at 01.
                    promotiontype = date.ToString("yyyyMM") + "01";
                }
            }
            if (dt.Rows.Count > 0)
            {
                message = "当前促销类型可录入促销不足100条" + promotiontype;
            }
            long rnd = 1;
            var guid = Guid.NewGuid();
            byte[] rndGuid = guid.ToByteArray();
            // Multiplies (byte + 1) over all 16 GUID bytes. In the default unchecked context the
            // long product wraps instead of throwing, so rnd can be any value, including negative.
            for (int i = 0; i < rndGuid.Length; i++)
            {
                byte data = rndGuid[i];
                rnd = rnd * (data + 1);
            }
            //新单据编号
            string[] s = new string[5];
            s[0] = message;
            s[1] = "-";
            // Subtracting the current Ticks shifts the GUID-derived number by the clock value, so
            // the middle part may be negative.
            s[2] = string.Format("{0}", rnd - (DateTime.Now.Ticks));
            s[3] = "H";
            s[4] = DateTime.Now.ToString();
            // The reply is laid out as message, "-", the number, "H", then the local time in the
            // server culture's default format, all joined with no separators.
            return Json(string.Join("", s));
        }

        /// <summary>
        /// 返回新的促销Id
        /// </summary>
        /// <returns></returns>
        public string GetNewBillCode()
        {
            string message = string.Empty;
            // Runs the same month-and-sequence derivation with the type fixed to "00014". It
            // returns only the message string, without the random and time suffix.
            var dt = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetMaxBIllcode("00014", DBName);
            string MaxCode;
            if (dt.Rows[0][0].ToString() != "")
            {
                MaxCode = dt.Rows[0][0].ToString().Substring(6);
            }
            else
            {
                DateTime date = DateTime.Now;
                MaxCode = date.ToString("yyyyMM") + "00";
            }
            string promotiontype = string.Empty;
            if (MaxCode != "00014")
            {
                string yearMonth = MaxCode.Substring(0, 6);
                int lastNum = Convert.ToInt32(MaxCode.Substring(6));
                DateTime date = DateTime.Now;
                if (yearMonth == date.ToString("yyyyMM"))
                {
                    lastNum += 1;
                    promotiontype = yearMonth + lastNum.ToString("00");
                }
                else
                {
                    date = DateTime.Now;
                    promotiontype = date.ToString("yyyyMM") + "01";
                }
            }
            if (dt.Rows.Count > 0)
            {
                message = "当前促销类型可录入促销不足100条" + promotiontype;
            }
            return message;
        }

        /// <summary>
        /// 插入数据到临时数据
        /// </summary>
        /// <param name="billNumberID"></param>
        /// <returns></returns>
        public ActionResult InsertIntoPromo(string billNumberID)
        {
            var rowNum = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).InsertIntoPromo(billNumberID, DBName);
            // The data call returns a bool, which only chooses between the success and failure
            // text.
            return Json(rowNum ? "保存成功!" : "保存失败!");
        }

        /// <summary>
        /// 清除临时单据
        /// </summary>
        /// <returns></returns>
        public ActionResult ClearPromo()
        {
            var rowNum = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).ClearPromo(DBName);
            // The result of ClearPromo is not inspected, so the reply is always the success text.
            return Json("保存成功!");
        }

        /// <summary>
        /// 期间促销查询
        /// </summary>
        /// <param name="btypeid">商品类型</param>
        /// <returns></returns>
        public ActionResult GetPeriodPromotion(string btypeid, string billNid, int pagesize, int page)
        {
            if (string.IsNullOrEmpty(billNid))
            {
                // A missing bill number is replaced with one generated for "WLT_promotion", so the
                // query still runs against a concrete bill.
                billNid = NPOIOmanager.GenerateNewBillNID(this, "WLT_promotion");
            }

            int rowCount = 0;
            // rowCount is filled through ref with the total for paging, apart from the rows of the
            // page returned in tb.
            var tb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPromoPtype(btypeid, billNid, pagesize, page, ref rowCount, DBName);
            AjaxTableResult<object> returnresult = new AjaxTableResult<object>();
            returnresult.Data = tb;
            returnresult.RowCount = rowCount;
            // isSuccess reflects only whether the current page has rows, so a page past the end
            // reports false even when rowCount is positive.
            returnresult.isSuccess = tb.Rows.Count > 0;
            // The object is serialized to text first and then wrapped by Json, so the client
            // receives a JSON string that it must parse again.
            return Json(JsonConvert.SerializeObject(returnresult));
        }

        /// <summary>
        /// 设置促销价格
        /// </summary>
        /// <param name="price"></param>
        /// <param name="billnumberid"></param>
        /// <returns></returns>
        public ActionResult SetPrices(string price, string billnumberid)
        {
            var rowNum= WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SetPrices(price, billnumberid, DBName);
            return Json(rowNum?"保存成功!":"保存失败!");
        }
        /// <summary>
        /// 删除促销类型
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public ActionResult DelPromoPtypeByID(string typeid,string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                billnumberid = NPOIOmanager.GenerateNewBillNID(this, "WLT_promotion");
            }
            var rowNum = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPromoPtypeByID(typeid, billnumberid, DBName);
            return Json(rowNum ? "删除成功!" : "删除经办单用户失败!");
        }

        /// <summary>
        /// 获取单位名称
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public ActionResult GetUnitName(string typeid)
        {
            // Scoped by the inherited loginid and compid rather than by EditionName and DBName.
            DataTable dt = WLT_promotion_BLL.bll.GetUnitNameById(loginid, typeid,base.compid);
            string temp = string.Empty;
            if (dt!=null)
            {
                if (dt.Rows.Count>0)
                {
                    temp += "单位名称:";
                    foreach (DataRow item in dt.Rows)
                    {
                        // Each row adds a span holding fieldName, then a colon and fieldValue,
                        // with no separator between rows. The values are inserted without HTML
                        // encoding.
                        temp += string.Format("<span>{0}</span>:{1}", item["fieldName"], item["fieldValue"]);
                    }
                    temp += ",请维护促销类型！";
                    return Json(temp);
                }
            }
            // Covers both a null table and one with no rows.
            return Json("未检索到数据");
        }
        /// <summary>
        /// 设置促销类型
        /// </summary>
        /// <param name="typeid"></param>
        /// <param name="fieldValue"></param>
        /// <param name="fieldName"></param>
        /// <param name="type"></param>
        public ActionResult SetPromoptype(string typeid, string fieldValue, string fieldName, string type,string fieldValue2, string fieldName2,string billnumberid)
        {
            var rowNum = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).SetPromoptype(typeid, fieldValue, fieldName, fieldValue2, fieldName2, billnumberid, DBName);
            return Json(rowNum ? "操作成功!" : "操作失败!");
        }
        /// <summary>
        /// 未库存查询
        /// </summary>
        /// <param name="btypeid">商品类型</param>
        /// <returns></returns>
        public ActionResult GetNotStock(string btypeid, string billNid, int pagesize, int page)
        {
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = NPOIOmanager.GenerateNewBillNID(this, "WLT_promotion");
            }

            int rowCount = 0;
            // Same paging flow as GetPeriodPromotion, but reads no-stock rows through
            // GetPromoStock.
            var tb = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).GetPromoStock(btypeid, billNid, pagesize, page, ref rowCount, DBName);
            AjaxTableResult<object> returnresult = new AjaxTableResult<object>();
            returnresult.Data = tb;
            returnresult.RowCount = rowCount;
            returnresult.isSuccess = tb.Rows.Count > 0;
            return Json(JsonConvert.SerializeObject(returnresult));
        }

        #region 无库存
        /// <summary>
        /// 删除无库存数据
        /// </summary>
        /// <param name="typeid"></param>
        /// <returns></returns>
        public ActionResult DelPromoStockByID(string typeid, string billnumberid)
        {
            if (string.IsNullOrEmpty(billnumberid))
            {
                // As in DelPromoPtypeByID, an empty bill number is replaced with a new generated
                // one before the delete.
                billnumberid = NPOIOmanager.GenerateNewBillNID(this, "WLT_promotion");
            }
            var rowNum = WEBEditionNameManger.getPhoneInterfaceVersion(EditionName).DelPromoStockByID(typeid, billnumberid, DBName);
            return Json(rowNum ? "删除成功!" : "删除经办单用户失败!");
        }

        #endregion
    }
}
