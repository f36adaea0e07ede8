// A stand-in for the licence DLL TySecurityAO: it reads no licence and refuses.
using LicenceStandIns;

public static class TySecurityAO
{
    public static string isUnSecurity(object caller, string key, string field)
    {
        throw new LicenceRefusedException("TySecurityAO.isUnSecurity " + field);
    }
}
