using System;
using System.Collections.Specialized;
using System.Configuration;
using Model.JsonClass;
using Newtonsoft.Json;

namespace Holders
{
    // Wrappers of AndroidWebSevice.ZtChecksAndDealerReports.cs (GetZTData, TestZT, PhoneChecked, GetDealersBusinessInReport, GetDealersBTypeAPTotalReport),
    // written as the plain calls they stand for; the hidden literals go to 003's Support tables.
    public static partial class StringTable { public static string Get(int index) { return Support.StringTable.Get(index); } }
    public static partial class IntConstants { public static int Code(int index) { return Support.IntConstants.Code(index); } }

    internal static class Hidden
    {
        /// <summary>
        /// The message names the holder the caller used, so an exception shows which call it came
        /// from.
        /// </summary>
        internal static Support.HiddenLiteralException Member(string proxy) { return new Support.HiddenLiteralException("The member that Holders." + proxy + " stands for is hidden; it is not part of this source."); }
    }

    /// <summary>The answer as JSON.</summary>
    public static class SharedHolder5 { public static string Invoke(object value) { return JsonConvert.SerializeObject(value); } }
    /// <summary>
    /// arg0 fills the {0} placeholder. A format with {1} or higher throws FormatException, because
    /// only one argument is given.
    /// </summary>
    public static class StringFormatter { public static string Invoke(IFormatProvider provider, string format, object arg0) { return string.Format(provider, format, arg0); } }
    /// <summary>
    /// CurrentCulture belongs to the calling thread and is read at each call. Results from
    /// StringFormatter can therefore differ by thread culture, for example in the decimal
    /// separator.
    /// </summary>
    public static class InstanceHolder1344 { public static IFormatProvider Invoke() { return System.Globalization.CultureInfo.CurrentCulture; } }
    /// <summary>
    /// As shown, this always throws and never returns the settings.
    /// </summary>
    public static class Holder034 { public static NameValueCollection Call(NameValueCollection settings) { throw Hidden.Member("Holder034"); } }

    public static class SaveParamHolder { public static string Invoke(EVTAVIA.AndroidWebSevice service, string value) { throw Hidden.Member("SaveParamHolder"); } }

    // PhoneChecked: the phone check of a business class that is not in this source, and the request's fields it reads.
    public static class InstanceHolder063 { public static object Invoke() { throw Hidden.Member("InstanceHolder063"); } }
    public static class PhoneServiceHolder { public static object Invoke() { throw Hidden.Member("PhoneServiceHolder"); } }
    /// <summary>
    /// This takes the business object followed by eight strings in a fixed order.
    /// SingletonHolder142 below takes the same eight strings and adds virtualName at the end.
    /// </summary>
    public static class InstanceHolder0087 { public static string Call(object bll, string a, string b, string c, string d, string e, string f, string g, string h) { throw Hidden.Member("InstanceHolder0087"); } }
    public static class SingletonHolder142 { public static string Call(object bll, string a, string b, string c, string d, string e, string f, string g, string h, string virtualName) { throw Hidden.Member("SingletonHolder142"); } }
    /// <summary>
    /// The holders from here to InstanceHolder20 each take the whole PhoneChecked request and
    /// return a string. As shown, every one of them throws.
    /// </summary>
    public static class InstanceHolder92 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder92"); } }
    public static class InstanceHolder0954 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder0954"); } }
    public static class SelfHolder103 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("SelfHolder103"); } }
    public static class InstanceHolder1388 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder1388"); } }
    public static class InstanceHolder0549 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder0549"); } }
    public static class InstanceHolder94 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder94"); } }
    public static class VelvetNook { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("VelvetNook"); } }
    public static class InstanceHolder20 { public static string Call(PhoneCheckedRootObject o) { throw Hidden.Member("InstanceHolder20"); } }
    public static class GlacierProvider { public static string Call(GetBTypeAPTotalReportRootObject o) { throw Hidden.Member("GlacierProvider"); } }
    public static class InstanceHolder0322 { public static void Call(GetBTypeAPTotalReportRootObject o, string value) { throw Hidden.Member("InstanceHolder0322"); } }
    /// <summary>
    /// The return type is dynamic, so members used on the result are bound only at run time. A
    /// wrong name fails when the call runs, not at compile time.
    /// </summary>
    public static class InstanceHolder0644 { public static dynamic Invoke() { throw Hidden.Member("InstanceHolder0644"); } }
}
