/*
 * Returns one page of the logged-in user's file records as JSON, filtered by that user's ID and
 * system ID, along with the total record count and an operation flag; any exception becomes an
 * error response.
 */
using Model;
using System;
using System.Web;
using System.Web.Mvc;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取用户文件列表
        /// </summary>
        /// <param name="page">页码</param>
        /// <param name="pagesize">每页条数</param>
        /// <returns></returns>
        public ActionResult GetUserRightsList(int pagesize, int page)
        {
            try
            {
                int total = 0;
                // The method fills total through its out parameter.
                var files = BLL.SYS_FILES_BLL.GetSYS_FILESPage(Login_User.USER_ID,page,pagesize, out total, Login_User.SYSTEM_ID);
                AjaxTableResult<dynamic> datadata = new AjaxTableResult<dynamic>();
                datadata.AddClientData(files);
                // True only when IS_OPERATION equals exactly 1.
                datadata.AddClientData("IS_OPERATION", Login_User.IS_OPERATION == 1);
                datadata.AddClientData("TotalCount", total);
                return this.AjaxSuccess(datadata.ToJson());

            }
            catch (Exception ex)
            {
                return this.AjaxError(TextHelper.GetErrorMsg(ex));
            }
        }
    }
}
