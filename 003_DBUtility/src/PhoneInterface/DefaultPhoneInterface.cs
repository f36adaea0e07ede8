/*
 * Internal subclass of SaleReportPhoneInterface, adding only a parameterless constructor.
 */
namespace DBUtility.PhoneInterface
{
    internal partial class DefaultPhoneInterface : SaleReportPhoneInterface
    {
        /// <summary>
        /// Does no setup of its own; the base parameterless constructor runs implicitly.
        /// </summary>
        public DefaultPhoneInterface() { }
    }
}
