/*
 * Empty public subclass of WebEditionDataAccess2; ReportImageVariantDSub builds on it.
 */
namespace DBUtility.WEBEditionName
{
    public class ReportImageVariantD : WebEditionDataAccess2
    {
    }
}
