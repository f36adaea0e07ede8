/*
 * An empty internal subclass, usable only inside this assembly, inheriting WebEditionDataAccess2
 * unchanged.
 */
namespace DBUtility.WEBEditionName
{
    internal class PriceReportVariantB :WebEditionDataAccess2
    {
    }
}
