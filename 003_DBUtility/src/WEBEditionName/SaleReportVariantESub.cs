/*
 * Internal and empty, inheriting SaleReportVariantE's unchanged WebEditionDataAccess2 behavior.
 */
namespace DBUtility.WEBEditionName
{
    internal class SaleReportVariantESub: SaleReportVariantE 
    {
    }
}
