using System;
using System.Data;
using System.IO;
using System.Web;
using System.Xml.Serialization;

namespace EVTAVIA
{
    /// <summary>The local registration records and logs; their tables are not named anywhere in the code.</summary>
    public partial class RegisterBLL
    {
        private readonly string deployMode;
        public RegisterBLL(string deployMode) { this.deployMode = deployMode; }
        private static Exception Hidden(string member) { return new Support.HiddenLiteralException("The query of RegisterBLL." + member + " is not part of this source."); }

        public DataTable GetList(string companyPid, string clientIp, string connectionString) { throw Hidden("GetList"); }
        public static DataTable GetRegData(string bussinessId, string customerId, string type) { throw Hidden("GetRegData"); }
        public static bool AddRegLog(string bussinessId, string productName, string versionNo, string versionType, string versionEdition, string serviceUrl, string isTest,
            string managerUrl, string regDate, string companyName, string kid, string error, string customerId, string type) { throw Hidden("AddRegLog"); }
        public static bool UpdateRegData(string bussinessId, string productName, string versionNo, string versionType, string versionEdition, string serviceUrl, string isTest,
            string managerUrl, string regDate, string companyName, string kid, string error, string customerId, string type) { throw Hidden("UpdateRegData"); }
        public static bool AddRegData(string bussinessId, string serviceUrl, string error, string company, string productName, string versionNo, string versionType, string versionEdition,
            string isTest, string managerUrl, string regDate, string companyName, string kid, string customerId, string type) { throw Hidden("AddRegData"); }
    }

    /// <summary>The vehicles' registration orders (columns TYPE, CLPH, CLPH1, ...); their table is not named anywhere in the code.</summary>
    public static partial class RegistrationBLL
    {
        public static DataTable GetAttachOrder(string where) { throw new Support.HiddenLiteralException("The query of RegistrationBLL.GetAttachOrder is not part of this source."); }
    }

    public static partial class ServiceMatchService
    {
        public static DataTable getTransPay(string adminCode, string userCode, string type) { throw new Support.HiddenLiteralException("The query of ServiceMatchService.getTransPay is not part of this source."); }
    }

    /// <summary>The login's codes; where the login keeps them is not read anywhere in the code.</summary>
    public static partial class LoginManage
    {
        public static string GetAdminCode() { throw new Support.HiddenLiteralException("The member LoginManage.GetAdminCode reads is not part of this source."); }
        public static string GetUserCode() { throw new Support.HiddenLiteralException("The member LoginManage.GetUserCode reads is not part of this source."); }
    }

    public static partial class MyCookie
    {
        /// <summary>The value of the request's cookie of that name; null when absent.</summary>
        public static string GetCookieValue(HttpRequestBase request, string name)
        {
            HttpCookie cookie = request.Cookies[name];
            return cookie == null ? null : cookie.Value;
        }
    }

    public static partial class SessionPackage
    {
        public static string UserCode { get { throw new Support.HiddenLiteralException("The name SessionPackage.UserCode is not part of this source."); } }
    }

    /// <summary>The names of the registration form's fields; not part of this source.</summary>
    public static partial class FormFieldNames
    {
        public static string[] Names { get { throw new Support.HiddenLiteralException("The names FormFieldNames.Names are not part of this source."); } }
    }

    /// <summary>The server's setting of that name (appSettings).</summary>
    public static partial class ServerConfig
    {
        public static string GetValue(string key) { return System.Configuration.ConfigurationManager.AppSettings[key]; }
    }

    public static partial class VarTypeHelper
    {
        public static int GetInt(string value) { return int.Parse(value); }
    }

    public static partial class BaseAbstractService
    {
        /// <summary>The object of that type that the XML text serializes.</summary>
        public static object DeserializeXmlFromString(string xml, Type type)
        {
            using (var reader = new StringReader(xml)) return new XmlSerializer(type).Deserialize(reader);
        }
    }
}
