/*
 * Exposes per-request login details, parsed from a session string, to every derived controller,
 * plus an identity wrapper that takes a user id from the forms ticket. Before the authorize check
 * runs, OnAuthorization splits the session "ticket" into fields and stores them for the read-only
 * properties, while the id comes from CustomIdentity.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Security.Principal;

namespace EVTAVIA.Controllers
{
    [AuthorizeAttribute]
    public partial class BaseController : Controller
    {
        /// <summary>
        /// These fields stay null unless OnAuthorization finds both a non-empty session ticket and
        /// a CustomIdentity user.
        /// </summary>
        private  string _loginId;//用户id
        private  string _loginName;//用户名
        private  string _dBName;//数据库名
        private  string _editionName;//数据库版本
        private  string _ztcode;//账套编码
        private  string _passWord;//密码
        private  string _systype;//1生产继电保护2生产通讯3管理信息4通用5资材

        public BaseController()
        {

        }

        public  string LoginId
        {
            get { return _loginId; }            
        }
        public  string LoginName
        {
            get { return _loginName; }
        }
        public string DBName
        {
            get { return _dBName; }
        }
        public string EditionName
        {
            get { return _editionName; }
        }
        public string ZTCode
        {
            get { return _ztcode; }
        }
        public string PassWord
        {
            get { return _passWord; }
        }
        public string SysType
        {
            get { return _systype; }
        }

        protected override void OnAuthorization(AuthorizationContext filterContext)
        {
            if (filterContext.HttpContext.Session["ticket"] != null && filterContext.HttpContext.Session["ticket"].ToString() != "")
            {
                CustomIdentity customIdentity = HttpContext.User.Identity as CustomIdentity;
                if (customIdentity != null)
                {
                    string ip = filterContext.HttpContext.Session["ticket"].ToString();
                    // Only index 100 is set, to character 124 (the vertical bar), and the other
                    // entries are '\0', so Split breaks on either character. For
                    // "x|Ann|v1|db|01|pw|2", part 1 is "Ann" and part 0 is never read. Fewer than
                    // seven parts makes the indexing below throw.
                    char[] strChar = new char[200];
                    strChar[100] = (char)124;
                    string[] strSplit = ip.Split(strChar);

                    _loginId = customIdentity.id;//登录人ID
                    _loginName = strSplit[1];//登录人姓名
                    _editionName = strSplit[2];//版本
                    _dBName = strSplit[3];//数据库名
                    _ztcode = strSplit[4];//账套编码
                    _passWord = strSplit[5];//密码
                    _systype = strSplit[6];//系统模块
                }
            }
            // This runs whether or not the ticket was read, so the class's [Authorize] check still
            // applies.
            base.OnAuthorization(filterContext);
        }

    }

    public class CustomIdentity : IIdentity
    {
        private FormsIdentity _identity;

        public CustomIdentity()
        {
        }

        /// <summary>
        /// The properties dereference _identity, so only this constructor yields a usable identity.
        /// </summary>
        public CustomIdentity(FormsIdentity identity)
        {
            _identity = identity;
        }

        public string AuthenticationType
        {
            get { return ((IIdentity)_identity).AuthenticationType; }
        }

        public bool IsAuthenticated
        {
            get { return ((IIdentity)_identity).IsAuthenticated; }
        }

        public string Name
        {
            get { return ((IIdentity)_identity).Name; }
        }

        public string id
        {
            // Takes the text before the first "$$$" in the user data, so "42$$$abc" gives "42".
            // Without a separator, the whole string is returned.
            get { return _identity.Ticket.UserData.Split(new[] { "$$$" }, StringSplitOptions.None)[0]; }
        }
    }
}
