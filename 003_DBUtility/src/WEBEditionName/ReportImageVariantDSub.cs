/*
 * An internal, empty subclass of ReportImageVariantD that changes no inherited behavior.
 */
namespace DBUtility.WEBEditionName
{
    internal class ReportImageVariantDSub : ReportImageVariantD
    {
    }
}
