/*
 * Adds no members and inherits all of AlarmSetReader's report queries unchanged.
 */
namespace DBUtility.WEBEditionName
{
    public class DefaultSaleReportPriceProvider : AlarmSetReader
    {
    }
}
