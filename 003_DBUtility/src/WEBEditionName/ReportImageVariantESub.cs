/*
 * Inherits through ReportImageVariantDSub and ReportImageVariantD down to WebEditionDataAccess2,
 * overriding nothing.
 */
namespace DBUtility.WEBEditionName
{
    internal class ReportImageVariantESub : ReportImageVariantDSub
    {
    }
}
