/*
 * Declares nothing new and inherits every WebEditionDataAccess2 member as is.
 */
namespace DBUtility.WEBEditionName
{
    public class ReportImageVariantC : WebEditionDataAccess2
    {
    }
}
