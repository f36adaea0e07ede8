// A stand-in for the remote licence service TyCopyRightAPI: every request is refused.
using System.Collections;
using System.Xml;
using LicenceStandIns;

public static class TyCopyRightAPI
{
    public static XmlDocument ServiceJBDA(string service, string function, IDictionary parameters)
    {
        throw new LicenceRefusedException("TyCopyRightAPI.ServiceJBDA " + service + "/" + function);
    }
}
