using DBUtility.PhoneInterface;

namespace Support
{
    // Proxies for members of ReportPhoneInterface and PhoneBillAuditor (kept apart so that the base-class proxies build without that class).

    internal static class InstanceHolder37
    {
        public static bool Check(ReportPhoneInterface p, string dbName, string billNumberId, string billType, string operatorId, string cc) => p.CMAuditing(dbName, billNumberId, billType, operatorId, cc);
    }
    internal static class SentinelHolder017
    {
        public static bool AuditOnce(PhoneBillAuditor p, string dbName, string billNumberId, string billType, string operatorId, string cc) => p.CMAuditing(dbName, billNumberId, billType, operatorId, cc);
    }
    internal static class Holder1292
    {
        public static bool Reject(ReportPhoneInterface p, string a1, string a2, string a3, string a4, string a5, string a6, string a7) => p.CMUnAuditing(a1, a2, a3, a4, a5, a6, a7);
    }
}
