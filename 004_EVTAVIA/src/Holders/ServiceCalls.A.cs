using System;
using System.Collections.Specialized;
using System.Configuration;
using Model.JsonClass;
using Newtonsoft.Json;

namespace Holders
{
    // Wrappers of AndroidWebSevice.2.cs (GetZTData, TestZT, PhoneChecked, GetDealersBusinessInReport, GetDealersBTypeAPTotalReport),
    // written as the plain calls they stand for; the hidden literals go to 003's Support tables.
    public static partial class StringTable { public static string Get(int index) { return Support.StringTable.Get(index); } }
    public static partial class IntConstants { public static int Code(int index) { return Support.IntConstants.Code(index); } }
    public static partial class CharArrayFactory { public static char[] Create(int length) { return new char[length]; } }

    internal static class Hidden
    {
        internal static Support.HiddenLiteralException Member(string proxy) { return new Support.HiddenLiteralException("The member that Holders." + proxy + " stands for is hidden; it is not part of this source."); }
    }

    /// <summary>The answer as JSON.</summary>
    public static class SharedHolder5 { public static string Invoke(object value) { return JsonConvert.SerializeObject(value); } }
    /// <summary>The request text read into an object of the given type.</summary>
    public static class GourdProvider { public static object Invoke(string value, Type type) { return JsonConvert.DeserializeObject(value, type); } }
    public static class SuffixChecker { public static bool Call(string s, string value) { return s.EndsWith(value, StringComparison.Ordinal); } }
    public static class QuillProvider { public static string Call(string s) { return DBUtility.PhoneInterface.DESEncrypt.Decrypt(s); } }
    public static class InstanceHolder1357 { public static string Call(Exception ex) { return ex.Message; } }
    public static class StringFormatter { public static string Invoke(IFormatProvider provider, string format, object arg0) { return string.Format(provider, format, arg0); } }
    public static class InstanceHolder1344 { public static IFormatProvider Invoke() { return System.Globalization.CultureInfo.CurrentCulture; } }

    // The two config values compared by the account-set checks: appSettings read by key.
    public static class Holder049 { public static NameValueCollection Invoke() { return ConfigurationManager.AppSettings; } }
    public static class Holder034 { public static NameValueCollection Call(NameValueCollection settings) { throw Hidden.Member("Holder034"); } }
    public static class InstanceHolder1078 { public static string Call(NameValueCollection settings, string key) { return settings[key]; } }

    public static class SaveParamHolder { public static string Invoke(EVTAVIA.AndroidWebSevice service, string value) { throw Hidden.Member("SaveParamHolder"); } }

    // PhoneChecked: the phone check of a business class that is not in this source, and the request's fields it reads.
    public static class InstanceHolder063 { public static object Invoke() { throw Hidden.Member("InstanceHolder063"); } }
    public static class PhoneServiceHolder { public static object Invoke() { throw Hidden.Member("PhoneServiceHolder"); } }
    public static class InstanceHolder0087 { public static string Call(object bll, string a, string b, string c, string d, string e, string f, string g, string h) { throw Hidden.Member("InstanceHolder0087"); } }
    public static class SingletonHolder142 { public static string Call(object bll, string a, string b, string c, string d, string e, string f, string g, string h, string virtualName) { throw Hidden.Member("SingletonHolder142"); } }
    public static class InstanceHolder92 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder92"); } }
    public static class InstanceHolder0954 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder0954"); } }
    public static class PhoneValueHolder { public static string Call(PhoneCheckedRootObject o) { return o.PhoneNumber; } }
    public static class SelfHolder103 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("SelfHolder103"); } }
    public static class InstanceHolder1388 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder1388"); } }
    public static class InstanceHolder0549 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder0549"); } }
    public static class InstanceHolder94 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder94"); } }
    public static class VelvetNook { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("VelvetNook"); } }
    public static class InstanceHolder20 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder20"); } }

    // GetDealersBusinessInReport: the request's fields passed to DealersGetList (DbName, EditionName, SortID, ...), each the one its parameter names.
    public static class ReportValueHolder13 { public static string Call(GetBusinessInReportRootObject o) { return o.BillType; } }
    public static class InstanceHolder0782 { public static string Call(GetBusinessInReportRootObject o) { return o.DbName; } }
    public static class InstanceHolder1068 { public static string Call(GetBusinessInReportRootObject o) { return o.EditionName; } }
    public static class InstanceHolder0547 { public static string Call(GetBusinessInReportRootObject o) { return o.SortID; } }
    public static class SelfHolder104 { public static string Call(GetBusinessInReportRootObject o) { return o.STypeID_; } }
    public static class InstanceHolder0157 { public static string Call(GetBusinessInReportRootObject o) { return o.IsBusiness; } }
    public static class Holder083 { public static string Call(GetBusinessInReportRootObject o) { return o.BTypeID_; } }
    public static class InstanceHolder1126 { public static string Call(GetBusinessInReportRootObject o) { return o.ETypeID_; } }
    public static class FrostNook { public static string Call(GetBusinessInReportRootObject o) { return o.ETypeID2_; } }
    public static class InstanceHolder1069 { public static string Call(GetBusinessInReportRootObject o) { return o.KTypeID_; } }
    public static class InstanceHolder0293 { public static string Call(GetBusinessInReportRootObject o) { return o.DTypeID_; } }
    public static class InstanceHolder0163 { public static string Call(GetBusinessInReportRootObject o) { return o.BillCode; } }
    public static class ReportValueHolder14 { public static string Call(GetBusinessInReportRootObject o) { return o.Comment; } }
    public static class InstanceHolder06 { public static string Call(GetBusinessInReportRootObject o) { return o.BeginDate; } }
    public static class InstanceHolder1016 { public static string Call(GetBusinessInReportRootObject o) { return o.EndDate; } }
    public static class SilverReef { public static string Call(GetBusinessInReportRootObject o) { return o.JHBeginDate; } }
    public static class InstanceHolder0065 { public static string Call(GetBusinessInReportRootObject o) { return o.JHEndDate; } }
    public static class SilverKiln { public static string Call(GetBusinessInReportRootObject o) { return o.ZT; } }
    public static class InstanceHolder1138 { public static string Call(GetBusinessInReportRootObject o) { return o.DJTQ; } }
    public static class ReportValueHolder21 { public static string Call(GetBusinessInReportRootObject o) { return o.CountNub; } }
    public static class InstanceHolder1443 { public static string Call(GetBusinessInReportRootObject o) { return o.UserID; } }
    public static class ReportValueHolder23 { public static string Call(GetBusinessInReportRootObject o) { return o.PTypeID_; } }

    // GetDealersBTypeAPTotalReport: the request's fields passed to DealersGetList (DbName, EditionName, STypeID_, BTypeID_, CountNub, UserId); the token,
    // the field set when BTypeID_ is empty and the data context whose connection string is set are hidden.
    public static class InstanceHolder1117 { public static string Call(GetBTypeAPTotalReportRootObject o) { return o.DbName; } }
    public static class GlacierProvider { public static string Call(GetBTypeAPTotalReportRootObject o) { throw Hidden.Member("GlacierProvider"); } }
    public static class SilverDune { public static string Call(GetBTypeAPTotalReportRootObject o) { return o.BTypeID_; } }
    public static class InstanceHolder0288 { public static string Call(GetBTypeAPTotalReportRootObject o) { return o.EditionName; } }
    public static class InstanceHolder0927 { public static string Call(GetBTypeAPTotalReportRootObject o) { return o.STypeID_; } }
    public static class InstanceHolder0086 { public static string Call(GetBTypeAPTotalReportRootObject o) { return o.CountNub; } }
    public static class SingletonHolder044 { public static string Call(GetBTypeAPTotalReportRootObject o) { return o.UserId; } }
    public static class InstanceHolder0322 { public static void Call(GetBTypeAPTotalReportRootObject o, string value) { throw Hidden.Member("InstanceHolder0322"); } }
    public static class InstanceHolder0644 { public static dynamic Invoke() { throw Hidden.Member("InstanceHolder0644"); } }
}
