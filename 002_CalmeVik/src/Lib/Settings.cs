// Settings the code reads through the classes Sql, Constantss, WlgjCommon.DateHelper and WlgjCommon.JsonHelper.
// Their values come from the program's config (appSettings, CalmeVik.exe.config); one that is not set there is null.
using System.Configuration;

namespace CalmeVik
{
    static class AppSetting
    {
        public static string Get(string key) { return ConfigurationManager.AppSettings[key]; }
    }

    /// <summary>The program's names and version (from the config) and the XML settings files: XmlType "config.xml" selects
    /// config.xml (the tray's start settings), any other ("value", "Virtual", ".\\VirtualPath.Config") VirtualPath.Config
    /// (the database settings and the current account set).</summary>
    public static class Sql
    {
        public static readonly string UserP = AppSetting.Get("Sql.UserP");
        public static readonly string UserD = AppSetting.Get("Sql.UserD");
        public static readonly string SerItemName = AppSetting.Get("Sql.SerItemName");
        public static readonly string SerVer = AppSetting.Get("Sql.SerVer");
        public static readonly string SerEdition = AppSetting.Get("Sql.SerEdition");
        public const string xmlPath = "VirtualPath.Config";
        public const string Filter = "VirtualPath.Config";
        public const string configurePath = "config.xml";
        public const string configurePath1 = "config.xml";
    }

    /// <summary>The licence server's address, its SOAP method and argument names, its replies and the messages.</summary>
    public static class Constantss
    {
        static string S(string name) { return AppSetting.Get("Constantss." + name); }
        public static readonly string ServerAddress = S("ServerAddress"), Set2 = S("Set2"), Set3 = S("Set3"), SoapService_add = S("SoapService_add");
        public static readonly string methodGetDate = S("methodGetDate"), methodInsertOrders = S("methodInsertOrders");
        public static readonly string Order_ID = S("Order_ID"), Client_Email = S("Client_Email"), Con_Person = S("Con_Person"), Client_Contact = S("Client_Contact");
        public static readonly string VirtualAlreadyWeb = S("VirtualAlreadyWeb"), Virname = S("Virname"), Or_cAddress = S("Or_cAddress"), TEL = S("TEL");
        public static readonly string Or_Catalogues = S("Or_Catalogues"), Order_flag = S("Order_flag"), BALANCE = S("BALANCE"), Version = S("Version"), Paper = S("Paper");
        public static readonly string OrderOK = S("OrderOK"), OrderAlreadyAvaliLocal = S("OrderAlreadyAvaliLocal"), OrderAlreadyAvaliWeb = S("OrderAlreadyAvaliWeb");
        public static readonly string OrderAlreadyAvali = S("OrderAlreadyAvali"), KEY_64 = S("KEY_64"), OldFlag = S("OldFlag"), Company = S("Company"), Tel = S("Tel");
        public static readonly string ROK = S("ROK"), ONWEB = S("ONWEB"), SaveSet = S("SaveSet"), TextSave = S("TextSave"), PingErr = S("PingErr"), ISServerInValid = S("ISServerInValid");
        public static readonly string EmailErr = S("EmailErr"), EMAILToErr = S("EMAILToErr"), QQToErr = S("QQToErr"), UserNameErr = S("UserNameErr");
    }
}

namespace WlgjCommon
{
    public static class DateHelper
    {
        /// <summary>The XML file of the devices (root AllBelrator).</summary>
        public static readonly string serverSetPath = System.AppDomain.CurrentDomain.BaseDirectory + CalmeVik.AppSetting.Get("DateHelper.serverSetPath");
    }

    public static class JsonHelper
    {
        /// <summary>The attribute of a device element that holds its host name.</summary>
        public static readonly string HOSTNAME = CalmeVik.AppSetting.Get("JsonHelper.HOSTNAME");
    }
}
