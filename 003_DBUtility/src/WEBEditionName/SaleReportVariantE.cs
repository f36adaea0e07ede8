/*
 * An internal empty subclass of WebEditionDataAccess2; SaleReportVariantESub derives from it.
 */
namespace DBUtility.WEBEditionName
{
    internal class SaleReportVariantE : WebEditionDataAccess2
    {
    }
}
